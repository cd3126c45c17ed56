/*
 * Moves one hospital patient through a level by building the waypoint list that the sibling
 * Hospital_waymover walks, opening item requests over the patient's head, running a patience bar
 * and settling payment or departure. Start sends a new patient along the entry waypoints. After
 * that, move_cust_to_room, cust_next_request and the sofa, wheelchair and exit methods each build
 * a new path and call moving to restart the walk from its first point. A request shows a bubble
 * sprite and starts BarProgress. remove_food_item_gen_next ends the request when it is served, and
 * a bar that runs out leads to payment, a return walk or an exit. A patient may spawn a companion
 * copy from customer_child that shares its paths and can take over its requests. Sofa slots are
 * claimed by writing a patient's name into the player's sofa1 and sofa2 fields, and level progress
 * is kept in static counters and PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class Hospital_wayHolder : MonoBehaviour {

	/// <summary>
	/// Payment accumulator. player_collect_money adds 10, 15 or 20 for room upgrade 1, 2 or 3, and
	/// remove_food_item_gen_next subtracts 1 or 2 according to how full the patience bar got. A
	/// value above zero sends the patient to pay rather than straight out.
	/// </summary>
	public int total_money_given;
	/// <summary>
	/// Prefab cloned into fillbar for every request outside room 19.
	/// </summary>
	public GameObject CustomerBar;
	public GameObject item_lost;
	/// <summary>
	/// Bar of the current request. For room 19 it is the room's shared Xray_Bar, which is only
	/// hidden and set to null. Everywhere else it is a clone owned by this patient and destroyed.
	/// </summary>
	public GameObject fillbar;
	/// <summary>
	/// Set on the companion by enable_child when its parent leaves unpaid.
	/// </summary>
	public bool end_customer;

	/// <summary>
	/// Face and bar sprites that BarProgress swaps at fill levels 0.35 and 0.65.
	/// </summary>
	public Sprite happy_smile;
	public Sprite normal_smile;
	public Sprite sad_smile;
	public Sprite happy_bar;
	public Sprite normal_bar;
	public Sprite sad_bar;

	/// <summary>
	/// References filled in Start from named scene objects and sibling components.
	/// </summary>
	private Hospital_customer_manager cust_manage_obj;
	private Hospital_waymover waymove_obj;
	private Hospital_player ps_obj;
	private Hospital_customer this_customer;

	public bool gen_next_customer_seq = false;
	/// <summary>
	/// Body sprite object; it is hidden while the patient is seated or being served and shown again
	/// for walking.
	/// </summary>
	public GameObject img_go;
	private Hospital_UIManager uiob;
	/// <summary>
	/// Set once an exit path has been built, by exit_customer_here or exit_counter.
	/// </summary>
	public bool exit_customer;
	/// <summary>
	/// True only for a top-level patient (no customer_parent). When its bar runs out, BarProgress
	/// treats it as a patient lost at reception.
	/// </summary>
	public bool move_to_reception;

	/// <summary>
	/// True while the patient is heading to or staying in the room; cleared when the patient is
	/// sent to a sofa.
	/// </summary>
	public bool move_to_room;
	public bool iscust_in_room;
	public bool player_serve_room;
	/// <summary>
	/// wayPoint components under the parent of "way N", in hierarchy order. Corridor paths into and
	/// out of room N are cut from this array.
	/// </summary>
	public Component[] rooms_desti_parent;

	/// <summary>
	/// Set by PayBill so that an expiring bar does not start a second payment through
	/// pay_add_bar_wait.
	/// </summary>
	public bool customer_pay_wait;
	public bool customer_move_up_down;

	/// <summary>
	/// Lets the second request send this patient out to a sofa.
	/// </summary>
	public bool onsofa_request;
	/// <summary>
	/// Index of "way N" in rooms_desti_parent, recorded on the walk into the room. The companion
	/// branch of cust_next_request reads it to walk back out.
	/// </summary>
	private int save_room_index;
	public bool move_tosofa;
	public GameObject customer_child;
	public GameObject customer_parent;
	/// <summary>
	/// Number of requests opened by cust_next_request. The value 2 is the sofa decision point, 3
	/// may free the room for patient types 2 and 4, and values above 3 bring a sofa patient back.
	/// </summary>
	public int onsecond_request;
	/// <summary>
	/// Set when the second request found both sofa slots taken. Update then polls until one slot
	/// empties.
	/// </summary>
	public bool is_sofa_free;

	/// <summary>
	/// Latest fill written by BarProgress, from 0 to 1, used to cut the fee when the request is
	/// served.
	/// </summary>
	private float bar_value;
	/// <summary>
	/// Read by a running BarProgress each frame; when set, the coroutine clears it and exits.
	/// </summary>
	private bool stop_bar_bool;
	/// <summary>
	/// Set from outside to cancel the running bar. BarProgress clears it, removes the bar and, for
	/// room 19, opens the door.
	/// </summary>
	public bool reception_bar_bool;
	/// <summary>
	/// Set when the player collects payment; exits without it are counted as lost patients.
	/// </summary>
	private bool paid_money;
	/// <summary>
	/// Set when the reception bar expires, so exit_customer_here uses the short path way 0 → way
	/// 0_3.
	/// </summary>
	private bool without_entry_exit;

	public string customer_type = string.Empty;
	public string customer_category = string.Empty;

	/// <summary>
	/// Companion and sofa code compare names such as name + "_child" against the player's sofa
	/// fields.
	/// </summary>
	public List<string> get_counter_details = new List<string>();
	public List<wayPoint> waypoints = new List<wayPoint>();

	/// <summary>
	/// Seconds a non-X-ray bar takes to fill; the X-ray bar always uses 5.
	/// </summary>
	public float wait_time = 5;
	/// <summary>
	/// Start overwrites this with 100 whatever the inspector value is.
	/// </summary>
	public float max_time = 100;

	public List<GameObject> all_child_go = new List<GameObject>();

	/// <summary>
	/// Looks up "UI Root", "customer_manager" and "Player" by name, so those objects must exist in
	/// the scene before any patient starts.
	/// </summary>
	void Start () {
		customer_move_up_down = true;
		iscust_in_room = false;
		player_serve_room = false;

		uiob = GameObject.Find ("UI Root").GetComponent<Hospital_UIManager> ();
		cust_manage_obj = GameObject.Find ("customer_manager").GetComponent<Hospital_customer_manager> ();
		waymove_obj = GetComponent<Hospital_waymover> ();
		ps_obj = GameObject.Find ("Player").GetComponent<Hospital_player> ();

		this_customer = GetComponent<Hospital_customer> ();

		max_time = 100f;

		// for room move
		if (customer_parent == null) {
			// A companion gets its customer_parent set in gen_child_customer right after
			// Instantiate, which is before its own Start runs. So only top-level patients get this
			// flag.
			move_to_reception = true;
		}
	
		// Both branches build the same three entry waypoints; the only difference is that a
		// patient with a companion prefab schedules gen_child_customer first.
		waypoints = new List<wayPoint>();

		if (customer_child != null) {
			StartCoroutine ("gen_child_customer");
		
			waypoints.Add (GameObject.Find ("way 0_1").GetComponent<wayPoint>());
			waypoints.Add (GameObject.Find ("way 00_1").GetComponent<wayPoint>());
			waypoints.Add (GameObject.Find ("way 0").GetComponent<wayPoint>());
		
			
			moving ();
		} else {
			waypoints.Add (GameObject.Find ("way 0_1").GetComponent<wayPoint>());
			waypoints.Add (GameObject.Find ("way 00_1").GetComponent<wayPoint>());
			waypoints.Add (GameObject.Find ("way 0").GetComponent<wayPoint>());
			
			moving ();
		}

		// Request bubbles stay hidden until cust_next_request opens one.
		transform.Find ("request_bg").gameObject.SetActive (false);
		transform.Find ("request_item").gameObject.SetActive (false);
		
	
	}

	/// <summary>
	/// After 0.17 s, clones the companion prefab and points customer_child at the live clone, so
	/// later code works on the instance rather than the prefab. The clone gets this object as its
	/// parent and the name of this object plus "_child".
	/// </summary>
	private IEnumerator gen_child_customer(){
		yield return new WaitForSeconds (0.17f);

		var go = Instantiate (customer_child);
		customer_child = go;
		customer_child.GetComponent<Hospital_wayHolder> ().customer_parent = gameObject;
		go.name = name + "_child";
	}

	/// <summary>
	/// Parses the room number from alloted_room_name after its first four characters, so "room12"
	/// gives 12. Ordinary rooms get the lobby points followed by the room's corridor. Room 7 stops
	/// at way 0_2, and room 19 goes way 0 → way 6 → way 19.
	/// </summary>
	public void move_cust_to_room(){

		transform.Find ("request_bg").gameObject.SetActive (false);
		transform.Find ("request_item").gameObject.SetActive (false);

		move_to_room = true;
		int room_number = int.Parse (this_customer.alloted_room_name.Substring (4));

		// A wheelchair patient for an ordinary room does not walk. The room's
		// Player_Move_to_WheelChair takes over, and the method returns before the path is touched.
		if (room_number != 19 && room_number != 7) {
			if (this_customer.is_on_wheel_chair) {
			
				GameObject.Find ("room"+room_number).GetComponent<Hospital_rooms> ().Player_Move_to_WheelChair ();
				return;
			}	

			rooms_desti_parent = GameObject.Find ("way " + room_number).transform.parent.GetComponentsInChildren<wayPoint> ();


			waypoints = new List<wayPoint> ();

		
			waypoints.Add (GameObject.Find ("way 0").GetComponent<wayPoint> ());
			waypoints.Add (GameObject.Find ("way 0_2").GetComponent<wayPoint> ());
			waypoints.Add (GameObject.Find ("way 4").GetComponent<wayPoint> ());
		
			waypoints.Add (GameObject.Find ("way 1_1").GetComponent<wayPoint> ());
			waypoints.Add (GameObject.Find ("way 2_1").GetComponent<wayPoint> ());
		
			// Appends corridor points in hierarchy order until "way N". It then adds way N and the
			// inner point "way 1N", stores the index, and ends the loop by pushing i past Length.
			// For group [way 10, way 11, way 12] and room 12 it adds way 10, way 11, way 12, way
			// 112, with save_room_index 2.
			for (int i = 0; i < rooms_desti_parent.Length; i++) {
				if (rooms_desti_parent [i].name != "way " + room_number) {
					waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
				} else if (rooms_desti_parent [i].name == "way " + room_number) {
					waypoints.Add (GameObject.Find ("way " + room_number).GetComponent<wayPoint> ());
					waypoints.Add (GameObject.Find ("way 1" + room_number).GetComponent<wayPoint> ());
					save_room_index = i;
					i = rooms_desti_parent.Length + 5;

				}
			}
		} else if (room_number == 7) {

			waypoints = new List<wayPoint> ();
		
			waypoints.Add (GameObject.Find ("way 0").GetComponent<wayPoint> ());
			waypoints.Add (GameObject.Find ("way 0_2").GetComponent<wayPoint> ());
		
		} else {

			waypoints = new List<wayPoint> ();
			waypoints.Add (GameObject.Find ("way 0").GetComponent<wayPoint> ());
			waypoints.Add (GameObject.Find ("way 6").GetComponent<wayPoint> ());
			waypoints.Add (GameObject.Find ("way 19").GetComponent<wayPoint> ());
		}

				// The companion is given the same list object and restarted, so it follows its
				// parent along the identical route.
				if (customer_child != null) {
			customer_child.GetComponent<Hospital_wayHolder> ().waypoints = null;
			customer_child.GetComponent<Hospital_wayHolder> ().waypoints = waypoints;
			customer_child.GetComponent<Hospital_wayHolder> ().moving ();
				}
		
		moving ();
	}

	/// <summary>
	/// Here the room number is the name of the cust_disease object, so an object named "12" leads
	/// to way 12 and then way 112. targetPosition is aimed at way N directly so the mover starts
	/// toward it as the patient stands up from the chair.
	/// </summary>
	public void Wheelchair_to_room(){
		int room_number = int.Parse (this_customer.cust_disease.name);

		waypoints = new List<wayPoint> ();
		waypoints.Add (GameObject.Find ("way " + room_number).GetComponent<wayPoint> ());
		waypoints.Add (GameObject.Find ("way 1" + room_number).GetComponent<wayPoint> ());

		waymove_obj.targetPosition = GameObject.Find ("way " + room_number).transform.position;
		this_customer.is_on_wheel_chair = false;
		this_customer.Switch_Walk ();

		// Once the player has no wheelchair jobs left, room 7 and the player's waypoint holder are
		// told to take the chair back.
		if (ps_obj.wheelchair_needed.Count == 0) {
			GameObject.Find ("rooms/room7").GetComponent<Hospital_rooms> ().Towords_WheelChair ();
			ps_obj.gameObject.GetComponent<Hospital_wayPointMover> ().waypointsHolder.Wheel_chair_return ();
		}

		moving ();
	}

	/// <summary>
	/// Sends a wheelchair patient straight to way Exit. LeaveRoom frees the room before the walk
	/// starts.
	/// </summary>
	public void Wheelchair_to_Exit(){
		
		waypoints = new List<wayPoint> ();
		waypoints.Add (GameObject.Find ("way Exit").GetComponent<wayPoint> ());

		
		waymove_obj.targetPosition = GameObject.Find ("way Exit").transform.position;
		this_customer.is_on_wheel_chair = false;
		this_customer.Switch_Walk ();
		transform.Find ("request_bg").gameObject.SetActive (false);
		transform.Find ("request_item").gameObject.SetActive (false);

		LeaveRoom ();
		moving ();
	}

	// To so cust in sequeence manner
	public void moving(){
			// Clearing suspended and resetting both indices makes the mover start again from the
			// first entry of the current waypoints. Callers normally assign a fresh list just
			// before calling this.
			waymove_obj.suspended=false;	

			waymove_obj.previousWaypoint = 0;
			waymove_obj.currentWaypoint = 0;
			waymove_obj.customer_StartMoving = true;
	}

	/// <summary>
	/// Takes a patient off the sofa and walks them from that sofa's waypoint through way 3_1 to way
	/// Exit. It also frees the sofa field and restores the standing sprites.
	/// </summary>
	private void move_custSofaToRoom(){
		move_tosofa = false;
		move_to_room = true;

		waypoints = new List<wayPoint>();

		if (ps_obj.sofa1_request_customer == name) {
			// way 30 belongs to sofa slot 1 and way 31 to slot 2; the rest of the route is shared.
			waypoints.Add (GameObject.Find ("way 30").GetComponent<wayPoint> ());
		
			waypoints.Add (GameObject.Find ("way 3_1").GetComponent<wayPoint> ());
			waypoints.Add (GameObject.Find ("way Exit").GetComponent<wayPoint> ());

		} else {
			waypoints.Add (GameObject.Find ("way 31").GetComponent<wayPoint> ());
		
			waypoints.Add (GameObject.Find ("way 3_1").GetComponent<wayPoint> ());
			waypoints.Add (GameObject.Find ("way Exit").GetComponent<wayPoint> ());


		}

		// A patient not named in slot 1 is taken to hold slot 2, so that field is cleared.
		if (ps_obj.sofa1_request_customer == name) {
			ps_obj.sofa1_request_customer = string.Empty;
		} else {
			ps_obj.sofa2_request_customer = string.Empty;
		}

		transform.Find ("sitting_anim").gameObject.SetActive (false);
		transform.Find ("img/eye").gameObject.SetActive (false);
		transform.Find ("request_bg").transform.localScale = new Vector3 (-(0.8f), 1f,1f);
		transform.Find ("img").gameObject.SetActive (true);
		img_go.SetActive(true);
		img_go.GetComponent<SpriteRenderer>().enabled = true;
		moving ();
		
	}

	// Update is called once per frame
	void Update () {
		// Acts only after a second request found both sofas full. Once either slot empties, it
		// undoes the counter increment, so cust_next_request runs again with onsecond_request back
		// at 2.
		if (is_sofa_free) {
			if (ps_obj.sofa2_request_customer == string.Empty || ps_obj.sofa1_request_customer == string.Empty) {
				is_sofa_free = false;
				onsecond_request--;
				cust_next_request ();
			}
		}
	}

	/// <summary>
	/// Positions the request bubble for the room layout. Rooms 16 and 18 place it higher, and rooms
	/// 11, 12 and 14 mirror the background horizontally. Each child is checked for null before use.
	/// </summary>
	private void reset_requestPos(){
		if (this_customer.alloted_room_name == "room16") {
			if (transform.Find ("request_bg") != null) {
				transform.Find ("request_bg").transform.localPosition  = new Vector3 (-0.27f, 2.85f, 0);
			}
			
			if (transform.Find ("request_item") != null) {
				transform.Find ("request_item").transform.localPosition  = new Vector3 (-0.28f, 2.95f, 0);
			}


		} else if (this_customer.alloted_room_name == "room18") {
			if (transform.Find ("request_bg") != null) {
				transform.Find ("request_bg").transform.localPosition = new Vector3 (-0.41f, 2.95f, 0);
			}
			
			if (transform.Find ("request_item") != null) {
				transform.Find ("request_item").transform.localPosition = new Vector3 (-0.43f, 3.05f, 0);
			}


		} else {
			if (transform.Find ("request_bg") != null) {
				transform.Find ("request_bg").transform.localPosition = new Vector3 (-0.2697187f, 2.3f, 0);
				if (this_customer.alloted_room_name == "room11"  || this_customer.alloted_room_name == "room12" || this_customer.alloted_room_name == "room14") {
					transform.Find ("request_bg").transform.localScale = new Vector3 (-(0.8f), 1f,1f);
				}
			}
			
			if (transform.Find ("request_item") != null) {
					transform.Find ("request_item").transform.localPosition = new Vector3 (-0.28f, 2.4f, 0);
			}
		}

	}


	/// <summary>
	/// Decides what happens after a patient arrives or is served. A lone patient in a room with no
	/// items left is finished off. With items left, the counter is incremented and the patient is
	/// sent to a sofa, brought back from one, replaced by the companion, parked until a sofa frees,
	/// or shown the next request bubble. A companion with no items left hands control back to its
	/// parent.
	/// </summary>
	public void cust_next_request(){
		int room_number = int.Parse (this_customer.alloted_room_name.Substring (4));
		// Recomputed on every call from alloted_room_name, because the corridor arrays differ per
		// room.
		rooms_desti_parent = GameObject.Find ("way "+room_number).transform.parent.GetComponentsInChildren<wayPoint> ();

		if (this_customer.food_req_list.Count == 0 && customer_parent == null && customer_child == null && move_to_room) {
			remove_food_item_gen_next ();
		}
		else if (this_customer.food_req_list.Count > 0) {
			// When Additional item is required, the request Item size will greater the zero
			onsecond_request ++;

			// Second request of a sofa patient while a slot is free. The path reverses out of the
			// room: from "way 1N", the loop walks rooms_desti_parent from the end, skipping
			// entries until it meets way N and then adding everything below it. For group [way 10,
			// way 11, way 12] and room 11 this gives way 111, way 11, way 10, followed by the
			// lobby points and the sofa.
			if (onsofa_request && onsecond_request == 2 && (ps_obj.sofa1_request_customer == string.Empty || ps_obj.sofa2_request_customer == string.Empty)) {
				
					move_to_room = false;
					transform.Find ("request_bg").gameObject.SetActive (false);
					transform.Find ("request_item").gameObject.SetActive (false);
					

					waypoints = new List<wayPoint>();
					waypoints.Add (GameObject.Find ("way 1" + room_number).GetComponent<wayPoint> ());

					bool first_time = false;
					for (int i = rooms_desti_parent.Length - 1; i >= 0; i--) {
						if (!first_time) {
							if(rooms_desti_parent [i].name == GameObject.Find ("way " + room_number).name){
								waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
								first_time = true;
							}
						} else {
							waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
						}
					}
					waypoints.Add (GameObject.Find ("way 1_1").GetComponent<wayPoint> ());
					waypoints.Add (GameObject.Find ("way 00").GetComponent<wayPoint> ());
					waypoints.Add (GameObject.Find ("way 3_1").GetComponent<wayPoint> ());

					// Slot 1 is preferred. Writing the name immediately marks the slot as taken
					// for any other patient checking in the same frame.
					if (ps_obj.sofa1_request_customer == string.Empty) {
						waypoints.Add (GameObject.Find ("way 30").GetComponent<wayPoint> ());
						ps_obj.sofa1_request_customer = name;

					} else {
						ps_obj.sofa2_request_customer = name;
						waypoints.Add (GameObject.Find ("way 31").GetComponent<wayPoint> ());

					}


					move_tosofa = true;
					moving ();
			} else if (move_tosofa && !move_to_room && onsecond_request > 3) {
				move_tosofa = false;
				move_to_room = true;

				waypoints = new List<wayPoint>();


				if (ps_obj.sofa1_request_customer == name) {
					waypoints.Add (GameObject.Find ("way 30").GetComponent<wayPoint> ());
					waypoints.Add (GameObject.Find ("way 3_1").GetComponent<wayPoint> ());
					
					waypoints.Add (GameObject.Find ("way 00").GetComponent<wayPoint> ());
					waypoints.Add (GameObject.Find ("way 1_1").GetComponent<wayPoint> ());
					waypoints.Add (GameObject.Find ("way 2_1").GetComponent<wayPoint> ());
					
					for (int i = 0; i < rooms_desti_parent.Length; i++) {
						if (rooms_desti_parent [i].name != "way " + room_number) {
							waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
						} else if (rooms_desti_parent [i].name == "way " + room_number) {
							waypoints.Add (GameObject.Find ("way " + room_number).GetComponent<wayPoint> ());
							waypoints.Add (GameObject.Find ("way 1" + room_number).GetComponent<wayPoint> ());
							save_room_index = i;
							i = rooms_desti_parent.Length + 5;
							
						}
					}
				} else {
					waypoints.Add (GameObject.Find ("way 31").GetComponent<wayPoint> ());
					waypoints.Add (GameObject.Find ("way 3_1").GetComponent<wayPoint> ());
					
					waypoints.Add (GameObject.Find ("way 00").GetComponent<wayPoint> ());
					waypoints.Add (GameObject.Find ("way 1_1").GetComponent<wayPoint> ());
					waypoints.Add (GameObject.Find ("way 2_1").GetComponent<wayPoint> ());
					
					
					for (int i = 0; i < rooms_desti_parent.Length; i++) {
						if (rooms_desti_parent [i].name != "way " + room_number) {
							waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
						} else if (rooms_desti_parent [i].name == "way " + room_number) {
							waypoints.Add (GameObject.Find ("way " + room_number).GetComponent<wayPoint> ());
							waypoints.Add (GameObject.Find ("way 1" + room_number).GetComponent<wayPoint> ());
							save_room_index = i;
							i = rooms_desti_parent.Length + 5;
							
						}
					}
				}

				transform.Find ("sitting_anim").gameObject.SetActive (false);
				transform.Find ("img/eye").gameObject.SetActive (false);
				transform.Find ("request_bg").transform.localScale = new Vector3 (-(0.8f), 1f,1f);
				transform.Find ("img").gameObject.SetActive (true);

				// Frees the slot only after the return path has been built, because the branch
				// above reads the slot to pick the start point.
				if (ps_obj.sofa1_request_customer == name) {
					ps_obj.sofa1_request_customer = string.Empty;
				} else {
					ps_obj.sofa2_request_customer = string.Empty;
				}
				moving ();



			}	else {

				// Companion hand-off at the second request. The parent hides its body, disables
				// and suspends its mover and stays put. The companion walks from the room out to a
				// free sofa carrying the parent's first request.
				if (customer_child != null && onsecond_request == 2 && (ps_obj.sofa1_request_customer == string.Empty || ps_obj.sofa2_request_customer == string.Empty)) {

						transform.Find ("img").gameObject.SetActive (false);
						GetComponent<Hospital_waymover> ().enabled = false;

					
						move_to_room = false;
					
						transform.Find ("request_bg").gameObject.SetActive (false);
				
						transform.Find ("request_item").gameObject.SetActive (false);
						waymove_obj.suspended=true;	


						waypoints = new List<wayPoint>();
						waypoints.Add (GameObject.Find ("way 1" + room_number).GetComponent<wayPoint> ());

						// Walks back down the corridor from save_room_index to index 0. This
						// depends on the index stored when the parent walked in.
						for (int i = save_room_index; i >= 0; i--) {
							waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
						}

						if (ps_obj.sofa1_request_customer == string.Empty) {
							waypoints.Add (GameObject.Find ("way 1_1").GetComponent<wayPoint> ());
							waypoints.Add (GameObject.Find ("way 00").GetComponent<wayPoint> ());
							waypoints.Add (GameObject.Find ("way 3_1").GetComponent<wayPoint> ());

							waypoints.Add (GameObject.Find ("way 30").GetComponent<wayPoint> ());

							// The slot is claimed under the companion's name, which chkForPlayer
							// and send_childback_room later look up.
							ps_obj.sofa1_request_customer = customer_child.name;
						}

						else {
							ps_obj.sofa2_request_customer = customer_child.name;
							waypoints.Add (GameObject.Find ("way 1_1").GetComponent<wayPoint> ());
							waypoints.Add (GameObject.Find ("way 00").GetComponent<wayPoint> ());
							waypoints.Add (GameObject.Find ("way 3_1").GetComponent<wayPoint> ());

							waypoints.Add (GameObject.Find ("way 31").GetComponent<wayPoint> ());
						}

						customer_child.GetComponent<Hospital_wayHolder> ().waypoints = waypoints;
						customer_child.GetComponent<Hospital_wayHolder> ().move_tosofa = true;
						customer_child.GetComponent<Hospital_wayHolder> ().move_to_room = false;


					
						// food_req_list and food_counter_list are parallel: index 0 of each
						// describes the same item. The item is therefore copied to the companion
						// and removed from the parent in both lists together.
						customer_child.GetComponent<Hospital_customer>().food_req_list.Add(this_customer.food_req_list[0]);
						customer_child.GetComponent<Hospital_customer>().food_counter_list.Add(this_customer.food_counter_list[0]);
						customer_child.GetComponent<Hospital_wayHolder>().moving();
						
						
						if(this_customer.food_req_list.Count > 0){
							this_customer.food_req_list.RemoveAt(0);
						}
						if(this_customer.food_counter_list.Count > 0){
							this_customer.food_counter_list.RemoveAt(0);
						}
						
						customer_child.SetActive (true);

						moving();

				} 

				else if (onsecond_request == 2 && ps_obj.sofa1_request_customer != string.Empty && ps_obj.sofa2_request_customer != string.Empty) {
					// Both slots are taken, so no bubble is opened; Update retries once a sofa
					// frees.
					is_sofa_free = true;

				
				}


				else {
				
					// Enabling cust head and Request Bubble

					this_customer.requesting_item = true;
					
					// On the third request, a sofa patient of cust_type 2 or 4 gives up the room
					// through LeaveRoom, while the bubble below still opens.
					if(onsofa_request && onsecond_request == 3){
						if(GetComponent<Hospital_customer>().cust_type == 2 || GetComponent<Hospital_customer>().cust_type == 4){

							LeaveRoom();
						}
					}
				
					// Counter numbers are 1-based, so counter 3 shows total_food_sprite[2].
					// food_counter_list must be non-empty here.
					transform.Find ("request_item").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.total_food_sprite [this_customer.food_counter_list [0]- 1];
					transform.Find ("request_bg").gameObject.SetActive (true);
					transform.Find ("request_item").gameObject.SetActive (true);
			
					SoundHandler.is_order = true;
				
					reset_requestPos();
				
					add_bar_to_customer();

					// In the level 1 tutorial, the tutorial patient pauses the game with timeScale
					// 0 and opens the item-request panel.
					if (PlayerPrefsX.GetBool ("isHospitalTutorial") && PlayerPrefsX.GetBool ("is_tuto_Level_1") && this_customer.is_tuto_cust) {
						Time.timeScale = 0f;
						GameObject.Find ("tutorial").transform.Find("tut_itemRequest").gameObject.SetActive (true);
					}

					// Level 21 tutorial: only a companion whose parent is the tutorial patient
					// pauses the game and shows the soup panel. It also disables the counter
					// colliders through the UI manager.
					if (PlayerPrefsX.GetBool("isHospitalTutorial") && PlayerPrefsX.GetBool("is_tuto_Level_21") && home_script.mode3_level_no == 21) {

						if (customer_parent != null && customer_parent.GetComponent<Hospital_customer> ().is_tuto_cust) {
							Time.timeScale = 0f;
							GameObject.Find ("tutorial").transform.Find ("tut_itemRequest_soup2").gameObject.SetActive (false);
							GameObject.Find ("tutorial").transform.Find ("tut_itemRequest_soup3").gameObject.SetActive (false);
							GameObject.Find ("tutorial").transform.Find ("tut_itemRequest_soup").gameObject.SetActive (true);
							uiob.set_counter_collider_false ();
						}
					}

					
					// Started by name so the check can end itself with StopCoroutine by the same
					// name.
					StartCoroutine ("chkForPlayer");


				}
			}
		} 

		// Healing part here...
		else if (customer_parent != null) {

			// Reached by the companion when it has no items. It disables its own mover, clears the
			// waypoints and start flags on itself and its parent, and re-enables the parent's
			// mover. If the parent still has items, the next bubble and bar open over the parent;
			// otherwise the parent's remove_food_item_gen_next finishes it.
			if (customer_parent.GetComponent<Hospital_customer> ().food_req_list.Count > 0) {
				GetComponent<Hospital_waymover> ().enabled = false;
				if (customer_child != null) {
					customer_child.GetComponent<Hospital_wayHolder> ().waypoints = null;
					customer_child.GetComponent<Hospital_waymover> ().enabled = true;
					customer_child.GetComponent<Hospital_waymover> ().customer_StartMoving = false;
				}

				customer_parent.GetComponent<Hospital_wayHolder> ().waypoints = null;
				customer_parent.GetComponent<Hospital_waymover> ().enabled = true;
				customer_parent.GetComponent<Hospital_waymover> ().customer_StartMoving = false;

				customer_parent.GetComponent<Hospital_customer> ().requesting_item = true;

				customer_parent.transform.Find ("request_item").GetComponent<SpriteRenderer> ().sprite = cust_manage_obj.total_food_sprite [customer_parent.GetComponent<Hospital_customer> ().food_counter_list [0]- 1];
				customer_parent.transform.Find ("request_bg").gameObject.SetActive (true);
				customer_parent.transform.Find ("request_item").gameObject.SetActive (true);
				
				SoundHandler.is_order = true;
				
				reset_requestPos();

			
				customer_parent.GetComponent<Hospital_wayHolder> ().add_bar_to_customer ();	
				
			} else if (customer_parent.GetComponent<Hospital_customer> ().food_req_list.           Count == 0) {
				GetComponent<Hospital_waymover> ().enabled = false;
				if (customer_child != null) {
					customer_child.GetComponent<Hospital_wayHolder> ().waypoints = null;
					customer_child.GetComponent<Hospital_waymover> ().enabled = true;
					customer_child.GetComponent<Hospital_waymover> ().customer_StartMoving = false;
				}

				customer_parent.GetComponent<Hospital_wayHolder> ().waypoints = null;
				customer_parent.GetComponent<Hospital_waymover> ().enabled = true;
				customer_parent.GetComponent<Hospital_waymover> ().customer_StartMoving = false;

				customer_parent.GetComponent<Hospital_wayHolder> ().remove_food_item_gen_next ();

			}


		}

		
	}


	/// <summary>
	/// After 0.3 s, if this patient is headed for a sofa and the player's WaypointsHolder is
	/// already bound for that sofa's counter_number, it calls the sofa's OnMouseDown directly. This
	/// simulates a tap, so a player already walking there serves the new request.
	/// </summary>
	private IEnumerator chkForPlayer(){
		yield return new WaitForSeconds (0.25f+0.05f);

		if (move_tosofa) {
			if (ps_obj.sofa1_request_customer == name) {
				if (GameObject.Find ("sofa30") != null) {
					if (GameObject.Find ("WaypointsHolder").GetComponent<Hospital_wayPointHolder> ().destination_point_name == GameObject.Find ("sofa30").GetComponent<Hospital_sofa> ().counter_number.ToString ()) {
						GameObject.Find ("sofa30").GetComponent<Hospital_sofa> ().OnMouseDown ();
					}
				}
			} else {
				if (GameObject.Find ("sofa31") != null) {
					if (GameObject.Find ("WaypointsHolder").GetComponent<Hospital_wayPointHolder> ().destination_point_name == GameObject.Find ("sofa31").GetComponent<Hospital_sofa> ().counter_number.ToString ()) {
						GameObject.Find ("sofa31").GetComponent<Hospital_sofa> ().OnMouseDown ();
					}
				}
			}
		}

		StopCoroutine ("chkForPlayer");	
	}
	
	/// <summary>
	/// Ends a served request. The fee is cut by how full the bar got: a bar at 0.65 or more costs 2
	/// and one from 0.35 up to 0.65 costs 1, so a bar at 0.5 turns a later 15 into 14. The first
	/// item is then popped, and the patient either waits for the next request, leaves the sofa,
	/// waits outside (type 4), goes to pay if money is above zero, or exits.
	/// </summary>
	public void remove_food_item_gen_next(){

		// Every branch below shows the body again; the first does so after its 1 s wait.
		img_go.GetComponent<SpriteRenderer> ().enabled = false;



		if (fillbar != null) {
			// The room 19 bar is shared by the room, so it is only hidden; any other bar belongs
			// to this patient and is destroyed.
			if (this_customer.alloted_room_name == "room19") {
				fillbar.SetActive(false);
			} else {
				Destroy (fillbar);
			}
		}
		
		StopCoroutine ("BarProgress");
		// Also stops a BarProgress that is still looping, because the loop checks this flag every
		// frame. A new BarProgress resets the flag on entry.
		stop_bar_bool = true;

		if (bar_value >= 0.35f && bar_value < 0.65f) {
			total_money_given -= 1;
		} else if (bar_value >= 0.65f) {
			total_money_given -= 2;
		}


		bar_value = 0;

		if(this_customer.food_req_list.Count > 0){
			this_customer.food_req_list.RemoveAt(0);
		}
		if(this_customer.food_counter_list.Count > 0){
			this_customer.food_counter_list.RemoveAt(0);
		}
				
		this_customer.requesting_item = false;
		transform.Find ("request_bg").gameObject.SetActive (false);
		transform.Find ("request_item").gameObject.SetActive (false);
		
		// Clearing the mover flags keeps the patient standing until some branch calls moving
		// again.
		waymove_obj.stop_next_bool = false;
		waymove_obj.customer_StartMoving = false;

		if (this_customer.food_req_list.Count > 0) {
			StartCoroutine("wait_to_gen_next_request");
			
		}else if(this_customer.food_req_list.Count == 0 && move_tosofa){
			move_custSofaToRoom();
			
		}else if (this_customer.cust_type == 4) {
			Wait_Outside_room();
			
		} else if (total_money_given > 0) {
			img_go.GetComponent<SpriteRenderer>().enabled = true;

			StartCoroutine ("pay_add_bar_wait");
			
		} else {
			img_go.GetComponent<SpriteRenderer>().enabled = true;

			exit_customer_here();
			
		}

	}


	/// <summary>
	/// For patient type 4: unless the patient is already marked ready to exit, it builds a path
	/// from the inner room point "way 1N" back to way N. It then queues a synthetic request "room7"
	/// with counter 7, so the next request sends the patient to room 7.
	/// </summary>
	private void Wait_Outside_room(){
		if (this_customer.alloted_room_name != string.Empty && !this_customer.isready_to_exit) {
			waypoints = new List<wayPoint> ();
			int room_number = int.Parse (this_customer.alloted_room_name.Substring (4));

			waypoints.Add (GameObject.Find ("way 1"+room_number).GetComponent<wayPoint> ());
			waypoints.Add (GameObject.Find ("way "+room_number).GetComponent<wayPoint> ());
		}

		this_customer.food_req_list.Add ("room7");
		this_customer.food_counter_list.Add (7);
		img_go.GetComponent<SpriteRenderer>().enabled = true;
		img_go.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
		moving();
	}

	/// <summary>
	/// After 1 s, the body is shown again. Rooms other than 19 and 7 show the room's callout bound
	/// to this patient for 5.25 s before the next request opens; rooms 19 and 7 go straight on. The
	/// room is looked up under "rooms/" by its allotted name.
	/// </summary>
	private IEnumerator wait_to_gen_next_request(){
		yield return new WaitForSeconds (1f);
		img_go.GetComponent<SpriteRenderer>().enabled = true;
		GameObject room = GameObject.Find ("rooms/"+this_customer.alloted_room_name);

			if (room.name != "room19" && room.name != "room7") {

				room.GetComponent<Hospital_rooms> ().Room_callouts.GetComponent<Hospital_CallOut_comm> ().cust = gameObject;
					room.GetComponent<Hospital_rooms>().Room_callouts.SetActive (true);
					yield return new WaitForSeconds (5.25f);
					room.GetComponent<Hospital_rooms>().Room_callouts.SetActive (false);

					cust_next_request ();
					
				} 
		
		
			else {
					cust_next_request ();
		
			}

	}

	// To Generate hte Cust Food Request

	public void add_bar_to_customer(){

		// Sets the waiting voice flag from a fixed list of patient names; any other name uses the
		// male voice.
		if (this_customer.cust_name == "kari" || this_customer.cust_name == "nikki" || this_customer.cust_name == "peppy" || this_customer.cust_name == "shiwi" || this_customer.cust_name == "milie" || this_customer.cust_name == "kappy" || this_customer.cust_name == "lily") {
			SoundHandler.isfemale_waiting 	= 	true;
		} else {
			SoundHandler.ismale_waiting = true;
		}
	


		// X-ray room 19 on a first visit uses the room's Xray_Bar. It passes the patient to the
		// player's X_Ray_Amount, hides the patient and companion, and closes the door of the
		// installed upgrade. An upgrade value of 2 gives the path "rooms/room19/upgrade2/door".
		// The bar drains over a fixed 5 s.
		if (this_customer.alloted_room_name == "room19" && !this_customer.isready_to_exit) {
			fillbar = GameObject.Find ("rooms/" + "room19").GetComponent<Hospital_rooms>().Xray_Bar;
			fillbar.SetActive (true);

			ps_obj.gameObject.GetComponent<Hospital_wayPointMover>().X_Ray_Amount (this.gameObject);
			img_go.gameObject.SetActive(false);
			transform.Find ("sitting_anim").gameObject.SetActive(false);
			transform.Find ("request_bg").gameObject.SetActive(false);
			transform.Find ("request_item").gameObject.SetActive(false);

			int upgrade_value = PlayerPrefs.GetInt ("Hospitalroom6_upgrade");

			GameObject.Find ("rooms/" + "room19/upgrade" + upgrade_value + "/door").GetComponent<Animation> ().Play ("Xray_Door_Close");

			if (customer_child != null) {
				customer_child.transform.Find ("img").gameObject.SetActive (false);
				customer_child.transform.Find ("sitting_anim").gameObject.SetActive (false);
			}

		
			StartCoroutine ("BarProgress", 5f);
		} else {
			// Other rooms get a fresh bar parented to the patient. An empty room name means the
			// patient is at reception, which has its own offset.
			fillbar = Instantiate (CustomerBar);
			fillbar.transform.localScale = new Vector3 (1f, 1f, 1f);
			fillbar.transform.parent = transform;
			if (this_customer.alloted_room_name == "room16") {
				fillbar.transform.localPosition = new Vector3 (0.2f, 2.97f, 0);

			} else if (this_customer.alloted_room_name == "room18") {
				fillbar.transform.localPosition = new Vector3 (0.58f, 2.94f, 0);

			} else if (this_customer.alloted_room_name == "room7") {
				fillbar.transform.localPosition = new Vector3 (-1.74f, 2.51f, 0);
			
			} else if (this_customer.alloted_room_name == string.Empty) {
				fillbar.transform.localPosition = new Vector3 (1.23f, 2.49f, 0);
			
			} else {
				fillbar.transform.localPosition = new Vector3 (0.35f, 2.32f, 0);
			}

			// Sofa positions are applied last, so they win over any room offset.
			if (move_tosofa && ps_obj.sofa1_request_customer == name) {
				fillbar.transform.localPosition = new Vector3 (0.35f, 2.32f, 0);
			}  else if (move_tosofa && ps_obj.sofa2_request_customer == name) {
				fillbar.transform.localPosition = new Vector3 (-1.02f, 2.8f, 0);
			}

			StartCoroutine ("BarProgress", wait_time);
		}
	}

	// Start Fill Bar

	private IEnumerator BarProgress ( float time ) {
		// Advances by Time.smoothDeltaTime / time per frame, so time 5 at 60 fps moves about
		// 0.0033 per frame and reaches the end in about 5 s. Room 19 counts j down from 1 into the
		// material's _Fill. Every other room counts i up from 0 and scales the bar. The loop ends
		// when i meets j.
		stop_bar_bool = false;
		float rate = 1f/time;
		float i = 0;
		float j = 1;
		
		while (i < j) {

			if (this_customer.alloted_room_name == "room19") {
				j -= Time.smoothDeltaTime * rate;
				bar_value = j;
				if (fillbar != null) {
					// GetComponentInChildren<Transform> returns the bar's own transform, so
					// GetChild(0) is the bar's first child.
					fillbar.GetComponentInChildren<Transform> ().GetChild (0).GetComponent<SpriteRenderer> ().material.SetFloat ("_Fill", j);
				}
			} else {
				i += Time.smoothDeltaTime * rate;
				bar_value = i;

				if (fillbar != null) {
					fillbar.GetComponentInChildren<Transform>().GetChild(0).localScale = new Vector3 (1f, i, 1f);
					
					// Fill below 0.35 shows the happy face, 0.35 up to 0.65 the normal face, and
					// anything higher the sad face. The front bar sprite is swapped only when a
					// FrontBar child exists.
					if (i < 0.35f) {
						fillbar.GetComponent<SpriteRenderer>().sprite = happy_smile;

						if(fillbar.transform.Find("FrontBar") != null){
							fillbar.transform.Find("FrontBar").gameObject.GetComponent<SpriteRenderer>().sprite = happy_bar;
						}
					} else if (i >= 0.35f && i < 0.65f) {
						fillbar.GetComponent<SpriteRenderer>().sprite = normal_smile;
						if(fillbar.transform.Find("FrontBar") != null){
							fillbar.transform.Find("FrontBar").gameObject.GetComponent<SpriteRenderer>().sprite = normal_bar;
						}
					} else {
						fillbar.GetComponent<SpriteRenderer>().sprite = sad_smile;
						if(fillbar.transform.Find("FrontBar") != null){
							fillbar.transform.Find("FrontBar").gameObject.GetComponent<SpriteRenderer>().sprite = sad_bar;
						}
					}
					
				}
			}

			// Stop requested by remove_food_item_gen_next; the coroutine exits without any timeout
			// handling.
			if(stop_bar_bool){

				stop_bar_bool = false;
				yield break;
			}

			// External cancel: the bar is removed at once and no timeout handling runs. For room
			// 19 the door of the installed upgrade is opened again.
			if (reception_bar_bool) {

				reception_bar_bool = false;
				StopCoroutine ("BarProgress");
				if (this_customer.alloted_room_name == "room19") {
					fillbar.SetActive (false);
					fillbar = null;


					int upgrade_value = PlayerPrefs.GetInt ("Hospitalroom6_upgrade");

					GameObject.Find ("rooms/" + "room19/upgrade" + upgrade_value + "/door").GetComponent<Animation> ().Play ("Xray_Door_Open");
				} else {
					Destroy(fillbar);
				}
				yield break;
			}
			
			yield return 0;
		}

		// The bar has run out. The X-ray patient leaves at once, and any other bar is destroyed.
		// Destroy only takes effect at the end of the frame, so fillbar still compares non-null in
		// the checks below.
		if (this_customer.alloted_room_name == "room19") {
			fillbar.SetActive (false);
			fillbar = null;

			exit_customer_here();

		} else {
			Destroy(fillbar);
		}

		if (move_to_reception) {

			// Checking the customer on the chair id

			cust_manage_obj.customer_onreception.Remove(name);
			cust_manage_obj.on_recption.Remove(name);
			cust_manage_obj.on_recption_standing = false;

			if (cust_manage_obj.customer_onreception.Count > 0) {
				for(int k = 0; k< cust_manage_obj.customer_onreception.Count; k++){
					if(cust_manage_obj.customer_onreception_chair.Contains(cust_manage_obj.customer_onreception[k])){
						
						// The disease object's name serves both as the room number and as the
						// suffix of "rooms/roomN".
						int room_num = int.Parse(GameObject.Find(cust_manage_obj.customer_onreception[k]).GetComponent<Hospital_customer>().cust_disease.name);
						string room_name = GameObject.Find(cust_manage_obj.customer_onreception[k]).GetComponent<Hospital_customer>().cust_disease.name;
						GameObject room = GameObject.Find("rooms/" + "room" + room_name);
						Hospital_rooms room_script = room.GetComponent<Hospital_rooms>();
						if(room_num == room_script.counter_number && !cust_manage_obj.on_recption_standing){

							cust_manage_obj.on_recption_standing = true;
							if(!cust_manage_obj.on_recption.Contains(cust_manage_obj.customer_onreception[k]))
								cust_manage_obj.on_recption.Add (cust_manage_obj.customer_onreception[k]);
								GameObject.Find(cust_manage_obj.customer_onreception[k]).GetComponent<Hospital_waymover>().reset_check_wait_on_enter = true;
							break;
						}
					}
				}
			}
			
			without_entry_exit = true;

			// An unpaid departure counts as a lost patient in the static counter and in the saved
			// "Hospital_Lost_Patients" total, and is reported to the achievement handler.
			if (!paid_money) {
				Hospital_customer_manager.customer_lost++;

				int lost_pat = PlayerPrefs.GetInt ("Hospital_Lost_Patients");
				lost_pat++;
				PlayerPrefs.SetInt ("Hospital_Lost_Patients", lost_pat);

				GameObject.Find ("Engine").GetComponent<Hospital_Achive_handler> ().Lost_Patients ();
			}

			// level_com_check counts patients still to finish; when it reaches 0, the level or the
			// tutorial thank-you panel completes. After a timeout, customer_leftAfterTime counts
			// down separately, and reaching 0 first stops the level as failed. The timer is left
			// running while the thank-you panel is open.
			Hospital_customer_manager.level_com_check --;

			if (Hospital_customer_manager.isTimeOut) {
				if (Hospital_UIManager.customer_leftAfterTime > 0) {
					Hospital_UIManager.customer_leftAfterTime--;
				}
			}

			if(Hospital_customer_manager.level_com_check == 0){

				if(PlayerPrefsX.GetBool("isHospitalTutorial") && PlayerPrefsX.GetBool("is_tuto_Level_1")){
					GameObject.Find ("tutorial").transform.Find("tut_Tankyou_Panel").gameObject.SetActive(true);
					GameObject.Find ("tutorial").transform.Find("tut_Tankyou_Panel/black_screen").GetComponent<BoxCollider>().enabled = false;
					GameObject.Find ("UI Root").GetComponent<Hospital_UIManager>().StartCoroutine("ThankYou_Tuto");
				} else {
					uiob.comp_level_category();
				}
			
			} else if( Hospital_customer_manager.isTimeOut && Hospital_UIManager.customer_leftAfterTime == 0){
					Hospital_UIManager.customer_stopped_fail_level = true;
					Hospital_UIManager.customer_stopped = true;
				if(!GameObject.Find ("tutorial").transform.Find("tut_Tankyou_Panel").gameObject.activeSelf){
					uiob.stop_timer();
				}
			}

			exit_customer_here ();
			
		} else if (fillbar != null) {



			// The companion's bar ran out: its bar is removed and it walks back to its parent's
			// room.
			if (customer_parent != null) {
				if (this_customer.alloted_room_name == "room19") {
					fillbar.SetActive (false);
					fillbar = null;
				} else {
					Destroy (fillbar);
				}
				send_childback_room ();	
			} else if (customer_parent == null && move_tosofa) {

				// A lone sofa patient whose bar ran out goes through the same path as a served
				// request.
				remove_food_item_gen_next();


			}
			else if (total_money_given > 0 && !customer_pay_wait) {
				
				i = 10;
				
				bar_value = 0;;
				
				
				if(this_customer.food_req_list.Count > 0){
					this_customer.food_req_list.RemoveAt(0);
				}
				if(this_customer.food_counter_list.Count > 0){
					this_customer.food_counter_list.RemoveAt(0);
				}
				
				this_customer.requesting_item = false;
				transform.Find ("request_bg").gameObject.SetActive (false);
				transform.Find ("request_item").gameObject.SetActive (false);
				
				waymove_obj.stop_next_bool = false;
				waymove_obj.customer_StartMoving = false;
				
				
				StartCoroutine ("pay_add_bar_wait");

			} else {

				exit_customer_here ();
			}


		}


	}


	/// <summary>
	/// Stops any bar that is still running, waits 1 s, then builds the exit path with exit_counter.
	/// </summary>
	IEnumerator pay_add_bar_wait(){
		StopCoroutine ("BarProgress");

		yield return new WaitForSeconds (1f);
		exit_counter ();
	}

	public void PayBill(){

		// Marks the patient as waiting to pay so that a bar expiring later does not start a second
		// payment, and hides the request bubble.
		StopCoroutine ("BarProgress");

		customer_pay_wait = true;
		transform.Find ("request_bg").gameObject.SetActive (false);
		transform.Find ("request_item").gameObject.SetActive (false);

		
		reset_requestPos ();
	}
	
	// When Player collects Payment
	// collect bill 
	public void player_collect_money(){

		StopCoroutine ("BarProgress");

		// Adds the room's fee by upgrade level; any other level adds nothing. A room with upgrade
		// 2 and a fee cut of 1 gives 14.
		if (GameObject.Find (this_customer.alloted_room_name) != null) {
			switch(GameObject.Find(this_customer.alloted_room_name).GetComponent<Hospital_rooms>().upgrade_value){
				
			case 1:
					total_money_given += 10;
					break;
			case 2:
					total_money_given += 15;
					break;
			case 3:
					total_money_given += 20;
				break;


			}
		}

		if (fillbar != null) {
			if (this_customer.alloted_room_name == "room19") {
				fillbar.SetActive (false);
				fillbar = null;
			} else {
				Destroy (fillbar);
			}
		}


		if (this_customer.alloted_room_name != string.Empty) {

			// A VIP in room 16 earns 9 extra, added both to the patient's total and to the level's
			// static bonus.
			if(customer_category == "vip" && this_customer.alloted_room_name == "room16"){
				Hospital_customer_manager.bonus_amount += 9;
				total_money_given +=9;
			}

			// Decor bonuses apply only to patients that did not start at reception.
			if(!move_to_reception)
				chk_for_extra_bonus();
			

			uiob.counter_amount_anim(total_money_given, this_customer.alloted_room_name);
		}

		// The payment goes to the player's running total; the served count and the saved cure
		// total are incremented.
		ps_obj.player_collect_money += total_money_given;
		Hospital_customer_manager.customer_served++;

		int customer_cured = PlayerPrefs.GetInt ("Hospital_Cure_Patients");
		customer_cured++;
		PlayerPrefs.SetInt ("Hospital_Cure_Patients", customer_cured);

		paid_money = true;
		if (this_customer.alloted_room_name != string.Empty) {
			uiob.counter_amount_anim (total_money_given, this_customer.alloted_room_name);
		}
		// Dequeues the front of customer_onExitreception, whichever patient that is, together with
		// its companion, then restarts queue_update. Stopping first ensures a single queue_update
		// coroutine runs. The list must not be empty.
		cust_manage_obj.customer_onExitreception_Queue.Remove(cust_manage_obj.customer_onExitreception[0]);
		
		if (cust_manage_obj.customer_onExitreception[0].GetComponent<Hospital_wayHolder>().customer_child != null) {
			cust_manage_obj.customer_onExitreception_Queue.Remove(cust_manage_obj.customer_onExitreception[0].GetComponent<Hospital_wayHolder>().customer_child);
		}
		
		cust_manage_obj.customer_onExitreception.RemoveAt(0);
		cust_manage_obj.StopCoroutine("queue_update");
		cust_manage_obj.StartCoroutine("queue_update");
		
		Exit_Customer ();


	}

	/// <summary>
	/// Checks three decor upgrades. Each one at level 2 adds 2 and at level 3 adds 4 to the static
	/// bonus_amount; lower levels add nothing. Carpet 3, floor 2 and sofa 1 give 6 in total.
	/// total_money_given is not changed.
	/// </summary>
	private void chk_for_extra_bonus(){
		chkBonus ("Hospitalcarpet_upgrade");
		chkBonus ("Hospitalentry_floor_upgrade");
		chkBonus ("Hospitalsofa_upgrade");
	}

	private void chkBonus(string required_key){

		int upgrade_value = PlayerPrefs.GetInt (required_key);

		switch (upgrade_value) {

		case 2:
			Hospital_customer_manager.bonus_amount += 2;

			break;
		case 3:
			Hospital_customer_manager.bonus_amount += 4;

			break;


		}
	}

	// initial bar is to exit ( Not in Reception)
	private void exit_customer_here(){

		// Exit after a bar ran out or nothing was earned. A pending luggage request (its name
		// starting with "lugg") resets the cart luggage for this room. The room is then freed, its
		// collider is disabled and a new patient is requested, except in tutorial level 1.
		tag = "empty";



		// The two food lists are kept in step, so a non-empty counter list means index 0 of
		// food_req_list exists.
		if(this_customer.food_counter_list.Count > 0 && this_customer.food_req_list[0].Substring(0,4) == "lugg"){
			GameObject.Find ("player_cart_panel").GetComponent<Hospital_cart_slider>().reset_lagguage_ingame(int.Parse(this_customer.alloted_room_name.Substring(4)));
		}

		if (this_customer.alloted_room_name != string.Empty) {
			GameObject.Find (this_customer.alloted_room_name).GetComponent<Hospital_rooms> ().room_customer = null;
			GameObject.Find (this_customer.alloted_room_name).GetComponent<Hospital_rooms> ().isroom_empty = true;
			GameObject.Find (this_customer.alloted_room_name).GetComponent<Hospital_rooms> ().istest = false;
			
			if (!PlayerPrefsX.GetBool ("is_tuto_Level_1")) {
				GameObject.Find ("customer_manager").gameObject.GetComponent<Hospital_customer_manager> ().isGenerateCustomer.Add (true);
			}
			GameObject.Find (this_customer.alloted_room_name).GetComponent<BoxCollider2D> ().enabled = false;
		}
		
		transform.Find ("request_bg").gameObject.SetActive (false);
		transform.Find ("request_item").gameObject.SetActive (false);

		waypoints = new List<wayPoint>();
		
		// A reception timeout takes the short way out. Room 19 leaves through way 19, room 7
		// through its own lobby route, and any other room walks its corridor in reverse.
		if (without_entry_exit) {
			waypoints.Add (GameObject.Find ("way 0").GetComponent<wayPoint> ());
			waypoints.Add (GameObject.Find ("way 0_3").GetComponent<wayPoint> ());
		} else if (this_customer.alloted_room_name == "room19") {

			waypoints.Add (GameObject.Find ("way 19").GetComponent<wayPoint> ());

			waypoints.Add (GameObject.Find ("way 1_1").GetComponent<wayPoint>());
			waypoints.Add (GameObject.Find ("way Exit").GetComponent<wayPoint> ());

			img_go.SetActive(true);
			img_go.GetComponent<SpriteRenderer>().enabled = true;
			// The sitting animation is nested as "sitting_anim/sitting_anim". Every child of the
			// inner object goes back to the Default sorting layer, together with the body sprite.
			GameObject sit_anim_go = transform.Find ("sitting_anim").gameObject;
			sit_anim_go.SetActive (false);
			sit_anim_go = sit_anim_go.transform.Find ("sitting_anim").gameObject;
			
			
			img_go.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
			for (int i = 0; i < sit_anim_go.transform.childCount; i++) {
				sit_anim_go.transform.GetChild (i).GetComponent<SpriteRenderer>().sortingLayerName = "Default";
			}

			if (customer_child != null) {
				Hospital_wayHolder childHolder = customer_child.GetComponent<Hospital_wayHolder> ();

				childHolder.img_go.SetActive (true);
				childHolder.img_go.GetComponent<SpriteRenderer> ().enabled = true;
				sit_anim_go = childHolder.transform.Find ("sitting_anim").gameObject;
				sit_anim_go.SetActive (false);
				sit_anim_go = sit_anim_go.transform.Find ("sitting_anim").gameObject;


				childHolder.img_go.GetComponent<SpriteRenderer> ().sortingLayerName = "Default";
				for (int i = 0; i < sit_anim_go.transform.childCount; i++) {
					sit_anim_go.transform.GetChild (i).GetComponent<SpriteRenderer> ().sortingLayerName = "Default";
				}
			}

			LeaveRoom ();

		} else if (this_customer.alloted_room_name == "room7") {

			waypoints.Add (GameObject.Find ("way 0_2").GetComponent<wayPoint> ());

			waypoints.Add (GameObject.Find ("way 1_1").GetComponent<wayPoint>());
			waypoints.Add (GameObject.Find ("way Exit 0").GetComponent<wayPoint> ());
			waypoints.Add (GameObject.Find ("way Exit 1").GetComponent<wayPoint> ());

			Exit_Customer ();

			img_go.SetActive(true);
			img_go.GetComponent<SpriteRenderer>().enabled = true;
			GameObject sit_anim_go = transform.Find ("sitting_anim").gameObject;
			sit_anim_go.SetActive (false);
			sit_anim_go = sit_anim_go.transform.Find ("sitting_anim").gameObject;
			

			img_go.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
			for (int i = 0; i < sit_anim_go.transform.childCount; i++) {
				sit_anim_go.transform.GetChild (i).GetComponent<SpriteRenderer>().sortingLayerName = "Default";
			}

		} else {
		int room_number = int.Parse (this_customer.alloted_room_name.Substring (4));
		rooms_desti_parent = GameObject.Find ("way "+room_number).transform.parent.GetComponentsInChildren<wayPoint> ();

		// actual_pos counts entries up to and including way N. For [way 10, way 11, way 12] and
		// room 11 it is 2, so the exit path is way 111, way 11, way 10, way 1_1, way Exit 0, way
		// Exit 1.
		int actual_pos = 0;
		for (int i = 0; i < rooms_desti_parent.Length; i++) {
			actual_pos++;
			if (rooms_desti_parent [i].name == "way " + this_customer.alloted_room_name.Substring (4)) {
				i = rooms_desti_parent.Length + 5;
			}
		}


		waypoints.Add (GameObject.Find ("way 1"+room_number).GetComponent<wayPoint> ());

			for (int i = actual_pos - 1; i >= 0; i--) {
				waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
			}


			waypoints.Add (GameObject.Find ("way 1_1").GetComponent<wayPoint>());
			waypoints.Add (GameObject.Find ("way Exit 0").GetComponent<wayPoint> ());
		waypoints.Add (GameObject.Find ("way Exit 1").GetComponent<wayPoint> ());
			// Exit_Customer may replace this path with Exit 0 and Exit 1 if the patient has paid.
			Exit_Customer ();
		}


		// If cust  has child 
		if (customer_child != null) {
			// The companion copies whatever waypoints hold 0.17 s from now, so it follows the
			// final exit path.
			StartCoroutine ("enable_child2");
		}

		// Final Reset the Dtata
		exit_customer = true;

		// A reception patient also asks the manager for a new patient, regardless of tutorial
		// state.
		if (move_to_reception) {



			GameObject.Find ("customer_manager").GetComponent<Hospital_customer_manager> ().isGenerateCustomer.Add (true);
		}

		// Clears the eye sprite so no expression is left on a departing patient.
		transform.Find ("img/eye").GetComponent<SpriteRenderer> ().sprite = null;
		transform.Find ("img/eye").gameObject.SetActive (false);

		moving();
		
	}

	/// <summary>
	/// Re-enables the companion after 0.17 s, gives it this patient's path, resets its sprites and
	/// flags, and sets end_customer. Exit_Customer uses this version; exit_customer_here and
	/// exit_counter use enable_child2, which leaves end_customer alone.
	/// </summary>
	private IEnumerator enable_child(){
		yield return new WaitForSeconds(0.17f);
				customer_child.SetActive(true);
			customer_child.GetComponent<Hospital_wayHolder>().waypoints = null;
			customer_child.GetComponent<Hospital_wayHolder>().waypoints = waypoints;
			customer_child.GetComponent<Hospital_waymover> ().enabled = true;
			customer_child.transform.Find("img").gameObject.SetActive(true);
			customer_child.transform.Find("img/eye").gameObject.SetActive(false);
		customer_child.transform.Find("img/eye").GetComponent<SpriteRenderer> ().sprite = null;
			customer_child.GetComponent<Hospital_wayHolder>().move_to_room = false;
		customer_child.GetComponent<Hospital_wayHolder>().move_tosofa = false;
		customer_child.GetComponent<Hospital_wayHolder>().end_customer = true;

			customer_child.GetComponent<Hospital_wayHolder>().moving();
	}

	private IEnumerator enable_child2(){
		yield return new WaitForSeconds(0.17f);
		customer_child.SetActive(true);
		customer_child.GetComponent<Hospital_wayHolder>().waypoints = null;
		customer_child.GetComponent<Hospital_wayHolder>().waypoints = waypoints;
		customer_child.GetComponent<Hospital_waymover> ().enabled = true;
		customer_child.transform.Find("img").gameObject.SetActive(true);
		customer_child.transform.Find("img/eye").gameObject.SetActive(false);
		customer_child.transform.Find("img/eye").GetComponent<SpriteRenderer> ().sprite = null;
		customer_child.GetComponent<Hospital_wayHolder>().move_to_room = false;
		customer_child.GetComponent<Hospital_wayHolder>().move_tosofa = false;
		
		customer_child.GetComponent<Hospital_wayHolder>().moving();
	}
	
	/// <summary>
	/// Starts the patience bar for a patient waiting at reception.
	/// </summary>
	public void add_wait_on_reception(){
		add_bar_to_customer();

	}
	
	private void reset_customer_queue_onreception(){
		// Turns the bubble into a clickable invoice. The body animator is stopped, the mover is
		// suspended, and the bubble item shows the manager's invoice_img with its BoxCollider
		// enabled.
		img_go.GetComponent<Animator>().enabled = false;
		waymove_obj.suspended=true;	
		
		transform.Find("request_item").GetComponent<SpriteRenderer>().sprite = cust_manage_obj.invoice_img;
		transform.Find("request_item").transform.localPosition  = new Vector3 (0.4f, 2.16f, 0);
		transform.Find("request_item").transform.localScale = new Vector3 (-(0.6f),0.6f,0.6f);
		transform.Find("request_item").gameObject.SetActive(true);
		transform.Find("request_item").gameObject.GetComponent<BoxCollider>().enabled = true;
	}

	public void send_childback_room()
	{

		// Returns a companion to the room of its parent, whose alloted_room_name provides the
		// number. The companion stands up and its bar is removed. If it still holds an item, the
		// item is popped and it walks from its sofa back into the room, freeing the slot under its
		// own name.
		StopCoroutine ("BarProgress");
		int room_number = int.Parse (customer_parent.GetComponent<Hospital_customer>().alloted_room_name.Substring (4));
		rooms_desti_parent = GameObject.Find ("way "+room_number).transform.parent.GetComponentsInChildren<wayPoint> ();

		// When Item is delivered to cust
		transform.Find("sitting_anim").gameObject.SetActive(false);
		transform.Find("img/eye").gameObject.SetActive(false);
		transform.Find("request_bg").transform.localScale = new Vector3 (-(0.8f), 1f,1f);
		transform.Find("img").gameObject.SetActive(true);

		

		// The X-ray bar is shared, so it is only hidden; any other bar is destroyed.
		if (fillbar != null) {
			if (this_customer.alloted_room_name == "room19") {
					fillbar.SetActive (false);
					fillbar = null;
				} else {
					Destroy (fillbar);
				}
		}


		if (this_customer.food_req_list.Count > 0) {
			this_customer.food_req_list.RemoveAt (0);
			this_customer.food_counter_list.RemoveAt (0);
			
			transform.Find ("request_bg").gameObject.SetActive (false);
			transform.Find ("request_item").gameObject.SetActive (false);
			
			move_tosofa = false;
			move_to_room = true;
			waypoints = new List<wayPoint>();
			if (ps_obj.sofa1_request_customer == name) {
				waypoints.Add (GameObject.Find ("way 30").GetComponent<wayPoint> ());
				
				waypoints.Add (GameObject.Find ("way 3_1").GetComponent<wayPoint> ());
				waypoints.Add (GameObject.Find ("way 00").GetComponent<wayPoint> ());
				waypoints.Add (GameObject.Find ("way 1_1").GetComponent<wayPoint> ());
				waypoints.Add (GameObject.Find ("way 2_1").GetComponent<wayPoint> ());
				
				
				for (int i = 0; i < rooms_desti_parent.Length; i++) {
					if (rooms_desti_parent [i].name != "way " + room_number) {
						waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
					} else if (rooms_desti_parent [i].name == "way " + room_number) {
						waypoints.Add (GameObject.Find ("way " + room_number).GetComponent<wayPoint> ());
						waypoints.Add (GameObject.Find ("way 1" + room_number).GetComponent<wayPoint> ());
						save_room_index = i;
						i = rooms_desti_parent.Length + 5;
						
					}
				}
			} else {
				waypoints.Add (GameObject.Find ("way 31").GetComponent<wayPoint> ());
				
				waypoints.Add (GameObject.Find ("way 3_1").GetComponent<wayPoint> ());
				waypoints.Add (GameObject.Find ("way 00").GetComponent<wayPoint> ());
				waypoints.Add (GameObject.Find ("way 1_1").GetComponent<wayPoint> ());
				waypoints.Add (GameObject.Find ("way 2_1").GetComponent<wayPoint> ());
				
				
				for (int i = 0; i < rooms_desti_parent.Length; i++) {
					if (rooms_desti_parent [i].name != "way " + room_number) {
						waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
					} else if (rooms_desti_parent [i].name == "way " + room_number) {
						waypoints.Add (GameObject.Find ("way " + room_number).GetComponent<wayPoint> ());
						waypoints.Add (GameObject.Find ("way 1" + room_number).GetComponent<wayPoint> ());
						save_room_index = i;
						i = rooms_desti_parent.Length + 5;
						
					}
				}
			}
			if (ps_obj.sofa1_request_customer == name) {
				ps_obj.sofa1_request_customer = string.Empty;
			} else {
				ps_obj.sofa2_request_customer = string.Empty;
			}
			
			moving ();



		}
		
	}
	
	private void exit_counter(){

		// Runs after payment. A patient not already marked ready to exit frees its room and room
		// 7's test flag, disables the room's collider and requests a new patient outside tutorial
		// level 1. Its path goes back down the corridor and through the lobby points way 3, 2, 1
		// and 00 to way Exit. Otherwise the current waypoints are kept.
		if (this_customer.alloted_room_name != string.Empty && !this_customer.isready_to_exit) {
			GameObject.Find (this_customer.alloted_room_name).GetComponent<Hospital_rooms> ().room_customer = null;
			GameObject.Find (this_customer.alloted_room_name).GetComponent<Hospital_rooms> ().isroom_empty = true;
			GameObject.Find (this_customer.alloted_room_name).GetComponent<Hospital_rooms> ().istest = false;

			GameObject.Find ("rooms/room7").GetComponent<Hospital_rooms> ().istest = false;
			
			if (!PlayerPrefsX.GetBool ("is_tuto_Level_1")) {
				GameObject.Find ("customer_manager").gameObject.GetComponent<Hospital_customer_manager> ().isGenerateCustomer.Add (true);
			}
			GameObject.Find (this_customer.alloted_room_name).GetComponent<BoxCollider2D> ().enabled = false;
			
			// Setting the Exit Points
			waypoints = new List<wayPoint> ();

			int room_number = int.Parse (this_customer.alloted_room_name.Substring (4));
				rooms_desti_parent = GameObject.Find ("way "+room_number).transform.parent.GetComponentsInChildren<wayPoint> ();

			// Same count as in exit_customer_here: entries up to and including way N, walked in
			// reverse.
			int actual_pos = 0;
			for (int i = 0; i < rooms_desti_parent.Length; i++) {
				actual_pos++;
				if (rooms_desti_parent [i].name == "way " + this_customer.alloted_room_name.Substring (4)) {
					i = rooms_desti_parent.Length + 5;
				}
			}
				waypoints.Add (GameObject.Find ("way 1"+room_number).GetComponent<wayPoint> ());

				for (int i = actual_pos - 1; i >= 0; i--) {
					waypoints.Add (rooms_desti_parent [i].GetComponent<wayPoint> ());
				}



				waypoints.Add (GameObject.Find ("way 1_1").GetComponent<wayPoint>());
				waypoints.Add (GameObject.Find ("way 3").GetComponent<wayPoint> ());
				waypoints.Add (GameObject.Find ("way 2").GetComponent<wayPoint>());
				waypoints.Add (GameObject.Find ("way 1").GetComponent<wayPoint>());
				waypoints.Add (GameObject.Find ("way 00").GetComponent<wayPoint>());
				waypoints.Add (GameObject.Find ("way Exit").GetComponent<wayPoint>());

		}
		
		// If cust  has child 
		if (customer_child != null) {
			StartCoroutine ("enable_child2");
		}

		// Final Reset the Dtata
		exit_customer = true;
		// Reception patients request another patient here as well.
		if (move_to_reception) {

			GameObject.Find ("customer_manager").GetComponent<Hospital_customer_manager> ().isGenerateCustomer.Add (true);
		}

		moving();
		
	}
	
	private void Exit_Customer(){
		// Final departure bookkeeping. An unpaid patient is counted lost, and in tutorial level 1
		// a new patient is requested here. A paid patient gets the path way Exit 0 → way Exit 1.
		// Both then update the level counters the same way as a reception timeout.
		tag = "empty";


		if(this_customer.food_counter_list.Count > 0 && this_customer.food_req_list[0].Substring(0,4) == "lugg"){
			GameObject.Find ("player_cart_panel").GetComponent<Hospital_cart_slider>().reset_lagguage_ingame(int.Parse(this_customer.alloted_room_name.Substring(4)));
		}
		
		transform.Find ("request_bg").gameObject.SetActive (false);
		transform.Find ("request_item").gameObject.SetActive (false);
		
		if (!paid_money) {
			Hospital_customer_manager.customer_lost++;

			int lost_pat = PlayerPrefs.GetInt ("Hospital_Lost_Patients");
			lost_pat++;
			PlayerPrefs.SetInt ("Hospital_Lost_Patients", lost_pat);


			if(PlayerPrefsX.GetBool("is_tuto_Level_1")){
				GameObject.Find ("customer_manager").gameObject.GetComponent<Hospital_customer_manager> ().isGenerateCustomer.Add (true);
			}

		} else {
			waypoints = new List<wayPoint>();
			waypoints.Add(GameObject.Find ("way Exit 0").GetComponent<wayPoint>());
			waypoints.Add(GameObject.Find ("way Exit 1").GetComponent<wayPoint>());

		}
		Hospital_customer_manager.level_com_check --;

		if (Hospital_customer_manager.isTimeOut) {
			if (Hospital_UIManager.customer_leftAfterTime > 0) {
				Hospital_UIManager.customer_leftAfterTime--;
			}
		}

		if(Hospital_customer_manager.level_com_check == 0){

			if(PlayerPrefsX.GetBool("isHospitalTutorial") && PlayerPrefsX.GetBool("is_tuto_Level_1")){
				GameObject.Find ("tutorial").transform.Find("tut_Tankyou_Panel").gameObject.SetActive(true);
				GameObject.Find ("tutorial").transform.Find("tut_Tankyou_Panel/black_screen").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("UI Root").GetComponent<Hospital_UIManager>().StartCoroutine("ThankYou_Tuto");
			} else {
				uiob.comp_level_category();
			}
			
		} else if( Hospital_customer_manager.isTimeOut && Hospital_UIManager.customer_leftAfterTime == 0){
			Hospital_UIManager.customer_stopped_fail_level = true;
			Hospital_UIManager.customer_stopped = true;
			if(!GameObject.Find ("tutorial").transform.Find("tut_Tankyou_Panel").gameObject.activeSelf){
			uiob.stop_timer();
			}
		}

		// If cust  has child 
		if (customer_child != null) {
		
			// Brings the companion along after 0.17 s with end_customer set.
			StartCoroutine("enable_child");


		}

		transform.Find ("img/eye").GetComponent<SpriteRenderer> ().sprite = null;
		transform.Find ("img/eye").gameObject.SetActive (false);

		moving();
		
	}
	
	private void Checked_Cust_on_Recp(){
		
		int empty = 0;
		bool still_cust = false;
		for (int i = 0; i < ps_obj.all_rooms.Count; i++) {
			
			if(ps_obj.all_rooms[i].GetComponent<Hospital_rooms>().isroom_empty){
				empty++;
			}
			
			if (i < 5 && cust_manage_obj.customer_onreception_chair [i] != "Null") {
				still_cust = true;
			}
		}
	}
	
	private void LeaveRoom(){
		// Frees the allotted room and room 7's test flag, disables the room's collider and
		// requests a new patient outside tutorial level 1. It also marks the patient ready to
		// exit, which Wait_Outside_room, add_bar_to_customer and exit_counter check. An empty room
		// name does nothing.
		if (this_customer.alloted_room_name != string.Empty) {
			GameObject.Find (this_customer.alloted_room_name).GetComponent<Hospital_rooms> ().room_customer = null;
			GameObject.Find (this_customer.alloted_room_name).GetComponent<Hospital_rooms> ().isroom_empty = true;
			GameObject.Find (this_customer.alloted_room_name).GetComponent<Hospital_rooms> ().istest = false;
			
			GameObject.Find ("rooms/room7").GetComponent<Hospital_rooms> ().istest = false;
			
			if (!PlayerPrefsX.GetBool ("is_tuto_Level_1")) {
				GameObject.Find ("customer_manager").gameObject.GetComponent<Hospital_customer_manager> ().isGenerateCustomer.Add (true);
			}
			GameObject.Find (this_customer.alloted_room_name).GetComponent<BoxCollider2D> ().enabled = false;

			this_customer.isready_to_exit = true;
		}
	}
}
