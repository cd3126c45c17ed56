using UnityEngine;

public class Hospital2_rooms : MonoBehaviour {
	public bool isroom_empty, istest;
	public int counter_number, upgrade_value;
	public GameObject room_customer, Room_callouts, Xray_Bar;
	public void Player_Move_to_WheelChair () {
	}
	public void Towords_WheelChair () {
	}
	public void WheelChair_moveto_room () {
	}
}
