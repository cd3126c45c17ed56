/*
 * Plays the brain chair's down and up animations on request, and keeps its Animator disabled until
 * the first activation.
 */
using UnityEngine;

public class Hospital_Brain_chair : MonoBehaviour {

	// Use this for initialization
	void Start () {
		this.transform.GetComponent<Animator>().enabled = false;
	}
	public void Brain_chair_Activate()
	{
		this.transform.GetComponent<Animator>().enabled = true;
		this.transform.GetComponent<Animator>().Play("brainchair_down");
	}
	public void Brain_chair_DeActivate()
	{
		this.transform.GetComponent<Animator>().Play("brainchair_up");
	}
}
