using UnityEngine;

public class Hospital2_cart_slider : MonoBehaviour {
	public void reset_lagguage_ingame (int room_no) {
	}
}
