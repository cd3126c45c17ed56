using System.Collections.Generic;
using UnityEngine;

// Walks the nurse ("Player") along the path Hospital2_wayPointHolder plans and, where it ends,
// does the task queued there: picks an item at a counter, serves a room or sofa, takes or
// parks the wheelchair.
public class Hospital2_wayPointMover : wayPoint_walker {
	public static int previousWaypoint, currentWaypoint;
	public static bool isStartMoving;
	public bool suspended;
	public float movementSpeed;
	public Hospital2_wayPointHolder waypointsHolder;

	Hospital2_player ps_obj;
	Vector3 target;

	void Start () {
		ps_obj = GetComponent<Hospital2_player> ();
		isStartMoving = false;
		previousWaypoint = currentWaypoint = 0;
	}

	void Update () {
		if (!isStartMoving || suspended) {
			return;
		}
		List<wayPoint> path = waypointsHolder.waypoints;
		if (!walk_path (path, ref currentWaypoint, ref previousWaypoint, ref target, movementSpeed)) {
			return;
		}
		// Past here walk_path has returned true. remove_food_item below clears isStartMoving, so
		// these steps run once per trip. The task runs only if the path ends at the queued task's
		// waypoint, but the queue head is dropped either way.
		if (ps_obj.Food_counter_name_list.Count > 0 && path.Count > 0 && path [path.Count - 1].name == "waypoint " + ps_obj.Food_counter_name_list [0].Substring (4)) {
			do_task (ps_obj.Food_counter_name_list [0]);
		}
		stand (ps_obj.facing_val_save);
		if (ps_obj.is_wheel_chair_Active && ps_obj.Cust_on_wheelchair != null) {
			// a ride keeps its own room, whoever was given a room meanwhile
			ps_obj.room_no_allocate = int.Parse (ps_obj.Cust_on_wheelchair.GetComponent<Hospital2_customer> ().alloted_room_name.Substring (4));
		}
		// Must follow the room update above, because remove_food_item tests room_no_allocate.
		waypointsHolder.remove_food_item ();
		// Runs only when remove_food_item started no trip of its own.
		if (!isStartMoving && ps_obj.Food_counter_filling_list.Count > 0) {
			waypointsHolder.click_on_item ();
		}
	}

	void do_task (string task) {
		// Task names need at least four characters. "room7" is tested before the general "room"
		// kind because it names the wheelchair stand.
		string kind = task.Substring (0, 4);
		if (kind == "Food") {
			pick_item (task);
		} else if (task == "room7") {
			wheel_chair_stand ();
		} else if (kind == "room" || kind == "sofa") {
			serve (task);
		}
	}

	bool cart_full () {
		// Player_cart_health counts the items in the cart.
		if (ps_obj.Player_cart_health < ps_obj.Player_cart_max_health) {
			return false;
		}
		ps_obj.hand_full_anim_play ();
		return true;
	}

	void pick_item (string item) {
		if (cart_full ()) {
			return;
		}
		ps_obj.cart_items.Add (item);
		ps_obj.Player_cart_health++;
		if (item == "Food4") {
			SoundHandler.ismicrowave_sound = true;
		} else {
			SoundHandler.is_item_pick = true;
		}
	}

	// A room or sofa: the patient there gets the item asked for, if the cart holds it.
	void serve (string task) {
		GameObject cust;
		if (task == "sofa30") {
			cust = GameObject.Find (ps_obj.sofa1_request_customer);
		} else if (task == "sofa31") {
			cust = GameObject.Find (ps_obj.sofa2_request_customer);
		} else if (ps_obj.is_wheel_chair_Active) {
			return;
		} else {
			cust = GameObject.Find ("rooms/" + task).GetComponent<Hospital2_rooms> ().room_customer;
		}
		Hospital2_customer patient = cust != null ? cust.GetComponent<Hospital2_customer> () : null;
		if (patient == null || !patient.requesting_item || patient.food_req_list.Count == 0 || !ps_obj.cart_items.Contains (patient.food_req_list [0])) {
			SoundHandler.is_error = true;
			return;
		}
		string item = patient.food_req_list [0];
		// Remove takes out one copy of the item.
		ps_obj.cart_items.Remove (item);
		ps_obj.Player_cart_health--;
		// a couple's child is served for its parent, who pays
		Hospital2_wayHolder bill = cust.GetComponent<Hospital2_wayHolder> ();
		if (bill.customer_parent != null) {
			bill = bill.customer_parent.GetComponent<Hospital2_wayHolder> ();
		}
		bill.total_money_given += item_price (item);
		// GetInt gives 0 for a missing key, so the count starts at 1.
		PlayerPrefs.SetInt ("Hospital_Served_Medicins", PlayerPrefs.GetInt ("Hospital_Served_Medicins") + 1);
		cust.GetComponent<Hospital2_wayHolder> ().remove_food_item_gen_next ();
	}

