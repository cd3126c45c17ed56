/*
 * Rooms are named "roomN", and N is both the counter number and the disease number a patient
 * needs. Start copies an upgrade level from another room's key, locks rooms not yet bought, and
 * sets up room7 as the wheelchair stand. While empty, a room asks the customer manager each frame
 * to mark a waiting patient. A tap either gives the room to the selected patient during room
 * picking, or queues the nurse's trip there. Room 19 is never queued as a trip.
 */
using UnityEngine;
using System.Collections.Generic;

public class Hospital2_rooms : MonoBehaviour{
	
	public int counter_number;
	public string room_name = string.Empty;
	public GameObject wheel_chair;
	public GameObject cart;

	private string room_counter_name;
	public GameObject Xray_Bar;
	public int upgrade_value = 1;
	private Hospital2_player ps_obj;
	private Hospital2_wayPointHolder wphold;
	private Hospital2_counter_details rc_details;
	private Hospital2_customer_manager cust_manage_obj;
	public List<int> get_counter_details = new List<int>();
	public GameObject room_customer;

	public GameObject Room_callouts;
	public int store_counter_number;
	public bool istest;
	public bool isroom_empty = true;

	void Start(){
		
		room_counter_name = transform.name;
		if (Xray_Bar != null) {
			Xray_Bar.SetActive(false);
		}

		// For example, "room12" gives 12.
		counter_number = int.Parse (room_counter_name.Substring (4));
		if(!PlayerPrefs.HasKey("Hospital2room"+counter_number+"_upgrade")){
			PlayerPrefs.SetInt ("Hospital2room"+counter_number+"_upgrade", PlayerPrefs.GetInt("Hospital2room"+store_counter_number+"_upgrade"));
		}

		// The level is copied from the store_counter_number key on every Start, so rooms that
		// share a store number show the same level. A missing key reads as 0, which matches no
		// case of the switch.
		PlayerPrefs.SetInt ("Hospital2room"+counter_number+"_upgrade", PlayerPrefs.GetInt("Hospital2room"+store_counter_number+"_upgrade"));
		upgrade_value = PlayerPrefs.GetInt ("Hospital2room"+counter_number+"_upgrade");

		cust_manage_obj = GameObject.Find ("customer_manager").GetComponent<Hospital2_customer_manager> ();
		ps_obj = GameObject.Find ("Player").GetComponent<Hospital2_player> ();
		wphold = GameObject.Find ("WaypointsHolder").GetComponent<Hospital2_wayPointHolder> ();
		transform.Find ("orderNumber").gameObject.SetActive (false);
		transform.Find ("order_img").gameObject.SetActive (false);

		rc_details = new Hospital2_counter_details ();
		// room_name + "_fn" must name a method of Hospital2_counter_details; that method fills
		// get_counter_details.
		rc_details.GetType ().GetMethod (room_name + "_fn").Invoke (rc_details, new object[] { get_counter_details });

		if(transform.Find("room_grey") != null){
			// An unbought room is greyed out; its collider is disabled so it cannot be tapped, and
			// this component is disabled so Update stops.
			if(!PlayerPrefsX.GetBool("Hospital2"+name+"_buy")) {
				transform.Find("room_grey").gameObject.SetActive(true);
				if(transform.Find("upgrade1") != null){
					transform.Find("upgrade1").gameObject.SetActive(false);
				}
				GetComponent<BoxCollider2D>().enabled = false;
				GetComponent<Hospital2_rooms>().enabled = false;
			}
			else {
				transform.Find("room_grey").gameObject.SetActive(false);
			}
		}

		// room7 is the wheelchair stand: the cart is hidden and the wheelchair is shown.
		if (room_counter_name == "room7") {
			GetComponent<BoxCollider2D>().enabled = false;
			cart.SetActive(false);
			wheel_chair.SetActive(true);
		}

		if (Room_callouts != null) {
			Room_callouts.SetActive (false);
		}
		chk_rightUpgraded_room ();
	}

	void chk_rightUpgraded_room(){
		// Level 1 only turns upgrade1 on, levels 2 and 3 also turn the lower levels off, and any
		// other value changes nothing. Each child is optional.
		switch (PlayerPrefs.GetInt ("Hospital2room" + counter_number + "_upgrade")) {
		case 1:
			if (transform.Find ("upgrade1") != null) {
				transform.Find ("upgrade1").gameObject.SetActive (true);
			}
			break;
		case 2:
			if (transform.Find ("upgrade1") != null) {
				transform.Find ("upgrade1").gameObject.SetActive (false);
			}
			if (transform.Find ("upgrade2") != null) {
				transform.Find ("upgrade2").gameObject.SetActive (true);
			}
			break;
		case 3:
			if (transform.Find ("upgrade1") != null) {
				transform.Find ("upgrade1").gameObject.SetActive (false);
			}
			if (transform.Find ("upgrade2") != null) {
				transform.Find ("upgrade2").gameObject.SetActive (false);
			}
			if (transform.Find ("upgrade3") != null) {
				transform.Find ("upgrade3").gameObject.SetActive (true);
			}
			break;
		default:
			break;
		}
	}

