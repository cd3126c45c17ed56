/*
 * Grants a coin, gem or energy reward after a rewarded video ad. A button handler stores the
 * wanted reward in AdId and asks gamelogic_engine to play an ad. When the engine raises ShowReward
 * or sets startappReward, RewardRecieved picks the icon and amount and opens a localized prompt.
 * The claim handler then adds amountForVideo to the matching PlayerPrefs total, refreshes the home
 * label and resets the amount.
 */
using UnityEngine;

public class AdCoVideoAdCalling : MonoBehaviour {

	public GameObject AdCoButton;
	public GameObject AdCoButton_exit;
	public static  bool configure = false;



	/// <summary>
	/// Set by RewardRecieved, added to a PlayerPrefs total by the claim handler, then reset to 0.
	/// </summary>
	private int amountForVideo;

	public GameObject VideoAddCongoPrompt;
	public GameObject homeCoinsLbl;

	public GameObject homeGemsLbl;
	public GameObject homeEnergyLbl;

	/// <summary>
	/// Which reward the pending ad is for: 0 and 1 are coins, 2 is gems and 3 is energy. It is read
	/// when the reward arrives and again when it is claimed.
	/// </summary>
	private int AdId;

	public UI2DSprite rewardImg;
	public Sprite[] sprites;


	public static  bool is_reward_btn =false; 


	void OnEnable()
	{
		// Subscribing here and unsubscribing in OnDisable means rewards are handled only while
		// this object is enabled. It also keeps a disabled object off the static event.
		gamelogic_engine.ShowReward += RewardRecieved;
	}
	
	void OnDisable()
	{
		gamelogic_engine.ShowReward -= RewardRecieved;
	}



	// Use this for initialization
	void Start () {
		VideoAddCongoPrompt.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
		if (gamelogic_engine.startappReward) {

			// The flag is cleared before handling so the reward is granted once, not on every
			// frame.
			gamelogic_engine.startappReward=false;
			RewardRecieved ();
				}
	}


	/// <summary>
	/// Reads the engine's is_reward_btn, not this class's static field of the same name.
	/// </summary>
	void showrewardButton()
	{

		if (gamelogic_engine.is_reward_btn) {
			ShowButton ();		
				}else{
			HideButton();
				}


	}

	public void RewardRecieved()
	{
		
		// Cases 0 and 1 share the coin sprite. An AdId outside 0 to 3 leaves the previous icon.
		switch(AdId)
		{
		case 0:
			rewardImg.sprite2D=sprites[0];
			break;
		case 1:
			rewardImg.sprite2D=sprites[0];
			break;
		case 2:
			rewardImg.sprite2D=sprites[1];
			break;
		case 3:
			rewardImg.sprite2D=sprites[2];
			break;
		}
		

		VideoAddCongoPrompt.SetActive (true);
		VideoAddCongoPrompt_Language ();
		// Outside the home scene every reward is 1, whatever AdId is. On home, AdId 1 gives 500
		// coins and AdId 2 gives 6 gems.
		if(Application.loadedLevelName!="home"){
			
			
			amountForVideo=1;
		}else{
			
			switch(AdId)
			{
				case 0:
					amountForVideo=50;	
					break;
				case 1:
					amountForVideo=500;	
					break;
				case 2:
					amountForVideo=6;	
					break;
				case 3:
					amountForVideo=10;	
					break;

			}
			
		}
		// Runs after the amount is chosen, so the label shows what the claim will add. If
		// videoBg/videoAmount is missing, Find returns null and this line throws.
		VideoAddCongoPrompt.transform.Find ("videoBg/videoAmount").gameObject.GetComponent<UILabel> ().text = amountForVideo + "";

	}



	/// <summary>
	/// Each handler stores AdId before requesting the ad so the reward and claim steps use it. A
	/// second request before the reward arrives overwrites it.
	/// </summary>
	public void onVideoAddCalling()
	{
		AdId = 0;

	
		gamelogic_engine._instance.videoAd ();
		
	}

	public void onVideoAddCallingInappCoins()
	{
		
		AdId = 1;

		
		gamelogic_engine._instance.videoAd ();
		
	}

	public void onVideoAddCallingInappGems()
	{

		AdId = 2;

		
		gamelogic_engine._instance.videoAd ();
		
	}
	
	public void onVideoAddCallingInappEnergy()
	{

		AdId = 3;

			
		gamelogic_engine._instance.videoAd ();
		
	}

	private void ShowButton() {
		NGUITools.SetActive( AdCoButton , true );
		// The exit button is optional; only AdCoButton is required.
		if (AdCoButton_exit != null) {
			NGUITools.SetActive (AdCoButton_exit, true);
		}
	}
	
	private void HideButton() {
		NGUITools.SetActive( AdCoButton , false);
		if(AdCoButton_exit!=null){
			NGUITools.SetActive(AdCoButton_exit , false);
		}
	}

	void videoOkyBtn()
	{
		// For example, AdId 2 on home adds 6 to Total_gem and shows the new total on homeGemsLbl.
		switch(AdId)
		{
		
		case 0:
			PlayerPrefs.SetInt ("Total_money", (PlayerPrefs.GetInt ("Total_money") + amountForVideo));
			
			homeCoinsLbl.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_money").ToString ();
			break;
		case 1:
			PlayerPrefs.SetInt ("Total_money", (PlayerPrefs.GetInt ("Total_money") + amountForVideo));
			
			homeCoinsLbl.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_money").ToString ();		
			
			break;
		case 2:
			
			PlayerPrefs.SetInt ("Total_gem", (PlayerPrefs.GetInt ("Total_gem") + amountForVideo));
			
			
			homeGemsLbl.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_gem").ToString ();
			break;
		case 3:			

			PlayerPrefs.SetInt ("Total_energy", (PlayerPrefs.GetInt ("Total_energy") + amountForVideo));
			
			
			homeEnergyLbl.GetComponent<UILabel> ().text = PlayerPrefs.GetInt ("Total_energy").ToString ();
			
			break;
			
			
		}
		
		// With the amount zeroed and the prompt closed, a repeated call adds nothing.
		amountForVideo = 0;
		VideoAddCongoPrompt.SetActive (false);
		
	}
	