	// The wheelchair stand: the nurse takes the wheelchair (with the old patient waiting there,
	// who is then led to the room of the disease), or brings it back. While that room is taken
	// or not bought, the patient waits on at the stand, on its patience, and the nurse goes on;
	// if it has left meanwhile, the wheelchair stays.
	void wheel_chair_stand () {
		Hospital2_rooms stand = GameObject.Find ("rooms/room7").GetComponent<Hospital2_rooms> ();
		if (ps_obj.is_wheel_chair_req) {
			ps_obj.is_wheel_chair_req = false;
			if (ps_obj.Cust_on_wheelchair == null && ps_obj.wheelchair_needed.Count == 0) {
				return;
			}
			if (ps_obj.Cust_on_wheelchair != null && !room_free (ps_obj.Cust_on_wheelchair)) {
				Hospital2_wayHolder waiting = ps_obj.Cust_on_wheelchair.GetComponent<Hospital2_wayHolder> ();
				// The wait bar is added only once, and a leaving rider gets none.
				if (waiting.fillbar == null && !waiting.exit_customer) {
					waiting.add_bar_to_customer ();
				}
				return;
			}
			ps_obj.is_wheel_chair_Active = true;
			stand.wheel_chair.SetActive (false);
			if (ps_obj.Cust_on_wheelchair != null) {
				// its wait at the stand is over: the bar goes (seating it stops the bar's routine)
				Destroy (ps_obj.Cust_on_wheelchair.GetComponent<Hospital2_wayHolder> ().fillbar);
				Hospital2_customer patient = ps_obj.Cust_on_wheelchair.GetComponent<Hospital2_customer> ();
				patient.cust_disease = patient.cust_disease_temp;
				stand.room_customer = null;
				stand.isroom_empty = true;
				ps_obj.room_req_customer = patient.name;
				ps_obj.Selected_Patient_Disease = int.Parse (patient.cust_disease.name);
				ps_obj.Cust_Sit_on_wheelchair ();
			}
		} else if (ps_obj.is_wheel_chair_Active) {
			ps_obj.is_wheel_chair_Active = false;
			stand.wheel_chair.SetActive (true);
		}
	}

	// The room of the old patient's disease is bought and empty (and the patient has not left).
	bool room_free (GameObject rider) {
		GameObject room = GameObject.Find ("rooms/room" + rider.GetComponent<Hospital2_customer> ().cust_disease_temp.name);
		return !rider.GetComponent<Hospital2_wayHolder> ().exit_customer && ps_obj.all_rooms.Contains (room) && room.GetComponent<Hospital2_rooms> ().isroom_empty;
	}

	// The X-ray (Food10) goes on the bill of the patient whose scan starts.
	public void X_Ray_Amount (GameObject cust) {
		cust.GetComponent<Hospital2_wayHolder> ().total_money_given += item_price ("Food10");
	}

	/// <summary>
	/// Every item needs a public method "&lt;item&gt;_fn" on Hospital2_counter_details that fills
	/// the list, and the price is the list's fourth entry. If the method is missing, GetMethod
	/// returns null and the call throws.
	/// </summary>
	int item_price (string item) {
		List<int> details = new List<int> ();
		typeof (Hospital2_counter_details).GetMethod (item + "_fn").Invoke (new Hospital2_counter_details (), new object[] { details });
		return details [3];
	}
}
