/*
 * A patient holds a reception chair from take_chair until the first frame it moves again, when
 * leave_reception frees the slot and Empty_Chair before any walking. arrive checks the path's end
 * in a fixed order, so an exit path beats every other case and a leaving patient beats any
 * request. Chair, disease and waiting-list entries are written into Hospital2_customer_manager,
 * and the wheelchair request is written into Hospital2_player.
 */
using UnityEngine;

// Walks a patient along the path its Hospital2_wayHolder sets and, where the path ends, does
// what the patient does there: takes a reception chair and waits, asks for its items in the
// room or on the sofa, waits for the wheelchair, queues at the exit reception to pay, leaves.
// A tap on a waiting patient (or the old patient riding the wheelchair) picks it: the empty
// rooms of its disease light up.
public class Hospital2_waymover : wayPoint_walker {
	/// <summary>
	/// reset_check_wait_on_enter is set by Hospital2_customer_manager.Check_Customer_on_Waiting.
	/// </summary>
	public bool suspended, customer_StartMoving, stop_next_bool, reset_check_wait_on_enter;
	public Vector3 targetPosition;
	public int previousWaypoint, currentWaypoint;

	const float walk_speed = 3f;
	Hospital2_wayHolder holder;
	Hospital2_customer cust;
	Hospital2_customer_manager cust_manage_obj;
	Hospital2_player ps_obj;
	bool at_reception;

	void Start () {
		holder = GetComponent<Hospital2_wayHolder> ();
		cust = GetComponent<Hospital2_customer> ();
		cust_manage_obj = GameObject.Find ("customer_manager").GetComponent<Hospital2_customer_manager> ();
		ps_obj = GameObject.Find ("Player").GetComponent<Hospital2_player> ();
	}

	void Update () {
		if (reset_check_wait_on_enter) {
			// a room for this waiting patient is free: its disease icon blinks
			reset_check_wait_on_enter = false;
			if (at_reception) {
				// This turns back on the Animator that take_chair switched off.
				GetComponent<Animator> ().enabled = true;
			}
		}
		if (!customer_StartMoving || suspended || holder.waypoints == null) {
			return;
		}
		if (at_reception) {
			leave_reception ();
		}
		// walk_path returns true on reaching the path's end; customer_StartMoving is cleared
		// first, so arrive runs once per path.
		if (walk_path (holder.waypoints, ref currentWaypoint, ref previousWaypoint, ref targetPosition, walk_speed)) {
			customer_StartMoving = false;
			arrive ();
		}
	}

	void OnMouseDown () {
		bool riding = ps_obj.is_wheel_chair_Active && ps_obj.Cust_on_wheelchair == gameObject && cust.is_on_wheel_chair;
		// Only a seated patient still on the waiting list can be picked, apart from the rider.
		if (!riding && (!at_reception || !cust_manage_obj.customer_onreception.Contains (name))) {
			return;
		}
		ps_obj.rooms_touch_layer ();
		ps_obj.room_req_customer = name;
		// The disease sprite name must be a number: "12" selects disease 12 and checks room12.
		ps_obj.Selected_Patient_Disease = int.Parse (cust.cust_disease.name);
		ps_obj.checking_rooms_empty (GameObject.Find ("rooms/room" + cust.cust_disease.name));
	}

	void arrive () {
		string last = holder.waypoints.Count > 0 ? holder.waypoints [holder.waypoints.Count - 1].name : string.Empty;
		// "way Exit 1" and "way 0_3" end a patient's visit, so the object is destroyed.
		if (last == "way Exit 1" || last == "way 0_3") {
			Destroy (gameObject);
		} else if (holder.exit_customer) {
			queue_to_pay ();
		} else if (cust.alloted_room_name == "room7" && cust.is_on_wheel_chair) {
			ps_obj.Cust_on_wheelchair = gameObject;
		} else if (cust.cust_type == 4 && cust.food_req_list.Count > 0 && cust.food_req_list [0] == "room7") {
			ask_wheel_chair ();
		} else if (holder.move_to_room || holder.move_tosofa) {
			if (holder.move_tosofa) {
				transform.Find ("img").gameObject.SetActive (false);
				transform.Find ("sitting_anim").gameObject.SetActive (true);
			} else {
				cust.idle_wait_front_anim_1 ();
			}
			holder.cust_next_request ();
		} else if (cust.alloted_room_name != string.Empty) {
			// a couple's child: with its parent in the room, or behind it at the exit reception
			if (last == "way Exit") {
				cust_manage_obj.customer_onExitreception_Queue.Add (gameObject);
			} else {
				cust.idle_wait_front_anim_1 ();
			}
		} else {
			take_chair ();
		}
	}

