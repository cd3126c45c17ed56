/*
 * Looks up the in-app handler at Start and forwards Energy_Purchased calls to it afterwards.
 */
using UnityEngine;

public class Energy_Puchased : MonoBehaviour {

	inAppScript inapp_script;
	// Use this for initialization
	void Start () {
		inapp_script = GameObject.Find ("UI Root/INAppHandler").GetComponent<inAppScript> ();
	}
	
	public void Energy_Purchased () {
		inapp_script.Energy_Purchased ();
	}
}
