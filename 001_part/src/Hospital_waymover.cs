using UnityEngine;

public class Hospital_waymover : MonoBehaviour {
	public bool suspended, customer_StartMoving, stop_next_bool, reset_check_wait_on_enter;
	public Vector3 targetPosition;
	public int previousWaypoint, currentWaypoint;
}