	void videoOkyBtn1()
	{
		
		// Unlike videoOkyBtn, this credits gems whatever AdId is.
		PlayerPrefs.SetInt ("Total_gem", (PlayerPrefs.GetInt ("Total_gem") + amountForVideo));
		
		
		amountForVideo = 0;
		VideoAddCongoPrompt.SetActive (false);
		
	}

	void VideoAddCongoPrompt_Language()
	{
		// The keys must match the stored string exactly, such as france or japenese. Any other
		// value leaves the prompt's existing text.
		switch(PlayerPrefs.GetString("language_select"))
		{
		case "english":
			VideoAddCongoPrompt.transform.Find ("videoBg/lbl_2").gameObject.GetComponent<UILabel> ().text = "You have received";
			VideoAddCongoPrompt.transform.Find ("videoBg/lbl").gameObject.GetComponent<UILabel> ().text = "Rewards!";
			VideoAddCongoPrompt.transform.Find ("videoBg/okBtn/Label").gameObject.GetComponent<UILabel> ().text = "Claim";
			break;
		case "spanish":
			VideoAddCongoPrompt.transform.Find ("videoBg/lbl_2").gameObject.GetComponent<UILabel> ().text = "Has recibido";
			VideoAddCongoPrompt.transform.Find ("videoBg/lbl").gameObject.GetComponent<UILabel> ().text = "recompensas!";
			VideoAddCongoPrompt.transform.Find ("videoBg/okBtn/Label").gameObject.GetComponent<UILabel> ().text = "Reclamación";
			break;
		case "france":
			VideoAddCongoPrompt.transform.Find ("videoBg/lbl_2").gameObject.GetComponent<UILabel> ().text = "Vous avez reçu";
			VideoAddCongoPrompt.transform.Find ("videoBg/lbl").gameObject.GetComponent<UILabel> ().text = "Récompenses!";
			VideoAddCongoPrompt.transform.Find ("videoBg/okBtn/Label").gameObject.GetComponent<UILabel> ().text = "revendication";
			break;
		case "russian":
			VideoAddCongoPrompt.transform.Find ("videoBg/lbl_2").gameObject.GetComponent<UILabel> ().text = "Вы получили";
			VideoAddCongoPrompt.transform.Find ("videoBg/lbl").gameObject.GetComponent<UILabel> ().text = "Награды!";
			VideoAddCongoPrompt.transform.Find ("videoBg/okBtn/Label").gameObject.GetComponent<UILabel> ().text = "Запрос";
			break;
		case "korean":
			VideoAddCongoPrompt.transform.Find ("videoBg/lbl_2").gameObject.GetComponent<UILabel> ().text = "당신은 받았습니다";
			VideoAddCongoPrompt.transform.Find ("videoBg/lbl").gameObject.GetComponent<UILabel> ().text = "보상!";
			VideoAddCongoPrompt.transform.Find ("videoBg/okBtn/Label").gameObject.GetComponent<UILabel> ().text = "청구";
			break;
		case "portuguese":
			VideoAddCongoPrompt.transform.Find ("videoBg/lbl_2").gameObject.GetComponent<UILabel> ().text = "Você recebeu";
			VideoAddCongoPrompt.transform.Find ("videoBg/lbl").gameObject.GetComponent<UILabel> ().text = "Recompensas!";
			VideoAddCongoPrompt.transform.Find ("videoBg/okBtn/Label").gameObject.GetComponent<UILabel> ().text = "reivindicação";
			break;
		case "japenese":
			VideoAddCongoPrompt.transform.Find ("videoBg/lbl_2").gameObject.GetComponent<UILabel> ().text = "あなたは受け取った";
			VideoAddCongoPrompt.transform.Find ("videoBg/lbl").gameObject.GetComponent<UILabel> ().text = "報酬！";
			VideoAddCongoPrompt.transform.Find ("videoBg/okBtn/Label").gameObject.GetComponent<UILabel> ().text = "請求";
			break;
		case "german":
			VideoAddCongoPrompt.transform.Find ("videoBg/lbl_2").gameObject.GetComponent<UILabel> ().text = "Du hast erhalten";
			VideoAddCongoPrompt.transform.Find ("videoBg/lbl").gameObject.GetComponent<UILabel> ().text = "Belohnt!";
			VideoAddCongoPrompt.transform.Find ("videoBg/okBtn/Label").gameObject.GetComponent<UILabel> ().text = "Anspruch";
			break;
		case "italian":
			VideoAddCongoPrompt.transform.Find ("videoBg/lbl_2").gameObject.GetComponent<UILabel> ().text = "Hai ricevuto";
			VideoAddCongoPrompt.transform.Find ("videoBg/lbl").gameObject.GetComponent<UILabel> ().text = "Premi!";
			VideoAddCongoPrompt.transform.Find ("videoBg/okBtn/Label").gameObject.GetComponent<UILabel> ().text = "Richiesta";
			break;
		}
	}
}
