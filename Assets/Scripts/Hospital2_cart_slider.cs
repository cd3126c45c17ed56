using UnityEngine;

// The nurse's cart panel ("player_cart_panel"): shows the luggage she carries.
public class Hospital2_cart_slider : MonoBehaviour {

	// The luggage of room room_no leaves the cart: off the panel, and its trolley can be picked again.
	public void reset_lagguage_ingame (int room_no) {
		// Both steps use the same "lugg"+room_no name, so the panel child and the list entry must
		// match.
		transform.Find ("lugg" + room_no).gameObject.SetActive (false);
		GameObject.Find ("Player").GetComponent<Hospital2_player> ().trolly_carpet_select.Remove ("lugg" + room_no);
	}
}
