/*
 * Builds the list of waypoints the player walks along and hands it to Hospital2_wayPointMover;
 * when a walk ends, it advances the food-counter queue and the wheelchair errand. Waypoints are
 * scene objects named "waypoint N" grouped under holder objects. Most routes walk the current
 * holder's children back toward its first child, add linking waypoints, then walk the destination
 * holder's children up to the target. Each route builder first makes the previous destination the
 * current position, so the destination fields must stay in step between calls. moving() sets the
 * mover's static isStartMoving flag, which blocks click_on_item until remove_food_item clears it.
 */
using UnityEngine;
using System.Collections.Generic;

public class Hospital2_wayPointHolder: MonoBehaviour {
	
	

	private int get_current_waypoint_index;
	/// <summary>
	/// The Player object's Hospital2_player, looked up in Start; every route builder and
	/// remove_food_item read its queues, so none of them can run before Start.
	/// </summary>
	private Hospital2_player ps_obj;


	/// <summary>
	/// Used only by the first route from click_on_item, as its opening waypoint in the non-preset
	/// cases.
	/// </summary>
	public wayPoint start_way;
	/// <summary>
	/// Sibling index of the current waypoint under its holder; exiting routes walk
	/// save_waypoints_curr from here down to index 0.
	/// </summary>
	public int curr_start_index;
	public int curr_end_index;
	/// <summary>
	/// dest_start_index is the target's sibling index and dest_end_index its distance from the
	/// holder's last child. For example, with 5 children and the target at index 1, they are 1 and
	/// 3.
	/// </summary>
	public int dest_start_index;
	public int dest_end_index;
	/// <summary>
	/// Every wayPoint under the destination holder, copied into save_waypoints_dest.
	/// </summary>
	public Component[] child_desti_parent;
	/// <summary>
	/// Numeric form of the waypoint name suffix, used to step through "waypoint N" names one by one
	/// when both ends share a holder.
	/// </summary>
	public int current_point_val;
	public int desti_point_val;
	public string desti_parent_value = string.Empty;
	public string curr_parent_value = string.Empty;

	public string current_point_name = string.Empty;
	public string destination_point_name = string.Empty;

	public wayPoint player_curr_way;
	/// <summary>
	/// True for routes that cross holders and false for same-holder routes; this class only writes
	/// it.
	/// </summary>
	public bool player_move_up_down;
	/// <summary>
	/// The route itself, rebuilt from empty by each route builder; the list's capacity hint (this
	/// object's child count) does not limit its length.
	/// </summary>
	public List<wayPoint> waypoints = new List<wayPoint>();
	/// <summary>
	/// The destination holder's children; on the next route this same list becomes
	/// save_waypoints_curr, so the player leaves the old holder along it.
	/// </summary>
	public List<wayPoint> save_waypoints_dest = new List<wayPoint>();
	public List<wayPoint> save_waypoints_curr = new List<wayPoint>();


	/// <summary>
	/// Selects the one-time preset routes on the first click_on_item; cleared once that route is
	/// built.
	/// </summary>
	private bool init_start = true;



	private void Awake()
	{

		get_current_waypoint_index = 0;

	}

	// Use this for initialization
	void Start () {
		init_start = true;
		ps_obj = GameObject.Find("Player").GetComponent<Hospital2_player>();

	}
	

    

