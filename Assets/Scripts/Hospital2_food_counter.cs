/*
 * A counter takes its number from its name after four characters, so "Food12" gives 12. It keeps
 * its upgrade level under its own PlayerPrefs key with a default of 1, and it shows only the
 * matching upgrade child.
 */
using UnityEngine;

// Hospital 2's medicine counters ("floor_Counters/FoodN"): a tap queues the nurse's trip to the
// counter; hospital 2 has no tutorial.
public class Hospital2_food_counter : MonoBehaviour
{
	public int counter_number;
	string food_counter_name;
	Hospital2_player player_obj;
	Hospital2_wayPointHolder wphold;

	void Awake()
	{
		// Awake writes the default level, so the key already exists when Start reads it.
		counter_number = int.Parse (this.gameObject.name.Substring (4));
		if (!PlayerPrefs.HasKey ("Hospital2Food"+counter_number+"_upgrade")) 
		{
			PlayerPrefs.SetInt ("Hospital2Food"+counter_number+"_upgrade", 1);
		}
	}

	void Start()
	{
		food_counter_name = this.gameObject.name;
		counter_number = int.Parse (food_counter_name.Substring (4));

		for (int i = 1; i <= 3; i++) 
		{
			transform.Find ("upgrade" + i).gameObject.SetActive (false);
		}
		// The stored level must be 1, 2 or 3, the same numbers as the child names.
		transform.Find ("upgrade" + PlayerPrefs.GetInt ("Hospital2Food"+counter_number+"_upgrade")).gameObject.SetActive (true);

		player_obj = GameObject.Find("Player").GetComponent<Hospital2_player>();
		wphold = GameObject.Find("WaypointsHolder").GetComponent<Hospital2_wayPointHolder>();
		transform.Find("orderNumber").gameObject.SetActive(false);
		transform.Find("order_img").gameObject.SetActive(false);
	}

	void OnMouseDown()
	{
		// A counter is queued only once at a time and not while a wheelchair trip is pending. The
		// badge shows the queue position; for example, the third queued task shows "3".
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