	void Update(){
		// Polling stops as soon as a patient is marked or listed in on_recption, and it resumes
		// when a room has been given.
		if (isroom_empty && !cust_manage_obj.on_recption_standing && cust_manage_obj.on_recption.Count == 0) {
			GameObject.Find ("customer_manager").gameObject.GetComponent<Hospital2_customer_manager> ().Check_Customer_on_Waiting (gameObject.GetComponent<Hospital2_rooms> ());
		}
	}

	public void OnMouseDown(){
		// Room picking is on while room_black_screen is active, because GameObject.Find only finds
		// active objects. The room must be empty and its number must match the selected disease.
		if (GameObject.Find ("room_black_screen") != null && isroom_empty && counter_number == ps_obj.Selected_Patient_Disease) {
			cust_manage_obj.customer_onreception.Remove (ps_obj.room_req_customer);
			istest = false;

			if (cust_manage_obj.on_recption.Count > 0) {
				cust_manage_obj.on_recption.Remove (ps_obj.room_req_customer);
			}
			cust_manage_obj.on_recption_standing = false;
			isroom_empty = false;
			// Resetting the selection to 0 keeps a second tap from giving another room to the same
			// patient.
			ps_obj.Selected_Patient_Disease = 0;
			if (counter_number != 19) {
				ps_obj.room_no_allocate = counter_number;
			}
			GameObject.Find ("room_black_screen").SetActive (false);
			ps_obj.rooms_touch_layer ();

			// The patient is found by the name Hospital2_waymover.OnMouseDown stored. A couple's
			// child gets the same room and walks with its parent.
			room_customer = GameObject.Find (ps_obj.room_req_customer);
			room_customer.GetComponent<Hospital2_customer> ().alloted_room_name = transform.name;

			room_customer.GetComponent<Hospital2_wayHolder> ().move_cust_to_room ();
			if (room_counter_name == "room7") {
				room_customer.GetComponent<Hospital2_customer> ().is_on_wheel_chair = true;
			} else {
				room_customer.GetComponent<Hospital2_customer> ().Switch_Walk ();
				if (room_customer.GetComponent<Hospital2_wayHolder> ().customer_child != null) {
					room_customer.GetComponent<Hospital2_wayHolder> ().customer_child.GetComponent<Hospital2_customer> ().alloted_room_name = transform.name;
					room_customer.GetComponent<Hospital2_wayHolder> ().customer_child.GetComponent<Hospital2_customer> ().Switch_Walk ();
				}
			}
		} 
		else if (!ps_obj.Food_counter_name_list.Contains (room_counter_name)) {
			if (counter_number != 19) {
				if (room_counter_name == "room7") {
					if (wheel_chair.activeSelf) {
						// The stand is queued only while the wheelchair is parked and a rider or a
						// pending wheelchair need exists. is_wheel_chair_req then blocks counter
						// and sofa taps until Hospital2_wayPointMover handles the arrival.
						if (ps_obj.Cust_on_wheelchair != null || ps_obj.wheelchair_needed.Count > 0) {
							if (GameObject.Find ("room_black_screen") != null) {
								GameObject.Find ("room_black_screen").SetActive (false);
								ps_obj.rooms_touch_layer ();
							}
							if (ps_obj.wheelchair_needed.Count > 0) {
								ps_obj.room_no_allocate = counter_number;
							}

							queue_order ();
							ps_obj.is_wheel_chair_req = true;

							ps_obj.Food_counter_name_list.Add (room_counter_name);
							wphold.click_on_item ();
						}
					}
				} else if (!ps_obj.is_wheel_chair_Active && !ps_obj.is_wheel_chair_req) {
					queue_order ();

					ps_obj.Food_counter_name_list.Add (room_counter_name);
					wphold.click_on_item ();
				}
			}
		}
	}

	public void Player_Move_to_WheelChair(){
		if (counter_number != 19) {
			queue_order ();

			ps_obj.Food_counter_name_list.Add (room_counter_name);
			wphold.click_on_item ();
		}
	}

	/// <summary>
	/// Unlike the other entry points, this one does not call click_on_item; Hospital2_wayPointMover
	/// starts the trip when it stops with tasks still pending.
	/// </summary>
	public void Towords_WheelChair(){
		ps_obj.room_no_allocate = counter_number;
		queue_order ();

		ps_obj.Food_counter_name_list.Add (room_counter_name);
	}

	public void WheelChair_moveto_room(){
		ps_obj.room_no_allocate = counter_number;
		queue_order ();

		ps_obj.Food_counter_name_list.Add (room_counter_name);
		wphold.click_on_item ();
	}

	// Queues the nurse's trip to this room, its order number shown on the room.
	void queue_order(){
		// The filling list holds counter numbers and the name list holds room names;
		// Hospital2_wayPointMover acts on the head of the name list. The badge stays hidden when
		// the nurse is already heading to this number.
		ps_obj.Food_counter_filling_list.Add (counter_number.ToString ());
		if (wphold.destination_point_name != counter_number.ToString ()) {
			transform.Find ("orderNumber").gameObject.SetActive (true);
			transform.Find ("order_img").gameObject.SetActive (true);
		}
		transform.Find ("orderNumber").GetComponent<TextMesh> ().text = ps_obj.Food_counter_filling_list.Count.ToString ();
	}
}
