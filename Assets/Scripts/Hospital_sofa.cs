/*
 * A clickable sofa that shows its saved upgrade level and, when clicked, joins the player's visit
 * queue the same way rooms do. Its number comes from its object name, parsed after the first four
 * characters.
 */
using UnityEngine;

public class Hospital_sofa : MonoBehaviour{

	public int counter_number;
	private string counter_name;
	private Hospital_player player_obj;
	private Hospital_wayPointHolder wphold;


	// Use this for initialization
	void Start () {
		counter_name = transform.name;
		counter_number = int.Parse (counter_name.Substring (4));
		transform.Find ("orderNumber").gameObject.SetActive (false);
		transform.Find ("order_img").gameObject.SetActive (false);
		player_obj = GameObject.Find ("Player").GetComponent<Hospital_player> ();
		wphold = GameObject.Find ("WaypointsHolder").GetComponent<Hospital_wayPointHolder> ();

		// The sofa level defaults to 1. It must be 1 to 3, and children "upgrade1" to "upgrade3"
		// must exist, or Find returns null and the SetActive calls throw.
		if (!PlayerPrefs.HasKey ("Hospitalsofa_upgrade")) {
			PlayerPrefs.SetInt ("Hospitalsofa_upgrade", 1);
		}
		for (int i = 1; i <= 3; i++) {
			transform.Find ("upgrade" + i).gameObject.SetActive (false);
		}
		transform.Find ("upgrade" + PlayerPrefs.GetInt ("Hospitalsofa_upgrade")).gameObject.SetActive (true);
	}

	public void OnMouseDown(){
		// The sofa queues once, and never while the wheel chair is active or requested. Its badge
		// shows the queue length after adding.
		if (!player_obj.Food_counter_name_list.Contains(counter_name) && !player_obj.is_wheel_chair_Active && !player_obj.is_wheel_chair_req) {
			player_obj.Food_counter_filling_list.Add (counter_number.ToString ());
			if (GameObject.Find ("WaypointsHolder").GetComponent<Hospital_wayPointHolder> ().destination_point_name != counter_number.ToString ()) {
				transform.Find ("orderNumber").gameObject.SetActive (true);
				transform.Find ("order_img").gameObject.SetActive (true);
			}
			transform.Find ("orderNumber").GetComponent<TextMesh> ().text = player_obj.Food_counter_filling_list.Count.ToString ();

			player_obj.Food_counter_name_list.Add (counter_name);
			wphold.click_on_item ();
		}
	}

}
