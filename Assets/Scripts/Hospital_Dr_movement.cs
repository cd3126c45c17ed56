/*
 * Walks a doctor between its starting seat and the position of a separate standing object. Two
 * flags, set from outside, drive the walk. Each frame, a set flag moves the doctor toward its
 * target at 2 units per second. On arrival the flag clears and the matching pose plays. In room
 * 18, arriving also lowers or raises the brain chair. The Move_ methods only set the walk
 * animation and facing.
 */
using UnityEngine;


public class Hospital_Dr_movement : MonoBehaviour {

	/// <summary>
	/// Both positions are captured once in Start, so moving either object later does not change the
	/// walk targets.
	/// </summary>
	Vector3 Sitting_pos;
	Vector3 Standing_pos;
	public GameObject Standing_Dr;

	public bool move_chair_to_bed=false;
	public bool move_bed_to_chair=false;

	public int Dr_Room_no;
	// Use this for initialization
	void Start () {
		Sitting_pos=transform.position;
		Standing_pos=Standing_Dr.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (move_chair_to_bed == true) 
		{
			transform.position=Vector3.MoveTowards(transform.position, Standing_pos, 2.0f*Time.deltaTime);
			// MoveTowards never overshoots, so the doctor lands on the target and this 0.05
			// threshold is met.
			if(Vector3.Distance(transform.position, Standing_pos) < 0.05f)
			{
				move_chair_to_bed=false;
				Dr_Standing();
				if(Dr_Room_no==18)
				{
					GameObject.Find("rooms/room18/Brain_chair").GetComponent<Hospital_Brain_chair>().Brain_chair_Activate();
				}
				
			}
		}

		if (move_bed_to_chair == true) 
		{
			transform.position=Vector3.MoveTowards(transform.position, Sitting_pos, 2.0f*Time.deltaTime);
			if(Vector3.Distance(transform.position, Sitting_pos) < 0.05f)
			{
				move_bed_to_chair=false;
				Dr_Sitting();
				if(Dr_Room_no==18)
				{
					GameObject.Find("rooms/room18/Brain_chair").GetComponent<Hospital_Brain_chair>().Brain_chair_DeActivate();
				}
			}
		}
	}
	public void Move_Bed_to_Chair()
	{
		gameObject.GetComponent<Animator> ().Play ("Drwalk");
		// An x scale of -1 mirrors the sprite to face the opposite way.
		gameObject.transform.localScale = new Vector3 (-1, 1, 1);
	}

	public void Move_Chair_to_Bed()
	{
		gameObject.GetComponent<Animator> ().Play ("Drwalk");
		gameObject.transform.localScale = new Vector3 (1, 1, 1);
	}
	public void Dr_Standing()
	{
		gameObject.GetComponent<Animator> ().Play ("Dr.standing");
		gameObject.transform.localScale = new Vector3 (-1, 1, 1);
	}

	public void Dr_Sitting()
	{
		int anim_no = Random.Range(0,3);
		gameObject.GetComponent<Animator> ().Play ("breath_Animation_"+anim_no);
		gameObject.transform.localScale = new Vector3 (-1, 1, 1);
	}
	
}
