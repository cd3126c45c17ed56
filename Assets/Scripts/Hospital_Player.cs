/*
 * Drives the hospital player's look and its room-choice screens. Awake loads the saved cart
 * upgrade level. Start fills Player_detail_list by reflection, sets speed and cart capacity, moves
 * unbought rooms from all_rooms into disable_room, and starts customer generation on the customer
 * manager. The four change_img_to_* walking methods and the four idle_stand_*_anim methods each
 * redraw the player for one facing, showing either the cart or the wheelchair according to
 * is_wheel_chair_Active; while walking, Cust_on_wheelchair is carried with the visible chair half.
 * The room methods toggle each room's not_empty_screen overlay, entry_arrow and collider, plus
 * room_black_screen, and rooms_touch_layer hides those overlays again.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;
using UnityEngine;

public class Hospital_player : MonoBehaviour
    {

        public List<string> Food_counter_filling_list = new List<string>();

        public List<string> Food_counter_name_list = new List<string>();
        /// <summary>
        /// Filled in Start by the Hospital_counter_details method named after this GameObject.
        /// Entry 0 is parsed as movement speed and entry 1 as the cart's maximum health, so the
        /// list needs at least two numeric entries.
        /// </summary>
        public List<string> Player_detail_list = new List<string>();

        public int player_collect_money;
        public int player_lost_money;

        public bool player_cart_empty;
        public int player_position;

        public GameObject p_img;

        public GameObject[] player_child = new GameObject[8];

        public Sprite cart1_front;
        public Sprite cart1_back;

        public Sprite cart2_front;
        public Sprite cart2_back;

        public Sprite cart3_front;
        public Sprite cart3_back;

        public GameObject Wheel_chair_front;
        public GameObject Wheel_chair_back;

        public GameObject wheel_chair;
        public GameObject cart;

        /// <summary>
        /// Cart upgrade level, loaded from PlayerPrefs in Awake. Values 1, 2 and 3 pick the cart1,
        /// cart2 or cart3 sprites in every switch below; any other value leaves the cart sprite as
        /// it was.
        /// </summary>
        private int player_upgrade = 1;

        public GameObject player_cart;

        /// <summary>
        /// Last walking facing: 1 is front, 2 mirrored front, 3 back and 4 mirrored back, each set
        /// by the matching change_img_to_* method. The idle methods leave it unchanged.
        /// </summary>
        public int facing_val_save = 1;
        /// <summary>
        /// Set to back by Cust_Sit_on_wheelchair.
        /// </summary>
        public string facing_set;

        private Hospital_counter_details fc_details;

        /// <summary>
        /// Rooms the player can send patients to. Start moves unbought rooms 14, 16, 18 and 19 from
        /// here into disable_room, so the counts and room checks below only consider bought rooms.
        /// </summary>
        public List<GameObject> all_rooms = new List<GameObject>();
        public List<GameObject> disable_room = new List<GameObject>();

        public GameObject room_black_screen;

        public int room_no_allocate;

        /// <summary>
        /// Name of a GameObject looked up with GameObject.Find in the tutorial branch of
        /// checking_rooms_empty; it must name an existing customer object whenever that branch
        /// runs.
        /// </summary>
        public string room_req_customer;

        /// <summary>
        /// Customer being carried; the walking methods reparent it to whichever wheelchair half is
        /// shown, and null means nobody is seated.
        /// </summary>
        public GameObject Cust_on_wheelchair;

        public List<string> trolly_carpet_select = new List<string>();

        public int Player_cart_health;
        public int Player_cart_max_health;

        public string sofa1_request_customer = String.Empty;
        public string sofa2_request_customer = String.Empty;

        public List<string> cart_items;
        public List<int> item_index_no;

        /// <summary>
        /// Compared with each room's counter_number to decide which empty rooms can take the
        /// patient; Cust_Sit_on_wheelchair skips the room check while it is 0.
        /// </summary>
        public int Selected_Patient_Disease;

        private Hospital_customer_manager RCM;

        public GameObject hand_full_anim;

        public bool is_wheel_chair_Active;
        public bool is_wheel_chair_req;
        public GameObject wheelchair_Cust;
        public List<int> wheelchair_needed = new List<int>();



        /// <summary>
        /// Awake runs before any Start, so player_upgrade is already set when Start picks the first
        /// cart sprite; on first launch the key is created with level 1.
        /// </summary>
        void Awake()
        {


            if (!PlayerPrefs.HasKey("Hospitalplayer_upgrade"))
            {
                PlayerPrefs.SetInt("Hospitalplayer_upgrade", 1);
            }
            player_upgrade = PlayerPrefs.GetInt("Hospitalplayer_upgrade");
        }
        // Use this for initialization
        void Start()
        {

            // Needs an active object named customer_manager that carries a
            // Hospital_customer_manager, otherwise Find returns null and this line throws.
            RCM = GameObject.Find("customer_manager").GetComponent<Hospital_customer_manager>();

            room_no_allocate = 0;
            room_req_customer = string.Empty;
            is_wheel_chair_Active = false;

            fc_details = new Hospital_counter_details();
            // Calls by reflection the public method whose name is this GameObject's name plus _fn,
            // passing Player_detail_list for it to fill. For an object named player, the method
            // looked up is player_fn; if no such method exists, GetMethod returns null and Invoke
            // throws.
            fc_details.GetType().GetMethod(gameObject.name + "_fn").Invoke(fc_details, new object[] { Player_detail_list });

            // Single.Parse and Int32.Parse use the current culture and throw on non-numeric text,
            // so both entries must be plain numbers.
            GetComponent<Hospital_wayPointMover>().movementSpeed = System.Single.Parse(Player_detail_list[0]);
            Player_cart_max_health = System.Int32.Parse(Player_detail_list[1]);

            player_cart_empty = true;

            // Cart health starts at 0 here, while its maximum comes from Player_detail_list[1].
            Player_cart_health = 0;

            // Shows the front cart sprite for the saved upgrade before any movement call sets a
            // facing.
            switch (player_upgrade)
            {
                case 1:
                    player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
                    break;
                case 2:
                    player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;
                    break;
                case 3:
                    player_cart.GetComponent<SpriteRenderer>().sprite = cart3_front;
                    break;
            }


            // Each of the four rooms not marked as bought in PlayerPrefsX is moved from all_rooms
            // to disable_room, where the room methods only ever show or hide its overlay.
            if (!PlayerPrefsX.GetBool("Hospitalroom14_buy"))
            {
                all_rooms.Remove(GameObject.Find("room14"));
                disable_room.Add(GameObject.Find("room14"));
            }

            if (!PlayerPrefsX.GetBool("Hospitalroom16_buy"))
            {
                all_rooms.Remove(GameObject.Find("room16"));
                disable_room.Add(GameObject.Find("room16"));
            }

            if (!PlayerPrefsX.GetBool("Hospitalroom18_buy"))
            {
                all_rooms.Remove(GameObject.Find("room18"));
                disable_room.Add(GameObject.Find("room18"));
            }

            if (!PlayerPrefsX.GetBool("Hospitalroom19_buy"))
            {
                all_rooms.Remove(GameObject.Find("room19"));
                disable_room.Add(GameObject.Find("room19"));
            }


            // Levels up to 25 start with 4 customers and later levels with 3, so level 25 gives 4
            // and level 26 gives 3. The generator coroutine is started on this component, so it
            // runs only while this player object stays active.
            if (home_script.mode3_level_no <= 25)
            {
                RCM.initial_customer = 4;
            }
            else
            {
                RCM.initial_customer = 3;
            }
            StartCoroutine(RCM.gen_customer());

            // Leaves the saved facing as front (1), matching the front sprite set above.
            facing_val_save = 1;


        }




        /// <summary>
        /// Front-facing walk, unmirrored, saving facing 1. With the wheelchair active, the front
        /// chair half is shown and animated, and a seated customer is placed on its Sitting_Pos,
        /// switched to the front sitting animation and mirrored with x scale -0.7. Otherwise the
        /// cart is shown with the front sprite for the upgrade level. Within one sorting layer, the
        /// player's order -1700 is below the cart's -1200, so the cart draws over the player.
        /// </summary>
        public void change_img_to_1()

        {
            facing_val_save = 1;



            if (is_wheel_chair_Active)
            {
                cart.SetActive(false);
                wheel_chair.SetActive(true);
                Wheel_chair_front.SetActive(true);
                Wheel_chair_back.SetActive(false);
                Wheel_chair_front.GetComponent<Animator>().enabled = true;

                if (Cust_on_wheelchair != null)
                {
                    // Assigning transform.parent keeps the world position, so setting the position
                    // before the parent, as here, or after it, as in change_img_to_1_rotate, gives
                    // the same result.
                    Cust_on_wheelchair.transform.position = Wheel_chair_front.transform.Find("Sitting_Pos").transform.position;
                    Cust_on_wheelchair.transform.parent = Wheel_chair_front.transform;
                    Cust_on_wheelchair.transform.Find("back_sitting_anim").gameObject.SetActive(false);
                    Cust_on_wheelchair.transform.Find("sitting_anim").gameObject.SetActive(true);
                    Cust_on_wheelchair.transform.Find("sitting_anim").transform.localPosition = new Vector3(-1.04f,0.3699f,1f);
                    Cust_on_wheelchair.transform.Find("img").gameObject.SetActive(false);
                    Cust_on_wheelchair.transform.localScale = new Vector3(-0.7f, 0.7f, 0.7f);
                }
            }
            else
            {
                switch (player_upgrade)
                {
                    case 1:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
                        break;
                    case 2:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;
                        break;
                    case 3:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart3_front;
                        break;
                }
                cart.SetActive(true);
                wheel_chair.SetActive(false);
                cart.GetComponent<SpriteRenderer>().sortingOrder = -1200;
            }

            p_img.GetComponent<Animator>().Play("front_walk_cart");
            p_img.GetComponent<SpriteRenderer>().sortingOrder = -1700;
            // Keeps hand_full_anim at x scale 1; the mirrored variants set -1 alongside the body's
            // negative x scale.
            hand_full_anim.transform.localScale = new Vector3(1f, 1f, 1f);
            gameObject.transform.localScale = new Vector3(0.7f,0.7f,0.7f);
        }

        /// <summary>
        /// Same as change_img_to_1 but mirrored: the whole player gets x scale -0.7 and
        /// hand_full_anim gets x scale -1, and facing 2 is saved.
        /// </summary>
        public void change_img_to_1_rotate()
        {
            facing_val_save = 2;

            if (is_wheel_chair_Active)
            {
                cart.SetActive(false);
                wheel_chair.SetActive(true);
                Wheel_chair_front.SetActive(true);
                Wheel_chair_back.SetActive(false);
                Wheel_chair_front.GetComponent<Animator>().enabled = true;

                if (Cust_on_wheelchair != null)
                {
                    Cust_on_wheelchair.transform.parent = Wheel_chair_front.transform;
                    Cust_on_wheelchair.transform.position = Wheel_chair_front.transform.Find("Sitting_Pos").transform.position;
                    Cust_on_wheelchair.transform.Find("back_sitting_anim").gameObject.SetActive(false);
                    Cust_on_wheelchair.transform.Find("sitting_anim").gameObject.SetActive(true);
                    Cust_on_wheelchair.transform.Find("sitting_anim").transform.localPosition = new Vector3(-1.04f, 0.3699f, 1f);
                    Cust_on_wheelchair.transform.Find("img").gameObject.SetActive(false);
                    Cust_on_wheelchair.transform.localScale = new Vector3(-0.7f, 0.7f, 0.7f);
                }
            }
            else
            {

                switch (player_upgrade)
                {
                    case 1:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
                        break;
                    case 2:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;
                        break;
                    case 3:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart3_front;
                        break;
                }
                cart.SetActive(true);
                wheel_chair.SetActive(false);
                cart.GetComponent<SpriteRenderer>().sortingOrder = -1200;
            }
            p_img.GetComponent<Animator>().Play("front_walk_cart");
            p_img.GetComponent<SpriteRenderer>().sortingOrder = -1700;
            hand_full_anim.transform.localScale = new Vector3(-1f, 1f, 1f);
            gameObject.transform.localScale = new Vector3(-0.7f, 0.7f, 0.7f);
        }

        /// <summary>
        /// Back-facing walk, saving facing 3, that shows the back chair half or the back cart
        /// sprite. A seated customer switches to back_sitting_anim on the Default sorting layer
        /// with unmirrored scale 0.7. The player's order -1050 is above the cart's -1200, so from
        /// behind the player draws over the cart.
        /// </summary>
        public void change_img_to_2()

        {
            facing_val_save = 3;

            if (is_wheel_chair_Active)
            {
                cart.SetActive(false);
                wheel_chair.SetActive(true);
                Wheel_chair_front.SetActive(false);
                Wheel_chair_back.SetActive(true);
                Wheel_chair_back.GetComponent<Animator>().enabled = true;
                if (Cust_on_wheelchair != null)
                {
                    Cust_on_wheelchair.transform.parent = Wheel_chair_back.transform;
                    Cust_on_wheelchair.transform.position = Wheel_chair_back.transform.Find("Sitting_Pos").transform.position;
                    Cust_on_wheelchair.transform.Find("back_sitting_anim").gameObject.SetActive(true);
                    Cust_on_wheelchair.transform.Find("sitting_anim").gameObject.SetActive(false);
                    Cust_on_wheelchair.transform.Find("img").gameObject.SetActive(false);
                    Cust_on_wheelchair.transform.Find("back_sitting_anim").GetComponent<SpriteRenderer>().sortingLayerName = "Default";
                    Cust_on_wheelchair.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                }
            }
            else
            {

                switch (player_upgrade)
                {
                    case 1:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart1_back;
                        break;
                    case 2:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart2_back;
                        break;
                    case 3:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart3_back;
                        break;
                }
                cart.SetActive(true);
                wheel_chair.SetActive(false);
                cart.GetComponent<SpriteRenderer>().sortingOrder = -1200;
            }
            p_img.GetComponent<Animator>().Play("back_walk_cart");
            p_img.GetComponent<SpriteRenderer>().sortingOrder = -1050;
            hand_full_anim.transform.localScale = new Vector3(1f, 1f, 1f);
            gameObject.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        }

        /// <summary>
        /// Mirrored back-facing walk that saves facing 4; Cust_Sit_on_wheelchair calls it to seat a
        /// customer.
        /// </summary>
        public void change_img_to_2_rotate()
        {
            facing_val_save = 4;

            if (is_wheel_chair_Active)
            {
                cart.SetActive(false);
                wheel_chair.SetActive(true);
                Wheel_chair_front.SetActive(false);
                Wheel_chair_back.SetActive(true);
                Wheel_chair_back.GetComponent<Animator>().enabled = true;
                if (Cust_on_wheelchair != null)
                {
                    Cust_on_wheelchair.transform.parent = Wheel_chair_back.transform;
                    Cust_on_wheelchair.transform.position = Wheel_chair_back.transform.Find("Sitting_Pos").transform.position;
                    Cust_on_wheelchair.transform.Find("back_sitting_anim").gameObject.SetActive(true);
                    Cust_on_wheelchair.transform.Find("sitting_anim").gameObject.SetActive(false);
                    Cust_on_wheelchair.transform.Find("img").gameObject.SetActive(false);
                    Cust_on_wheelchair.transform.Find("back_sitting_anim").GetComponent<SpriteRenderer>().sortingLayerName = "Default";
                    Cust_on_wheelchair.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                }
            }
            else
            {
                switch (player_upgrade)
                {
                    case 1:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart1_back;
                        break;
                    case 2:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart2_back;
                        break;
                    case 3:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart3_back;
                        break;
                }
                cart.SetActive(true);
                wheel_chair.SetActive(false);
                cart.GetComponent<SpriteRenderer>().sortingOrder = -1200;
            }
            p_img.GetComponent<Animator>().Play("back_walk_cart");
            p_img.GetComponent<SpriteRenderer>().sortingOrder = -1050;
            hand_full_anim.transform.localScale = new Vector3(-1f, 1f, 1f);
            gameObject.transform.localScale = new Vector3(-0.7f, 0.7f, 0.7f);

        }
        /// <summary>
        /// Idle poses reuse the walking layout but disable the visible chair half's Animator to
        /// freeze it. They do not move Cust_on_wheelchair or hand_full_anim, and they leave
        /// facing_val_save unchanged.
        /// </summary>
        public void idle_stand_left_anim()
        {
            if (is_wheel_chair_Active)
            {
                cart.SetActive(false);
                wheel_chair.SetActive(true);
                Wheel_chair_front.SetActive(true);
                Wheel_chair_back.SetActive(false);
                Wheel_chair_front.GetComponent<Animator>().enabled = false;
            }
            else
            {
                switch (player_upgrade)
                {
                    case 1:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
                        break;
                    case 2:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;
                        break;
                    case 3:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart3_front;
                        break;
                }
                cart.SetActive(true);
                wheel_chair.SetActive(false);
                cart.GetComponent<SpriteRenderer>().sortingOrder = -1200;
            }
            p_img.GetComponent<Animator>().Play("idle_stand_left");
            p_img.GetComponent<SpriteRenderer>().sortingOrder = -1700;
            gameObject.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        }

        /// <summary>
        /// Right idle uses the back chair half and the back cart sprites, unmirrored.
        /// </summary>
        public void idle_stand_right_anim()
        {
            if (is_wheel_chair_Active)
            {
                cart.SetActive(false);
                wheel_chair.SetActive(true);
                Wheel_chair_front.SetActive(false);
                Wheel_chair_back.SetActive(true);
                Wheel_chair_back.GetComponent<Animator>().enabled = false;
            }
            else
            {
                switch (player_upgrade)
                {
                    case 1:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart1_back;
                        break;
                    case 2:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart2_back;
                        break;
                    case 3:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart3_back;
                        break;
                }
                cart.SetActive(true);
                wheel_chair.SetActive(false);
                cart.GetComponent<SpriteRenderer>().sortingOrder = -1200;
            }
            p_img.GetComponent<Animator>().Play("idle_stand_right");
            p_img.GetComponent<SpriteRenderer>().sortingOrder = -1050;
            gameObject.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
        }

        /// <summary>
        /// Front idle uses the front chair half and cart sprites, mirrored on x.
        /// </summary>
        public void idle_stand_front_anim()
        {
            if (is_wheel_chair_Active)
            {
                cart.SetActive(false);
                wheel_chair.SetActive(true);
                Wheel_chair_front.SetActive(true);
                Wheel_chair_back.SetActive(false);
                Wheel_chair_front.GetComponent<Animator>().enabled = false;
            }
            else
            {
                switch (player_upgrade)
                {
                    case 1:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart1_front;
                        break;
                    case 2:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart2_front;
                        break;
                    case 3:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart3_front;
                        break;
                }
                cart.SetActive(true);
                wheel_chair.SetActive(false);
                cart.GetComponent<SpriteRenderer>().sortingOrder = -1200;
            }
            p_img.GetComponent<Animator>().Play("idle_stand_front");
            p_img.GetComponent<SpriteRenderer>().sortingOrder = -1700;
            gameObject.transform.localScale = new Vector3(-0.7f, 0.7f, 0.7f);
        }

        /// <summary>
        /// Back idle plays the same idle_stand_right state as idle_stand_right_anim and differs
        /// from it only by the mirrored x scale.
        /// </summary>
        public void idle_stand_back_anim()
        {
            if (is_wheel_chair_Active)
            {
                cart.SetActive(false);
                wheel_chair.SetActive(true);
                Wheel_chair_front.SetActive(false);
                Wheel_chair_back.SetActive(true);
                Wheel_chair_back.GetComponent<Animator>().enabled = false;
            }
            else
            {

                switch (player_upgrade)
                {
                    case 1:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart1_back;
                        break;
                    case 2:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart2_back;
                        break;
                    case 3:
                        player_cart.GetComponent<SpriteRenderer>().sprite = cart3_back;
                        break;
                }
                cart.SetActive(true);
                wheel_chair.SetActive(false);
                cart.GetComponent<SpriteRenderer>().sortingOrder = -1200;
            }
            p_img.GetComponent<Animator>().Play("idle_stand_right");
            p_img.GetComponent<SpriteRenderer>().sortingOrder = -1050;
            gameObject.transform.localScale = new Vector3(-0.7f, 0.7f, 0.7f);
        }

        /// <summary>
        /// Counts bought rooms whose Hospital_rooms reports empty, regardless of disease. With 6
        /// bought rooms of which 2 are empty it returns 2; rooms in disable_room are never counted.
        /// </summary>
        public int empty_room_count()
        {
            int cnt = 0;

            for (int i = 0; i < all_rooms.Count; i++)
            {
                if (all_rooms[i].GetComponent<Hospital_rooms>().isroom_empty)
                {
                    cnt = cnt + 1;
                }
            }

            return cnt;
        }

        /// <summary>
        /// Opens room choice for the selected patient. Rooms that are empty and match
        /// Selected_Patient_Disease get their collider enabled, overlay hidden and entry arrow
        /// shown; every other bought room and every unbought room gets its overlay shown. Colliders
        /// of non-matching rooms are left as they were. room_black_screen appears only if at least
        /// one room matched.
        /// </summary>
        public void checking_rooms_empty(GameObject room)
        {
            bool is_empty = false;

            for (int i = 0; i < all_rooms.Count; i++)
            {

                if (all_rooms[i].GetComponent<Hospital_rooms>().isroom_empty && (all_rooms[i].GetComponent<Hospital_rooms>().counter_number == Selected_Patient_Disease))
                {
                    is_empty = true;
                    all_rooms[i].GetComponent<BoxCollider2D>().enabled = true;
                    all_rooms[i].transform.Find("not_empty_screen").gameObject.SetActive(false);
                    // room7 is skipped for the entry arrow here and in rooms_touch_layer.
                    if (all_rooms[i].name != "room7")
                    {
                        all_rooms[i].transform.Find("entry_arrow").gameObject.SetActive(true);
                    }
                }
                else
                {
                    all_rooms[i].transform.Find("not_empty_screen").gameObject.SetActive(true);
                }

            }


            for (int i = 0; i < disable_room.Count; i++)
            {
                disable_room[i].transform.Find("not_empty_screen").gameObject.SetActive(true);
            }

            if (is_empty)
            {
                room_black_screen.SetActive(true);
            }

            // In the first tutorial level, when the waiting customer is the tutorial one, its
            // Animator is stopped and the tutorial prompt moves from the tap hint to the room
            // hint. room11's collider is then enabled whether or not it matched above.
            if (PlayerPrefsX.GetBool("isHospitalTutorial") && PlayerPrefsX.GetBool("is_tuto_Level_1")){
                if (GameObject.Find(room_req_customer).GetComponent<Hospital_customer>().is_tuto_cust){
                    GameObject.Find(room_req_customer).GetComponent<Animator>().enabled = false;
                    GameObject.Find("tutorial").transform.Find("tut_tapKey").gameObject.SetActive(false);
                    GameObject.Find("tutorial").transform.Find("tut_selectRoom").gameObject.SetActive(true);
                    GameObject.Find("room11").gameObject.GetComponent<BoxCollider2D>().enabled = true;
                }
            }

        }



        /// <summary>
        /// Room choice for a wheelchair request: only room7's overlay is hidden and all other
        /// bought rooms are covered. Unbought rooms and colliders are not touched, and the backdrop
        /// is always shown.
        /// </summary>
        public void checking_wheel_chair_req()
        {
            for (int i = 0; i < all_rooms.Count; i++)
            {

                if (all_rooms[i].name != "room7")
                {
                    all_rooms[i].transform.Find("not_empty_screen").gameObject.SetActive(true);
                }
                else
                {
                    all_rooms[i].transform.Find("not_empty_screen").gameObject.SetActive(false);
                }

            }

            room_black_screen.SetActive(true);
        }

        /// <summary>
        /// Undoes both room screens by hiding every overlay on bought and unbought rooms and every
        /// entry arrow on bought rooms. room_black_screen and the room colliders are left as they
        /// are.
        /// </summary>
        public void rooms_touch_layer()
        {
            for (int i = 0; i < all_rooms.Count; i++)
            {
                all_rooms[i].transform.Find("not_empty_screen").gameObject.SetActive(false);
                if (all_rooms[i].name != "room7")
                {
                    all_rooms[i].transform.Find("entry_arrow").gameObject.SetActive(false);
                }
            }

            for (int i = 0; i < disable_room.Count; i++)
            {
                disable_room[i].transform.Find("not_empty_screen").gameObject.SetActive(false);
            }
        }



        /// <summary>
        /// Shows both hand-full animations and sets the static SoundHandler.ishand_full flag; the
        /// coroutine, started by name, hides the animations after 3 seconds.
        /// </summary>
        public void hand_full_anim_play()
        {
            SoundHandler.ishand_full = true;
            transform.Find("hand_full_anim/anim_1").gameObject.SetActive(true);
            transform.Find("hand_full_anim/anim_1").GetComponent<Animator>().Play("move_up");
            transform.Find("hand_full_anim/anim_2").gameObject.SetActive(true);
            transform.Find("hand_full_anim/anim_2").GetComponent<Animator>().Play("move_up2");
            // Each call starts its own timer. With calls at 0 s and 2 s, the first timer hides
            // both animations at 3 s and cuts the second display short.
            StartCoroutine("stop_hand_full_anim");
        }

        IEnumerator stop_hand_full_anim()
        {
            yield return new WaitForSeconds(3f);
            transform.Find("hand_full_anim/anim_1").gameObject.SetActive(false);
            transform.Find("hand_full_anim/anim_2").gameObject.SetActive(false);
        }

        /// <summary>
        /// Seats Cust_on_wheelchair on the front chair half, then calls change_img_to_2_rotate.
        /// While is_wheel_chair_Active is true, that call moves the customer again onto the back
        /// half, so the final pose is mirrored and back-facing. Does nothing when no customer is
        /// set.
        /// </summary>
        public void Cust_Sit_on_wheelchair()
        {
            if (Cust_on_wheelchair != null)
            {
                Cust_on_wheelchair.transform.parent = Wheel_chair_front.transform;
                Cust_on_wheelchair.transform.position = Wheel_chair_front.transform.Find("Sitting_Pos").transform.position;
                Cust_on_wheelchair.transform.Find("back_sitting_anim").gameObject.SetActive(false);
                Cust_on_wheelchair.transform.Find("sitting_anim").gameObject.SetActive(true);
                Cust_on_wheelchair.transform.Find("sitting_anim").transform.localPosition = new Vector3(-1.04f, 0.3699f, 1f);
                Cust_on_wheelchair.transform.Find("img").gameObject.SetActive(false);
                // Sets the back sitting sprite's order to -1500 before change_img_to_2_rotate
                // switches it to the Default layer.
                Cust_on_wheelchair.transform.Find("back_sitting_anim").GetComponent<SpriteRenderer>().sortingOrder = -1500;
                change_img_to_2_rotate();
                facing_set = "back";
                Wheel_chair_front.GetComponent<Animator>().enabled = false;

                // The path is rooms/room followed by the name of the customer's cust_disease
                // object.
                GameObject selected_customer_room = GameObject.Find("rooms/room" + Cust_on_wheelchair.GetComponent<Hospital_customer>().cust_disease.name);

                // While no disease is selected (0), the room-choice screen is not opened.
                if (Selected_Patient_Disease != 0)
                {
                    checking_rooms_empty(selected_customer_room);
                }

            }
        }

    }
