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
        int click = Random.Range(0, cars_backword.Length);
        if (!cars_backword[click].activeSelf)
        {
            cars_backword[click].SetActive(true);
        }
    }

    public void CarStart_Forword()
    {
        int click = Random.Range(0, cars_forword.Length);
        if (!cars_forword[click].activeSelf)
        {
            cars_forword[click].SetActive(true);
        }
    }
}
