using UnityEngine;

public class FontLayer : MonoBehaviour
{
	public GameObject mat;
	public string sortingLayerName;
	// Use this for initialization
	void Start () {
		// Applied only once at Start; later edits to sortingLayerName are not reapplied.
		mat.GetComponent<Renderer> ().sortingLayerName = sortingLayerName;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
}