	/// <summary>
	/// Starts a walk to the counter at the front of the player's queue. It does nothing while a
	/// walk is in progress, when the filling list is empty, or when that list contains "19".
	/// </summary>
	public void click_on_item() { 
		if(!Hospital2_wayPointMover.isStartMoving && ps_obj.Food_counter_filling_list.Count>0 && !ps_obj.Food_counter_filling_list.Contains("19")){
			// Empty only before the first route; afterwards the last destination becomes the
			// starting point.
			if(destination_point_name != string.Empty){
				current_point_name = destination_point_name;
				curr_parent_value = desti_parent_value;
				curr_start_index = dest_start_index;
				curr_end_index = dest_end_index;
				current_point_val = int.Parse(current_point_name);
			}
			// Drops the first four characters of the queued counter name; the rest must parse as
			// an int and must match an existing "waypoint N" object, or Parse or Find throws.
			destination_point_name = ps_obj.Food_counter_name_list[0].Substring(4);
			desti_point_val = int.Parse(destination_point_name);
			GameObject desti_parent = GameObject.Find("waypoint "+destination_point_name).transform.parent.gameObject;
			child_desti_parent = desti_parent.transform.GetComponentsInChildren<wayPoint>();
			desti_parent_value = desti_parent.name;
			dest_start_index = desti_parent.transform.Find("waypoint "+destination_point_name).transform.GetSiblingIndex();
			// Counts positions after the target: Length-1-index, so the last child gives 0.
			dest_end_index = child_desti_parent.Length-1-dest_start_index;
			// Hands over the previous destination list by reference before a new list replaces the
			// field.
			if(save_waypoints_dest != null){
				save_waypoints_curr = save_waypoints_dest;
			}
			save_waypoints_dest = new List<wayPoint>();
			foreach (wayPoint wy_point in child_desti_parent)
			{
				save_waypoints_dest.Add(wy_point);
			}

			waypoints = new List<wayPoint>(this.transform.childCount);
			// The first route has no remembered start, so it uses fixed entry waypoints, or
			// start_way, instead of save_waypoints_curr.
			if(init_start){
				if(desti_parent.name == "waypoint_holder_top_Right" || desti_parent.name ==  "waypoint_holder_top_Left"){
					player_move_up_down = true;
					waypoints.Add(GameObject.Find("waypoint 3_2").GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("waypoint 5").GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("waypoint 4").GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("waypoint 1_1").GetComponent<wayPoint>());
					// Adds the destination holder's children in order and stops before the target,
					// which is appended after the branches.
					for (int i = 0; i < save_waypoints_dest.Count; i++) {
						if(save_waypoints_dest[i].name != "waypoint "+destination_point_name){
							waypoints.Add(save_waypoints_dest[i].GetComponent<wayPoint>());
						}else{
							break;
						}
					}
				}else if(desti_parent.name == "waypoint_holder_bottom_Left"){
					player_move_up_down = true;
					waypoints.Add(GameObject.Find("waypoint 3_2").GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("waypoint 5").GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("waypoint 4").GetComponent<wayPoint>());
					waypoints.Add(GameObject.Find("waypoint 1_1").GetComponent<wayPoint>());
					for (int i = 0; i < save_waypoints_dest.Count; i++) {
						if(save_waypoints_dest[i].name != "waypoint "+destination_point_name){
							waypoints.Add(save_waypoints_dest[i].GetComponent<wayPoint>());
						}else{
							break;
						}
					}
				}else if(desti_parent_value == "waypoint_holder_bottom_Right" && ps_obj.Cust_on_wheelchair != null){
					waypoints.Add(start_way);
				}else{
					// Walks the holder backward: last child first, then Count-2 down to index 1,
					// stopping at the target; index 0 is never added here.
					waypoints.Add(start_way);
					waypoints.Add(save_waypoints_dest[save_waypoints_dest.Count-1]);
					for (int i = save_waypoints_dest.Count-2; i > 0; i--) {
						if(save_waypoints_dest[i].name != "waypoint "+destination_point_name){
							waypoints.Add(save_waypoints_dest[i].GetComponent<wayPoint>());
						}else{
							break;
						}
					}
					// When the start is "waypoint 3_2", this drops the last child just added at
					// index 1, so the walk goes straight into the backward run.
					if(start_way.name == "waypoint 3_2"){
						waypoints.RemoveAt(1);
					}
				}



				// The target always ends the first route.
				waypoints.Add(GameObject.Find("waypoint "+destination_point_name).GetComponent<wayPoint>());
				player_curr_way = GameObject.Find("waypoint "+destination_point_name).GetComponent<wayPoint>();
				init_start = false;
			}
			else{
				// Same holder: steps through the numeric names. For example, current 12 and target
				// 9 adds waypoints 12, 11, 10 and 9; both ends are included.
				if(curr_parent_value == desti_parent_value){
					player_move_up_down = false;
					if(current_point_val > desti_point_val){
						for (int i = current_point_val; i >= desti_point_val; i--) {
							waypoints.Add(GameObject.Find("waypoint "+i).GetComponent<wayPoint>() );
						}
					}else{

						for (int j = current_point_val; j <= desti_point_val; j++) {
							waypoints.Add(GameObject.Find("waypoint "+j).GetComponent<wayPoint>() );
						}

					}
				}else if(dest_start_index < dest_end_index){
					player_move_up_down = true;
					// Leaving bottom_Left for bottom2 walks forward to the old holder's last
					// child; every other exit walks back to index 0.
					if(curr_parent_value == "waypoint_holder_bottom_Left" && desti_parent_value == "waypoint_holder_bottom2"){
						for (int i = curr_start_index; i < save_waypoints_curr.Count; i++) {
							waypoints.Add(save_waypoints_curr[i]);
						}
					}else{
						for (int i = curr_start_index; i >= 0; i--) {
							waypoints.Add(save_waypoints_curr[i]);
						}
					}

					if(curr_parent_value == "waypoint_holder_top_Left" || curr_parent_value == "waypoint_holder_top_Right"){
						if(desti_parent_value == "waypoint_holder_bottom2"){
							waypoints.Add(GameObject.Find("waypoint 1_1").GetComponent<wayPoint>() );
							waypoints.Add(GameObject.Find("waypoint 0").GetComponent<wayPoint>() );
						}
					}
					if(curr_parent_value == "waypoint_holder_bottom2" && desti_parent_value == "waypoint_holder_bottom_Right"){
						waypoints.Add(GameObject.Find("waypoint 0").GetComponent<wayPoint>() );
					}
					if(curr_parent_value == "waypoint_holder_bottom2"){
						if(desti_parent_value == "waypoint_holder_top_Left" || desti_parent_value == "waypoint_holder_top_Right"){
							waypoints.Add(GameObject.Find("waypoint 0").GetComponent<wayPoint>() );
						}
					}
					// Entering bottom_Left from bottom2 comes in from the last child down to the
					// target; every other entry runs from index 0 up to the target, both ends
					// included.
					if(curr_parent_value == "waypoint_holder_bottom2" && desti_parent_value == "waypoint_holder_bottom_Left"){
						for (int i = save_waypoints_dest.Count-1; i >= dest_start_index; i--) {
							waypoints.Add(save_waypoints_dest[i]);
						}
					}else{
						for (int i = 0; i <= dest_start_index; i++) {
							waypoints.Add(save_waypoints_dest[i]);
						}
					}
				}else if(dest_start_index == dest_end_index){
					// The target sits at the exact middle, so the current waypoint's position in
					// its own holder chooses which linking set is used.
					if(curr_start_index < curr_end_index){
						player_move_up_down = true;
						if(curr_parent_value == "waypoint_holder_bottom_Left" && desti_parent_value == "waypoint_holder_bottom2"){
							for (int i = curr_start_index; i < save_waypoints_curr.Count; i++) {
								waypoints.Add(save_waypoints_curr[i]);
							}
						}else{
							for (int i = curr_start_index; i >= 0; i--) {
								waypoints.Add(save_waypoints_curr[i]);
							}
						}

						if(curr_parent_value == "waypoint_holder_top_Right" || curr_parent_value == "waypoint_holder_top_Left"){
							if(desti_parent_value == "waypoint_holder_bottom2"){
								waypoints.Add(GameObject.Find("waypoint 1_1").GetComponent<wayPoint>() );
							}
						}
						if(curr_parent_value == "waypoint_holder_bottom2"){
							if(desti_parent_value == "waypoint_holder_bottom_Right" || desti_parent_value == "waypoint_holder_bottom_Left"){
								waypoints.Add(GameObject.Find("waypoint 0").GetComponent<wayPoint>() );
							}
						}
						if(curr_parent_value == "waypoint_holder_bottom2" && desti_parent_value == "waypoint_holder_bottom_Left"){
							for (int i = save_waypoints_dest.Count-1; i >= dest_start_index; i--) {
								waypoints.Add(save_waypoints_dest[i]);
							}
						}else{
							for (int i = 0; i <= dest_start_index; i++) {
								waypoints.Add(save_waypoints_dest[i]);
							}
						}
					}else{
						player_move_up_down = true;

						if(curr_parent_value == "waypoint_holder_bottom_Left" && desti_parent_value == "waypoint_holder_bottom2"){
							for (int i = curr_start_index; i < save_waypoints_curr.Count; i++) {
								waypoints.Add(save_waypoints_curr[i]);
							}
						}else{
							for (int i = curr_start_index; i >= 0; i--) {
								waypoints.Add(save_waypoints_curr[i]);
							}
						}

						if(curr_parent_value == "waypoint_holder_bottom2"){
							if(desti_parent_value == "waypoint_holder_top_Left"  || desti_parent_value == "waypoint_holder_top_Right" ){
								waypoints.Add(GameObject.Find("waypoint 0").GetComponent<wayPoint>() );
							}
						}
						if(curr_parent_value == "waypoint_holder_top_Right"  || curr_parent_value == "waypoint_holder_top_Left"){
							if(desti_parent_value == "waypoint_holder_bottom2"){
								waypoints.Add(GameObject.Find("waypoint 1_1").GetComponent<wayPoint>() );
							}
						}
						if(curr_parent_value == "waypoint_holder_bottom2"){
							if(desti_parent_value == "waypoint_holder_bottom_Right" || desti_parent_value == "waypoint_holder_bottom_Left"){
								waypoints.Add(GameObject.Find("waypoint 0").GetComponent<wayPoint>() );
							}
						}
						if(curr_parent_value == "waypoint_holder_bottom2" && desti_parent_value == "waypoint_holder_bottom_Left"){
							for (int i = save_waypoints_dest.Count-1; i >= dest_start_index; i--) {
								waypoints.Add(save_waypoints_dest[i]);
							}
						}else{
							for (int i = 0; i <= dest_start_index; i++) {
								waypoints.Add(save_waypoints_dest[i]);
							}
						}
					}
				}else{
					player_move_up_down = true;

					if(curr_parent_value == "waypoint_holder_bottom_Left" && desti_parent_value == "waypoint_holder_bottom2"){
						for (int i = curr_start_index; i < save_waypoints_curr.Count; i++) {
							
							waypoints.Add(save_waypoints_curr[i]);
						}
					}else{
						for (int i = curr_start_index; i >= 0; i--) {
							waypoints.Add(save_waypoints_curr[i]);
						}
					}

					if(curr_parent_value == "waypoint_holder_bottom2"){
						if(desti_parent_value == "waypoint_holder_top_Left"  || desti_parent_value == "waypoint_holder_top_Right" ){
							waypoints.Add(GameObject.Find("waypoint 0").GetComponent<wayPoint>() );
						}
					}
					if(curr_parent_value == "waypoint_holder_top_Right"  || curr_parent_value == "waypoint_holder_top_Left"){
						if(desti_parent_value == "waypoint_holder_bottom2"){
							waypoints.Add(GameObject.Find("waypoint 1_1").GetComponent<wayPoint>() );
						}
					}
					if(curr_parent_value == "waypoint_holder_bottom2"){
						if(desti_parent_value == "waypoint_holder_bottom_Right" || desti_parent_value == "waypoint_holder_bottom_Left"){
							waypoints.Add(GameObject.Find("waypoint 0").GetComponent<wayPoint>() );
						}
					}
					if(curr_parent_value == "waypoint_holder_bottom2" && desti_parent_value == "waypoint_holder_bottom_Left"){
						for (int i = save_waypoints_dest.Count-1; i >= dest_start_index; i--) {
							waypoints.Add(save_waypoints_dest[i]);
						}
					}else{
						for (int i = 0; i <= dest_start_index; i++) {
							waypoints.Add(save_waypoints_dest[i]);
						}
					}
				}

			}
			// The route is complete before the mover is started.
			moving();

		}
	}



