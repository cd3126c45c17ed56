/*
 * Drives the player character in a hospital level. On load it reads a saved upgrade tier and fills
 * a detail list through reflection to set movement speed and cart capacity. It then drops
 * unpurchased rooms from the room scan and starts customer generation through the customer
 * manager. The facing methods switch between a cart, whose sprite depends on the upgrade tier, and
 * a wheelchair view that carries any seated customer. They also set sorting orders and mirror the
 * whole object through a negative x scale. The room methods show or hide overlays, entry arrows
 * and colliders so that only the wanted rooms can be tapped, and rooms_touch_layer clears the
 * overlays and arrows again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

public class Hospital2_player : MonoBehaviour
{
	public int player_collect_money;
	public int player_lost_money;
	public bool player_cart_empty;
	public List<string> Food_counter_filling_list = new List<string>();
	public int player_position;
	public List<string> Food_counter_name_list = new List<string>();
	public GameObject p_img;
	public Sprite cart1_front;
	public Sprite cart1_back;
	public Sprite cart2_front;
	public Sprite cart2_back;
	public Sprite cart3_front;
	public Sprite cart3_back;
	public GameObject[] player_child = new GameObject[8];
	public GameObject Wheel_chair_front;
	public GameObject Wheel_chair_back;
	public GameObject wheel_chair;
	public GameObject cart;
	public GameObject player_cart;
	public string facing_set;
	/// <summary>
	/// Upgrade tier that chooses which front/back cart sprite pair is shown; every sprite switch
	/// handles only 1, 2 and 3, so any other value leaves the current sprite in place.
	/// </summary>
	int player_upgrade=1;
	/// <summary>
	/// Last facing written by the change_img methods: 1 front, 2 mirrored front, 3 back, 4 mirrored
	/// back; the idle methods leave it unchanged.
	/// </summary>
	public int facing_val_save=1;
	/// <summary>
	/// Filled in Start by the reflected counter_details call; entry 0 is parsed as movement speed
	/// and entry 1 as the maximum cart health.
	/// </summary>
	public List<string> Player_detail_list = new List<string>();
	Hospital2_counter_details fc_details;
	/// <summary>
	/// Start moves every unpurchased room from all_rooms into disable_room, so the emptiness scans
	/// only see bought rooms while locked rooms can still be covered.
	/// </summary>
	public List<GameObject> all_rooms = new List<GameObject>();
	public List<GameObject> disable_room= new List<GameObject>();
	public GameObject room_black_screen;
	public int room_no_allocate;
	public string room_req_customer;
	/// <summary>
	/// Seated customer; the facing methods reparent it under whichever wheelchair half is visible
	/// so it moves with the player.
	/// </summary>
	public GameObject Cust_on_wheelchair;
	public int Player_cart_health;
	public int Player_cart_max_health;
	public List<string> trolly_carpet_select = new List<string>();
	public List<string> cart_items;
	public List<int> item_index_no ;
	/// <summary>
	/// Matched against each room's counter_number in checking_rooms_empty; 0 makes
	/// Cust_Sit_on_wheelchair skip the room check.
	/// </summary>
	public int Selected_Patient_Disease;
	public string sofa1_request_customer=string.Empty;
	public string sofa2_request_customer=string.Empty;
	Hospital2_customer_manager RCM;
	public GameObject hand_full_anim;
	public bool is_wheel_chair_Active;
	public bool is_wheel_chair_req;
	public List<int> wheelchair_needed = new List<int>();
	public GameObject wheelchair_Cust;

	void Awake(){
		// Seeds the key with 1 on first run, because GetInt would otherwise return 0, a tier that
		// no sprite switch handles.
		if(!PlayerPrefs.HasKey ("Hospital2player_upgrade")) {
			PlayerPrefs.SetInt ("Hospital2player_upgrade", 1);
		}
		player_upgrade = PlayerPrefs.GetInt ("Hospital2player_upgrade");
	}


	void Start ()
	{
		// The scene must contain an object with this exact name that carries the manager, or the
		// GetComponent call throws before setup finishes.
		RCM = GameObject.Find ("customer_manager").GetComponent<Hospital2_customer_manager> ();
		room_no_allocate = 0;
		room_req_customer = string.Empty;
		is_wheel_chair_Active = false;
		fc_details = new Hospital2_counter_details ();
		object[] parameter1 = new object[]{ Player_detail_list };
		// Finds a public method named after this GameObject plus _fn and invokes it with the
		// detail list, so renaming the object breaks the lookup and leaves function null.
		MethodInfo function = typeof(Hospital2_counter_details).GetMethod (this.gameObject.name + "_fn");
		function.Invoke (fc_details, parameter1);
    
     

		// Both parses need the reflected call to have written at least two well-formed entries;
		// float.Parse uses the current culture.
		this.GetComponent<Hospital2_wayPointMover> ().movementSpeed = float.Parse (Player_detail_list [0]);
		Player_cart_max_health = int.Parse (Player_detail_list [1]);
	
	
		// The cart starts empty, with Player_cart_health at 0 measured against the maximum read
		// above.
		player_cart_empty = true;
		Player_cart_health = 0;

		// The initial sprite is the front view, which matches the facing_val_save of 1 set at the
		// end of Start.
		switch (player_upgrade) {
		case 1:
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_front;
			break;
		case 2:
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_front;
			break;
		case 3:
			player_cart.GetComponent<SpriteRenderer> ().sprite = cart3_front;
			break;
		}
		// Each room whose purchase flag is false leaves all_rooms, so the empty-room checks skip
		// it, and joins disable_room, so it still receives the blocking overlay.
		if (!PlayerPrefsX.GetBool ("Hospital2room14_buy")) {
			all_rooms.Remove (GameObject.Find ("room14"));
			disable_room.Add (GameObject.Find ("room14"));

		}
		if (!PlayerPrefsX.GetBool ("Hospital2room16_buy")) {
			all_rooms.Remove (GameObject.Find ("room16"));
			disable_room.Add (GameObject.Find ("room16"));
		}
		if (!PlayerPrefsX.GetBool ("Hospital2room18_buy")) {
			all_rooms.Remove (GameObject.Find ("room18"));
			disable_room.Add (GameObject.Find ("room18"));
		}
		if (!PlayerPrefsX.GetBool ("Hospital2room19_buy")) {
			all_rooms.Remove (GameObject.Find ("room19"));
			disable_room.Add (GameObject.Find ("room19"));
		}
		// Levels up to 25 start with 4 customers and later levels with 3; this has to be set
		// before gen_customer starts below.
		if (home_script.mode4_level_no <= 25) {
			RCM.initial_customer = 4;
		} else {
			RCM.initial_customer = 3;
		}
		StartCoroutine (RCM.gen_customer ());
		facing_val_save = 1;
	}

	/// <summary>
	/// Front view, unmirrored. In wheelchair mode it hides the cart, runs the front wheelchair
	/// animator and moves the seated customer to its Sitting_Pos child; otherwise it shows the cart
	/// with the tier's front sprite.
	/// </summary>
	public void change_img_to_1 ()
	{
		facing_val_save = 1;
		if(is_wheel_chair_Active)
		{
			cart.SetActive (false);
			wheel_chair.SetActive (true);
			Wheel_chair_front.SetActive (true);
			Wheel_chair_back.SetActive (false);
			Wheel_chair_front.GetComponent<Animator> ().enabled = true;
			if (Cust_on_wheelchair != null) {
				Cust_on_wheelchair.transform.position = Wheel_chair_front.transform.Find ("Sitting_Pos").transform.position;
				Cust_on_wheelchair.transform.parent = Wheel_chair_front.transform;
				Cust_on_wheelchair.transform.Find ("back_sitting_anim").gameObject.SetActive (false);
				Cust_on_wheelchair.transform.Find ("sitting_anim").gameObject.SetActive (true);
				Cust_on_wheelchair.transform.Find ("sitting_anim").transform.localPosition = new Vector3 (-1.04f, 0.3699f, 1f);
				Cust_on_wheelchair.transform.Find ("img").gameObject.SetActive (false);
				// The negative x scale mirrors the seated customer relative to the wheelchair;
				// together with the root's scale it sets which way the customer faces.
				Cust_on_wheelchair.transform.localScale = new Vector3 (-0.7f, 0.7f, 0.7f);
			}
		}
		else {
			switch (player_upgrade) {
			case 1:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_front;
				break;
			case 2:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_front;
				break;
			case 3:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart3_front;
				break;
			}
			cart.SetActive (true);
			wheel_chair.SetActive (false);
			cart.GetComponent<SpriteRenderer> ().sortingOrder = -1200;
		}
		// Player order -1700 sits below the cart's -1200, so in the front views the cart is drawn
		// over the player.
		p_img.GetComponent<Animator> ().Play ("front_walk_cart");
		p_img.GetComponent<SpriteRenderer> ().sortingOrder = -1700;
		hand_full_anim.transform.localScale = new Vector3 (1f, 1f, 1f);
		// Positive root scale; the _rotate variants set -0.7 to mirror the player, the cart and
		// the seated customer together.
		this.gameObject.transform.localScale = new Vector3 (0.7f, 0.7f, 0.7f);

	}

	/// <summary>
	/// Same steps as change_img_to_1, but it saves facing 2 and mirrors the root on x, giving the
	/// front view turned the other way.
	/// </summary>
	public void change_img_to_1_rotate ()
	{
		facing_val_save = 2;
		if(is_wheel_chair_Active)
		{
			cart.SetActive (false);
			wheel_chair.SetActive (true);
			Wheel_chair_front.SetActive (true);
			Wheel_chair_back.SetActive (false);
			Wheel_chair_front.GetComponent<Animator> ().enabled = true;
			if (Cust_on_wheelchair != null) {
				Cust_on_wheelchair.transform.parent = Wheel_chair_front.transform;	
				Cust_on_wheelchair.transform.position = Wheel_chair_front.transform.Find ("Sitting_Pos").transform.position;
				Cust_on_wheelchair.transform.Find ("back_sitting_anim").gameObject.SetActive (false);
				Cust_on_wheelchair.transform.Find ("sitting_anim").gameObject.SetActive (true);
				Cust_on_wheelchair.transform.Find ("sitting_anim").transform.localPosition = new Vector3 (-1.04f, 0.3699f, 1f);
				Cust_on_wheelchair.transform.Find ("img").gameObject.SetActive (false);
				Cust_on_wheelchair.transform.localScale = new Vector3 (-0.7f, 0.7f, 0.7f);
			}
		}
		else {
			switch (player_upgrade) {
			case 1:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_front;
				break;
			case 2:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_front;
				break;
			case 3:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart3_front;
				break;
			}
			cart.SetActive (true);
			wheel_chair.SetActive (false);
			cart.GetComponent<SpriteRenderer> ().sortingOrder = -1200;
		}
		p_img.GetComponent<Animator> ().Play ("front_walk_cart");
		p_img.GetComponent<SpriteRenderer> ().sortingOrder = -1700;
		// The root is mirrored at -0.7, so flipping hand_full_anim to -1 gives it a net positive x
		// scale and keeps its child animations unmirrored.
		hand_full_anim.transform.localScale = new Vector3 (-1f, 1f, 1f);
		this.gameObject.transform.localScale = new Vector3 (-0.7f, 0.7f, 0.7f);

	}

	/// <summary>
	/// Back view, facing 3: back cart sprites or the back wheelchair, with the customer switched to
	/// back_sitting_anim on the Default sorting layer.
	/// </summary>
	public void change_img_to_2 ()
	{
		facing_val_save = 3;
		if(is_wheel_chair_Active)
		{
			cart.SetActive (false);
			wheel_chair.SetActive (true);
			Wheel_chair_front.SetActive (false);
			Wheel_chair_back.SetActive (true);
			Wheel_chair_back.GetComponent<Animator> ().enabled = true;
			if(Cust_on_wheelchair!=null)		
			{
				Cust_on_wheelchair.transform.parent = Wheel_chair_back.transform;
				Cust_on_wheelchair.transform.position = Wheel_chair_back.transform.Find ("Sitting_Pos").transform.position;
				Cust_on_wheelchair.transform.Find ("back_sitting_anim").gameObject.SetActive (true);
				Cust_on_wheelchair.transform.Find ("sitting_anim").gameObject.SetActive (false);
				Cust_on_wheelchair.transform.Find ("img").gameObject.SetActive (false);
				Cust_on_wheelchair.transform.Find ("back_sitting_anim").GetComponent<SpriteRenderer> ().sortingLayerName = "Default";
				Cust_on_wheelchair.transform.localScale = new Vector3 (0.7f, 0.7f, 0.7f);
			}
		
		}
		else {
			switch (player_upgrade) {
			case 1:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_back;
				break;
			case 2:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_back;
				break;
			case 3:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart3_back;
				break;
			}
			cart.SetActive (true);
			wheel_chair.SetActive (false);
			cart.GetComponent<SpriteRenderer> ().sortingOrder = -1200;
		}
		p_img.GetComponent<Animator> ().Play ("back_walk_cart");
		// Order -1050 is above the cart's -1200, so in the back views the player is drawn in front
		// of the cart.
		p_img.GetComponent<SpriteRenderer> ().sortingOrder = -1050;
		hand_full_anim.transform.localScale = new Vector3 (1f, 1f, 1f);
		this.gameObject.transform.localScale = new Vector3 (0.7f, 0.7f, 0.7f);

	}

	/// <summary>
	/// Mirrored back view, facing 4; Cust_Sit_on_wheelchair calls this right after it seats a
	/// customer.
	/// </summary>
	public void change_img_to_2_rotate ()
	{
		facing_val_save = 4;
		if(is_wheel_chair_Active)
		{
			cart.SetActive (false);
			wheel_chair.SetActive (true);
			Wheel_chair_front.SetActive (false);
			Wheel_chair_back.SetActive (true);
			Wheel_chair_back.GetComponent<Animator> ().enabled = true;
			if(Cust_on_wheelchair!=null)		
			{
				Cust_on_wheelchair.transform.parent = Wheel_chair_back.transform;
				Cust_on_wheelchair.transform.position = Wheel_chair_back.transform.Find ("Sitting_Pos").transform.position;
				Cust_on_wheelchair.transform.Find ("back_sitting_anim").gameObject.SetActive (true);
				Cust_on_wheelchair.transform.Find ("sitting_anim").gameObject.SetActive (false);
				Cust_on_wheelchair.transform.Find ("img").gameObject.SetActive (false);
				Cust_on_wheelchair.transform.Find ("back_sitting_anim").GetComponent<SpriteRenderer> ().sortingLayerName = "Default";
				Cust_on_wheelchair.transform.localScale = new Vector3 (0.7f, 0.7f, 0.7f);
			}
		
		}
		else {
			switch (player_upgrade) {
			case 1:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_back;
				break;
			case 2:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_back;
				break;
			case 3:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart3_back;
				break;
			}
			cart.SetActive (true);
			wheel_chair.SetActive (false);
			cart.GetComponent<SpriteRenderer> ().sortingOrder = -1200;
		}
		p_img.GetComponent<Animator> ().Play ("back_walk_cart");
		p_img.GetComponent<SpriteRenderer> ().sortingOrder = -1050;
		hand_full_anim.transform.localScale = new Vector3 (-1f, 1f, 1f);
		this.gameObject.transform.localScale = new Vector3 (-0.7f, 0.7f, 0.7f);

	}

	/// <summary>
	/// The idle variants disable the wheelchair animator instead of enabling it, and leave
	/// facing_val_save, the seated customer and hand_full_anim as they are.
	/// </summary>
	public void idle_stand_left_anim()
	{
		if (is_wheel_chair_Active) {
			cart.SetActive (false);
			wheel_chair.SetActive (true);
			Wheel_chair_front.SetActive (true);
			Wheel_chair_back.SetActive (false);
			Wheel_chair_front.GetComponent<Animator> ().enabled = false;
		}
		else {
			switch (player_upgrade) {
			case 1:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_front;
				break;
			case 2:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_front;
				break;
			case 3:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart3_front;
				break;
			}
			cart.SetActive (true);
			wheel_chair.SetActive (false);
			cart.GetComponent<SpriteRenderer> ().sortingOrder = -1200;
		}
		p_img.GetComponent<Animator> ().Play ("idle_stand_left");
		p_img.GetComponent<SpriteRenderer> ().sortingOrder = -1700;
		this.gameObject.transform.localScale = new Vector3 (0.7f, 0.7f, 0.7f);
	}

	public void idle_stand_right_anim ()
	{
		if (is_wheel_chair_Active) {
			cart.SetActive (false);
			wheel_chair.SetActive (true);
			Wheel_chair_front.SetActive (false);
			Wheel_chair_back.SetActive (true);
			Wheel_chair_back.GetComponent<Animator> ().enabled = false;
		}
		else {
			switch (player_upgrade) {
			case 1:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_back;
				break;
			case 2:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_back;
				break;
			case 3:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart3_back;
				break;
			}
			cart.SetActive (true);
			wheel_chair.SetActive (false);
			cart.GetComponent<SpriteRenderer> ().sortingOrder = -1200;
		}
		p_img.GetComponent<Animator> ().Play ("idle_stand_right");
		p_img.GetComponent<SpriteRenderer> ().sortingOrder = -1050;
		this.gameObject.transform.localScale = new Vector3 (0.7f, 0.7f, 0.7f);

	}

	public void idle_stand_front_anim ()
	{
		if (is_wheel_chair_Active) {
			cart.SetActive (false);
			wheel_chair.SetActive (true);
			Wheel_chair_front.SetActive (true);
			Wheel_chair_back.SetActive (false);
			Wheel_chair_front.GetComponent<Animator> ().enabled = false;
		}
		else {
			switch (player_upgrade) {
			case 1:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_front;
				break;
			case 2:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_front;
				break;
			case 3:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart3_front;
				break;
			}
			cart.SetActive (true);
			wheel_chair.SetActive (false);
			cart.GetComponent<SpriteRenderer> ().sortingOrder = -1200;
		}
		p_img.GetComponent<Animator> ().Play ("idle_stand_front");
		p_img.GetComponent<SpriteRenderer> ().sortingOrder = -1700;
		// Unlike the left and right idles, the front idle mirrors the root at -0.7.
		this.gameObject.transform.localScale = new Vector3 (-0.7f, 0.7f, 0.7f);
	}

	public void idle_stand_back_anim ()
	{
		if (is_wheel_chair_Active) {
			cart.SetActive (false);
			wheel_chair.SetActive (true);
			Wheel_chair_front.SetActive (false);
			Wheel_chair_back.SetActive (true);
			Wheel_chair_back.GetComponent<Animator> ().enabled = false;
		}
		else {
			switch (player_upgrade) {
			case 1:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart1_back;
				break;
			case 2:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart2_back;
				break;
			case 3:
				player_cart.GetComponent<SpriteRenderer> ().sprite = cart3_back;
				break;
			}
			cart.SetActive (true);
			wheel_chair.SetActive (false);
			cart.GetComponent<SpriteRenderer> ().sortingOrder = -1200;
		}
		// Uses the same idle_stand_right clip and -1050 order as idle_stand_right_anim, but
		// mirrors the root.
		p_img.GetComponent<Animator> ().Play ("idle_stand_right");
		p_img.GetComponent<SpriteRenderer> ().sortingOrder = -1050;
		this.gameObject.transform.localScale = new Vector3 (-0.7f, 0.7f, 0.7f);

	}

	/// <summary>
	/// Counts rooms in all_rooms whose isroom_empty is set; locked rooms are not in the list, so
	/// they never count, and an empty list gives 0.
	/// </summary>
	public int empty_room_count ()
	{
		int count = 0;
		for (int i = 0; i < all_rooms.Count; i++) {
			if (all_rooms [i].GetComponent<Hospital2_rooms> ().isroom_empty) {
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Opens every empty room whose counter_number equals Selected_Patient_Disease: it enables the
	/// room's collider, hides its overlay and shows its entry arrow, except for room7. Every other
	/// room is covered. For example, with disease 3 and two rooms on counter 3, one empty and one
	/// occupied, only the empty one opens.
	/// </summary>
	public void checking_rooms_empty (GameObject room)
	{
		bool is_empty = false;
		for (int i = 0; i < all_rooms.Count; i++) {
			if (all_rooms [i].GetComponent<Hospital2_rooms> ().isroom_empty == true && all_rooms [i].GetComponent<Hospital2_rooms> ().counter_number == Selected_Patient_Disease) {
				is_empty = true;
				all_rooms [i].GetComponent<BoxCollider2D> ().enabled = true;
				all_rooms [i].transform.Find ("not_empty_screen").gameObject.SetActive (false);
				if (all_rooms [i].name != "room7") {
					all_rooms [i].transform.Find ("entry_arrow").gameObject.SetActive (true);
				}
			} else {
				all_rooms [i].transform.Find ("not_empty_screen").gameObject.SetActive (true);
			}
		}
		// Locked rooms are always covered, because they are never in all_rooms to be matched.
		for (int i = 0; i < disable_room.Count; i++) {
			disable_room [i].transform.Find ("not_empty_screen").gameObject.SetActive (true);

		}
		// The backdrop appears only if at least one room matched; with no match it keeps its
		// current state.
		if (is_empty) {
			room_black_screen.SetActive (true);
		}
	}

	/// <summary>
	/// Covers every purchased room except room7, which stays uncovered, and shows the backdrop;
	/// unlike checking_rooms_empty it leaves colliders, arrows and locked rooms unchanged.
	/// </summary>
	public void checking_wheel_chair_req()
	{
		for (int i = 0; i < all_rooms.Count; i++) {
			if (all_rooms [i].name != "room7") {
				all_rooms [i].transform.Find ("not_empty_screen").gameObject.SetActive (true);
			} else {
				all_rooms [i].transform.Find ("not_empty_screen").gameObject.SetActive (false); 
			}
		}
		room_black_screen.SetActive (true);
	}


	/// <summary>
	/// Clears the overlays on purchased and locked rooms and hides the entry arrows; colliders and
	/// the backdrop are not changed here.
	/// </summary>
	public void rooms_touch_layer ()
	{
		for (int i = 0; i < all_rooms.Count; i++) {
			all_rooms [i].transform.Find ("not_empty_screen").gameObject.SetActive (false);
			if (all_rooms [i].name != "room7") {
				all_rooms [i].transform.Find ("entry_arrow").gameObject.SetActive (false);
			}
		}
		for (int i = 0; i < disable_room.Count; i++) {
			disable_room [i].transform.Find ("not_empty_screen").gameObject.SetActive (false);
		}
	}

	/// <summary>
	/// Sets the static SoundHandler flag, shows both hand_full_anim children with their rising
	/// clips, and starts a timed hide by name. Repeated calls each start another hide, so two calls
	/// 2 s apart both hide 3 s after the first.
	/// </summary>
	public void hand_full_anim_play ()
	{
		SoundHandler.ishand_full = true;
		this.transform.Find ("hand_full_anim/anim_1").gameObject.SetActive (true);
		this.transform.Find ("hand_full_anim/anim_1").GetComponent<Animator> ().Play ("move_up");

		this.transform.Find ("hand_full_anim/anim_2").gameObject.SetActive (true);
		this.transform.Find ("hand_full_anim/anim_2").GetComponent<Animator> ().Play ("move_up2");

		StartCoroutine ("stop_hand_full_anim");
	}

	IEnumerator stop_hand_full_anim ()
	{
		yield return new WaitForSeconds (3f);
		this.transform.Find ("hand_full_anim/anim_1").gameObject.SetActive (false);
		this.transform.Find ("hand_full_anim/anim_2").gameObject.SetActive (false);		
	}

	/// <summary>
	/// Seats Cust_on_wheelchair on the front wheelchair, then switches to the mirrored back view;
	/// in wheelchair mode that call reparents the customer again under the back wheelchair.
	/// </summary>
	public void Cust_Sit_on_wheelchair ()
	{
		if(Cust_on_wheelchair!=null)		
		{
			Cust_on_wheelchair.transform.parent = Wheel_chair_front.transform;
			Cust_on_wheelchair.transform.position = Wheel_chair_front.transform.Find ("Sitting_Pos").transform.position;
			Cust_on_wheelchair.transform.Find ("back_sitting_anim").gameObject.SetActive (false);
			Cust_on_wheelchair.transform.Find ("sitting_anim").gameObject.SetActive (true);
			Cust_on_wheelchair.transform.Find("sitting_anim").transform.localPosition=new Vector3(-1.04f,0.3699f,1f);
			Cust_on_wheelchair.transform.Find ("img").gameObject.SetActive (false);
			// Set before the facing call, which can move the same renderer to the Default layer
			// without changing this order.
			Cust_on_wheelchair.transform.Find ("back_sitting_anim").GetComponent<SpriteRenderer> ().sortingOrder = -1500;
			change_img_to_2_rotate ();
			facing_set = "back";
			Wheel_chair_front.GetComponent<Animator> ().enabled = false;
			// The room path is rooms/room followed by the disease object's name, so a disease
			// named 5 looks up rooms/room5.
			GameObject room = GameObject.Find ("rooms/room" + Cust_on_wheelchair.GetComponent<Hospital2_customer> ().cust_disease.name);
			if (Selected_Patient_Disease != 0) {
				checking_rooms_empty (room);
			}
		}
	}

}
