/*
 * Lets the player queue the dustbin as a stop in the player's counter route, showing its place in
 * that queue.
 */
using System.Collections.Generic;
using UnityEngine;

public class Hospital_dustbin : MonoBehaviour
{
	public int counter_number;
	string counter_name;
	Hospital_player player_obj;
	Hospital_wayPointHolder wphold;

	void Start()
	{
		counter_name = this.name;
		transform.Find("orderNumber").gameObject.SetActive(false);
		transform.Find("order_img").gameObject.SetActive(false);
		player_obj = GameObject.Find("Player").GetComponent<Hospital_player>();
		wphold = GameObject.Find("WaypointsHolder").GetComponent<Hospital_wayPointHolder>();
	}

	void Update()
	{
	}

	public void DustbinRemove()
	{
		// A counter name already in Food_counter_name_list cannot be queued again.
		if(!player_obj.Food_counter_name_list.Contains(counter_name))
		{
			// Tapping the dustbin in the level-1 tutorial ends it: room12 becomes usable, time
			// resumes, the hint hides and counter colliders turn back on.
			if (home_script.mode3_level_no == 1 && PlayerPrefsX.GetBool ("isHospitalTutorial")) 
			{
				PlayerPrefsX.SetBool ("isHospitalTutorial", false);
				player_obj.all_rooms.Add (GameObject.Find ("room12"));
				player_obj.disable_room.Remove (GameObject.Find ("room12"));
				Time.timeScale = 1;
				GameObject.Find ("tutorial").transform.Find ("tut_tapDustbin").gameObject.SetActive (false);
				GameObject.Find ("UI Root").GetComponent<Hospital_UIManager>().set_counter_collider_true();
			}
			Debug.Log ("OnMouseDown Hospital Dustbinnnnnn");
			player_obj.Food_counter_filling_list.Add(counter_number.ToString());
			transform.Find("orderNumber").gameObject.SetActive(true);
			transform.Find("order_img").gameObject.SetActive(true);
			// The badge shows the queue position, e.g. the third queued stop shows 3.
			transform.Find("orderNumber").GetComponent<TextMesh>().text = player_obj.Food_counter_filling_list.Count.ToString();
			player_obj.Food_counter_name_list.Add(counter_name);
			wphold.click_on_item ();
		}
	}
}