	/// <summary>
	/// Walks the player from the last destination to the counter at the front of the queue without
	/// click_on_item's guards. It always exits through the old holder's index 0 and enters from the
	/// new holder's index 0, with no same-holder or first-route cases.
	/// </summary>
	public void Wheel_chair_return(){


			if(destination_point_name != string.Empty){
				current_point_name = destination_point_name;
				curr_parent_value = desti_parent_value;
				curr_start_index = dest_start_index;
				curr_end_index = dest_end_index;
				current_point_val = int.Parse(current_point_name);
			}
			destination_point_name = ps_obj.Food_counter_name_list[0].Substring(4);
			desti_point_val = int.Parse(destination_point_name);
			GameObject desti_parent = GameObject.Find("waypoint "+destination_point_name).transform.parent.gameObject;
			child_desti_parent = desti_parent.transform.GetComponentsInChildren<wayPoint>();
			desti_parent_value = desti_parent.name;
			dest_start_index = desti_parent.transform.Find("waypoint "+destination_point_name).transform.GetSiblingIndex();
			dest_end_index = child_desti_parent.Length-1-dest_start_index;
			if(save_waypoints_dest != null){
				save_waypoints_curr = save_waypoints_dest;
			}
			save_waypoints_dest = new List<wayPoint>();
			foreach (wayPoint wy_point in child_desti_parent)
			{
				save_waypoints_dest.Add(wy_point);
			}
			waypoints = new List<wayPoint>(this.transform.childCount);
				// Relies on a previous route having set curr_start_index and save_waypoints_curr.
				for (int i = curr_start_index; i >= 0; i--) {
					waypoints.Add(save_waypoints_curr[i]);
				}

					for (int i = 0; i <= dest_start_index; i++) {
						waypoints.Add(save_waypoints_dest[i]);
					}





		moving();
	}



