/*
 * Drives one clickable hospital room: it works out its number from its object name, applies its
 * saved unlock and upgrade state, and hands patients to the customer manager while it is empty. A
 * click does one of two things. When the room-selection overlay is open and this room matches the
 * selected patient's disease, the click assigns that patient to the room. Otherwise it adds the
 * room to the player's visit queue shared through Hospital_player, shows a queue-position badge,
 * and tells the waypoint holder a target was clicked. The wheel-chair methods queue room visits
 * from outside a click.
 */
using UnityEngine;
using System.Collections.Generic;

public class Hospital_rooms : MonoBehaviour{
	
	/// <summary>
	/// Taken from the object name in Start, so a room named "room7" gets 7; it is then compared
	/// with disease numbers and queued as a string.
	/// </summary>
	public int counter_number;
	public string room_name = string.Empty;
	public GameObject wheel_chair;
	public GameObject cart;

	private string room_counter_name;
	public GameObject Xray_Bar;
	public int upgrade_value = 1;
	private Hospital_player ps_obj;
	private Hospital_wayPointHolder wphold;
	private Hospital_counter_details rc_details;
	private Hospital_customer_manager cust_manage_obj;
	/// <summary>
	/// Filled by the reflection call in Start, not by anything in this class.
	/// </summary>
	public List<int> get_counter_details = new List<int>();
	public GameObject room_customer;
	public bool layer_change;
	private GameObject trolly_on_carpet;

	public GameObject Room_callouts;
	/// <summary>
	/// The room whose saved upgrade level this room copies in Start.
	/// </summary>
	public int store_counter_number;
	public bool istest;
	/// <summary>
	/// Cleared when a patient is assigned. Update only offers patients to the room while this is
	/// true.
	/// </summary>
	public bool isroom_empty = true;

