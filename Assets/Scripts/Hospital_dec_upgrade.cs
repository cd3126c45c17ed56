/*
 * Shows the child upgradeN matching the level saved under "Hospital"+name+"_upgrade", defaulting
 * to 1, after hiding upgrade1 through max_upgrade.
 */
using UnityEngine;

public class Hospital_dec_upgrade : MonoBehaviour
{
	public string name;
	public int max_upgrade;

	void Start()
	{
		if (!PlayerPrefs.HasKey ("Hospital"+name+"_upgrade")) 
		{
			PlayerPrefs.SetInt ("Hospital"+name+"_upgrade", 1);
		}
		for (int i = 1; i <= max_upgrade; i++) 
		{
			this.transform.Find ("upgrade" + i).gameObject.SetActive (false);
		}
		this.transform.Find ("upgrade" + PlayerPrefs.GetInt ("Hospital"+name+"_upgrade")).gameObject.SetActive (true);
	}
}
