/*
 * Handles a tap on a luggage trolley: the first tap for its room queues the trolley's counter
 * number on the player, shows the queue position above the trolley and notifies the waypoint
 * holder. Start looks up the player and waypoint holder by object name.
 */
using UnityEngine;

public class Hospital_trolly_pickup : MonoBehaviour {
    public int counter_number;
    public int room_no;
    public int trolly_no;
    string counter_name;
    Hospital_player ps_obj;
    Hospital_wayPointHolder wphold;
	// Use this for initialization
	void Start () {
        ps_obj = GameObject.Find("Player").GetComponent<Hospital_player>();
        wphold = GameObject.Find("WaypointsHolder").GetComponent<Hospital_wayPointHolder>();
        transform.Find("orderNumber").gameObject.SetActive(false);
        transform.Find("order_img").gameObject.SetActive(false);
	}

    /// <summary>
    /// The "lugg&lt;room_no&gt;" entry in trolly_carpet_select blocks repeat taps for the same
    /// room; the shown number is the queue length after adding, e.g. 3 when two items were already
    /// queued.
    /// </summary>
    void OnMouseDown()
   {
        if (!ps_obj.trolly_carpet_select.Contains("lugg"+room_no))
        {
            ps_obj.Food_counter_filling_list.Add(counter_number.ToString());
            transform.Find("orderNumber").gameObject.SetActive(true);
            transform.Find("order_img").gameObject.SetActive(true);
            transform.Find("orderNumber").GetComponent<TextMesh>().text = ps_obj.Food_counter_filling_list.Count.ToString();
            ps_obj.Food_counter_name_list.Add("lugg"+counter_number);
            wphold.click_on_item();
            ps_obj.trolly_carpet_select.Add("lugg"+room_no);
            // During the level 1 tutorial, time resumes and the hint moves from the luggage to
            // room 1.
            if (home_script.mode3_level_no == 1 && PlayerPrefsX.GetBool("isHospitalTutorial"))
            {
                Time.timeScale = 1;

                GameObject.Find("tutorial").transform.Find("tut_tapRoom1").gameObject.SetActive(true);
                GameObject.Find("tutorial").transform.Find("tut_tapLug").gameObject.SetActive(false);
            }
        }
   }
}