	/// <summary>
	/// Both just restart the mover on the current waypoints list without rebuilding it.
	/// </summary>
	void move_left(){
		moving();
	}
	void move_right(){
		moving();
	}
	/// <summary>
	/// Zeroes the mover's shared waypoint counters before raising the flag, so the walk starts from
	/// the first entry of the new list.
	/// </summary>
	void moving(){
		Hospital2_wayPointMover.previousWaypoint = 0;
		Hospital2_wayPointMover.currentWaypoint = 0;
		Hospital2_wayPointMover.isStartMoving = true;

	}

	//remove the food counter
	public void remove_food_item(){
		get_current_waypoint_index--;
		// Both lists are popped together, so they must stay index-aligned.
		if(ps_obj.Food_counter_filling_list.Count>0 && ps_obj.Food_counter_name_list.Count>0){
			ps_obj.Food_counter_filling_list.RemoveAt(0);
			if(GameObject.Find(ps_obj.Food_counter_name_list[0]) != null && GameObject.Find(ps_obj.Food_counter_name_list[0]).transform.Find("orderNumber") != null){
				GameObject.Find(ps_obj.Food_counter_name_list[0]).transform.Find("orderNumber").gameObject.SetActive(false);
				GameObject.Find(ps_obj.Food_counter_name_list[0]).transform.Find("order_img").gameObject.SetActive(false);
			}
			ps_obj.Food_counter_name_list.RemoveAt(0);
		}
		// Clearing the flag lets click_on_item build the next route.
		Hospital2_wayPointMover.isStartMoving = false;
		update_other_food_counter_index();


		//Doctor Wheel chair
		if(ps_obj.is_wheel_chair_Active && ps_obj.room_no_allocate != 7){

			// A seated customer with no pending requests is unloaded, unless the route just walked
			// ended at "waypoint 7".
			if(ps_obj.Cust_on_wheelchair != null &&  ps_obj.wheelchair_needed.Count == 0){
				if(waypoints[waypoints.Count-1].name != "waypoint 7"){
					ps_obj.Cust_on_wheelchair.transform.parent = null;
					// exit_customer is set by Player_move_to_Exit_Point. An exiting customer
					// leaves while room7 and the mover's holder send the player back; otherwise
					// the customer goes to a room.
					if(ps_obj.Cust_on_wheelchair.GetComponent<Hospital2_wayHolder>().exit_customer){
						ps_obj.Cust_on_wheelchair.GetComponent<Hospital2_wayHolder>().Wheelchair_to_Exit();
						GameObject.Find("rooms/room7").GetComponent<Hospital2_rooms>().Towords_WheelChair();
						ps_obj.gameObject.GetComponent<Hospital2_wayPointMover>().waypointsHolder.Wheel_chair_return();
					}else{
						ps_obj.Cust_on_wheelchair.GetComponent<Hospital2_wayHolder>().Wheelchair_to_room();
					}
					ps_obj.Cust_on_wheelchair = null;

				}
			}else{
				if(ps_obj.wheelchair_Cust != null && ps_obj.Cust_on_wheelchair == null){
					// Picks up the waiting customer only when their cust_disease_temp name matches
					// the room number at the front of wheelchair_needed.
					if(ps_obj.wheelchair_Cust.GetComponent<Hospital2_customer>().cust_disease_temp.name == ps_obj.wheelchair_needed[0].ToString()){
						ps_obj.Cust_on_wheelchair = GameObject.Find("rooms/room"+ps_obj.wheelchair_needed[0]).GetComponent<Hospital2_rooms>().room_customer;
						ps_obj.Cust_on_wheelchair.transform.parent = ps_obj.Wheel_chair_front.transform;
						ps_obj.Cust_on_wheelchair.transform.position = ps_obj.Wheel_chair_front.transform.Find("Sitting_Pos").transform.position;
						ps_obj.Cust_on_wheelchair.transform.Find("back_sitting_anim").gameObject.SetActive(false);
						ps_obj.Cust_on_wheelchair.transform.Find("sitting_anim").gameObject.SetActive(true);
						ps_obj.Cust_on_wheelchair.transform.Find("img").gameObject.SetActive(false);
						ps_obj.Cust_on_wheelchair.transform.Find("back_sitting_anim").GetComponent<SpriteRenderer>().sortingOrder = -1500;

						// Pops the served request and points wheelchair_Cust at the next room's
						// customer, or null when none remain.
						ps_obj.wheelchair_needed.RemoveAt(0);
						ps_obj.wheelchair_Cust = null;
						if(ps_obj.wheelchair_needed.Count>0){
							ps_obj.wheelchair_Cust = GameObject.Find("rooms/room"+ps_obj.wheelchair_needed[0]).GetComponent<Hospital2_rooms>().room_customer;
						}

						ps_obj.Cust_on_wheelchair.transform.Find("request_bg").gameObject.SetActive(false);
						ps_obj.Cust_on_wheelchair.transform.Find("request_item").gameObject.SetActive(false);

						GameObject sitting_anim =  ps_obj.Cust_on_wheelchair.transform.Find("sitting_anim").gameObject;
						// The sprite is a nested child named "sitting_anim" inside the
						// "sitting_anim" object, and its children are re-layered with it.
						sitting_anim = sitting_anim.transform.Find("sitting_anim").gameObject;
						sitting_anim.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
						for (int i = 0; i < sitting_anim.transform.childCount; i++) {
							sitting_anim.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingLayerName = "Default";
						}

						ps_obj.Cust_on_wheelchair.transform.Find("img").transform.GetComponent<SpriteRenderer>().sortingLayerName = "Top";

						// Returns at once after starting the walk to waypoint 0, so the drop-off
						// code below does not run for a customer just seated.
						Player_move_to_Exit_Point();
						return;
					}
				}
					// Reached when no pickup happened: unparents any seated customer and sends an
					// exiting one out.
					if(ps_obj.Cust_on_wheelchair != null) ps_obj.Cust_on_wheelchair.transform.parent = null;
					if(ps_obj.Cust_on_wheelchair != null && ps_obj.Cust_on_wheelchair.GetComponent<Hospital2_wayHolder>().exit_customer){
						ps_obj.Cust_on_wheelchair.GetComponent<Hospital2_wayHolder>().Wheelchair_to_Exit();
					}

					// With more requests pending, the wheelchair heads to the next room. Otherwise
					// room7 is told, and the mover's holder walks the player back.
					if(ps_obj.wheelchair_needed.Count > 0){
						
						if(ps_obj.Cust_on_wheelchair != null && !ps_obj.Cust_on_wheelchair.GetComponent<Hospital2_wayHolder>().exit_customer){
							 ps_obj.Cust_on_wheelchair.GetComponent<Hospital2_wayHolder>().Wheelchair_to_room();
						}
						GameObject.Find("rooms/room"+ps_obj.wheelchair_needed[0]).GetComponent<Hospital2_rooms>().WheelChair_moveto_room();
					}else{
						GameObject.Find("rooms/room7").GetComponent<Hospital2_rooms>().Towords_WheelChair();
						ps_obj.gameObject.GetComponent<Hospital2_wayPointMover>().waypointsHolder.Wheel_chair_return();
					}
					ps_obj.Cust_on_wheelchair = null;

			}
		}else if(ps_obj.is_wheel_chair_Active && ps_obj.wheelchair_needed.Count > 0 && ps_obj.Cust_on_wheelchair == null){
			GameObject.Find("rooms/room"+ps_obj.wheelchair_needed[0]).GetComponent<Hospital2_rooms>().WheelChair_moveto_room();
			                                   
		}
	}
	/// <summary>
	/// Rewrites each remaining counter's "orderNumber" text as its 1-based queue position. For
	/// example, after a pop the counter that showed 2 shows 1. The name list must be at least as
	/// long as the filling list.
	/// </summary>
	public void update_other_food_counter_index(){
		for (int i = 0; i < ps_obj.Food_counter_filling_list.Count; i++) {
			if(GameObject.Find(ps_obj.Food_counter_name_list[i]) != null){
				GameObject.Find(ps_obj.Food_counter_name_list[i]).transform.Find("orderNumber").GetComponent<TextMesh>().text = "" + (i + 1).ToString ();
			}
		}
	}

