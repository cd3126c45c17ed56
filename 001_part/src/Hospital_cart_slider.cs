using UnityEngine;

public class Hospital_cart_slider : MonoBehaviour {
	public void reset_lagguage_ingame (int room_no) {
	}
}
