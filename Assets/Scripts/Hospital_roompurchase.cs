/*
 * Tapping this object buys a room: if Total_money covers price, the price is deducted and saved,
 * buy_key is set, the counter shown and the parent plus its "<parent>Purchase" UI hidden;
 * otherwise the no_enough_coins prompt opens.
 */
using UnityEngine;

public class Hospital_roompurchase : MonoBehaviour {
	public int price;
	public string buy_key;
	public GameObject counter;
	public UILabel money_label;

	void OnMouseDown () {
		int total_money = PlayerPrefs.GetInt ("Total_money");
		if (total_money >= price) {
			SoundHandler.isamount_transfer = true;
			total_money -= price;
			PlayerPrefs.SetInt ("Total_money", total_money);
			money_label.text = total_money.ToString ();
			PlayerPrefsX.SetBool (buy_key, true);
			counter.SetActive (true);
			GameObject.Find ("UI Root/" + transform.parent.name + "Purchase").SetActive (false);
			transform.parent.gameObject.SetActive (false);
		} else {
			GameObject.Find ("UI Root").transform.Find ("no_enough_coins").gameObject.SetActive (true);
		}
	}
}
