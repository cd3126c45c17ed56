/*
 * Switches this object's Animator straight to the rec_ideal state when called.
 */
using UnityEngine;

public class Hospital_ReceptionAnimation : MonoBehaviour {
    public void Reception_Animation_Switch()
    {
        // Play jumps to the state without blending.
        GetComponent<Animator>().Play("rec_ideal");
    }
}
