/*
 * Lets the player queue a trolley pickup by clicking it, recording the order in the Player's
 * Hospital2_player lists and showing its queue number on the trolley.
 */
using UnityEngine;

public class Hospital2_trolly_pickup : MonoBehaviour
{
	public int counter_number;
	public int room_no;
	public int trolly_no;
	private string counter_name;
	private Hospital2_player ps_obj;
	private Hospital2_wayPointHolder wphold;
	
	private void Start()
	{
		this.ps_obj = GameObject.Find("Player").GetComponent<Hospital2_player>();
		this.wphold = GameObject.Find("WaypointsHolder").GetComponent<Hospital2_wayPointHolder>();
		base.transform.Find("orderNumber").gameObject.SetActive(false);
		base.transform.Find("order_img").gameObject.SetActive(false);
	}
	
	private void OnMouseDown()
	{
		// The guard checks room_no, so each room is queued once. The shown number is the queue
		// length after adding, for example 3 for the third pick.
		if (!this.ps_obj.trolly_carpet_select.Contains("lugg" + this.room_no.ToString()))
		{
			this.ps_obj.Food_counter_filling_list.Add(this.counter_number.ToString());
			base.transform.Find("orderNumber").gameObject.SetActive(true);
			base.transform.Find("order_img").gameObject.SetActive(true);
			base.transform.Find("orderNumber").GetComponent<TextMesh>().text = this.ps_obj.Food_counter_filling_list.Count.ToString();
			this.ps_obj.Food_counter_name_list.Add("lugg" + this.counter_number);
			this.wphold.click_on_item();
			this.ps_obj.trolly_carpet_select.Add("lugg" + this.room_no.ToString());
		}
	}
}
