using System.Collections.Generic;
using UnityEngine;

// What the movers of patients and nurse share in both hospitals: walking a list of path
// nodes at a speed, one node after the other, turned the way the walker goes.
public abstract class wayPoint_walker : MonoBehaviour {

	int facing;

	// One frame's walk along path from node current on; true once the last node is reached.
	protected bool walk_path (List<wayPoint> path, ref int current, ref int previous, ref Vector3 target, float speed) {
		if (current < path.Count) {
			target = path [current].transform.position;
			face (target);
			transform.position = Vector3.MoveTowards (transform.position, target, speed * Time.deltaTime);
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
		int now = (dy > 0f ? 3 : 1) + (dx > 0f ? 1 : 0);
		if (now != facing) {
			facing = now;
			turn (now);
		}
	}

	// 1 front, 2 front turned, 3 back, 4 back turned: the walk sprites of the change_img_to_* calls.
	protected abstract void turn (int facing);
}
