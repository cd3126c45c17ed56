/*
 * Holds a hospital customer's order, timing and room data in public fields, and switches its look
 * between walking, waiting and sitting. Start turns on the Hospital2_waymover on the same object
 * and hides the "eye" child. Each pose method hides or shows "eye", plays an Animator state on
 * img_go and sets facing by the sign of the root's x scale. request_item usually gets a matching x
 * sign, so its world scale, the product with the parent's, stays positive and the request icon is
 * not mirrored.
 */
using UnityEngine;
using System.Collections.Generic;

public class Hospital2_customer : MonoBehaviour
{
	public Sprite char_image1;
	public Sprite char_image2;
	public GameObject request_item;
	public GameObject img_go;
	public string cust_name = string.Empty;
	public List<string> food_req_list = new List<string> ();
	public List<int> food_counter_list = new List<int> ();
	public int customer_max_time;
	public Sprite request_sprite;
	public bool is_on_wheel_chair;
	public bool requesting_item;
	public bool isready_to_exit;
	public Sprite cust_disease;
	public Sprite cust_disease_temp;
	public Sprite wheel_chair;
	public int cust_type;
	public int cust_no_of_order;
	public int Food_Value;
	public string alloted_room_name = string.Empty;
	public bool is_tuto_cust;

	void Start ()
	{
		(gameObject.GetComponent (typeof(Hospital2_waymover))as Hospital2_waymover).enabled = true;
		img_go.transform.Find ("eye").gameObject.SetActive (false);
	}

	public void change_img_to_1 ()
	{
		
		img_go.transform.Find ("eye").gameObject.SetActive (false);
		img_go.GetComponent<Animator>().Play("front_walk");
		// A negative x scale mirrors the customer. request_item gets -1, so its world x scale is
		// -0.7 × -1 = 0.7 and the icon keeps its normal orientation.
		transform.localScale = new Vector3(-0.7f,0.7f,0.7f);
		request_item.transform.localScale = new Vector3(-1f,1f,1f);
	}

	public void change_img_to_1_rotate ()
	{

		img_go.transform.Find ("eye").gameObject.SetActive (false);
		img_go.GetComponent<Animator>().Play("front_walk");
		transform.localScale = new Vector3(0.7f,0.7f,0.7f);
		request_item.transform.localScale = new Vector3(1f,1f,1f);
	}

	public void change_img_to_2 ()
	{
		img_go.transform.Find ("eye").gameObject.SetActive (false);
		img_go.GetComponent<Animator>().Play("back_walk");
		// Flips only while the Animator is enabled; otherwise the current scale is left as it is.
		if(img_go.GetComponent<Animator>().enabled)

		{
			transform.localScale = new Vector3(-0.7f,0.7f,0.7f);
			request_item.transform.localScale = new Vector3(-1f,1f,1f);
		}
			
	}

	public void change_img_to_2_rotate ()
	{
		img_go.transform.Find ("eye").gameObject.SetActive (false);
		img_go.GetComponent<Animator>().Play("back_walk");
		transform.localScale = new Vector3(0.7f,0.7f,0.7f);
		request_item.transform.localScale = new Vector3(1f,1f,1f);
	}


	public void counter_wait_anim ()
	{
		
		img_go.transform.Find ("eye").gameObject.SetActive (false);
		transform.localScale = new Vector3(0.7f,0.7f,0.7f);
		request_item.transform.localScale = new Vector3(1f,1f,1f);
		img_go.GetComponent<Animator>().Play("waiting_counter");
	}

	public void Exitcounter_wait_anim ()
	{

		img_go.transform.Find ("eye").gameObject.SetActive (false);
		transform.localScale = new Vector3(0.7f,0.7f,0.7f);
		// request_item's scale is not touched here, so it keeps whatever sign the last pose set.
		img_go.GetComponent<Animator>().Play("Exitcounter_wait");
	}

	public void idle_wait_front_anim ()
	{

		img_go.transform.Find ("eye").gameObject.SetActive (true);
		// room16, room18 and room19 face unflipped; every other room name, including an empty one,
		// mirrors the customer.
		if (alloted_room_name == "room16" || alloted_room_name=="room18" || alloted_room_name=="room19") {
			
			transform.localScale = new Vector3(0.7f,0.7f,0.7f);
			request_item.transform.localScale = new Vector3(1f,1f,1f);
		} else {
			transform.localScale = new Vector3(-0.7f,0.7f,0.7f);
			request_item.transform.localScale = new Vector3(-1f,1f,12f);
		}

	}

	/// <summary>
	/// Uses the same facing rule as idle_wait_front_anim, plus the room_waiting animation.
	/// </summary>
	public void idle_wait_front_anim_1 ()
	{
		
		img_go.transform.Find ("eye").gameObject.SetActive (true);
		if (alloted_room_name == "room16" || alloted_room_name=="room18" || alloted_room_name=="room19") {

			transform.localScale = new Vector3(0.7f,0.7f,0.7f);
			request_item.transform.localScale = new Vector3(1f,1f,1f);
		} else {
			transform.localScale = new Vector3(-0.7f,0.7f,0.7f);
			request_item.transform.localScale = new Vector3(-1f,1f,12f);
		}
		img_go.GetComponent<Animator>().Play("room_waiting");
	}

	public void waiting_counter_anim ()
	{
		
		img_go.transform.Find ("eye").gameObject.SetActive (false);
		// Always mirrored, unlike counter_wait_anim, which plays the same state unflipped.
		transform.localScale = new Vector3(-0.7f,0.7f,0.7f);
		img_go.GetComponent<Animator>().Play("waiting_counter");
	}

	public void Waiting_on_recep_chair()
	{
		
		img_go.transform.Find ("eye").gameObject.SetActive (false);
		// Identical to waiting_counter_anim.
		transform.localScale = new Vector3(-0.7f,0.7f,0.7f);
		img_go.GetComponent<Animator>().Play("waiting_counter");
	}

	public void Switch_Walk()
	{
		// Customers in a wheelchair keep their current child objects. Others get img_go shown and
		// both sitting children hidden, which throws if either child is missing.
		if (!is_on_wheel_chair) {
			img_go.SetActive (true);
			this.transform.Find ("back_sitting_anim").gameObject.SetActive (false);
			this.transform.Find ("sitting_anim").gameObject.SetActive (false);
		}
	}
}
