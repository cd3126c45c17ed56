using UnityEngine;

// A node of a walking path: "way ..." for the patients, "waypoint N" for the nurse.
public class wayPoint : MonoBehaviour {
}
