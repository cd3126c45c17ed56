using System.Collections.Generic;
using UnityEngine;
using System.Reflection;

public class Hospital2_food_counter : MonoBehaviour
{
	public string food_name = string.Empty;
	public int counter_number;
	public int max_health;
	public int health;
	public int waiting_time_in_sec;
	public int upgrade_value = 1;
	string food_counter_name;
	Hospital2_player player_obj;
	Hospital2_wayPointHolder wphold;
	Hospital2_counter_details rc_details;
	public List<int> get_counter_details = new List<int> ();

	void Awake()
	{
		if (!PlayerPrefs.HasKey ("Hospital2Food"+counter_number+"_upgrade")) 
		{
			PlayerPrefs.SetInt ("Hospital2Food"+counter_number+"_upgrade", 1);
		}
	}

	void Start()
	{
		upgrade_value = PlayerPrefs.GetInt ("Hospital2Food"+counter_number+"_upgrade");
		food_counter_name = this.gameObject.name;
		counter_number = int.Parse (food_counter_name.Substring (4));

		for (int i = 1; i <= 3; i++) 
		{
			transform.Find ("upgrade" + i).gameObject.SetActive (false);
		}
		transform.Find ("upgrade" + PlayerPrefs.GetInt ("Hospital2Food"+counter_number+"_upgrade")).gameObject.SetActive (true);

		player_obj = GameObject.Find("Player").GetComponent<Hospital2_player>();
		wphold = GameObject.Find("WaypointsHolder").GetComponent<Hospital2_wayPointHolder>();
		transform.Find("orderNumber").gameObject.SetActive(false);
		transform.Find("order_img").gameObject.SetActive(false);

		rc_details = new Hospital2_counter_details ();
		string food_name1 = food_name+"_fn";
		object[] myMethodArguments = new object[] { get_counter_details };
		typeof(Hospital2_counter_details).GetMethod (food_name1).Invoke (rc_details, myMethodArguments);
		max_health = get_counter_details[1];
		health =  get_counter_details[1];
		waiting_time_in_sec = get_counter_details[2];
	}

	void OnMouseDown()
	{
		if(!player_obj.Food_counter_name_list.Contains(food_counter_name) && !player_obj.is_wheel_chair_req)
		{
			player_obj.Food_counter_filling_list.Add(counter_number.ToString());
			transform.Find("orderNumber").gameObject.SetActive(true);
			transform.Find("order_img").gameObject.SetActive(true);
			transform.Find("orderNumber").GetComponent<TextMesh>().text = player_obj.Food_counter_filling_list.Count.ToString();
			player_obj.Food_counter_name_list.Add(food_counter_name);
			wphold.click_on_item ();
		}
	}
}