	/// <summary>
	/// Routes the player with the seated customer to "waypoint 0". It uses the same exit-then-enter
	/// walk as Wheel_chair_return, then marks the customer as exiting so the next remove_food_item
	/// sends them out instead of to a room.
	/// </summary>
	void Player_move_to_Exit_Point(){
			if(destination_point_name != string.Empty){
				current_point_name = destination_point_name;
				curr_parent_value = desti_parent_value;
				curr_start_index = dest_start_index;
				curr_end_index = dest_end_index;
				current_point_val = int.Parse(current_point_name);
			}
			destination_point_name = "0";
			desti_point_val = int.Parse(destination_point_name);
			GameObject desti_parent = GameObject.Find("waypoint "+destination_point_name).transform.parent.gameObject;
			child_desti_parent = desti_parent.transform.GetComponentsInChildren<wayPoint>();
			desti_parent_value = desti_parent.name;
			dest_start_index = desti_parent.transform.Find("waypoint "+destination_point_name).transform.GetSiblingIndex();
			dest_end_index = child_desti_parent.Length-1-dest_start_index;
			if(save_waypoints_dest != null){
				save_waypoints_curr = save_waypoints_dest;
			}
			save_waypoints_dest = new List<wayPoint>();
			foreach (wayPoint wy_point in child_desti_parent)
			{
				save_waypoints_dest.Add(wy_point);
			}
			waypoints = new List<wayPoint>(this.transform.childCount);

		for (int i = curr_start_index; i >= 0; i--) {
			waypoints.Add(save_waypoints_curr[i]);
		}

		for (int i = 0; i <= dest_start_index; i++) {
			waypoints.Add(save_waypoints_dest[i]);
		}
		// Requires a seated customer; it is called only right after one is seated.
		ps_obj.Cust_on_wheelchair.GetComponent<Hospital2_wayHolder>().exit_customer = true;
		moving();

	}


  
}