	void Start(){
		
		room_counter_name = transform.name;
		if (Xray_Bar != null) {
			Xray_Bar.SetActive(false);
		}

		// The name needs exactly four leading characters followed by an integer, or int.Parse
		// throws.
		counter_number = int.Parse (room_counter_name.Substring (4));
		if(!PlayerPrefs.HasKey("Hospitalroom"+counter_number+"_upgrade")){
			PlayerPrefs.SetInt ("Hospitalroom"+counter_number+"_upgrade", PlayerPrefs.GetInt("Hospitalroom"+store_counter_number+"_upgrade"));
		}

		// Runs every time, after the HasKey check, so each Start copies the level from
		// store_counter_number's key again.
		PlayerPrefs.SetInt ("Hospitalroom"+counter_number+"_upgrade", PlayerPrefs.GetInt("Hospitalroom"+store_counter_number+"_upgrade"));
		upgrade_value = PlayerPrefs.GetInt ("Hospitalroom"+counter_number+"_upgrade");

		cust_manage_obj = GameObject.Find ("customer_manager").GetComponent<Hospital_customer_manager> ();
		ps_obj = GameObject.Find ("Player").GetComponent<Hospital_player> ();
		wphold = GameObject.Find ("WaypointsHolder").GetComponent<Hospital_wayPointHolder> ();
		trolly_on_carpet = GameObject.Find ("trolly_on_carpet");
		transform.Find ("orderNumber").gameObject.SetActive (false);
		transform.Find ("order_img").gameObject.SetActive (false);

		rc_details = new Hospital_counter_details ();
		// Calls a public Hospital_counter_details method named room_name plus "_fn", passing the
		// list for it to fill. If no method has that name, GetMethod returns null and Invoke
		// throws.
		rc_details.GetType ().GetMethod (room_name + "_fn").Invoke (rc_details, new object[] { get_counter_details });

		if(transform.Find("room_grey") != null){
			// An unbought room shows its grey cover. Its collider and this script are switched
			// off, so it takes no clicks and runs no Update.
			if(!PlayerPrefsX.GetBool("Hospital"+name+"_buy")) {
				transform.Find("room_grey").gameObject.SetActive(true);
				if(transform.Find("upgrade1") != null){
					transform.Find("upgrade1").gameObject.SetActive(false);
				}
				GetComponent<BoxCollider2D>().enabled = false;
				GetComponent<Hospital_rooms>().enabled = false;
			}
			else {
				transform.Find("room_grey").gameObject.SetActive(false);
			}
		}

		// Room7 is the wheel-chair spot. It starts with no collider and shows the wheel chair
		// instead of the cart.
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

	/// <summary>
	/// Shows the decoration child for the saved level (1 to 3) and hides the lower ones. Level 1
	/// hides nothing, and any other value changes nothing.
	/// </summary>
	void chk_rightUpgraded_room(){
		switch (PlayerPrefs.GetInt ("Hospitalroom" + counter_number + "_upgrade")) {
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

		

	/// <summary>
	/// Every frame, while the room is free and no patient is standing at reception or listed there,
	/// the room offers itself to the customer manager's waiting patients.
	/// </summary>
	void Update(){
		if (isroom_empty && !cust_manage_obj.on_recption_standing && cust_manage_obj.on_recption.Count == 0) {
			GameObject.Find ("customer_manager").gameObject.GetComponent<Hospital_customer_manager> ().Check_Customer_on_Waiting (gameObject.GetComponent<Hospital_rooms> ());

		}

	}

	public void OnMouseDown(){
		// The overlay's presence shows that the player is choosing a room for a patient. Only a
		// free room whose number equals the selected disease accepts that patient.
		if (GameObject.Find ("room_black_screen") != null && isroom_empty && counter_number == ps_obj.Selected_Patient_Disease) {
			cust_manage_obj.customer_onreception.Remove (ps_obj.room_req_customer);

			// In the tutorial's first level, this resumes time and closes the select-room prompt.
			// It also switches off room11's collider.
			if (home_script.mode3_level_no == 1 && PlayerPrefsX.GetBool ("isHospitalTutorial")) {
				Time.timeScale = 1;
				if (GameObject.Find ("tutorial").transform.Find ("tut_selectRoom").gameObject.activeSelf) {
					GameObject.Find ("tutorial").transform.Find ("tut_selectRoom").gameObject.SetActive (false);
					GameObject.Find ("room11").gameObject.GetComponent<BoxCollider2D> ().enabled = false;
				}
			}
			istest = false;

			if (cust_manage_obj.on_recption.Count > 0) {
				cust_manage_obj.on_recption.Remove (ps_obj.room_req_customer);
			}
			cust_manage_obj.on_recption_standing = false;
			isroom_empty = false;
			// Resetting the selection to 0 means no other room matches until a new patient is
			// selected.
			ps_obj.Selected_Patient_Disease = 0;
			// The X-ray room never becomes the player's allocated room.
			if (counter_number != Hospital_customer_manager.Xray) {
				ps_obj.room_no_allocate = counter_number;
			}
			GameObject.Find ("room_black_screen").SetActive (false);
			ps_obj.rooms_touch_layer ();

			room_customer = GameObject.Find (ps_obj.room_req_customer);
			room_customer.GetComponent<Hospital_customer> ().alloted_room_name = transform.name;

			room_customer.GetComponent<Hospital_wayHolder> ().move_cust_to_room ();
			// Room7's patient is marked as riding the wheel chair. Other rooms start the patient
			// walking, and an attached child customer gets the same room and also walks.
			if (room_counter_name == "room7") {
				room_customer.GetComponent<Hospital_customer> ().is_on_wheel_chair = true;
			} else {
				room_customer.GetComponent<Hospital_customer> ().Switch_Walk ();
				if (room_customer.GetComponent<Hospital_wayHolder> ().customer_child != null) {
					room_customer.GetComponent<Hospital_wayHolder> ().customer_child.GetComponent<Hospital_customer> ().alloted_room_name = transform.name;
					room_customer.GetComponent<Hospital_wayHolder> ().customer_child.GetComponent<Hospital_customer> ().Switch_Walk ();
				}

			}
		} 
		else if (!ps_obj.Food_counter_name_list.Contains (room_counter_name)) {

			if (home_script.mode3_level_no == 1 && PlayerPrefsX.GetBool ("isHospitalTutorial")) {
				GameObject.Find ("tutorial").transform.Find ("tut_selectRoom").gameObject.SetActive (false);
				Time.timeScale = 1;

				GameObject.Find ("tutorial").transform.Find ("tut_collectMoney").gameObject.SetActive (false);

				// While the first item-request prompt is showing without the second one, the click
				// is ignored.
				if (GameObject.Find ("tutorial").transform.Find ("tut_itemRequest").gameObject.activeSelf && !GameObject.Find ("tutorial").transform.Find ("tut_itemRequest2").gameObject.activeSelf) {
					return;
				} else if (GameObject.Find ("tutorial").transform.Find ("tut_itemRequest2").gameObject.activeSelf) {
					GameObject.Find ("tutorial").transform.Find ("tut_itemRequest2").gameObject.SetActive (false);
				}

			}
			if (counter_number != Hospital_customer_manager.Xray) {
				
				// Room7 queues only while its wheel chair is visible and a patient is in the chair
				// or one is waiting for it. It then sets is_wheel_chair_req, which stops other
				// rooms and the sofa from queueing.
				if (room_counter_name == "room7") {
					if (wheel_chair.activeSelf) {
						if (ps_obj.Cust_on_wheelchair != null || ps_obj.wheelchair_needed.Count > 0) {
							if (GameObject.Find ("room_black_screen") != null) {
								GameObject.Find ("room_black_screen").SetActive (false);
								ps_obj.rooms_touch_layer ();
							}
							// The room is allocated only when a patient is still waiting for the
							// chair.
							if (ps_obj.wheelchair_needed.Count > 0) {
								ps_obj.room_no_allocate = counter_number;
							}

							ps_obj.Food_counter_filling_list.Add (counter_number.ToString ());
							// The badge is only revealed when the walker is not already heading
							// here. Its number is the queue length after adding, so with two
							// visits queued this click shows "3".
							if (GameObject.Find ("WaypointsHolder").GetComponent<Hospital_wayPointHolder> ().destination_point_name != counter_number.ToString ()) {
								transform.Find ("orderNumber").gameObject.SetActive (true);
								transform.Find ("order_img").gameObject.SetActive (true);
							}
							transform.Find ("orderNumber").GetComponent<TextMesh> ().text = ps_obj.Food_counter_filling_list.Count.ToString ();
							ps_obj.is_wheel_chair_req = true;

							ps_obj.Food_counter_name_list.Add (room_counter_name);
							wphold.click_on_item ();

						}

					}
				} else if (!ps_obj.is_wheel_chair_Active && !ps_obj.is_wheel_chair_req) {
					ps_obj.Food_counter_filling_list.Add (counter_number.ToString ());
					if (GameObject.Find ("WaypointsHolder").GetComponent<Hospital_wayPointHolder> ().destination_point_name != counter_number.ToString ()) {
						transform.Find ("orderNumber").gameObject.SetActive (true);
						transform.Find ("order_img").gameObject.SetActive (true);
					}
					transform.Find ("orderNumber").GetComponent<TextMesh> ().text = ps_obj.Food_counter_filling_list.Count.ToString ();

					// Recording the name is what the Contains check tests, so the same room cannot
					// be queued twice by clicks.
					ps_obj.Food_counter_name_list.Add (room_counter_name);
					wphold.click_on_item ();
				}
					
			}
				
		}
	}

	void gen_luggage_on_carpet(){
		int trolly_count = 0;
		for (int i = 0; i < trolly_on_carpet.transform.childCount; i++) {
			if (trolly_on_carpet.transform.GetChild (i).gameObject.activeSelf) {
				trolly_count++;
			}
		}
		switch (trolly_count+1) {
		case 1:
			trolly_on_carpet.transform.Find ("lugg" + ps_obj.room_no_allocate).transform.localPosition = new Vector3 (5.1f, -3.76f, 0);
			break;
		case 2:
			trolly_on_carpet.transform.Find ("lugg" + ps_obj.room_no_allocate).transform.localPosition = new Vector3 (4.6f, -4f, 0);
			break;
		case 3:
			trolly_on_carpet.transform.Find ("lugg" + ps_obj.room_no_allocate).transform.localPosition = new Vector3 (4.09f, -4.23f, 0);
			break;
		case 4:
			trolly_on_carpet.transform.Find ("lugg" + ps_obj.room_no_allocate).transform.localPosition = new Vector3 (5.62f, -4.19f, 0);
			break;
		case 5:
			trolly_on_carpet.transform.Find ("lugg" + ps_obj.room_no_allocate).transform.localPosition = new Vector3 (5.12f, -4.43f, 0);
			break;
		case 6:
			trolly_on_carpet.transform.Find ("lugg" + ps_obj.room_no_allocate).transform.localPosition = new Vector3 (4.61f, -4.66f, 0);
			break;
		default:
			break;
		}
		trolly_on_carpet.transform.Find ("lugg" + ps_obj.room_no_allocate).gameObject.SetActive (true);
	}

	/// <summary>
	/// Queues this room for a visit in the same way as a click, skipping the X-ray room. It does
	/// not check whether the room is already queued.
	/// </summary>
	public void Player_Move_to_WheelChair(){
		if (counter_number != Hospital_customer_manager.Xray) {
			ps_obj.Food_counter_filling_list.Add (counter_number.ToString ());
			if (GameObject.Find ("WaypointsHolder").GetComponent<Hospital_wayPointHolder> ().destination_point_name != counter_number.ToString ()) {
				transform.Find ("orderNumber").gameObject.SetActive (true);
				transform.Find ("order_img").gameObject.SetActive (true);
			}
			transform.Find ("orderNumber").GetComponent<TextMesh> ().text = ps_obj.Food_counter_filling_list.Count.ToString ();

			ps_obj.Food_counter_name_list.Add (room_counter_name);
			wphold.click_on_item ();
		}
	}

	/// <summary>
	/// Allocates this room to the player and queues it with a badge. It does not call
	/// click_on_item, so the waypoint holder is not notified here.
	/// </summary>
	public void Towords_WheelChair(){
		ps_obj.room_no_allocate = counter_number;
		ps_obj.Food_counter_filling_list.Add (counter_number.ToString ());
		if (GameObject.Find ("WaypointsHolder").GetComponent<Hospital_wayPointHolder> ().destination_point_name != counter_number.ToString ()) {
			transform.Find ("orderNumber").gameObject.SetActive (true);
			transform.Find ("order_img").gameObject.SetActive (true);
		}
		transform.Find ("orderNumber").GetComponent<TextMesh> ().text = ps_obj.Food_counter_filling_list.Count.ToString ();

		ps_obj.Food_counter_name_list.Add (room_counter_name);
	}

	/// <summary>
	/// Like Towords_WheelChair, but it also notifies the waypoint holder with click_on_item.
	/// </summary>
	public void WheelChair_moveto_room(){
		ps_obj.room_no_allocate = counter_number;
		ps_obj.Food_counter_filling_list.Add (counter_number.ToString ());
		if (GameObject.Find ("WaypointsHolder").GetComponent<Hospital_wayPointHolder> ().destination_point_name != counter_number.ToString ()) {
			transform.Find ("orderNumber").gameObject.SetActive (true);
			transform.Find ("order_img").gameObject.SetActive (true);
		}
		transform.Find ("orderNumber").GetComponent<TextMesh> ().text = ps_obj.Food_counter_filling_list.Count.ToString ();

		ps_obj.Food_counter_name_list.Add (room_counter_name);
		wphold.click_on_item ();
	}
}
