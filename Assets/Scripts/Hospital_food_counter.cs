/*
 * Sets up one food counter from its name and saved upgrade level, then lets a tap queue it for the
 * player. Its numbers come from Hospital_counter_details through a reflected "<food_name>_fn"
 * method, and a tap adds it to the same player lists the dustbin uses.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Reflection;

public class Hospital_food_counter : MonoBehaviour
{
	public string food_name = string.Empty;
	public int counter_number;
	public int max_health;
	public int health;
	public int waiting_time_in_sec;
	public int upgrade_value = 1;
	string food_counter_name;
	Hospital_player player_obj;
	Hospital_wayPointHolder wphold;
	Hospital_counter_details rc_details;
	public List<int> get_counter_details = new List<int> ();
	public string current_fn = string.Empty;

	void Awake()
	{
		// The counter number is the name after its first four characters, e.g. "Food3" gives 3;
		// Awake makes sure a saved upgrade level exists, defaulting to 1, before Start reads it.
		counter_number = int.Parse (this.gameObject.name.Substring (4));
		if (!PlayerPrefs.HasKey ("HospitalFood"+counter_number+"_upgrade")) 
		{
			PlayerPrefs.SetInt ("HospitalFood"+counter_number+"_upgrade", 1);
		}
	}

	void Start()
	{
		upgrade_value = PlayerPrefs.GetInt ("HospitalFood"+counter_number+"_upgrade");
		food_counter_name = this.gameObject.name;
		counter_number = int.Parse (food_counter_name.Substring (4));

		// Hides upgrade1 to upgrade3, then shows the one matching the saved level.
		for (int i = 1; i <= 3; i++) 
		{
			transform.Find ("upgrade" + i).gameObject.SetActive (false);
		}
		transform.Find ("upgrade" + PlayerPrefs.GetInt ("HospitalFood"+counter_number+"_upgrade")).gameObject.SetActive (true);

		player_obj = GameObject.Find("Player").GetComponent<Hospital_player>();
		wphold = GameObject.Find("WaypointsHolder").GetComponent<Hospital_wayPointHolder>();
		transform.Find("orderNumber").gameObject.SetActive(false);
		transform.Find("order_img").gameObject.SetActive(false);

		rc_details = new Hospital_counter_details ();
		string food_name1 = food_name+"_fn";
		// The _fn method fills get_counter_details; entry 1 sets both max_health and health, entry
		// 2 the waiting time.
		object[] myMethodArguments = new object[] { get_counter_details };
		typeof(Hospital_counter_details).GetMethod (food_name1).Invoke (rc_details, myMethodArguments);
		max_health = get_counter_details[1];
		health =  get_counter_details[1];
		waiting_time_in_sec = get_counter_details[2];
	}

	void OnMouseDown()
	{
		// Ignored while this counter is already queued or the player has a wheelchair request.
		if(!player_obj.Food_counter_name_list.Contains(food_counter_name) && !player_obj.is_wheel_chair_req)
		{
			// In the level-1 tutorial the water-tap step unpauses time, hides its hint and
			// disables the Food3 collider; the item-add step only unpauses.
			if(PlayerPrefsX.GetBool ("isHospitalTutorial")&& PlayerPrefsX.GetBool ("is_tuto_Level_1") && GameObject.Find ("tutorial").transform.Find ("tut_waterTap").gameObject.activeSelf)
			{
				Time.timeScale = 1;
				GameObject.Find ("tutorial").transform.Find ("tut_waterTap").gameObject.SetActive (false);
				GameObject.Find ("floor_Counters/Food3").GetComponent<BoxCollider2D> ().enabled = false;
			}
			else if(PlayerPrefsX.GetBool ("isHospitalTutorial")&& PlayerPrefsX.GetBool ("is_tuto_Level_1") && GameObject.Find ("tutorial").transform.Find ("tut_itemAdd").gameObject.activeSelf)
			{
				Time.timeScale = 1;
			}
			player_obj.Food_counter_filling_list.Add(counter_number.ToString());
			transform.Find("orderNumber").gameObject.SetActive(true);
			transform.Find("order_img").gameObject.SetActive(true);
			transform.Find("orderNumber").GetComponent<TextMesh>().text = player_obj.Food_counter_filling_list.Count.ToString();
			player_obj.Food_counter_name_list.Add(food_counter_name);
			wphold.click_on_item ();
		}
	}
}
