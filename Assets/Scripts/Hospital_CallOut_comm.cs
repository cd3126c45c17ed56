/*
 * Holds room and customer references; none of its methods has any effect.
 */
using UnityEngine;

public class Hospital_CallOut_comm : MonoBehaviour {
	
	public Hospital_rooms Room;
	public GameObject cust;

	void Start()
	{
	}
	void Update() {
		
	}
	public void Stop_Comm()
	{
		if(cust!=null)
		{
		}
	}
}
