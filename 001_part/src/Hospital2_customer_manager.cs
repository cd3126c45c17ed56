using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Hospital2_customer_manager : MonoBehaviour {
	public static int customer_total, customer_lost, customer_served, level_com_check, bonus_amount;
	public static bool isTimeOut;
	public List<string> cust_on_enter = new List<string> ();
	public List<GameObject> customer_onExitreception = new List<GameObject> ();
	public List<GameObject> customer_onExitreception_Queue = new List<GameObject> ();
	public List<string> customer_onreception = new List<string> ();
	public List<string> customer_onreception_chair = new List<string> ();
	public List<string> on_recption = new List<string> ();
	public bool on_recption_standing;
	public List<bool> isGenerateCustomer = new List<bool> ();
	public int initial_customer;
	public Sprite invoice_img;
	public List<Sprite> total_food_sprite = new List<Sprite> ();
	public IEnumerator gen_customer () {
		yield break;
	}
	IEnumerator queue_update () {
		yield break;
	}
}
