/*
 * Starts the doctor on one of three breathing animations, numbered 0 to 2 and picked at random.
 */
using UnityEngine;

public class Hospital_Dr_Animation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		int anim_no = Random.Range(0,3);
		gameObject.GetComponent<Animator> ().Play ("breath_Animation_"+anim_no);
	}

	
}
