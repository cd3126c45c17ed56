/*
 * Animates a lift door through the material's _Fill value: open_door drives it from 1 down to 0,
 * then the door closes again by itself, raising it back to 1.
 */
using UnityEngine;
using System.Collections;

public class Hospital_lift_anim : MonoBehaviour
{
	float fill_value;

	void Start ()
	{
		fill_value = 1;
	}

	void Update ()
	{
		
	}

	public void open_door()
	{
		fill_value = 1;
		StartCoroutine ("door_open");
	}

	IEnumerator close_door()
	{
		yield return new WaitForSeconds (0.1f);
		fill_value = 0;
		StartCoroutine ("door_close");
	}

	IEnumerator door_open()
	{
		yield return new WaitForSeconds (0.02f);
		// Each pass waits 0.02 s and steps 0.1 before restarting itself, so a full sweep takes
		// about ten passes, roughly 0.2 s.
		if(fill_value > 0)
		{
			fill_value -=0.1f;
			this.GetComponent<SpriteRenderer> ().material.SetFloat ("_Fill",fill_value);
			StartCoroutine ("door_open");
		}
		else{
			this.GetComponent<SpriteRenderer> ().material.SetFloat ("_Fill",0);
			StopCoroutine ("door_open");
			StartCoroutine ("close_door");
		}
	}
	IEnumerator door_close()
	{
		yield return new WaitForSeconds (0.02f);
		if(fill_value < 1)
		{
			fill_value +=0.1f;
			this.GetComponent<SpriteRenderer> ().material.SetFloat ("_Fill",fill_value);
			StartCoroutine ("door_close");
		}
		else{
			this.GetComponent<SpriteRenderer> ().material.SetFloat ("_Fill",1);
			StopCoroutine ("door_close");
		}
	}
}
