/*
 * A buyable decoration: a tap passes its price to Hospital2_upgrade_ui, and ItemSet shows it,
 * disables its tap and saves the purchase so that Start restores it.
 */
using UnityEngine;

public class Hospital2_decorative_items : MonoBehaviour {
	public Sprite item_prompt;
	public int price;

	void Start () {
		if (PlayerPrefsX.GetBool ("Hospital2_" + name)) {
			ItemSet ();
		}
	}

	void OnMouseDown () {
		GameObject.Find ("UI Root").GetComponent<Hospital2_upgrade_ui> ().Decorative_Item_Purchased (price, gameObject);
	}

	public void ItemSet () {
		PlayerPrefsX.SetBool ("Hospital2_" + name, true);
		GetComponent<SpriteRenderer> ().enabled = true;
		GetComponent<BoxCollider2D> ().enabled = false;
	}
}
