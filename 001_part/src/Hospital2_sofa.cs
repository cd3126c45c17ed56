using UnityEngine;

public class Hospital2_sofa : MonoBehaviour {
	public int counter_number;
	public void OnMouseDown () {
	}
}
