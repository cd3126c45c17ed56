/*
 * When the reception exit is clicked, the first customer queued at the exit pays if it is waiting
 * to pay. The click then hides the request bubble and returns the receptionist to idle.
 */
using UnityEngine;
using System.Collections;

public class Hospital2_Collectmoney : MonoBehaviour {

    private Hospital2_customer_manager cust_manage_obj;
    private GameObject receptionistExit;
	// Use this for initialization
	void Start () {

        // Both lookups run once. A missing Exitreceptionist child or customer_manager object makes
        // Start throw.
        receptionistExit = gameObject.transform.Find("Exitreceptionist").gameObject;

        cust_manage_obj = GameObject.Find ("customer_manager").GetComponent<Hospital2_customer_manager> ();

        transform.Find("request_bg").gameObject.SetActive(false);
	}

	void OnMouseDown()
    {
        // With no customer at the exit, the click only hides the bubble.
        if (cust_manage_obj.customer_onExitreception.Count > 0 ) {

            // Only the first queued customer is checked. If it is not yet waiting to pay, the
            // click changes nothing.
            if (cust_manage_obj.customer_onExitreception [0].GetComponent<Hospital2_wayHolder>().customer_pay_wait) {
                cust_manage_obj.customer_onExitreception [0].GetComponent<Hospital2_wayHolder> ().player_collect_money ();
                transform.Find("request_bg").gameObject.SetActive(false);
                if(receptionistExit!=null)
                {
                    receptionistExit.GetComponent<Animator>().Play("rec_ideal");
                }
            }
        } else
        {
            transform.Find("request_bg").gameObject.SetActive(false);
        }
	}

    private void Tutorial_for_Cart()
    {
        GameObject.Find("UI Root").GetComponent<Hospital2_UIManager>().Tutorial_for_Cart();
    }

    private IEnumerator rec_workingTime()
    {
        // Returns the receptionist to idle six seconds after the coroutine starts.
        yield return new WaitForSeconds(6.0f);
        if(receptionistExit!=null)
        {
            receptionistExit.GetComponent<Animator>().Play("rec_ideal");
        }
        StopCoroutine("rec_workingTime");
    }
}
