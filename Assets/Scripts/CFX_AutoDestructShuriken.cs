/*
 * Polls the particle system every half second and, once it has finished, either hides or destroys
 * its object; starting in OnEnable rearms the check on each reactivation.
 */
using System.Collections;
using UnityEngine;


[RequireComponent (typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour
{
    public bool OnlyDeactivate;


	void OnEnable()
    {
        StartCoroutine("CheckIfAlive");
    }

    IEnumerator CheckIfAlive ()
    {
        while(true){
            yield return new WaitForSeconds(0.5f);
            // IsAlive(true) also counts child particle systems, so nested effects must finish too.
            if(!GetComponent<ParticleSystem>().IsAlive(true))
            {
                if (OnlyDeactivate) {
                    this.gameObject.SetActive(false);
                }else{
                    GameObject.Destroy(this.gameObject);
                }
                break;
            }
        }
    }
}
