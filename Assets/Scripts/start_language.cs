/*
 * Shows a language picker that marks the stored language entry and translates the picker's title
 * and OK label into that language. Start hides the loading panel and applies the stored choice.
 * lang_set switches the selection and applies it again, and close_lang moves on to the story
 * scene.
 */
using UnityEngine;

public class start_language : MonoBehaviour {

	public GameObject language_prompt;
	public UILabel ok_button_label;

	void Start () {
		GameObject.Find("Loading_root").transform.Find("LoadingPanel").gameObject.SetActive(false);
		set_language ();
	}

	private void close_lang(){
		Application.LoadLevel ("story");	
	}
	/// <summary>
	/// Entry names double as PlayerPrefs values: the tapped object's parent is the entry, and its
	/// name is stored as language_select. The old entry's sprite is disabled before SetString
	/// overwrites the key, because afterwards the old entry can't be located.
	/// </summary>
	private void lang_set(GameObject gmm){
		gmm=gmm.transform.parent.gameObject;
		GameObject.Find ("tick_l").SetActive (false);
		language_prompt.transform.Find ("Panel/"+PlayerPrefs.GetString("language_select")).GetComponent<UI2DSprite> ().enabled = false;
		PlayerPrefs.SetString ("language_select", gmm.name);
		gmm.transform.Find ("tick_l").gameObject.SetActive (true);
		set_language ();
	}

	/// <summary>
	/// Requires language_select to name a child of Panel that has a tick_l child; otherwise Find
	/// returns null and the call fails. A key that matches no case leaves both labels as they were.
	/// </summary>
	private void set_language(){
		language_prompt.transform.Find ("Panel/"+PlayerPrefs.GetString("language_select")+"/tick_l").gameObject.SetActive (true);
		language_prompt.transform.Find ("Panel/"+PlayerPrefs.GetString("language_select")).GetComponent<UI2DSprite> ().enabled = true;
		switch (PlayerPrefs.GetString ("language_select")) {
		case "english":
			ok_button_label.text="OK";
			language_prompt.transform.Find ("Panel/language_text").GetComponent<UILabel> ().text = "Languages";
			break;
		case "france":
			ok_button_label.text="Bien";
			language_prompt.transform.Find ("Panel/language_text").GetComponent<UILabel> ().text = "Langues";
			break;
		case "russian":
			ok_button_label.text="ладно";
			language_prompt.transform.Find ("Panel/language_text").GetComponent<UILabel> ().text = "Языки";
			break;

		case "korean":
			ok_button_label.text="승인";
			language_prompt.transform.Find ("Panel/language_text").GetComponent<UILabel> ().text = "언어";
			break;


		case "japenese":
			ok_button_label.text="はい";
			language_prompt.transform.Find ("Panel/language_text").GetComponent<UILabel> ().text = "言語";
			break;
		case "spanish":
			ok_button_label.text="Bueno";
			language_prompt.transform.Find ("Panel/language_text").GetComponent<UILabel> ().text = "Idiomas";
			break;
		case "portuguese":
			ok_button_label.text="bem";
			language_prompt.transform.Find ("Panel/language_text").GetComponent<UILabel> ().text = "línguas";
			break;
		case "german":
			ok_button_label.text="Gut";
			language_prompt.transform.Find ("Panel/language_text").GetComponent<UILabel> ().text = "Sprachen";
			break;
		case "italian":
			ok_button_label.text="bene";
			language_prompt.transform.Find ("Panel/language_text").GetComponent<UILabel> ().text = "Le lingue";
			break;

		}
	}
}