	void take_chair () {
		at_reception = true;
		// Remove is true only the first time a patient sits. When time is out and the last patient
		// still walking in sits down, the close prompt opens.
		if (cust_manage_obj.cust_on_enter.Remove (name) && Hospital2_customer_manager.isTimeOut && cust_manage_obj.cust_on_enter.Count == 0) {
			Hospital2_UIManager ui = GameObject.Find ("UI Root").GetComponent<Hospital2_UIManager> ();
			ui.Close_Stand.SetActive (true);
			ui.Hospital_Close_prompt.SetActive (true);
		}
		int chair = cust_manage_obj.customer_onreception_chair.IndexOf ("Null");
		if (chair >= 0) {
			cust_manage_obj.customer_onreception_chair [chair] = name;
		}
		cust_manage_obj.Empty_Chair--;
		cust.Waiting_on_recep_chair ();
		SoundHandler.is_reception = true;
		// A couple's child fills a chair but is not listed as waiting; only the parent shows the
		// disease icon and gets the wait bar.
		if (holder.customer_parent != null) {
			return;
		}
		GetComponent<Animator> ().enabled = false;
		cust_manage_obj.customer_onreception.Add (name);
		cust_manage_obj.customer_chair_disease.Add (cust.cust_disease.name);
		transform.Find ("request_item").GetComponent<SpriteRenderer> ().sprite = cust.cust_disease;
		transform.Find ("request_bg").gameObject.SetActive (true);
		transform.Find ("request_item").gameObject.SetActive (true);
		holder.add_wait_on_reception ();
	}

	void leave_reception () {
		at_reception = false;
		int chair = cust_manage_obj.customer_onreception_chair.IndexOf (name);
		if (chair >= 0) {
			cust_manage_obj.customer_onreception_chair [chair] = "Null";
		}
		cust_manage_obj.Empty_Chair++;
		if (holder.customer_parent == null) {
			// List.Remove drops one matching entry, so other patients with the same disease stay
			// counted.
			cust_manage_obj.customer_chair_disease.Remove (cust.cust_disease.name);
			if (holder.move_to_room) {
				holder.move_to_reception = false;
				holder.reception_bar_bool = holder.fillbar != null;
			}
			cust_manage_obj.StartCoroutine ("CheckReceptionChair");
		}
	}

	void ask_wheel_chair () {
		ps_obj.wheelchair_needed.Add (int.Parse (cust.cust_disease.name));
		if (ps_obj.wheelchair_Cust == null) {
			ps_obj.wheelchair_Cust = gameObject;
		}
		// Counter numbers start at 1, so counter 7 uses sprite index 6.
		transform.Find ("request_item").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.total_food_sprite [cust.food_counter_list [0] - 1];
		transform.Find ("request_bg").gameObject.SetActive (true);
		transform.Find ("request_item").gameObject.SetActive (true);
		ps_obj.checking_wheel_chair_req ();
	}

	void queue_to_pay () {
		cust_manage_obj.customer_onExitreception.Add (gameObject);
		cust_manage_obj.customer_onExitreception_Queue.Add (gameObject);
		// Restarting by name re-lays the whole queue with the newcomer at its end.
		cust_manage_obj.StopCoroutine ("queue_update");
		cust_manage_obj.StartCoroutine ("queue_update");
		holder.PayBill ();
		holder.SendMessage ("reset_customer_queue_onreception");
	}
}
