using UnityEngine;

public class Hospital_wayPointMover : MonoBehaviour {
	public static int previousWaypoint, currentWaypoint;
	public static bool isStartMoving;
	public bool suspended;
	public float movementSpeed;
	public Hospital_wayPointHolder waypointsHolder;
	public void X_Ray_Amount (GameObject cust) {
	}
}
