/*
 * Each time the object is enabled it hides its "arrow" child, then shows it again after five
 * seconds, if that child exists.
 */
using UnityEngine;
using System.Collections;

public class Hospital_garbage_handling : MonoBehaviour 
{

	void Start ()
	{
		
	}

	void OnEnable()
	{
		if (this.transform.Find ("arrow") != null) 
		{
			this.transform.Find ("arrow").gameObject.SetActive (false);
		}
		StartCoroutine ("active_arrow");
	}

	IEnumerator active_arrow()
	{
		yield return new WaitForSeconds (5f);
		if (this.transform.Find ("arrow") != null)
		{
			this.transform.Find ("arrow").gameObject.SetActive (true);
		}
		StopCoroutine ("active_arrow");
	}
}
