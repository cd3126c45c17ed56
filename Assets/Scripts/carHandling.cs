/*
 * Keeps two pools of car objects and activates one random car per direction, once at start and
 * again whenever a car reports that it has finished.
 */
using UnityEngine;

public class carHandling : MonoBehaviour {

    public GameObject[] cars_forword;
    public GameObject[] cars_backword;
	// Use this for initialization
	void Start () 
    {

        CarStart_Backword();
        CarStart_Forword();
	}

    public void CarStart_Backword()
    {
        // Random.Range with ints excludes the upper bound, so for 3 cars the index is 0 to 2; if
        // the picked car is already active, this call launches nothing.
        int index = Random.Range(0, cars_backword.Length);
        if (!cars_backword[index].activeSelf)
        {
            cars_backword[index].SetActive(true);
        }
    }

    public void CarStart_Forword()
    {
        int index = Random.Range(0, cars_forword.Length);
        if (!cars_forword[index].activeSelf)
        {
            cars_forword[index].SetActive(true);
        }
    }
}
