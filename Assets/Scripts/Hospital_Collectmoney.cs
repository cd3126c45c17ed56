/*
 * Handles a click that takes payment from the first customer waiting at the reception exit. It
 * then hides the request bubble and sets the receptionist back to idle. During the level 1
 * hospital tutorial, paying the tutorial customer resumes time and schedules the cart tutorial.
 * Paying any other customer adds a true entry to the manager's customer generation list.
 */
using UnityEngine;
using System.Collections;

public class Hospital_Collectmoney : MonoBehaviour {
	Hospital_customer_manager cust_manage_obj;
	GameObject receptionistExit;
	// Use this for initialization
	void Start () {
		receptionistExit=gameObject.gameObject.transform.Find("Exitreceptionist").gameObject;
		cust_manage_obj=GameObject.Find ("customer_manager").GetComponent<Hospital_customer_manager> ();
		this.transform.Find ("request_bg").gameObject.SetActive (false);
	}
	void OnMouseDown()
	{
		// The click only acts when the exit queue is non-empty and its head, the customer at index
		// 0, is flagged as waiting to pay.
		if (cust_manage_obj.customer_onExitreception.Count > 0 && cust_manage_obj.customer_onExitreception[0].GetComponent<Hospital_wayHolder>().customer_pay_wait) {
			if (PlayerPrefsX.GetBool ("isHospitalTutorial") && PlayerPrefsX.GetBool ("is_tuto_Level_1") && cust_manage_obj.customer_onExitreception [0].GetComponent<Hospital_customer> ().is_tuto_cust) {
				Time.timeScale = 1;
				GameObject.Find ("tutorial").transform.Find ("tut_collectMoney").gameObject.SetActive (false);
				// Invoke runs on scaled time, so the half-second delay only elapses because
				// timeScale was set back to 1 just above.
				Invoke("Tutorial_for_Cart",0.5f);

			}else if(PlayerPrefsX.GetBool ("isHospitalTutorial") && PlayerPrefsX.GetBool ("is_tuto_Level_1") ){
				GameObject.Find("customer_manager").gameObject.GetComponent<Hospital_customer_manager>().isGenerateCustomer.Add(true);
			}
			cust_manage_obj.customer_onExitreception [0].GetComponent<Hospital_wayHolder>().player_collect_money ();
			this.transform.Find ("request_bg").gameObject.SetActive (false);
			if(receptionistExit!=null)
			{
				receptionistExit.GetComponent<Animator>().Play("rec_ideal");
			}
		}
	}
	void Tutorial_for_Cart()
	{
		GameObject.Find("UI Root").GetComponent<Hospital_UIManager>().Tutorial_for_Cart();
	}
	IEnumerator rec_workingTime()
	{
		yield return new WaitForSeconds(6f);
		if(receptionistExit!=null)
		{
			receptionistExit.GetComponent<Animator>().Play("rec_ideal");
		}
		StopCoroutine("rec_workingTime");
	}

}
