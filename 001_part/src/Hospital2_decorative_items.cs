using UnityEngine;

public class Hospital2_decorative_items : MonoBehaviour {
	public Sprite item_prompt;
	public void ItemSet () {
	}
}
