using UnityEngine;

public class Hospital2_Store_wheelchair : MonoBehaviour
{
    public GameObject WheelChair;

    // Use this for initialization
	void Start () {

        // The wheelchair shows only from mode-4 level 25 upward.
        if (home_script.mode4_level_no >= 25)
        {
            WheelChair.SetActive(true);
        }
        else
        {
            WheelChair.SetActive(false);
        }
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
