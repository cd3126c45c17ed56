/*
 * Spawns hospital customers from a level's queued plan and routes waiting ones to rooms. Awake
 * asks Hospital_Level_manager_resort for the level's lists, which gen_customer consumes from the
 * head: custType picks the prefab pool, DiseaseType the disease sprite, and custOrderNO and the
 * item lists the orders. Update restarts gen_customer when isGenerateCustomer holds flags, isready
 * shows no wait is pending and enough reception chairs are free. Chair slots hold a customer name
 * or "Null"; Check_Customer_on_Waiting sends a seated customer onward when its room frees, and
 * queue_update lines up customers at the exit reception.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Hospital_customer_manager : MonoBehaviour
{
	public List<GameObject> normal_customer = new List<GameObject>();
	public List<GameObject> normal_sofa = new List<GameObject>();
	public List<GameObject> old_patient = new List<GameObject>();
	public List<GameObject> couple_cutsomers = new List<GameObject>();
	public List<int> total_customer = new List<int>();
	
	public List<string> total_food_counter_name = new List<string>();
	public List<int> total_food_index_number = new List<int>();
	public List<string> total_food_items = new List<string> ();
	public List<string> total_requested_item = new List<string> ();
	public List<int> total_food_counter_number = new List<int>();
	
	public List<int> request_types_customer_no = new List<int>();

	public List<Sprite> total_food_sprite = new List<Sprite>();
	public List<Sprite> trolly_imgs = new List<Sprite>();
	public List<Sprite> drink2_imgs = new List<Sprite>();
	public List<int> customer_request_count = new List<int>();
	public List<int> customers_request_queue = new List<int>();
	public List<string> customer_onreception = new List<string>();
	public List<GameObject> customer_onExitreception = new List<GameObject>();
	public List<GameObject> customer_onExitreception_Queue = new List<GameObject>();
	public List<string> cust_on_enter = new List<string>();
	/// <summary>
	/// Count of free reception chairs, read by Update to decide whether another customer fits.
	/// </summary>
	public int Empty_Chair = 5;
	public List<string> customer_onreception_chair = new List<string>();
	public List<string> customer_chair_disease = new List<string>();
	public List<string> on_recption = new List<string>();
	public List<bool> isGenerateCustomer = new List<bool>();
	public List<int> get_counter_details = new List<int>();
	private List<int> shuffle_list;
	public Sprite cash_img;
	public Sprite invoice_img;
	int count_cust = 0;
	// room id's
	public const int Heart = 11;
	public const int Teeth = 12;
	public const int Kidney = 13;
	public const int Brain = 16;
	public const int Lungs = 18;
	public const int Xray = 19;
	Hospital_counter_details fc_details;
	public bool on_recption_standing=false;
	object[] arguments;
	public static int level_no = 1;
	GameObject gen,gen_child;
	public static int customer_total,customer_lost,customer_served,level_com_check,bonus_amount;
	public static bool gen_static;
	Hospital_Level_manager_resort LMR;
	int custType1_count,custType2_count,custType3_count,custType4_count;
	public int initial_customer;
	Hospital_player RP;
	public static bool isTimeOut = false;
	int tuto_count = 0;
	int tuto_soup_count = 0;
	public int count_gen;
	Sprite temp_disease;
	/// <summary>
	/// Position in a multi-order customer's order sequence; steps 1 and 3 draw from custItemNO,
	/// step 2 draws a random unlimited item.
	/// </summary>
	int orderhandler;
	/// <summary>
	/// False while gen_customer is in its start delay, so Update does not restart it during the
	/// wait.
	/// </summary>
	bool isready;

	void Awake()
	{
		isTimeOut = false;
		LMR = this.GetComponent<Hospital_Level_manager_resort> ();
		LMR.level_details (home_script.mode3_level_no);
		// Five reception chair slots, each "Null" when empty or holding the seated customer's
		// name; CheckReceptionChair counts the "Null" entries.
		customer_onreception_chair.Add ("Null");
		customer_onreception_chair.Add ("Null");
		customer_onreception_chair.Add ("Null");
		customer_onreception_chair.Add ("Null");
		customer_onreception_chair.Add ("Null");
		Empty_Chair = 5;
	}

	void Start () 
	{
		bonus_amount=0;
		customer_served=0;
		RP = GameObject.Find ("Player").GetComponent<Hospital_player> ();
		fc_details = new Hospital_counter_details();
		if(home_script.mode3_level_no<25)
		{
			// Below level 25 the last prefab of the normal and couple pools is dropped; levels
			// from 25 use the full pools.
			normal_customer.RemoveAt(normal_customer.Count-1);
			couple_cutsomers.RemoveAt(couple_cutsomers.Count-1);
		}

		// Random.Range with ints excludes the upper bound, so each pool starts at a random index
		// other than its last; e.g. four prefabs give 0 to 2. The indices then cycle through the
		// pool as customers spawn.
		custType1_count = UnityEngine.Random.Range (0,normal_customer.Count-1);
		custType2_count = UnityEngine.Random.Range (0,normal_sofa.Count-1);
		custType3_count = UnityEngine.Random.Range (0,couple_cutsomers.Count-1);
		custType4_count = UnityEngine.Random.Range (0,old_patient.Count-1);
		// The tutorial always starts the normal pool at its first prefab.
		if (PlayerPrefsX.GetBool ("isHospitalTutorial")) {
			custType1_count = 0;
		}
		customer_total = LMR.total_customer;
		level_com_check = customer_total;

		if (!PlayerPrefs.HasKey ("HospitalFood4_upgrade")) {
			PlayerPrefs.SetInt ("HospitalFood4_upgrade", 1);
		}
	}

	/// <summary>
	/// Waits, then spawns one customer built from the head of the level manager's lists, then
	/// chains another call while initial_customer allows it. Nothing spawns after the wait if every
	/// planned customer has spawned, no free place remains or time is out.
	/// </summary>
	public IEnumerator gen_customer()
	{
		isready = false;
		// Integer Range excludes 5, so the wait is 3 or 4 seconds; the level-1 tutorial waits 1
		// second.
		int delay = UnityEngine.Random.Range (3,5);
		if(PlayerPrefsX.GetBool ("isHospitalTutorial")&& PlayerPrefsX.GetBool ("is_tuto_Level_1"))
		{
			delay =1;
		}
		yield return new WaitForSeconds (delay);
		isready = true;
		if (count_gen < customer_total && initial_customer > 0 && isTimeOut == false) 
		{
			count_gen++;
			if(LMR.custType.Count>0)
			{
				// Each pool's index wraps to 0 past its end, so prefabs repeat in order.
				switch(LMR.custType[0])
				{
				case 1://for general disease
					gen = Instantiate (normal_customer[custType1_count]);
					custType1_count+=1;
					if(custType1_count>=normal_customer.Count)
					{
						custType1_count = 0;
					}
					
					break;
				case 2://for Sofa 
					gen = Instantiate (normal_sofa[custType2_count]);
					gen.GetComponent<Hospital_wayHolder> ().onsofa_request = true;
					custType2_count+=1;
					if(custType2_count>=normal_sofa.Count)
					{
						custType2_count = 0;
					}
					break;
				case 3://for Couple
					gen = Instantiate (couple_cutsomers[custType3_count]);
					// A couple takes its companion prefab from the sofa pool, which advances that
					// pool's index as well.
					gen.GetComponent<Hospital_wayHolder> ().customer_child = normal_sofa[custType2_count];
					custType3_count+=1;
					if(custType3_count>=couple_cutsomers.Count)
					{
						custType3_count = 0;
					}
					custType2_count+=1;
					if(custType2_count>=normal_sofa.Count)
					{
						custType2_count = 0;
					}
					break;
				case 4:
					gen = Instantiate (old_patient[custType4_count]);
					gen.GetComponent<Hospital_wayHolder> ().onsofa_request = true;
					custType4_count+=1;
					if(custType4_count>=old_patient.Count)
					{
						custType4_count = 0;
					}
					break;
				}
				if(LMR.DiseaseType.Count>0)
				{
					if(gen.GetComponent <Hospital_customer> ().cust_name!="Old")
					{
						// Remembers the latest non-X-ray disease so an "Old" customer who draws an
						// X-ray can be given it instead.
						if(LMR.DiseaseType[0].name!="19")
						{
							temp_disease =LMR.DiseaseType[0];
						}

						// The first customer of the level-1 tutorial gets the teeth disease,
						// removed from the list wherever it sits, rather than the head entry.
						if(home_script.mode3_level_no==1 && PlayerPrefsX.GetBool ("isHospitalTutorial") && PlayerPrefsX.GetBool ("is_tuto_Level_1") && tuto_count==0)
						{
							gen.GetComponent <Hospital_customer> ().is_tuto_cust = true;
							gen.GetComponent <Hospital_customer> ().cust_disease = LMR.teeth_Disease;
							LMR.DiseaseType.Remove(LMR.teeth_Disease);
							tuto_count=1;
						}
						else
						{
							gen.GetComponent <Hospital_customer> ().is_tuto_cust = false;
							gen.GetComponent <Hospital_customer> ().cust_disease = LMR.DiseaseType[0];
							LMR.DiseaseType.RemoveAt(0);
						}
					}
					else
					{
						if(LMR.DiseaseType[0].name!="19")
						{
							gen.GetComponent <Hospital_customer> ().cust_disease = LMR.DiseaseType[0];
							LMR.DiseaseType.RemoveAt(0);
						}
						else
						{
							// With no remembered disease, the loop keeps overwriting, so the last
							// non-"19" sprite in the list is used; the X-ray head is still
							// removed.
							if(temp_disease==null)
							{
								foreach(Sprite s in LMR.DiseaseType)
								{
									if(s.name!="19")
									{
										temp_disease = s;
									}
								}
							}
							gen.GetComponent <Hospital_customer> ().cust_disease = temp_disease;
							LMR.DiseaseType.RemoveAt(0);
						}
					}
					// An X-ray customer is forced to type 1 with one order.
					if(gen.GetComponent <Hospital_customer> ().cust_disease.name =="19")
					{
						gen.GetComponent <Hospital_customer> ().cust_type =1;
						gen.GetComponent <Hospital_customer> ().cust_no_of_order = 1;
					}
					
				}
				// Only non-X-ray customers consume custType here; types 1 and 3 also take their
				// order count from custOrderNO, while sofa customers always get 2 orders.
				if(gen.GetComponent <Hospital_customer>().cust_disease.name != "19")
				{
					gen.GetComponent <Hospital_customer> ().cust_type = LMR.custType[0];
					int type = gen.GetComponent <Hospital_customer> ().cust_type;
					switch(type)
					{
					case 1:
					default:
						gen.GetComponent <Hospital_customer> ().cust_no_of_order = LMR.custOrderNO[0];
						LMR.custType.RemoveAt(0);
						LMR.custOrderNO.RemoveAt(0);
						break;
					case 2:// sofa
						gen.GetComponent <Hospital_customer> ().cust_no_of_order = 2;
						LMR.custType.RemoveAt(0);
						break;
					case 3://pair
						gen.GetComponent <Hospital_customer> ().cust_no_of_order = LMR.custOrderNO[0];
						LMR.custType.RemoveAt(0);
						LMR.custOrderNO.RemoveAt(0);
						break;
					case 4:
						// A wheelchair patient keeps the real disease in cust_disease_temp and
						// shows the wheel_chair sprite, whose name Check_Customer_on_Waiting later
						// reads as a room number.
						gen.GetComponent <Hospital_customer> ().cust_disease_temp = gen.GetComponent <Hospital_customer> ().cust_disease;
						gen.GetComponent <Hospital_customer> ().cust_disease = gen.GetComponent <Hospital_customer> ().wheel_chair;
						gen.GetComponent <Hospital_customer> ().cust_no_of_order = 1;
						LMR.custType.RemoveAt(0);
						break;
					}
					
				}
				
			}
			int order_count = 0;
			order_count = gen.GetComponent <Hospital_customer> ().cust_no_of_order;
			// orderhandler restarts at 1 per customer; e.g. a sofa customer with 2 orders takes
			// one custItemNO entry then one random unlimited item, and a 3-order couple takes
			// custItemNO, unlimited, custItemNO.
			orderhandler = 1;
			for(var i = 0; i<order_count;i++)
			{
				// In the level-1 tutorial every order is Food3 at counter 3.
				if(PlayerPrefsX.GetBool ("isHospitalTutorial")&& PlayerPrefsX.GetBool ("is_tuto_Level_1"))
				{
					gen.GetComponent <Hospital_customer> ().food_req_list.Add (("Food3"));
					gen.GetComponent <Hospital_customer> ().food_counter_list.Add (3);
				}
				else if (LMR.custItemNO.Count > 0 || LMR.custItemNO_XRay.Count>0) 
				{
					// Item names are "Food" plus a counter number, so Substring(4) gives the
					// counter, e.g. "Food12" gives 12. The X-ray item head is read but not removed
					// here.
					if(LMR.custItemNO_XRay.Count>0 && gen.GetComponent <Hospital_customer> ().cust_disease.name=="19")
					{
						gen.GetComponent <Hospital_customer> ().food_req_list.Add (LMR.custItemNO_XRay [0]);
						gen.GetComponent <Hospital_customer> ().food_counter_list.Add (int.Parse (LMR.custItemNO_XRay [0].Substring (4)));
					}
					else if(gen.GetComponent <Hospital_customer> ().cust_type == 1 && LMR.custItemNO.Count>0)
					{
						gen.GetComponent <Hospital_customer> ().food_req_list.Add (LMR.custItemNO [0]);
						gen.GetComponent <Hospital_customer> ().food_counter_list.Add (int.Parse (LMR.custItemNO [0].Substring (4)));
						LMR.custItemNO.RemoveAt(0);
					}
					else if(orderhandler == 1 || orderhandler == 3)
					{
						if(LMR.custItemNO.Count>0)
						{
							gen.GetComponent <Hospital_customer> ().food_req_list.Add (LMR.custItemNO [0]);
							gen.GetComponent <Hospital_customer> ().food_counter_list.Add (int.Parse (LMR.custItemNO [0].Substring (4)));
							orderhandler++;
							LMR.custItemNO.RemoveAt(0);
						}
					}
					else
					{
						if(gen.GetComponent <Hospital_customer> ().cust_type !=1 && orderhandler==2)
						{
							if(PlayerPrefsX.GetBool ("isHospitalTutorial")&& PlayerPrefsX.GetBool ("is_tuto_Level_21") && home_script.mode3_level_no==21 && tuto_soup_count==0)
							{
								tuto_soup_count=1;
								gen.GetComponent <Hospital_customer> ().is_tuto_cust = true;
								gen.GetComponent <Hospital_customer> ().food_req_list.Add (("Food4"));
								gen.GetComponent <Hospital_customer> ().food_counter_list.Add (4);
							}
							else
							{
								int r = UnityEngine.Random.Range(0,LMR.custItemNO_Unlimited.Count);
								gen.GetComponent <Hospital_customer> ().food_req_list.Add (LMR.custItemNO_Unlimited [r]);
								gen.GetComponent <Hospital_customer> ().food_counter_list.Add (int.Parse(LMR.custItemNO_Unlimited [r].Substring (4)));
							}
							orderhandler++;
							get_counter_details = new List<int> ();
							// Reflection calls the Hospital_counter_details method named after the
							// item plus "_fn", e.g. Food4_fn, which fills the fresh
							// get_counter_details list; entry 3 becomes the customer's Food_Value.
							string food_nam = gen.GetComponent <Hospital_customer> ().food_req_list [gen.GetComponent <Hospital_customer> ().food_req_list.Count - 1] + "_fn";
							object[] myMethodArguments = new object[] { get_counter_details };
							typeof(Hospital_counter_details).GetMethod (food_nam).Invoke (fc_details, myMethodArguments);
							gen.GetComponent <Hospital_customer> ().Food_Value = get_counter_details[3] ;
							LMR.custItemNO.RemoveAt(0);
						}
					}
				}
			}
			
			// Spawned objects with names over six characters are renamed "cust" plus the spawn
			// count, e.g. the third spawn becomes cust3; Check_Customer_on_Waiting finds customers
			// by these names.
			if (gen.name.Length > 6) 
			{
				gen.name = "cust" + count_gen;
				cust_on_enter.Add (gen.name);
			}
		
			// initial_customer counts remaining free places; at 1 it is left unchanged and the
			// chain stops, and the level-1 tutorial never chains.
			if (initial_customer > 1) 
			{
				initial_customer--;

				if(PlayerPrefsX.GetBool ("isHospitalTutorial")&& PlayerPrefsX.GetBool ("is_tuto_Level_1"))
				{

				}
				else 
				{
					StartCoroutine ("gen_customer");
				}
				
			} 
			else 
			{
				StopCoroutine ("gen_customer");
			}
		} 
	}

	/// <summary>
	/// Restarts generation when flags wait in isGenerateCustomer, each start using up one flag.
	/// Starting the coroutine runs it up to its first yield, which clears isready at once, so the
	/// next frame does not start it again.
	/// </summary>
	void Update () 
	{
		if (isGenerateCustomer.Count > 0 && isready) 
		{
			if (count_gen < customer_total && isTimeOut == false) 
			{
				StopCoroutine ("gen_customer");
				// More than three pending flags drops one extra.
				if (count_gen < customer_total && initial_customer > 0 && isTimeOut == false && isGenerateCustomer.Count >3) 
				{
					isGenerateCustomer.RemoveAt (0);
				}
				// A couple (type 3) needs more than three empty chairs, any other type more than
				// two.
				if (Empty_Chair > 1 && LMR.custType.Count > 0) {
					if (LMR.custType [0] == 3 && Empty_Chair > 3) {
						if (count_gen < customer_total && initial_customer > 0 && isTimeOut == false) {
							isGenerateCustomer.RemoveAt (0);
						}
						StartCoroutine ("gen_customer");
					} else if (LMR.custType [0] != 3 && Empty_Chair > 2) {
						if (count_gen < customer_total && initial_customer > 0 && isTimeOut == false) {
							isGenerateCustomer.RemoveAt (0);
						}
						StartCoroutine ("gen_customer");
					}
				}
			} 
			else 
			{
				// Once all planned customers have spawned or time is out, pending flags are
				// discarded.
				isGenerateCustomer.Clear();
			}
		}
		
	}

	/// <summary>
	/// After half a second, restarts generation if at least two reception chair slots are "Null".
	/// </summary>
	IEnumerator CheckReceptionChair()
	{
		yield return new WaitForSeconds (0.5f);
		int check_count = 0;
		for(int i =0;i<customer_onreception_chair.Count;i++)
		{
			if(customer_onreception_chair[i]=="Null")
			{
				check_count++;
				Debug.Log("check_count "+check_count);
				if(check_count>=2)
				{
					StopCoroutine("gen_customer");
					StartCoroutine ("gen_customer");
					break;
				}
			}
		}
	}

	/// <summary>
	/// Sets initial_customer to empty rooms minus customers already at reception; e.g. 4 empty
	/// rooms and 1 at reception gives 3. The result can drop below zero.
	/// </summary>
	void chk_available_rooms()
	{
		initial_customer = 0;
		for (int i = 0; i < RP.all_rooms.Count; i++)
		{
			if (RP.all_rooms[i].GetComponent<Hospital_rooms>().isroom_empty)
			{
				initial_customer++;
			}
		}
		initial_customer = initial_customer - customer_onreception.Count;
	}

	/// <summary>
	/// Called with a room that has become available: if a seated customer waits for that room
	/// number, the first matching one is flagged to move on. on_recption_standing latches after one
	/// match, so no further customer is released until it is cleared.
	/// </summary>
	public void Check_Customer_on_Waiting(Hospital_rooms hos_room)
	{
		if(customer_chair_disease.Contains(hos_room.counter_number.ToString()))
		{
			if (customer_onreception.Count > 0) 
			{
				for (int i = 0; i < customer_onreception.Count; i++) 
				{
					if (customer_onreception_chair.Contains (customer_onreception [i])) 
					{
						int child_disease = int.Parse (GameObject.Find (customer_onreception [i]).GetComponent<Hospital_customer> ().cust_disease.name);
						// A wheelchair patient needs both the wheelchair room and the room of the
						// real disease empty.
						if (GameObject.Find (customer_onreception [i]).GetComponent<Hospital_customer> ().cust_type==4) 
						{
							string s = GameObject.Find (customer_onreception [i]).GetComponent<Hospital_customer> ().cust_disease.name;
							bool  wheelchair_room_empty = GameObject.Find ("rooms/room"+s).GetComponent<Hospital_rooms>().isroom_empty;
							s = GameObject.Find (customer_onreception [i]).GetComponent<Hospital_customer> ().cust_disease_temp.name;
							bool disease_room_empty = GameObject.Find ("rooms/room"+s).GetComponent<Hospital_rooms>().isroom_empty;
							if(disease_room_empty && wheelchair_room_empty)
							{
								if (child_disease == hos_room.counter_number && !on_recption_standing)
								{
									if(on_recption_standing){ return;}
									on_recption_standing=true;
									if (!on_recption.Contains (customer_onreception [i])) {
										on_recption.Add (customer_onreception [i]);
									}
									GameObject.Find (customer_onreception [i]).GetComponent<Hospital_waymover> ().reset_check_wait_on_enter = true;
								}
							}
						}
						else
						{
							// Other customers also need room7 to have no room_customer.
							if (child_disease == hos_room.counter_number && !on_recption_standing && GameObject.Find ("rooms/room7").GetComponent<Hospital_rooms>().room_customer==null) 
							{
								if(on_recption_standing){ return;}
								on_recption_standing=true;
								if (!on_recption.Contains (customer_onreception [i])) {
									on_recption.Add (customer_onreception [i]);
								}
								GameObject.Find (customer_onreception [i]).GetComponent<Hospital_waymover> ().reset_check_wait_on_enter = true;
							}
						}
					}
				}
			}
			else if (customer_onreception.Count == 0 && customer_onreception_chair.Count > 0)
			{
				foreach(string s in customer_onreception_chair)
				{
					if(s.Contains("cust"))
					{
						if (GameObject.Find (s).GetComponent<Hospital_wayHolder> ().customer_parent == null) 
						{
							customer_onreception.Add (s);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Lines up the exit reception queue one customer at a time, moving each at 5 units per second
	/// until within 0.05 and yielding each frame, so the next does not start until the previous
	/// arrives.
	/// </summary>
	public IEnumerator queue_update()
	{
		Vector3 initial_pos = new Vector3(-4.21f,-4.46f,0f);
		Vector3 target = Vector3.zero;
		for (int i = 0; i < customer_onExitreception_Queue.Count; i++)
		{
			if (i == 0)
			{
				target.x =initial_pos.x;
				target.y =initial_pos.y;
			}
			else
			{
				// Later slots step 0.5 right and 0.3 down per place, counted from i+1; e.g. i = 1
				// lands at (-3.21, -5.06), two steps from the first slot.
				target.x =initial_pos.x+0.5f*(i+1);
				target.y =initial_pos.y-0.3f*(i+1);
			}
			float dist = Vector3.Distance(customer_onExitreception_Queue[i].transform.position,target);
			customer_onExitreception_Queue[i].GetComponent<Hospital_customer>().change_img_to_2();
			while(dist>0.05f)
			{
				customer_onExitreception_Queue[i].transform.position =Vector3.MoveTowards(customer_onExitreception_Queue[i].transform.position,target,5f*Time.deltaTime);
				dist =Vector3.Distance(customer_onExitreception_Queue[i].transform.position,target);
				yield return 0;
			}
			customer_onExitreception_Queue[i].GetComponent<Hospital_customer>().Exitcounter_wait_anim();
		}
		StopCoroutine("queue_update");
		// The exit reception's request bubble shows only while the queue has customers.
		if(customer_onExitreception_Queue.Count>0)
		{
			GameObject.Find("floor_Counters/Exit_reception").transform.Find("request_bg").gameObject.SetActive(true);
		}
		else
		{
			GameObject.Find("floor_Counters/Exit_reception").transform.Find("request_bg").gameObject.SetActive(false);
		}
	}
}
