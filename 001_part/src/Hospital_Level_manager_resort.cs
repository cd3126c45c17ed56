using System.Collections.Generic;
using UnityEngine;

public class Hospital_Level_manager_resort : MonoBehaviour {
	public int total_customer, level_target, max_money, level_time;
	public Sprite teeth_Disease;
	public List<Sprite> DiseaseType = new List<Sprite> ();
	public List<int> custType = new List<int> ();
	public List<int> custOrderNO = new List<int> ();
	public List<string> custItemNO = new List<string> ();
	public List<string> custItemNO_Unlimited = new List<string> ();
	public List<string> custItemNO_XRay = new List<string> ();
	public void level_details (int level_no) {
	}
}
