/*
 * Starts a random breathing clip, breath_Animation_0 to _2; the int Random.Range excludes 3.
 */
using UnityEngine;

public class Hospital2_Dr_Animation : MonoBehaviour {

	// Use this for initialization
	void Start () {

        int randomSelect = Random.Range(0, 3);

        gameObject.GetComponent<Animator>().Play("breath_Animation_" + randomSelect);
	}
}
