using UnityEngine;

/// <summary>
/// Room and cust are assigned in the Inspector; Stop_Comm reads only cust.
/// </summary>
public class Hospital2_CallOut_comm : MonoBehaviour {

    public Hospital2_rooms Room;
    public GameObject cust;

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Stop_Comm()
    {
        if(cust!=null)
        {

        }
    }
}
