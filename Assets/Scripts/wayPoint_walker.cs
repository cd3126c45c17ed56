using System.Collections.Generic;
using UnityEngine;

// What the movers of patients and nurse share in both hospitals: walking a list of path
// nodes at a speed, one node after the other, turned the way the walker goes. The walk and
// stand sprites are set by name on the walker's own sprite script (Hospital*_customer or
// Hospital*_player, the same names in both hospitals).
public abstract class wayPoint_walker : MonoBehaviour {

	// 1 front, 2 front turned, 3 back, 4 back turned
	static readonly string[] walk_sprite = { "change_img_to_1", "change_img_to_1_rotate", "change_img_to_2", "change_img_to_2_rotate" };
	static readonly string[] stand_sprite = { "idle_stand_left_anim", "idle_stand_front_anim", "idle_stand_right_anim", "idle_stand_back_anim" };
	/// <summary>
	/// Starts at 0, which is no direction, so the first step always sends a walk sprite.
	/// </summary>
	int facing;

	// One frame's walk along path from node current on; true once the last node is reached.
	protected bool walk_path (List<wayPoint> path, ref int current, ref int previous, ref Vector3 target, float speed) {
		if (current < path.Count) {
			target = path [current].transform.position;
			face (target);
			transform.position = Vector3.MoveTowards (transform.position, target, speed * Time.deltaTime);
			// MoveTowards never overshoots, so the walker lands on the node and counts it reached
			// within 0.01 units.
			if (Vector3.Distance (transform.position, target) < 0.01f) {
				previous = current;
				current++;
			}
		}
		return current >= path.Count;
	}

	void face (Vector3 to) {
		float dx = to.x - transform.position.x;
		float dy = to.y - transform.position.y;
		if (dx == 0f && dy == 0f) {
			return;
		}
		// Up gives 3, otherwise 1, plus 1 when moving right: up-right is 4,
		// change_img_to_2_rotate.
		int now = (dy > 0f ? 3 : 1) + (dx > 0f ? 1 : 0);
		if (now != facing) {
			facing = now;
			SendMessage (walk_sprite [now - 1]);
		}
	}

	// Stands still the way it last faced (numbered as walk_sprite).
	protected void stand (int facing) {
		SendMessage (stand_sprite [facing - 1]);
	}
}
