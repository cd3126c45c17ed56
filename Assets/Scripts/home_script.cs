/*
 * Runs the home screen of the game. On Start it seeds any missing PlayerPrefs defaults for coins,
 * gems, energy, current levels, and the per-level star and unlock arrays. It then paints the two
 * eighty-level selection grids and the currency and energy labels, and reveals the HUD buttons one
 * at a time from a coroutine. Button handlers open and close the level-select, settings, language,
 * achievement, exit, rating, purchase and daily-bonus prompts, and level buttons store the chosen
 * level and set the scene name used for loading. The daily bonus is keyed on a stored calendar
 * date and is triggered by an inAppScript event. Energy regains one point per 30 minutes through
 * SetEnergy_Timer and the Timer_start coroutine, which share the remaining time in total_time and
 * the PlayerPrefs keys Total_energy and last_time_energy_notification_set.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// Start and most handlers dereference the Inspector-assigned fields below and look up children by
/// fixed path strings without null checks, so every referenced object and child path must exist in
/// the scene for the screen to initialise fully.
/// </summary>
public class home_script : MonoBehaviour {
	/// <summary>
	/// Prompt root shown by select_mode3 and hidden again when a mode-3 level is pressed.
	/// </summary>
	public GameObject Level_prompt_mode3;
	/// <summary>
	/// Holds the mode-3 pages "screen1" to "screen8", each containing level buttons named "1" to
	/// "80" with level_text, star1, star2 and star3 children, plus the back_mode3, next_mode3 and
	/// select_level objects.
	/// </summary>
	public GameObject mode3_panel;
	/// <summary>
	/// Prompt root shown by select_mode4 once mode 4 is fully unlocked (mode4_unlock of 2 or more).
	/// </summary>
	public GameObject Level_prompt_mode4;
	/// <summary>
	/// Same layout as mode3_panel, but with back_mode4 and next_mode4 as the paging buttons.
	/// </summary>
	public GameObject mode4_panel;
	public GameObject daily_bonus_panel;
	public GameObject upgrade_bonus_panel;
	/// <summary>
	/// Mode-4 entry button whose UI2DSprite is swapped between mode4_img_locked and
	/// mode4_img_unlocked according to mode4_unlock.
	/// </summary>
	public GameObject mode4_go;
	/// <summary>
	/// Shown by select_mode4 while mode 4 is locked and fewer than 65 levels are counted; its
	/// button label shows a store price.
	/// </summary>
	public GameObject mode_4_purchase_prompt;
	/// <summary>
	/// Shown by select_mode4 when mode 4 is ready to unlock, either because mode4_unlock is 1 or
	/// because at least 65 levels are counted; confirming it calls unlockmode.
	/// </summary>
	public GameObject mode_4_unlock_prompt;
	public GameObject Energy_purchased_Prompt;
	public GameObject Energy_purchase_btn;
	public GameObject watch_video_prompt;
	/// <summary>
	/// Star sprites for the level grids: yellow marks an earned star, brown an unearned star on an
	/// unlocked level, and grey all three stars of a locked level.
	/// </summary>
	public Sprite yellow_star,brown_star,grey_star;
	public Sprite left_enable_btn,right_enable_btn,left_disable_btn;
	/// <summary>
	/// Reward icons used by the daily bonus panel; gem_img marks days that pay gems and coin_img
	/// marks days that pay coins.
	/// </summary>
	public Sprite coin_img,gem_img;
	public Sprite mode4_img_unlocked;
	public Sprite mode4_img_locked;

	/// <summary>
	/// HUD labels for coins, gems and energy; the energy label is always written as
	/// "&lt;value&gt;/15".
	/// </summary>
	public UILabel coin_label,gem_label,energy_label;
	/// <summary>
	/// Scroll panel of the mode cards; Start and Update set its clipOffset and localPosition
	/// together so the clip and the content stay aligned.
	/// </summary>
	public UIPanel level_screen_scroll;
	
	/// <summary>
	/// Chosen level numbers and mode, written by the level-press and select handlers and public
	/// static so other scenes can read them.
	/// </summary>
	public static int mode3_level_no=1;
	public static int mode4_level_no=1;
	public static int mode_no=1;
	
	/// <summary>
	/// Unlock flags and star counts (0 to 3) for 80 levels per mode, where index i is level i+1.
	/// Start replaces these arrays with the saved copies when saved copies exist.
	/// </summary>
	public static bool[] mode3_level_unlock = new bool[80];
	public static int[] mode3_level_star_value = new int[80];
	public static bool[] mode4_level_unlock = new bool[80];
	public static int[] mode4_level_star_value = new int[80];

	/// <summary>
	/// Scratch page path such as "screen3/", recomputed for each level inside set_level_for_mode3
	/// and set_level_for_mode4.
	/// </summary>
	string parent_name=string.Empty;

	/// <summary>
	/// Despite its name, this holds the moment the daily bonus was last shown (or the first run);
	/// CheckBonus compares today's date against its date part.
	/// </summary>
	System.DateTime installationDate;
	System.DateTime currentDate;
	 
	public GameObject exit_prompt;
	public GameObject settings_prompt;

	public GameObject In_appPrompt,In_appConfirmationPrompt;

	public Sprite sound_on,sound_off,music_on,music_off;
	
	public GameObject money_bg,diamond_bg,energy_bg,achivement_btn,setting_btn_go,leader_btn,Tutorial,language_prompt;
	public GameObject language_btn;
	public GameObject ad_colony_btn;
	public GameObject PrivacyPolicy_Prompt;
	public GameObject achivement_Prompt;
	public GameObject SaveData_Prompt;

	/// <summary>
	/// When true, btn_anin_start shows tutorial step tut4 instead of re-enabling the HUD colliders.
	/// </summary>
	bool show_lang_tut;

	public GameObject rate_us_submit_prompt;
	public GameObject rate_us_Feedback_prompt;
	public GameObject rate_us_prompt;
	public GameObject greedyAdscreen;
	public GameObject BuyEnergy;

	/// <summary>
	/// Currently open page ("screenN") and current level for each mode, set by
	/// select_mode3/select_mode4 and used by the paging and close handlers.
	/// </summary>
	string p_name_3;
	int l_no_3;
	string p_name_4;
	int l_no_4;
	/// <summary>
	/// Reward chosen by show_daily_bonus and paid by claim_daily_bonus: gem_coin of 1 pays
	/// bonus_claim_amount in gems, and any other value pays it in coins.
	/// </summary>
	int bonus_claim_amount;
	int gem_coin;
	bool is_login;
	public UIScrollBar scrollbar;
	System.DateTime LastTime;
	/// <summary>
	/// Remaining time until energy is full. SetEnergy_Timer fills it in, Timer_start counts it
	/// down, and Timer_start resets it to 30 minutes per missing point when a cycle ends short of
	/// 15.
	/// </summary>
	TimeSpan total_time;
	/// <summary>
	/// Energy countdown widgets: Energy_timer_text shows mm:ss to the next point, Energy_Text is
	/// its caption, and Energy_Full_Text replaces both at 15 energy.
	/// </summary>
	public UILabel Energy_timer_text;
	public UILabel Energy_Text;
	public UILabel Energy_Full_Text;

	/// <summary>
	/// The daily bonus check runs whenever inAppScript raises OnClicked, not from Start.
	/// Subscribing here and removing the handler in OnDisable keeps a disabled or destroyed home
	/// screen from receiving the event.
	/// </summary>
	void OnEnable()
	{
		inAppScript.OnClicked += InitializeDailyBonus;
	}

	void OnDisable()
	{
		inAppScript.OnClicked -= InitializeDailyBonus;
	}

	/// <summary>
	/// On the very first call this only records the current time (as DateTime.ToBinary text) and
	/// day 1, so no bonus is shown that day. Later calls restore the saved moment and let
	/// CheckBonus decide whether a new day has started.
	/// </summary>
	void InitializeDailyBonus()
	{
		if (!PlayerPrefs.HasKey("dailybonus_date")) 
		{
			installationDate = System.DateTime.Now;
			PlayerPrefs.SetString("dailybonus_date", installationDate.ToBinary().ToString());
			PlayerPrefs.SetInt("daily_bonus_day",1);
		}
		else
		{
			// Reverses the ToBinary encoding written by this method and by show_daily_bonus; the
			// stored string must parse as a 64-bit integer or Convert.ToInt64 throws.
			long date=System.Convert.ToInt64(PlayerPrefs.GetString("dailybonus_date"));
			installationDate = System.DateTime.FromBinary(date);
			CheckBonus();
		}
	}
	/// <summary>
	/// Setup order matters: the HUD is hidden first and revealed later by btn_anin_start, saved
	/// arrays are loaded before the grids are painted, and labels are written only after the energy
	/// and coin defaults exist.
	/// </summary>
	void Start () {
		show_lang_tut=false;
		// These objects start hidden so btn_anin_start can pop them in one after another.
		money_bg.SetActive (false);
		diamond_bg.SetActive (false);
		energy_bg.SetActive (false);
		achivement_btn.SetActive (false);
		setting_btn_go.SetActive (false);
		leader_btn.SetActive (false);
		language_btn.SetActive (false);
		Tutorial.SetActive (false);
		SaveData_Prompt.SetActive (false);
		achivement_Prompt.SetActive (false);
		upgrade_bonus_panel.SetActive (false);
		PrivacyPolicy_Prompt.SetActive (false);
		// Runs before the defaults so the ad flags are in place from the first frame.
		CheckInApp ();
		// First-run defaults: only missing keys are written, so existing progress is never
		// overwritten. A new player starts in mode 1 with 1300 coins, 15 energy, 10 gems, and
		// level 1 current in both modes.
		if (!PlayerPrefs.HasKey ("selected_mode")) { 
			PlayerPrefs.SetInt ("selected_mode", 1);
		}
		if (!PlayerPrefs.HasKey ("Total_money")) { 
			PlayerPrefs.SetInt ("Total_money", 1300);
		}
		if (!PlayerPrefs.HasKey ("Total_energy")) { 
			PlayerPrefs.SetInt ("Total_energy", 15);
		}

		if (!PlayerPrefs.HasKey ("Total_gem")) { 
			PlayerPrefs.SetInt ("Total_gem", 10);
		}
		if (!PlayerPrefs.HasKey ("current_level_mode3")) { 
			PlayerPrefs.SetInt ("current_level_mode3", 1);
		}
		if (!PlayerPrefs.HasKey ("current_level_mode4")) { 
			PlayerPrefs.SetInt ("current_level_mode4", 1);
		}
		// With no saved star array, the 80 zeros of the static array are saved; otherwise the
		// saved array replaces the static one, so later code sees whatever length was saved.
		if (!PlayerPrefs.HasKey("mode3_level_star_key"))
		{
			PlayerPrefsX.SetIntArray ("mode3_level_star_key", mode3_level_star_value);
		}
		else
		{
			mode3_level_star_value=PlayerPrefsX.GetIntArray("mode3_level_star_key");
		}
		if (!PlayerPrefs.HasKey("mode4_level_star_key"))
		{
			PlayerPrefsX.SetIntArray ("mode4_level_star_key", mode4_level_star_value);
		}
		else
		{
			mode4_level_star_value=PlayerPrefsX.GetIntArray("mode4_level_star_key");
		}

		// mode4_unlock works as a state: 0 means locked, 1 means unlocked by purchase but not yet
		// confirmed, and 2 or more means playable. select_mode4, Update and unlockmode move it
		// between these states.
		if (!PlayerPrefs.HasKey("mode3_unlock"))
		{
			PlayerPrefs.SetInt ("mode3_unlock",1);
		}
		if (!PlayerPrefs.HasKey("mode4_unlock"))
		{
			PlayerPrefs.SetInt ("mode4_unlock",0);
		}
		
		// A fresh unlock array opens only level 1 (index 0) before it is saved.
		if (!PlayerPrefs.HasKey("mode3_level_unlock_key"))
		{
			mode3_level_unlock[0]=true;
			PlayerPrefsX.SetBoolArray ("mode3_level_unlock_key", mode3_level_unlock);
		}
		else
		{
			mode3_level_unlock=PlayerPrefsX.GetBoolArray("mode3_level_unlock_key");
		}
		if (!PlayerPrefs.HasKey("mode4_level_unlock_key"))
		{
			mode4_level_unlock[0]=true;
			PlayerPrefsX.SetBoolArray ("mode4_level_unlock_key", mode4_level_unlock);
		}
		else
		{
			mode4_level_unlock=PlayerPrefsX.GetBoolArray("mode4_level_unlock_key");
		}
		// A mode-3 save with 50 levels is grown to 80 entries. Array.Resize pads the new slots
		// with false and 0, so levels 51 to 80 start locked with no stars, and both arrays are
		// saved back at the new size.
		if(mode3_level_unlock.Length==50)
		{
			Array.Resize(ref mode3_level_unlock,80);
			Array.Resize(ref mode3_level_star_value,80);
			PlayerPrefsX.SetBoolArray("mode3_level_unlock_key",mode3_level_unlock);
			PlayerPrefsX.SetIntArray ("mode3_level_star_key", mode3_level_star_value);
		}

		// Counts unlocked mode-3 levels into totalLevelsUnlock1_counting, starting from 1. For
		// example, with levels 1 to 3 unlocked the stored value is 4. The recount runs only while
		// the stored value is 65 or less, so once it exceeds 65 it is no longer refreshed, and 65
		// is the threshold select_mode4 uses.
		if (PlayerPrefs.GetInt("totalLevelsUnlock1_counting")<=65) 
		{		int totalcounting=1;

			for (int i = 0; i < mode3_level_unlock.Length; i++) 
			{
				if(mode3_level_unlock[i])
				{
					totalcounting++;
				}
			}
			PlayerPrefs.SetInt("totalLevelsUnlock1_counting",totalcounting);
		}

		// selected_mode 1 to 3 shows the first card position, while mode 4 shifts clip and content
		// by the same 1390 units in opposite directions.
		if (PlayerPrefs.GetInt("selected_mode") <= 3) {
			level_screen_scroll.clipOffset = new Vector2 (0f, 0f);
			level_screen_scroll.transform.localPosition = new Vector3 (0,0f,0f);
		} 
		else {
			level_screen_scroll.clipOffset = new Vector2(1390f,0f);
			level_screen_scroll.transform.localPosition = new Vector3 (-1390f,0f,0f);
		}

		// In state 2 or more the unlocked art is shown. Otherwise the card stays locked, but a
		// purchase (state 1) or 65 counted levels scrolls to it and shows the tut_UnlockMode hint.
		if (PlayerPrefs.GetInt ("mode4_unlock") >= 2) {
			mode4_go.GetComponent<UI2DSprite>().sprite2D=mode4_img_unlocked;
		} else {
			if (PlayerPrefs.GetInt ("mode4_unlock") == 1 || PlayerPrefs.GetInt("totalLevelsUnlock1_counting")>=65)
			{
				level_screen_scroll.clipOffset = new Vector2 (1390f, 0f);
				level_screen_scroll.transform.localPosition = new Vector3 (-1390f, 0f, 0f);
				Tutorial.SetActive(true);
				Tutorial.transform.Find("tut_UnlockMode").gameObject.SetActive(true);
			}
			mode4_go.GetComponent<UI2DSprite>().sprite2D=mode4_img_locked;
		}
		coin_label.text = PlayerPrefs.GetInt ("Total_money").ToString ();
		gem_label.text=PlayerPrefs.GetInt ("Total_gem").ToString ();
		energy_label.text = PlayerPrefs.GetInt ("Total_energy") + "/15";

		// At full energy the countdown caption and the BuyEnergy object are hidden.
		if (PlayerPrefs.GetInt ("Total_energy") >= 15) {
			Debug.Log("1");
			Energy_Full_Text.gameObject.SetActive(true);
			Energy_Text.gameObject.SetActive(false);
			BuyEnergy.SetActive(false);
		}
		// The grids must be painted after the saved arrays were loaded above, or they would show
		// the empty defaults.
		set_level_for_mode3 ();
		set_level_for_mode4 ();
		exit_prompt.SetActive (false);
		settings_prompt.SetActive (false);
		// Started by name so StopCoroutine with the same string could stop it.
		StartCoroutine ("btn_anin_start");
		// Hides the loading panel left from the previous scene; a Loading_root object must be
		// active in this scene or GameObject.Find returns null.
		GameObject.Find ("Loading_root").transform.Find ("LoadingPanel").gameObject.SetActive (false);
		SoundHandler.SoundChange = false;
		
		set_language ();
		// The welcome tutorial begins only while both isHospitalTutorial and isHome_tuto are set;
		// isHome_tuto is cleared when a mode-3 level is pressed.
		if (PlayerPrefsX.GetBool ("isHospitalTutorial") && PlayerPrefsX.GetBool ("isHome_tuto"))
		{
			Tutorial.SetActive(true);
			if(Tutorial.transform.Find("tut_welcome1")!=null)
			{
				Tutorial.transform.Find("tut_welcome1").gameObject.SetActive(true);
			}
		}
	
		// With unlimited energy both buy-energy buttons are hidden. Otherwise the small buy button
		// shows only below 15 energy, while the large purchase button is always shown.
		if(StoreManagerScript.isUnlimited_energy)
		{
			energy_bg.transform.Find ("bg/buy_energy").gameObject.SetActive(false);
			Energy_purchase_btn.SetActive(false);
		}
		else
		{ 
			if (PlayerPrefs.GetInt ("Total_energy") >= 15) {
				energy_bg.transform.Find ("bg/buy_energy").gameObject.SetActive(false);
			}
			else
			{
				energy_bg.transform.Find ("bg/buy_energy").gameObject.SetActive(true);
			}
			Energy_purchase_btn.SetActive(true);	
		}
		// Catches up energy regained while the game was closed and starts the countdown if energy
		// is still below 15.
		SetEnergy_Timer ();
		// Refreshes the claimable achievement count before set_achiv_num reads Achivement_Done.
		GameObject.Find ("Engine").GetComponent<Hospital_Achive_handler>().Achivement_Ready_to_claim ();
		set_achiv_num ();
		gamelogic_engine._instance.UnHide_Ads ();
	}
	/// <summary>
	/// Shows the achievement badge with the Achivement_Done count from Hospital_Achive_handler when
	/// it is above zero, and hides the badge at zero or below.
	/// </summary>
	public void set_achiv_num()
	{
		int temp = GameObject.Find ("Engine").GetComponent<Hospital_Achive_handler>().Achivement_Done; 
		if (temp > 0) {
			achivement_btn.transform.Find ("icon").gameObject.SetActive (true);
			achivement_btn.transform.Find ("icon").transform.Find ("Number").GetComponent<UILabel>().text = temp.ToString ();
		} else {
			achivement_btn.transform.Find ("icon").gameObject.SetActive (false);
		}
	}
	/// <summary>
	/// The intro tutorial runs tut_welcome1, tut_welcome2, tut_welcome3, then tut1. Each of these
	/// three handlers hides its own step and shows the next one, and any step missing from Tutorial
	/// is skipped.
	/// </summary>
	void tut_welcome1_false()
	{
		if(Tutorial.transform.Find("tut_welcome1")!=null)
		{
			Tutorial.transform.Find("tut_welcome1").gameObject.SetActive(false);
		}
		if(Tutorial.transform.Find("tut_welcome2")!=null)
		{
			Tutorial.transform.Find("tut_welcome2").gameObject.SetActive(true);
		}
	}
	void tut_welcome2_false()
	{
		if(Tutorial.transform.Find("tut_welcome2")!=null)
		{
			Tutorial.transform.Find("tut_welcome2").gameObject.SetActive(false);
		}
		if(Tutorial.transform.Find("tut_welcome3")!=null)
		{
			Tutorial.transform.Find("tut_welcome3").gameObject.SetActive(true);
		}
	}
	void tut_welcome3_false()
	{
		if(Tutorial.transform.Find("tut_welcome3")!=null)
		{
			Tutorial.transform.Find("tut_welcome3").gameObject.SetActive(false);
		}
		if(Tutorial.transform.Find("tut1")!=null)
		{
			Tutorial.transform.Find("tut1").gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Pops the HUD in at 0.1-second intervals: coins, gems, energy, settings, leaderboard,
	/// achievements, then language. Each step sets SoundHandler.isButton_popup for its sound. The
	/// colliders are enabled only after all seven are visible, unless the language tutorial is
	/// pending.
	/// </summary>
	IEnumerator btn_anin_start() {

		yield return new WaitForSeconds (0.1f);
		money_bg.SetActive (true);
		SoundHandler.isButton_popup = true;

		yield return new WaitForSeconds (0.1f);

		diamond_bg.SetActive (true);
		SoundHandler.isButton_popup = true;
		yield return new WaitForSeconds (0.1f);
		
		energy_bg.SetActive (true);
		SoundHandler.isButton_popup = true;

		yield return new WaitForSeconds (0.1f);
			
		setting_btn_go.SetActive (true);
		SoundHandler.isButton_popup = true;
		yield return new WaitForSeconds (0.1f);
		
		leader_btn.SetActive (true);
		SoundHandler.isButton_popup = true;
		yield return new WaitForSeconds (0.1f);
		
		achivement_btn.SetActive (true);
		SoundHandler.isButton_popup = true;

		yield return new WaitForSeconds (0.1f);
		
		language_btn.SetActive (true);
		SoundHandler.isButton_popup = true;
		if (show_lang_tut) {
			Tutorial.SetActive(true);
			GameObject.Find("Tutorial").transform.Find ("tut4").gameObject.SetActive (true);
		} else {
			achivement_btn.GetComponent<BoxCollider> ().enabled = true;
			setting_btn_go.GetComponent<BoxCollider>().enabled = true;
			leader_btn.GetComponent<BoxCollider> ().enabled = true;
			money_bg.transform.Find ("bg/buy_coin").GetComponent<BoxCollider> ().enabled = true;
			diamond_bg.transform.Find ("bg/buy_gems").GetComponent<BoxCollider> ().enabled = true;
			energy_bg.transform.Find ("bg/buy_energy").GetComponent<BoxCollider> ().enabled = true;
		}
	}
	/// <summary>
	/// Paints each of the 80 level buttons. Index a maps to page a/10+1 and to the child named a+1;
	/// for example, a=23 gives "screen3/24". Unlocked levels get the unlocked text color, an
	/// enabled collider and yellow or brown stars by their star count; locked levels get grey stars
	/// and a disabled collider. Star counts outside 0 to 3 leave the star sprites as they were.
	/// </summary>
	void set_level_for_mode3()
	{
		for (int a = 0; a <80 ; a++) {
			if (a < 10) {
				parent_name="screen1/";
			}else if (a < 20) {
				parent_name="screen2/";
			}else if (a < 30) {
				parent_name="screen3/";
			}else if (a < 40) {
				parent_name="screen4/";
			}else if (a < 50) {
				parent_name="screen5/";
			}else if (a < 60) {
				parent_name="screen6/";
			}else if (a < 70) {
				parent_name="screen7/";
			}else if (a < 80) {
				parent_name="screen8/";
			}
			if (mode3_level_unlock[a] == true) {
				
				// Written for each unlocked level in ascending order, so it ends as the highest
				// unlocked level number; with levels 1 to 5 unlocked it holds 5.
				PlayerPrefs.SetInt ("Hospital_Unlock_Levels",  (a+1));
				mode3_panel.transform.Find (parent_name+(a+1)+"/level_text").GetComponent<UILabel>().color=new Color(0.22f,0.467f,0.639f);
				mode3_panel.transform.Find (parent_name+(a+1)).GetComponent<BoxCollider>().enabled=true;
				
				switch (mode3_level_star_value[a])
				{
				case 0:
					mode3_panel.transform.Find (parent_name+(a+1)+"/star1").GetComponent<UI2DSprite>().sprite2D=brown_star;
					mode3_panel.transform.Find (parent_name+(a+1)+"/star2").GetComponent<UI2DSprite>().sprite2D=brown_star;
					mode3_panel.transform.Find (parent_name+(a+1)+"/star3").GetComponent<UI2DSprite>().sprite2D=brown_star;
					break;
				case 1:
					mode3_panel.transform.Find (parent_name+(a+1)+"/star1").GetComponent<UI2DSprite>().sprite2D=yellow_star;
					mode3_panel.transform.Find (parent_name+(a+1)+"/star2").GetComponent<UI2DSprite>().sprite2D=brown_star;
					mode3_panel.transform.Find (parent_name+(a+1)+"/star3").GetComponent<UI2DSprite>().sprite2D=brown_star;
					break;
				case 2:
					mode3_panel.transform.Find (parent_name+(a+1)+"/star1").GetComponent<UI2DSprite>().sprite2D=yellow_star;
					mode3_panel.transform.Find (parent_name+(a+1)+"/star2").GetComponent<UI2DSprite>().sprite2D=yellow_star;
					mode3_panel.transform.Find (parent_name+(a+1)+"/star3").GetComponent<UI2DSprite>().sprite2D=brown_star;
					break;
				case 3:
					mode3_panel.transform.Find (parent_name+(a+1)+"/star1").GetComponent<UI2DSprite>().sprite2D=yellow_star;
					mode3_panel.transform.Find (parent_name+(a+1)+"/star2").GetComponent<UI2DSprite>().sprite2D=yellow_star;
					mode3_panel.transform.Find (parent_name+(a+1)+"/star3").GetComponent<UI2DSprite>().sprite2D=yellow_star;
					break;
				}
				
			} else {
				mode3_panel.transform.Find (parent_name+(a+1)+"/level_text").GetComponent<UILabel>().color=new Color(0.451f,0.431f,0.431f);
				mode3_panel.transform.Find (parent_name+(a+1)).GetComponent<BoxCollider>().enabled=false;
				mode3_panel.transform.Find (parent_name+(a+1)+"/star1").GetComponent<UI2DSprite>().sprite2D=grey_star;
				mode3_panel.transform.Find (parent_name+(a+1)+"/star2").GetComponent<UI2DSprite>().sprite2D=grey_star;
				mode3_panel.transform.Find (parent_name+(a+1)+"/star3").GetComponent<UI2DSprite>().sprite2D=grey_star;
			}
		}
	}
	/// <summary>
	/// Mode-4 copy of set_level_for_mode3, using mode4_panel, the mode-4 arrays (which must hold at
	/// least 80 entries) and the Hospital2_Unlock_Levels key.
	/// </summary>
	void set_level_for_mode4()
	{
		for (int a = 0; a < 80; a++) {
			if (a < 10) {
				parent_name="screen1/";
			}else if (a < 20) {
				parent_name="screen2/";
			}else if (a < 30) {
				parent_name="screen3/";
			}else if (a < 40) {
				parent_name="screen4/";
			}else if (a < 50) {
				parent_name="screen5/";
			}else if (a < 60) {
				parent_name="screen6/";
			}else if (a < 70) {
				parent_name="screen7/";
			}else if (a < 80) {
				parent_name="screen8/";
			}
			if (mode4_level_unlock[a] == true) {
				
				PlayerPrefs.SetInt ("Hospital2_Unlock_Levels",  (a+1));
				mode4_panel.transform.Find (parent_name+(a+1)+"/level_text").GetComponent<UILabel>().color=new Color(0.22f,0.467f,0.639f);
				mode4_panel.transform.Find (parent_name+(a+1)).GetComponent<BoxCollider>().enabled=true;
				
				switch (mode4_level_star_value[a])
				{
				case 0:
					mode4_panel.transform.Find (parent_name+(a+1)+"/star1").GetComponent<UI2DSprite>().sprite2D=brown_star;
					mode4_panel.transform.Find (parent_name+(a+1)+"/star2").GetComponent<UI2DSprite>().sprite2D=brown_star;
					mode4_panel.transform.Find (parent_name+(a+1)+"/star3").GetComponent<UI2DSprite>().sprite2D=brown_star;
					break;
				case 1:
					mode4_panel.transform.Find (parent_name+(a+1)+"/star1").GetComponent<UI2DSprite>().sprite2D=yellow_star;
					mode4_panel.transform.Find (parent_name+(a+1)+"/star2").GetComponent<UI2DSprite>().sprite2D=brown_star;
					mode4_panel.transform.Find (parent_name+(a+1)+"/star3").GetComponent<UI2DSprite>().sprite2D=brown_star;
					break;
				case 2:
					mode4_panel.transform.Find (parent_name+(a+1)+"/star1").GetComponent<UI2DSprite>().sprite2D=yellow_star;
					mode4_panel.transform.Find (parent_name+(a+1)+"/star2").GetComponent<UI2DSprite>().sprite2D=yellow_star;
					mode4_panel.transform.Find (parent_name+(a+1)+"/star3").GetComponent<UI2DSprite>().sprite2D=brown_star;
					break;
				case 3:
					mode4_panel.transform.Find (parent_name+(a+1)+"/star1").GetComponent<UI2DSprite>().sprite2D=yellow_star;
					mode4_panel.transform.Find (parent_name+(a+1)+"/star2").GetComponent<UI2DSprite>().sprite2D=yellow_star;
					mode4_panel.transform.Find (parent_name+(a+1)+"/star3").GetComponent<UI2DSprite>().sprite2D=yellow_star;
					break;
				}
				
			} else {
				mode4_panel.transform.Find (parent_name+(a+1)+"/level_text").GetComponent<UILabel>().color=new Color(0.451f,0.431f,0.431f);
				mode4_panel.transform.Find (parent_name+(a+1)).GetComponent<BoxCollider>().enabled=false;
				mode4_panel.transform.Find (parent_name+(a+1)+"/star1").GetComponent<UI2DSprite>().sprite2D=grey_star;
				mode4_panel.transform.Find (parent_name+(a+1)+"/star2").GetComponent<UI2DSprite>().sprite2D=grey_star;
				mode4_panel.transform.Find (parent_name+(a+1)+"/star3").GetComponent<UI2DSprite>().sprite2D=grey_star;
			}
		}
	}
	/// <summary>
	/// Opens the mode-3 level prompt on the page holding the saved current level, sets the paging
	/// buttons for that page, and highlights that level's label by setting its color and enabling
	/// its Animator.
	/// </summary>
	public void select_mode3()
	{
		// During the hospital tutorial the "tap here" step is hidden once the mode is opened.
		if(PlayerPrefsX.GetBool ("isHospitalTutorial"))
		{
			if(Tutorial.transform.Find("tut1")!=null)
			{
				Tutorial.transform.Find("tut1").gameObject.SetActive(false);
			}
		}
		PlayerPrefs.SetInt ("selected_mode", 3);
		mode_no = 3;
		l_no_3 = PlayerPrefs.GetInt ("current_level_mode3");
		// Levels 1 to 10 map to screen1, 11 to 20 to screen2, and so on up to 80. For example,
		// level 23 opens screen3. A level above 80 leaves p_name_3 as it was.
		if (l_no_3 < 11) {
			p_name_3="screen1";
		}else if (l_no_3 < 21) {
			p_name_3="screen2";
		}
		else if (l_no_3 < 31) {
			p_name_3="screen3";
		}else if (l_no_3 < 41) {
			p_name_3="screen4";
		}else if (l_no_3 < 51) {
			p_name_3="screen5";
		}
		else if (l_no_3 < 61) {
			p_name_3="screen6";
		}else if (l_no_3 < 71) {
			p_name_3="screen7";
		}else if (l_no_3 < 81) {
			p_name_3="screen8";
		}
		// The first page has no back button and the last page has no next button.
		if (p_name_3 == "screen1") {
			mode3_panel.transform.Find("back_mode3").gameObject.SetActive(false);
			mode3_panel.transform.Find("next_mode3").gameObject.SetActive(true);
		} 
		else if (p_name_3 == "screen8") 
		{
			mode3_panel.transform.Find("back_mode3").gameObject.SetActive(true);
			mode3_panel.transform.Find("next_mode3").gameObject.SetActive(false);
		}
		else 
		{
			mode3_panel.transform.Find("back_mode3").gameObject.SetActive(true);
			mode3_panel.transform.Find("next_mode3").gameObject.SetActive(true);
		}
		
		mode3_panel.transform.Find (p_name_3+"/"+l_no_3.ToString()+"/level_text").GetComponent<UILabel> ().color = new Color(0.039f,0.356f,0.411f);
		mode3_panel.transform.Find (p_name_3+"/"+l_no_3.ToString()+"/level_text").GetComponent<Animator>().enabled =true;
		mode3_panel.transform.Find (p_name_3).gameObject.SetActive (true);
		Level_prompt_mode3.SetActive (true);
		SoundHandler.isopen_prompt=true;
		
		// Schedules the next tutorial step (tut2) for after the prompt's opening animation.
		if (PlayerPrefsX.GetBool ("isHospitalTutorial") && PlayerPrefsX.GetBool ("isHome_tuto")) 
		{
			StartCoroutine ("level_tut");
		}
	}
	/// <summary>
	/// Routes by mode4_unlock. In state 0, fewer than 65 counted levels shows the purchase prompt
	/// and 65 or more shows the unlock prompt. In state 1 the unlock prompt is shown. In state 2 or
	/// more the mode-4 level prompt opens like select_mode3, without the tutorial steps.
	/// </summary>
	public void select_mode4()
	{
		if (PlayerPrefs.GetInt ("mode4_unlock")==0) {
			if (PlayerPrefs.GetInt ("totalLevelsUnlock1_counting")<65) {
				mode_4_purchase_prompt.SetActive (true);
				// Button text is the store price at index 12 of StoreManagerScript.GooglePrice,
				// which must already be filled in.
				mode_4_purchase_prompt.transform.Find ("Panel/bg2/ok_Btn/Label").GetComponent<UILabel> ().text = StoreManagerScript.GooglePrice [12];
			}
			else
			{
				mode_4_unlock_prompt.SetActive (true);
				Tutorial.transform.Find ("tut_UnlockMode").gameObject.SetActive (false);
				Tutorial.SetActive(false);
			}
		}
		else if (PlayerPrefs.GetInt ("mode4_unlock")==1) {
			mode_4_unlock_prompt.SetActive (true);
			Tutorial.transform.Find ("tut_UnlockMode").gameObject.SetActive (false);
			Tutorial.SetActive(false);
		}
		else
		{
			PlayerPrefs.SetInt ("selected_mode", 4);
			mode_no = 4;
			l_no_4 = PlayerPrefs.GetInt ("current_level_mode4");
			if (l_no_4 < 11) {
				p_name_4="screen1";
			}else if (l_no_4 < 21) {
				p_name_4="screen2";
			}
			else if (l_no_4 < 31) {
				p_name_4="screen3";
			}else if (l_no_4 < 41) {
				p_name_4="screen4";
			}else if (l_no_4 < 51) {
				p_name_4="screen5";
			}
			else if (l_no_4 < 61) {
				p_name_4="screen6";
			}else if (l_no_4 < 71) {
				p_name_4="screen7";
			}else if (l_no_4 < 81) {
				p_name_4="screen8";
			}
			
			if (p_name_4 == "screen1") {
				mode4_panel.transform.Find("back_mode4").gameObject.SetActive(false);
				mode4_panel.transform.Find("next_mode4").gameObject.SetActive(true);
			} 
			else if (p_name_4 == "screen8")
			{
				mode4_panel.transform.Find("back_mode4").gameObject.SetActive(true);
				mode4_panel.transform.Find("next_mode4").gameObject.SetActive(false);
			}
			else 
			{
				mode4_panel.transform.Find("back_mode4").gameObject.SetActive(true);
				mode4_panel.transform.Find("next_mode4").gameObject.SetActive(true);
			}
			mode4_panel.transform.Find (p_name_4+"/"+l_no_4.ToString()+"/level_text").GetComponent<UILabel> ().color = new Color(0.039f,0.356f,0.411f);
			mode4_panel.transform.Find (p_name_4+"/"+l_no_4.ToString()+"/level_text").GetComponent<Animator>().enabled =true;
			mode4_panel.transform.Find (p_name_4).gameObject.SetActive (true);
			Level_prompt_mode4.SetActive (true);
			SoundHandler.isopen_prompt=true;

		}
	}
	/// <summary>
	/// Waits 0.6 seconds, then shows tut2 only if both tutorial flags are still set, so a level
	/// pressed in the meantime (which clears isHome_tuto) prevents it.
	/// </summary>
	IEnumerator level_tut()
	{
		yield return new WaitForSeconds (0.6f);
		
		if (PlayerPrefsX.GetBool ("isHospitalTutorial") && PlayerPrefsX.GetBool ("isHome_tuto")) 
		{
			if(Tutorial.transform.Find("tut2")!=null)
			{
				Tutorial.transform.Find("tut2").gameObject.SetActive(true);
			}
		}
		
		StopCoroutine ("level_tut");
		
	}

	/// <summary>
	/// Hides the open page before the close animation. close_prompt_anim_2 then deactivates
	/// mode3_panel's parent, which closes the whole prompt.
	/// </summary>
	void mode3_close()
	{
		mode3_panel.transform.Find (p_name_3).gameObject.SetActive (false);
		StartCoroutine (close_prompt_anim_2 (mode3_panel));
		SoundHandler.isclose_prompt = true;
	}
	void mode4_close()
	{
		mode4_panel.transform.Find (p_name_4).gameObject.SetActive (false);
		StartCoroutine (close_prompt_anim_2 (mode4_panel));
		SoundHandler.isclose_prompt = true;
	}
	/// <summary>
	/// Reads the page number after the six characters of "screen"; for example, "screen3" gives 3
	/// and moves to screen4. Requires select_mode3 to have set p_name_3 first. Nothing happens past
	/// screen8, and next is hidden on arriving there while back is always shown.
	/// </summary>
	void mode3_next() {
		int t_level =int.Parse(p_name_3.Substring(6))+ 1;
		if (t_level < 9) {
			mode3_panel.transform.Find (p_name_3).gameObject.SetActive (false);
			p_name_3="screen"+t_level.ToString ();
			mode3_panel.transform.Find (p_name_3).gameObject.SetActive (true);
			mode3_panel.transform.Find("back_mode3").gameObject.SetActive(true);
			if (p_name_3 == "screen8") {
				mode3_panel.transform.Find("next_mode3").gameObject.SetActive(false);
			}else 
			{
				mode3_panel.transform.Find("next_mode3").gameObject.SetActive(true);
			}
			SoundHandler.isButtonClick=true;
		}
	}
	/// <summary>
	/// Mode-4 copy of mode3_next, driven by p_name_4.
	/// </summary>
	void mode4_next() {
		int t_level =int.Parse(p_name_4.Substring(6))+ 1;
		if (t_level < 9) {
			mode4_panel.transform.Find (p_name_4).gameObject.SetActive (false);
			p_name_4="screen"+t_level.ToString ();
			mode4_panel.transform.Find (p_name_4).gameObject.SetActive (true);
			mode4_panel.transform.Find("back_mode4").gameObject.SetActive(true);
			if (p_name_4 == "screen8") {
				mode4_panel.transform.Find("next_mode4").gameObject.SetActive(false);
			}else 
			{
				mode4_panel.transform.Find("next_mode4").gameObject.SetActive(true);
			}
			SoundHandler.isButtonClick=true;
		}
	}
	/// <summary>
	/// Moves one page back, for example from "screen3" to screen2, and does nothing before screen1.
	/// Next is always shown after moving, and back is hidden on reaching screen1.
	/// </summary>
	void mode3_back() {
		int t_level =int.Parse(p_name_3.Substring(6))- 1;
		if (t_level > 0) {
			mode3_panel.transform.Find (p_name_3).gameObject.SetActive (false);
			p_name_3="screen"+t_level.ToString ();
			mode3_panel.transform.Find (p_name_3).gameObject.SetActive (true);
			mode3_panel.transform.Find("next_mode3").gameObject.SetActive(true);
			if (p_name_3 == "screen1") {
				mode3_panel.transform.Find("back_mode3").gameObject.SetActive(false);
			}else 
			{
				mode3_panel.transform.Find("back_mode3").gameObject.SetActive(true);
			}
			SoundHandler.isButtonClick=true;
		}
	}
	/// <summary>
	/// Mode-4 copy of mode3_back, driven by p_name_4.
	/// </summary>
	void mode4_back() {
		int t_level =int.Parse(p_name_4.Substring(6))- 1;
		if (t_level > 0) {
			mode4_panel.transform.Find (p_name_4).gameObject.SetActive (false);
			p_name_4="screen"+t_level.ToString ();
			mode4_panel.transform.Find (p_name_4).gameObject.SetActive (true);
			mode4_panel.transform.Find("next_mode4").gameObject.SetActive(true);
			if (p_name_4 == "screen1") {
				mode4_panel.transform.Find("back_mode4").gameObject.SetActive(false);
			}else 
			{
				mode4_panel.transform.Find("back_mode4").gameObject.SetActive(true);
			}
			SoundHandler.isButtonClick=true;
		}
	}
	/// <summary>
	/// Pressed level buttons are named by their level number, which is parsed into mode3_level_no
	/// and saved as current_level_mode3. The handler hides the prompt and HUD, then sets
	/// loadingScript.loading_bar_anim and the scene name gamelogic_engine.scene_load_name for the
	/// loading flow.
	/// </summary>
	void level_press_mode3(GameObject g) {
		greedyAdscreen.SetActive (false);
		// Pressing any level ends the home-screen part of the tutorial, which stops later welcome
		// and level_tut steps from showing.
		if(PlayerPrefsX.GetBool ("isHospitalTutorial") && PlayerPrefsX.GetBool ("isHome_tuto"))
		{
			PlayerPrefsX.SetBool("isHome_tuto",false);
		}

		SoundHandler.isButtonClick = true;
		mode_no = 3;
		int t_l = int.Parse (g.name);
		mode3_level_no=t_l;
		PlayerPrefs.SetInt ("current_level_mode3", t_l);
		SoundHandler.stop_sound = true;
		Level_prompt_mode3.SetActive (false);
		money_bg.SetActive (false);
		diamond_bg.SetActive (false);
		energy_bg.SetActive (false);
		achivement_btn.SetActive (false);
		setting_btn_go.SetActive (false);
		leader_btn.SetActive (false);
		language_btn.SetActive (false);
		loadingScript.loading_bar_anim = true;
		gamelogic_engine.scene_load_name = "resort_store";
	}
	/// <summary>
	/// Same flow as level_press_mode3 for mode 4, saving current_level_mode4 and a different scene
	/// name. It leaves the tutorial flag untouched.
	/// </summary>
	void level_press_mode4(GameObject g) {
		Debug.Log ("level_press_mode4");
		greedyAdscreen.SetActive (false);
		SoundHandler.isButtonClick = true;
		mode_no = 4;
		int t_l = int.Parse (g.name);
		mode4_level_no=t_l;
		PlayerPrefs.SetInt ("current_level_mode4", t_l);
		SoundHandler.stop_sound = true;
		Level_prompt_mode4.SetActive (false);
		money_bg.SetActive (false);
		diamond_bg.SetActive (false);
		energy_bg.SetActive (false);
		achivement_btn.SetActive (false);
		setting_btn_go.SetActive (false);
		leader_btn.SetActive (false);
		language_btn.SetActive (false);
		loadingScript.loading_bar_anim = true;
		gamelogic_engine.scene_load_name = "hospital2_store";
		Debug.Log ("level_press_mode4");
	}
	/// <summary>
	/// Closing without claiming forfeits the reward, since only claim_daily_bonus pays it; the
	/// video offer follows either way.
	/// </summary>
	void daily_reward_close()
	{
		StartCoroutine(close_prompt_anim (daily_bonus_panel));
		watch_video_called ();
	}
	
	/// <summary>
	/// Records now as the last bonus moment, so a second CheckBonus on the same calendar day finds
	/// 0 days and shows nothing. It then fills the panel for the stored daily_bonus_day and shows
	/// it.
	/// </summary>
	void show_daily_bonus()
	{
		show_lang_tut=false;
		installationDate = System.DateTime.Now;
		PlayerPrefs.SetString("dailybonus_date", installationDate.ToBinary().ToString());

		string l="";
		// Localised prefix for the day number; an unknown language key leaves it empty.
		switch (PlayerPrefs.GetString ("language_select")) {
		case "english":
			l="Day ";
			break;
		case "france":
			l="journée ";
			break;
		case "russian":
			l="день ";
			break;
		case "korean":
			l="일 ";
			break;
		case "japenese":
			l="日 ";
			break;
		case "spanish":
			l="día ";
			break;
		case "portuguese":
			l="dia ";
			break;
		case "german":
			l="Tag ";
			break;
		case "italian":
			l="giorno ";
			break;
		}
		daily_bonus_panel.transform.Find ("Panel/day_no").GetComponent<UILabel> ().text =l+PlayerPrefs.GetInt ("daily_bonus_day");
		// Seven-day reward table. For example, day 1 pays 50 coins, day 4 pays 5 gems and day 7
		// pays 11 gems. Any other day number leaves bonus_claim_amount and gem_coin unchanged.
		switch(PlayerPrefs.GetInt ("daily_bonus_day"))
		{
		case 1:
			bonus_claim_amount=50;
			 gem_coin=2;
			break;
		case 2:
			bonus_claim_amount=100;
			gem_coin=2;
			break;
		case 3:
			bonus_claim_amount=200;
			gem_coin=2;
			break;
		case 4:
			bonus_claim_amount=5;
			gem_coin=1;
			break;
		case 5:
			bonus_claim_amount=50;
			gem_coin=2;
			break;
		case 6:
			bonus_claim_amount=100;
			gem_coin=2;
			break;
		case 7:
			bonus_claim_amount=11;
			gem_coin=1;
			break;
		}
		daily_bonus_panel.transform.Find ("Panel/day_amount").GetComponent<UILabel> ().text =bonus_claim_amount.ToString();
		if(gem_coin==1)
		{
			daily_bonus_panel.transform.Find ("Panel/reward_img").GetComponent<UI2DSprite>().sprite2D = gem_img;
		}
		else
		{
			daily_bonus_panel.transform.Find ("Panel/reward_img").GetComponent<UI2DSprite>().sprite2D = coin_img;
		}
		// Ticks mark the days already passed; on day 3, tick1 and tick2 are shown.
		for (int i=1; i< PlayerPrefs.GetInt ("daily_bonus_day"); i++) {
			daily_bonus_panel.transform.Find ("Panel/tick"+i).gameObject.SetActive(true);
		}

		// Fills the six other-day slots with every day number except today's. k skips today's
		// number, so on day 3 the slots read 1, 2, 4, 5, 6, 7. Days 4 and 7 show the gem icon and
		// the rest show coins.
		int k = 0;
		for (int i=1; i< 7; i++) {
			k++;
			if(i == PlayerPrefs.GetInt ("daily_bonus_day")) k++;

			switch(k)
			{
			case 4 :  daily_bonus_panel.transform.Find ("Panel/day_img"+i).GetComponent<UI2DSprite>().sprite2D = gem_img;
				break;
			case 7 :  daily_bonus_panel.transform.Find ("Panel/day_img"+i).GetComponent<UI2DSprite>().sprite2D = gem_img;
				break;
			default : daily_bonus_panel.transform.Find ("Panel/day_img"+i).GetComponent<UI2DSprite>().sprite2D = coin_img;
				break;
			}
			daily_bonus_panel.transform.Find ("Panel/day_text"+i).GetComponent<UILabel> ().text = l+k.ToString();
		}
		daily_bonus_panel.SetActive (true);
		SoundHandler.isopen_prompt = true;
	}
	/// <summary>
	/// Adds the chosen amount to the saved gem or coin total, updates that label, zeroes
	/// bonus_claim_amount so a second claim adds nothing, then closes the panel and offers the
	/// video.
	/// </summary>
	void claim_daily_bonus()
	{
		if(gem_coin==1)
		{
			bonus_claim_amount = bonus_claim_amount + PlayerPrefs.GetInt ("Total_gem");
			PlayerPrefs.SetInt ("Total_gem",bonus_claim_amount);
			gem_label.text = bonus_claim_amount.ToString ();
				bonus_claim_amount=0;
		}
		else
		{
			bonus_claim_amount = bonus_claim_amount + PlayerPrefs.GetInt ("Total_money");
			PlayerPrefs.SetInt ("Total_money",bonus_claim_amount);
			coin_label.text = bonus_claim_amount.ToString ();
			bonus_claim_amount=0;
		}
		StartCoroutine(close_prompt_anim (daily_bonus_panel));
		watch_video_called ();
	}
	/// <summary>
	/// Compares calendar dates only, so a bonus last shown at 23:59 counts as one day earlier at
	/// 00:01 the next day. Exactly one day advances the streak, wrapping from day 7 back to 1. Two
	/// or more days restart at day 1. The same day shows nothing.
	/// </summary>
	void CheckBonus()
	{
		currentDate = System.DateTime.Now.Date;
		TimeSpan diff = currentDate.Subtract(installationDate.Date);
	
		string days = diff.Days.ToString();
		if (System.Convert.ToInt16 (days) == 1) {

			int k=PlayerPrefs.GetInt("daily_bonus_day");
				k++;
			if (k<8)
			{
				PlayerPrefs.SetInt ("daily_bonus_day", k);
			}
			else
			{
				PlayerPrefs.SetInt ("daily_bonus_day",1);
			}
			show_daily_bonus();
		} else if (System.Convert.ToInt16 (days) > 1) {
			PlayerPrefs.SetInt ("daily_bonus_day",1);
			show_daily_bonus();
		}
	}

	/// <summary>
	/// Each frame checks for server data, handles the Escape key and applies a pending mode-4
	/// purchase.
	/// </summary>
	void Update() {
		// The flag is consumed here, so the sync prompt opens only once per signal.
		if (gamelogic_engine.dataOnServer) {
			gamelogic_engine.dataOnServer = false;
			Check_SavedGame ();
		}

		// Escape closes the first open prompt in this priority order. If none is open, it shows
		// the exit prompt, unless the video congratulation prompt or tutorial steps tut1 to tut3
		// are showing.
		if (Input.GetKeyDown (KeyCode.Escape)) {
		
			if (daily_bonus_panel.activeSelf) {
				daily_bonus_panel.SetActive(false);
				watch_video_called ();
			}
			else if (In_appPrompt.activeSelf) {
				In_appPrompt.SetActive(false);
				In_appConfirmationPrompt.SetActive(false);
			}
			else if (rate_us_prompt.activeSelf)
			{
				rate_us_prompt.SetActive(false);
			}
			else if (rate_us_Feedback_prompt.activeSelf)
			{
				rate_us_Feedback_prompt.SetActive(false);
			}
			else if (exit_prompt.activeSelf) {
				exit_prompt.SetActive(false);
			}
			else if (PrivacyPolicy_Prompt.activeSelf) {
				PrivacyPolicy_Prompt.SetActive(false);
			}
			else if (language_prompt.activeSelf) {
				language_prompt.SetActive(false);
			}
			else if (settings_prompt.activeSelf) {
				settings_prompt.SetActive(false);
			}
			else if(transform.Find("VideoAddCongoPrompt")!=null)
			{
				if(transform.Find("VideoAddCongoPrompt").gameObject.activeSelf)
				{}
				else
				{
					if(Tutorial.transform.Find("tut1").gameObject.activeSelf || Tutorial.transform.Find("tut2").gameObject.activeSelf || Tutorial.transform.Find("tut3").gameObject.activeSelf)
					{}
					else
					{
						exit_prompt.SetActive(true);
						// Tells the video ad component which reward button belongs to the exit
						// prompt.
						GetComponent<AdCoVideoAdCalling>().AdCoButton_exit=exit_prompt.transform.Find("Panel/exit_data/Reward_btn").gameObject;
					}
				}
			}
			else
			{
				if(Tutorial.transform.Find("tut1").gameObject.activeSelf || Tutorial.transform.Find("tut2").gameObject.activeSelf || Tutorial.transform.Find("tut3").gameObject.activeSelf)
				{}
				else
				{
					exit_prompt.SetActive(true);
					GetComponent<AdCoVideoAdCalling>().AdCoButton_exit=exit_prompt.transform.Find("Panel/exit_data/Reward_btn").gameObject;
				}
			}
		}
		// Runs once after the store raises isOnceUpdateModeValue while mode 4 is still locked. A
		// purchase flagged by isModeUnlock_byInapp moves mode4_unlock to state 1, scrolls to the
		// mode-4 card with its hint, and requests a server save.
		if(StoreManagerScript.isOnceUpdateModeValue && PlayerPrefs.GetInt("mode4_unlock")==0)
		{
			StoreManagerScript.isOnceUpdateModeValue=false;
			if(PlayerPrefsX.GetBool("isModeUnlock_byInapp"))
			{
				PlayerPrefs.SetInt("mode4_unlock",1);
				Tutorial.SetActive(true);
				Tutorial.transform.Find ("tut_UnlockMode").gameObject.SetActive (true);
				level_screen_scroll.clipOffset = new Vector2 (1390f, 0f);
				level_screen_scroll.transform.localPosition = new Vector3 (-1390f, 0f, 0f);
				Hospital_SaveData.isSaveDataOnServer=true;
			}
		}
	}
	
	/// <summary>
	/// Called from outside to apply an unlimited-energy purchase by hiding the buy buttons and
	/// refilling through SetEnergy_Timer.
	/// </summary>
	public void Value_Update() 
	{
		if(PlayerPrefsX.GetBool("isUnlimited_energy"))
		{
			Energy_purchase_btn.SetActive(false);
			energy_bg.transform.Find ("bg/buy_energy").gameObject.SetActive(false);
			SetEnergy_Timer ();
		}
	}
	void exit_yes()
	{
		exit_prompt.SetActive (false);
		Application.Quit ();
	}
	void exit_no()
	{
		StartCoroutine(close_prompt_anim (exit_prompt));
	}
	/// <summary>
	/// Closes the exit prompt and opens the rating prompt instead.
	/// </summary>
	void rate_us()
	{
		StartCoroutine(close_prompt_anim (exit_prompt));
		rate_us_prompt.SetActive(true);
	}
	/// <summary>
	/// Opens settings with the sound and music icons matching the saved Sound and music flags.
	/// </summary>
	void setting_btn()
	{
		SoundHandler.isopen_prompt=true;
		settings_prompt.SetActive (true);
		if (PlayerPrefsX.GetBool ("Sound")) {
			settings_prompt.transform.Find ("Panel/sound_btn").GetComponent<UI2DSprite>().sprite2D=sound_on;
		} 		
		else {
			settings_prompt.transform.Find ("Panel/sound_btn").GetComponent<UI2DSprite>().sprite2D=sound_off;
		}		
		if (PlayerPrefsX.GetBool ("music")) {
			settings_prompt.transform.Find ("Panel/music_btn").GetComponent<UI2DSprite>().sprite2D=music_on;
		} 		
		else {
			settings_prompt.transform.Find ("Panel/music_btn").GetComponent<UI2DSprite>().sprite2D=music_off;
		}
	}
	/// <summary>
	/// Flips the saved Sound flag and swaps the icon to match.
	/// </summary>
	void sound_btn()
	{	

		if (PlayerPrefsX.GetBool ("Sound")) {
			PlayerPrefsX.SetBool("Sound",false);
			settings_prompt.transform.Find ("Panel/sound_btn").GetComponent<UI2DSprite>().sprite2D=sound_off;
		} 		
		else if (!PlayerPrefsX.GetBool ("Sound")) {
			PlayerPrefsX.SetBool("Sound",true);
			settings_prompt.transform.Find ("Panel/sound_btn").GetComponent<UI2DSprite>().sprite2D=sound_on;
		}
		SoundHandler.SoundChange = false;
	}
	/// <summary>
	/// Flips the saved music flag and swaps the icon to match.
	/// </summary>
	void music_btn()
	{
		
		if (PlayerPrefsX.GetBool ("music")) {
			PlayerPrefsX.SetBool("music",false);
			settings_prompt.transform.Find ("Panel/music_btn").GetComponent<UI2DSprite>().sprite2D=music_off;
		} 		
		else if (!PlayerPrefsX.GetBool ("music")) {
			PlayerPrefsX.SetBool("music",true);
			settings_prompt.transform.Find ("Panel/music_btn").GetComponent<UI2DSprite>().sprite2D=music_on;
		}
		SoundHandler.SoundChange = false;
	}
	void setting_crossBtn()
	{
		StartCoroutine(close_prompt_anim (settings_prompt));
	}
	/// <summary>
	/// Requires a child named "Panel" with an Animator that has an "exit" bool. The object is
	/// deactivated after 0.5 seconds, so the exit animation should fit in that time.
	/// </summary>
	IEnumerator close_prompt_anim(GameObject go) {
		go.transform.Find ("Panel").GetComponent<Animator>().SetBool("exit",true);
		SoundHandler.isclose_prompt = true;
		yield return new WaitForSeconds (0.5f);
		go.SetActive (false);
	}
	/// <summary>
	/// Variant for objects whose own Animator plays the exit, and it deactivates the parent rather
	/// than the object itself.
	/// </summary>
	IEnumerator close_prompt_anim_2(GameObject go) {
		go.GetComponent<Animator>().SetBool("exit",true);
		SoundHandler.isclose_prompt= true;
		yield return new WaitForSeconds (0.5f);
		go.transform.parent.gameObject.SetActive (false);
	}
	void Achivement_Btn()
	{
		SoundHandler.isopen_prompt=true;
		achivement_Prompt.SetActive(true);
	}
	/// <summary>
	/// Recounts claimable achievements before closing so the badge reflects claims made inside the
	/// prompt.
	/// </summary>
	void Achivement_Close() 
	{
		GameObject.Find ("Engine").GetComponent<Hospital_Achive_handler>().Achivement_Ready_to_claim ();
		set_achiv_num();
		StartCoroutine(close_prompt_anim (achivement_Prompt));
	}
	/// <summary>
	/// Shows the Google Play Games leaderboard when the local user is signed in; otherwise it only
	/// starts Hospital_SaveData.login, and the player must tap again afterwards.
	/// </summary>
	void score_btn()
	{
		if (Social.localUser.authenticated) {
			((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI ("YOUR_LEADERBOARD_ID");
		} else {
			Hospital_SaveData.login();
		}
	}
	/// <summary>
	/// Applies the stored language_select key to every static text on this screen. The key must
	/// name a child of language_prompt's Panel, whose tick and highlight sprite are enabled. An
	/// unknown key leaves the texts in the switch unchanged.
	/// </summary>
	void set_language()
	{
		language_prompt.transform.Find ("Panel/"+PlayerPrefs.GetString ("language_select") +"/tick_l").gameObject.SetActive(true);
		language_prompt.transform.Find ("Panel/"+PlayerPrefs.GetString ("language_select")).GetComponent<UI2DSprite>().enabled=true;
		set_language_Energy_Text ();
		set_language_unlock_mode ();
		switch (PlayerPrefs.GetString ("language_select")) {
		case "english":
			daily_bonus_panel.transform.Find ("Panel/daily_rew_text").GetComponent<UILabel>().text="Daily Rewards";
			daily_bonus_panel.transform.Find ("Panel/claim_btn/claim_text").GetComponent<UILabel>().text="Claim";
			daily_bonus_panel.transform.Find ("Panel/come_back_text").GetComponent<UILabel>().text="Come back tomorrow for more rewards";
			exit_prompt.transform.Find ("Panel/exit_text").GetComponent<UILabel>().text="Exit";
			exit_prompt.transform.Find ("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text="More Customers to come";
			exit_prompt.transform.Find ("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text="Do you want to exit?";
			exit_prompt.transform.Find ("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text="Rate Us";
			settings_prompt.transform.Find ("Panel/set_text").GetComponent<UILabel>().text="Settings";
			language_prompt.transform.Find ("Panel/language_text").GetComponent<UILabel>().text="Languages";
			mode3_panel.transform.Find("select_level").GetComponent<UILabel>().text="Level Screen";
			mode4_panel.transform.Find("select_level").GetComponent<UILabel>().text="Level Screen";
			Tutorial.transform.Find ("tut_welcome1/call_out/Label").GetComponent<UILabel>().text="Hello Doctor, i am nurse Jane.";
			Tutorial.transform.Find ("tut_welcome2/call_out/Label").GetComponent<UILabel>().text="Our hospital is new in town & we need a experienced doctor like you.";
			Tutorial.transform.Find ("tut_welcome3/call_out/Label").GetComponent<UILabel>().text="Let me explain you some basics of hospital.";
			Tutorial.transform.Find ("tut1/call_out/Label").GetComponent<UILabel>().text="Tap here to enter in hospital.";
			SaveData_Prompt.transform.Find ("DataValue").GetComponent<UILabel>().text="Do you want to synchronize  your data from server ?";
			SaveData_Prompt.transform.Find ("bundle_name").GetComponent<UILabel>().text="Doctor Dash";
			SaveData_Prompt.transform.Find ("YesBtn/Label").GetComponent<UILabel>().text="Yes";
			SaveData_Prompt.transform.Find ("NoBtn/Label").GetComponent<UILabel>().text="No";
			Energy_purchased_Prompt.transform.Find ("Panel/Label").GetComponent<UILabel>().text="No energy will be deducted throughout the game !!!";
			Energy_purchased_Prompt.transform.Find ("Panel/Label2").GetComponent<UILabel>().text="Infinite Energy";
			watch_video_prompt.transform.Find("Panel/videoBg/lbl_2").GetComponent<UILabel>().text="Watch this video ad and earn additional coins!!";
			watch_video_prompt.transform.Find("Panel/videoBg/okBtn/Label").GetComponent<UILabel>().text="Watch Now";
			watch_video_prompt.transform.Find("Panel/videoBg/lbl").GetComponent<UILabel>().text="Get Free Coins";
			break;
		case "france":
			daily_bonus_panel.transform.Find ("Panel/daily_rew_text").GetComponent<UILabel>().text="Récompenses quotidiennes";
			daily_bonus_panel.transform.Find ("Panel/claim_btn/claim_text").GetComponent<UILabel>().text="Prétendre";
			daily_bonus_panel.transform.Find ("Panel/come_back_text").GetComponent<UILabel>().text="Revenez demain pour plus de récompenses";
			exit_prompt.transform.Find ("Panel/exit_text").GetComponent<UILabel>().text="Sortie";
			exit_prompt.transform.Find ("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text="Plus de clients à venir";
			exit_prompt.transform.Find ("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text="Voulez-vous sortir??";
			exit_prompt.transform.Find ("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text="taux  nous";
			settings_prompt.transform.Find ("Panel/set_text").GetComponent<UILabel>().text="Paramètres";
			language_prompt.transform.Find ("Panel/language_text").GetComponent<UILabel>().text="Langues";
			Tutorial.transform.Find ("tut_welcome1/call_out/Label").GetComponent<UILabel>().text="Bonjour Docteur, je suis infirmière Jane.";
			Tutorial.transform.Find ("tut_welcome2/call_out/Label").GetComponent<UILabel>().text="Notre hôpital est nouveau en ville et nous avons besoin d'un médecin expérimenté comme vous.";
			Tutorial.transform.Find ("tut_welcome3/call_out/Label").GetComponent<UILabel>().text="Laissez-moi vous expliquer quelques bases de l'hôpital.";
			Tutorial.transform.Find ("tut1/call_out/Label").GetComponent<UILabel>().text="Appuyez ici pour entrer à l'hôpital.";
			mode3_panel.transform.Find("select_level").GetComponent<UILabel>().text="Écran de niveau";
			mode4_panel.transform.Find("select_level").GetComponent<UILabel>().text="Écran de niveau";
			SaveData_Prompt.transform.Find ("DataValue").GetComponent<UILabel>().text="Voulez-vous synchroniser vos données à partir du serveur?";
			SaveData_Prompt.transform.Find ("bundle_name").GetComponent<UILabel>().text="Docteur Dash";
			SaveData_Prompt.transform.Find ("YesBtn/Label").GetComponent<UILabel>().text="Oui";
			SaveData_Prompt.transform.Find ("NoBtn/Label").GetComponent<UILabel>().text="De";
			Energy_purchased_Prompt.transform.Find ("Panel/Label").GetComponent<UILabel>().text="Aucune énergie ne sera déduite tout au long du jeu !!!";
			Energy_purchased_Prompt.transform.Find ("Panel/Label2").GetComponent<UILabel>().text="Énergie infinie";
			watch_video_prompt.transform.Find("Panel/videoBg/lbl_2").GetComponent<UILabel>().text="Regardez cette annonce vidéo et gagnez des pièces supplémentaires !!";
			watch_video_prompt.transform.Find("Panel/videoBg/okBtn/Label").GetComponent<UILabel>().text="Regarde maintenant";
			watch_video_prompt.transform.Find("Panel/videoBg/lbl").GetComponent<UILabel>().text="Obtenez des pièces gratuites";
			break;
		case "russian":
			daily_bonus_panel.transform.Find ("Panel/daily_rew_text").GetComponent<UILabel>().text="Ежедневные награды";
			daily_bonus_panel.transform.Find ("Panel/claim_btn/claim_text").GetComponent<UILabel>().text="Запрос";
			daily_bonus_panel.transform.Find ("Panel/come_back_text").GetComponent<UILabel>().text="Приходите завтра, чтобы получить больше наград";
			exit_prompt.transform.Find ("Panel/exit_text").GetComponent<UILabel>().text="Выход";
			exit_prompt.transform.Find ("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text="Больше клиентов";
			exit_prompt.transform.Find ("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text="Вы хотите выйти?";
			exit_prompt.transform.Find ("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text="ставка нас";
			settings_prompt.transform.Find ("Panel/set_text").GetComponent<UILabel>().text="Настройки";
			language_prompt.transform.Find ("Panel/language_text").GetComponent<UILabel>().text="Языки";
			Tutorial.transform.Find ("tut_welcome1/call_out/Label").GetComponent<UILabel>().text="Привет, доктор, я медсестра Джейн.";
			Tutorial.transform.Find ("tut_welcome2/call_out/Label").GetComponent<UILabel>().text="Наша больница является новой в городе, и нам нужен такой опытный врач, как вы.";
			Tutorial.transform.Find ("tut_welcome3/call_out/Label").GetComponent<UILabel>().text="Позвольте мне объяснить вам некоторые основы больницы.";
			Tutorial.transform.Find ("tut1/call_out/Label").GetComponent<UILabel>().text="Нажмите здесь, чтобы войти в больницу.";
			mode3_panel.transform.Find("select_level").GetComponent<UILabel>().text="Экран уровня";
			mode4_panel.transform.Find("select_level").GetComponent<UILabel>().text="Экран уровня";
			SaveData_Prompt.transform.Find ("DataValue").GetComponent<UILabel>().text="Вы хотите синхронизировать свои данные с сервера?";
			SaveData_Prompt.transform.Find ("bundle_name").GetComponent<UILabel>().text="Доктор Даш";
			SaveData_Prompt.transform.Find ("YesBtn/Label").GetComponent<UILabel>().text="да";
			SaveData_Prompt.transform.Find ("NoBtn/Label").GetComponent<UILabel>().text="из";
			Energy_purchased_Prompt.transform.Find ("Panel/Label").GetComponent<UILabel>().text="Никакая энергия не будет вычтена на протяжении всей игры !!!";
			Energy_purchased_Prompt.transform.Find ("Panel/Label2").GetComponent<UILabel>().text="Бесконечная энергия";
			watch_video_prompt.transform.Find("Panel/videoBg/lbl_2").GetComponent<UILabel>().text="Посмотрите видеоролик и заработайте дополнительные монеты!";
			watch_video_prompt.transform.Find("Panel/videoBg/okBtn/Label").GetComponent<UILabel>().text="Смотри";
			watch_video_prompt.transform.Find("Panel/videoBg/lbl").GetComponent<UILabel>().text="Получите бесплатные монеты";
			break;
		case "korean":
			daily_bonus_panel.transform.Find ("Panel/daily_rew_text").GetComponent<UILabel>().text="일일 보상";
			daily_bonus_panel.transform.Find ("Panel/claim_btn/claim_text").GetComponent<UILabel>().text="청구";
			daily_bonus_panel.transform.Find ("Panel/come_back_text").GetComponent<UILabel>().text="내일 보상으로 더 돌아와.";
			exit_prompt.transform.Find ("Panel/exit_text").GetComponent<UILabel>().text="출구";
			exit_prompt.transform.Find ("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text="앞으로 더 많은 고객";
			exit_prompt.transform.Find ("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text="종료 하시겠습니까?";
			exit_prompt.transform.Find ("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text="율 우리";
			settings_prompt.transform.Find ("Panel/set_text").GetComponent<UILabel>().text="설정";
			language_prompt.transform.Find ("Panel/language_text").GetComponent<UILabel>().text="언어";
			Tutorial.transform.Find ("tut_welcome1/call_out/Label").GetComponent<UILabel>().text="안녕하세요. 전 제인 간호사입니다.";
			Tutorial.transform.Find ("tut_welcome2/call_out/Label").GetComponent<UILabel>().text="저희 병원은 새로운 도시이며 당신 같은 경험 많은 의사가 필요합니다.";
			Tutorial.transform.Find ("tut_welcome3/call_out/Label").GetComponent<UILabel>().text="병원의 기본 사항을 설명해 드리겠습니다.";
			Tutorial.transform.Find ("tut1/call_out/Label").GetComponent<UILabel>().text="병원에 입장하려면 여기를 누르십시오.";
			mode3_panel.transform.Find("select_level").GetComponent<UILabel>().text="레벨 스크린";
			mode4_panel.transform.Find("select_level").GetComponent<UILabel>().text="레벨 스크린";
			SaveData_Prompt.transform.Find ("DataValue").GetComponent<UILabel>().text="서버의 데이터를 동기화 하시겠습니까?";
			SaveData_Prompt.transform.Find ("bundle_name").GetComponent<UILabel>().text="의사 대시";
			SaveData_Prompt.transform.Find ("YesBtn/Label").GetComponent<UILabel>().text="예";
			SaveData_Prompt.transform.Find ("NoBtn/Label").GetComponent<UILabel>().text="아니";
			Energy_purchased_Prompt.transform.Find ("Panel/Label").GetComponent<UILabel>().text="어떤 에너지도 게임 내내 공제되지 않을 것입니다 !!!";
			Energy_purchased_Prompt.transform.Find ("Panel/Label2").GetComponent<UILabel>().text="무한 에너지";
			watch_video_prompt.transform.Find("Panel/videoBg/lbl_2").GetComponent<UILabel>().text="이 비디오 광고를보고 추가 동전을 버십시오 !!";
			watch_video_prompt.transform.Find("Panel/videoBg/okBtn/Label").GetComponent<UILabel>().text="지금보기";
			watch_video_prompt.transform.Find("Panel/videoBg/lbl").GetComponent<UILabel>().text="무료 동전 얻기";
			break;
		case "japenese":
			daily_bonus_panel.transform.Find ("Panel/daily_rew_text").GetComponent<UILabel>().text="毎日の報酬";
			daily_bonus_panel.transform.Find ("Panel/claim_btn/claim_text").GetComponent<UILabel>().text="請求";
			daily_bonus_panel.transform.Find ("Panel/come_back_text").GetComponent<UILabel>().text="明日はもっと報いのために戻って来なさい";
			exit_prompt.transform.Find ("Panel/exit_text").GetComponent<UILabel>().text="出口";
			exit_prompt.transform.Find ("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text="より多くの顧客が来る";
			exit_prompt.transform.Find ("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text="退室しますか？";
			exit_prompt.transform.Find ("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text="レート 米国";
			settings_prompt.transform.Find ("Panel/set_text").GetComponent<UILabel>().text="設定";
			language_prompt.transform.Find ("Panel/language_text").GetComponent<UILabel>().text="言語";
			Tutorial.transform.Find ("tut_welcome1/call_out/Label").GetComponent<UILabel>().text="こんにちはドクター、私は看護師ジェーンです。";
			Tutorial.transform.Find ("tut_welcome2/call_out/Label").GetComponent<UILabel>().text="私たちの病院は新しい町で、あなたのような経験豊富な医者が必要です。";
			Tutorial.transform.Find ("tut_welcome3/call_out/Label").GetComponent<UILabel>().text="病院の基本について説明しましょう。";
			Tutorial.transform.Find ("tut1/call_out/Label").GetComponent<UILabel>().text="病院に入るにはここをクリックしてください。";
			mode3_panel.transform.Find("select_level").GetComponent<UILabel>().text="レベルスクリーン";
			mode4_panel.transform.Find("select_level").GetComponent<UILabel>().text="レベルスクリーン";
			SaveData_Prompt.transform.Find ("DataValue").GetComponent<UILabel>().text="サーバーからデータを同期しますか？";
			SaveData_Prompt.transform.Find ("bundle_name").GetComponent<UILabel>().text="ドクター・ダッシュ";
			SaveData_Prompt.transform.Find ("YesBtn/Label").GetComponent<UILabel>().text="はい";
			SaveData_Prompt.transform.Find ("NoBtn/Label").GetComponent<UILabel>().text="いいえ";
			Energy_purchased_Prompt.transform.Find ("Panel/Label").GetComponent<UILabel>().text="ゲーム中はエネルギーは差し引かれません!!!";
			Energy_purchased_Prompt.transform.Find ("Panel/Label2").GetComponent<UILabel>().text="無限のエネルギー";
			watch_video_prompt.transform.Find("Panel/videoBg/lbl_2").GetComponent<UILabel>().text="今すぐ見るこのビデオ広告を見て、追加のコインを獲得しよう！";
			watch_video_prompt.transform.Find("Panel/videoBg/okBtn/Label").GetComponent<UILabel>().text="今見る";
			watch_video_prompt.transform.Find("Panel/videoBg/lbl").GetComponent<UILabel>().text="無料のコインを手に入れよう";
			break;
		case "spanish":
			daily_bonus_panel.transform.Find ("Panel/daily_rew_text").GetComponent<UILabel>().text="Recompensas diarias";
			daily_bonus_panel.transform.Find ("Panel/claim_btn/claim_text").GetComponent<UILabel>().text="Reclamación";
			daily_bonus_panel.transform.Find ("Panel/come_back_text").GetComponent<UILabel>().text="Vuelve mañana para más recompensas";
			exit_prompt.transform.Find ("Panel/exit_text").GetComponent<UILabel>().text="Salida";
			exit_prompt.transform.Find ("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text="Más clientes a venir";
			exit_prompt.transform.Find ("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text="¿Quieres salir?";
			exit_prompt.transform.Find ("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text="tarifa nos";
			settings_prompt.transform.Find ("Panel/set_text").GetComponent<UILabel>().text="Ajustes";
			language_prompt.transform.Find ("Panel/language_text").GetComponent<UILabel>().text="Idiomas";
			Tutorial.transform.Find ("tut_welcome1/call_out/Label").GetComponent<UILabel>().text="Hola doctor, soy la enfermera Jane.";
			Tutorial.transform.Find ("tut_welcome2/call_out/Label").GetComponent<UILabel>().text="Nuestro hospital es nuevo en la ciudad y necesitamos un médico con experiencia como usted.";
			Tutorial.transform.Find ("tut_welcome3/call_out/Label").GetComponent<UILabel>().text="Déjame explicarte algunos conceptos básicos del hospital.";
			Tutorial.transform.Find ("tut1/call_out/Label").GetComponent<UILabel>().text="Toca aquí para ingresar al hospital.";
			mode3_panel.transform.Find("select_level").GetComponent<UILabel>().text="Pantalla de nivel";
			mode4_panel.transform.Find("select_level").GetComponent<UILabel>().text="Pantalla de nivel";
			SaveData_Prompt.transform.Find ("DataValue").GetComponent<UILabel>().text="¿Desea sincronizar sus datos del servidor?";
			SaveData_Prompt.transform.Find ("bundle_name").GetComponent<UILabel>().text="Doctor Dash";
			SaveData_Prompt.transform.Find ("YesBtn/Label").GetComponent<UILabel>().text="Sí";
			SaveData_Prompt.transform.Find ("NoBtn/Label").GetComponent<UILabel>().text="No";
			Energy_purchased_Prompt.transform.Find ("Panel/Label").GetComponent<UILabel>().text="¡No se deducirá ninguna energía durante el juego!";
			Energy_purchased_Prompt.transform.Find ("Panel/Label2").GetComponent<UILabel>().text="Energía infinita";
			watch_video_prompt.transform.Find("Panel/videoBg/lbl_2").GetComponent<UILabel>().text="Mira ahora ¡Mira este video publicitario y gana monedas adicionales!";
			watch_video_prompt.transform.Find("Panel/videoBg/okBtn/Label").GetComponent<UILabel>().text="Ver ahora";
			watch_video_prompt.transform.Find("Panel/videoBg/lbl").GetComponent<UILabel>().text="Conseguir monedas gratis";
			break;
		case "portuguese":
			daily_bonus_panel.transform.Find ("Panel/daily_rew_text").GetComponent<UILabel>().text="Recompensas diárias";
			daily_bonus_panel.transform.Find ("Panel/claim_btn/claim_text").GetComponent<UILabel>().text="afirmação";
			daily_bonus_panel.transform.Find ("Panel/come_back_text").GetComponent<UILabel>().text="Volte amanhã para mais recompensas";
			exit_prompt.transform.Find ("Panel/exit_text").GetComponent<UILabel>().text="Saída";
			exit_prompt.transform.Find ("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text="Mais clientes virão";
			exit_prompt.transform.Find ("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text="Deseja sair?";
			exit_prompt.transform.Find ("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text="taxa nos";
			settings_prompt.transform.Find ("Panel/set_text").GetComponent<UILabel>().text="Configurações";
			language_prompt.transform.Find ("Panel/language_text").GetComponent<UILabel>().text="línguas";
			Tutorial.transform.Find ("tut_welcome1/call_out/Label").GetComponent<UILabel>().text="Olá médico, eu sou enfermeira Jane.";
			Tutorial.transform.Find ("tut_welcome2/call_out/Label").GetComponent<UILabel>().text="Nosso hospital é novo na cidade e precisamos de um médico experiente como você.";
			Tutorial.transform.Find ("tut_welcome3/call_out/Label").GetComponent<UILabel>().text="Deixe-me explicar-lhe alguns fundamentos do hospital.";
			Tutorial.transform.Find ("tut1/call_out/Label").GetComponent<UILabel>().text="Toque aqui para entrar no hospital.";
			mode3_panel.transform.Find("select_level").GetComponent<UILabel>().text="Tela de nível";
			mode4_panel.transform.Find("select_level").GetComponent<UILabel>().text="Tela de nível";
			SaveData_Prompt.transform.Find ("DataValue").GetComponent<UILabel>().text="Deseja sincronizar seus dados com o servidor?";
			SaveData_Prompt.transform.Find ("bundle_name").GetComponent<UILabel>().text="Doctor Dash";
			SaveData_Prompt.transform.Find ("YesBtn/Label").GetComponent<UILabel>().text="sim";
			SaveData_Prompt.transform.Find ("NoBtn/Label").GetComponent<UILabel>().text="Não";
			Energy_purchased_Prompt.transform.Find ("Panel/Label").GetComponent<UILabel>().text="Nenhuma energia será deduzida ao longo do jogo !!!";
			Energy_purchased_Prompt.transform.Find ("Panel/Label2").GetComponent<UILabel>().text="Energia infinita";
			watch_video_prompt.transform.Find("Panel/videoBg/lbl_2").GetComponent<UILabel>().text="Veja este anúncio em vídeo e ganhe moedas adicionais !!";
			watch_video_prompt.transform.Find("Panel/videoBg/okBtn/Label").GetComponent<UILabel>().text="Assista agora";
			watch_video_prompt.transform.Find("Panel/videoBg/lbl").GetComponent<UILabel>().text="Receba moedas grátis";
			break;
		case "german":
			daily_bonus_panel.transform.Find ("Panel/daily_rew_text").GetComponent<UILabel>().text="Tägliche Belohnungen";
			daily_bonus_panel.transform.Find ("Panel/claim_btn/claim_text").GetComponent<UILabel>().text="Anspruch";
			daily_bonus_panel.transform.Find ("Panel/come_back_text").GetComponent<UILabel>().text="Kommen Sie morgen wieder für mehr Belohnungen";
			exit_prompt.transform.Find ("Panel/exit_text").GetComponent<UILabel>().text="Ausgang";
			exit_prompt.transform.Find ("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text="Mehr Kunden kommen zu kommen";
			exit_prompt.transform.Find ("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text="Möchtest du aussteigen?";
			exit_prompt.transform.Find ("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text="Preis uns";
			settings_prompt.transform.Find ("Panel/set_text").GetComponent<UILabel>().text="Einstellungen";
			language_prompt.transform.Find ("Panel/language_text").GetComponent<UILabel>().text="Sprachen";
			Tutorial.transform.Find ("tut_welcome1/call_out/Label").GetComponent<UILabel>().text="Hallo Doktor, ich bin Krankenschwester Jane.";
			Tutorial.transform.Find ("tut_welcome2/call_out/Label").GetComponent<UILabel>().text="Unser Krankenhaus ist neu in der Stadt und wir brauchen einen erfahrenen Arzt wie Sie.";
			Tutorial.transform.Find ("tut_welcome3/call_out/Label").GetComponent<UILabel>().text="Lassen Sie mich Ihnen einige Grundlagen des Krankenhauses erklären.";
			Tutorial.transform.Find ("tut1/call_out/Label").GetComponent<UILabel>().text="Tippen Sie hier, um ins Krankenhaus zu gelangen.";
			mode3_panel.transform.Find("select_level").GetComponent<UILabel>().text="Level Bildschirm";
			mode4_panel.transform.Find("select_level").GetComponent<UILabel>().text="Level Bildschirm";
			SaveData_Prompt.transform.Find ("DataValue").GetComponent<UILabel>().text="Möchten Sie Ihre Daten vom Server synchronisieren?";
			SaveData_Prompt.transform.Find ("bundle_name").GetComponent<UILabel>().text="Doktor Dash";
			SaveData_Prompt.transform.Find ("YesBtn/Label").GetComponent<UILabel>().text="Ja";
			SaveData_Prompt.transform.Find ("NoBtn/Label").GetComponent<UILabel>().text="Nein";
			Energy_purchased_Prompt.transform.Find ("Panel/Label").GetComponent<UILabel>().text="Während des Spiels wird keine Energie abgezogen !!!";
			Energy_purchased_Prompt.transform.Find ("Panel/Label2").GetComponent<UILabel>().text="Unendliche Energie";
			watch_video_prompt.transform.Find("Panel/videoBg/lbl_2").GetComponent<UILabel>().text="Sieh dir diese Videoanzeige an und verdiene zusätzliche Münzen!";
			watch_video_prompt.transform.Find("Panel/videoBg/okBtn/Label").GetComponent<UILabel>().text="Schau jetzt";
			watch_video_prompt.transform.Find("Panel/videoBg/lbl").GetComponent<UILabel>().text="Bekomme kostenlose Münzen";
			break;
		case "italian":
			daily_bonus_panel.transform.Find ("Panel/daily_rew_text").GetComponent<UILabel>().text="Premi giornalieri";
			daily_bonus_panel.transform.Find ("Panel/claim_btn/claim_text").GetComponent<UILabel>().text="Richiesta";
			daily_bonus_panel.transform.Find ("Panel/come_back_text").GetComponent<UILabel>().text="Torna domani per più premi";
			exit_prompt.transform.Find ("Panel/exit_text").GetComponent<UILabel>().text="Uscita";
			exit_prompt.transform.Find ("Panel/exit_data/more_cust_text").GetComponent<UILabel>().text="Più clienti a venire";
			exit_prompt.transform.Find ("Panel/exit_data/want_exit_text").GetComponent<UILabel>().text="Vuoi uscire?";
			exit_prompt.transform.Find ("Panel/exit_data/rate_btn/rate_us_text").GetComponent<UILabel>().text="Vota noi";
			settings_prompt.transform.Find ("Panel/set_text").GetComponent<UILabel>().text="impostazioni";
			language_prompt.transform.Find ("Panel/language_text").GetComponent<UILabel>().text="Le lingue";
			Tutorial.transform.Find ("tut_welcome1/call_out/Label").GetComponent<UILabel>().text="Ciao dottore, io sono l'infermiera Jane.";
			Tutorial.transform.Find ("tut_welcome2/call_out/Label").GetComponent<UILabel>().text="Il nostro ospedale è nuovo in città e abbiamo bisogno di un medico esperto come te.";
			Tutorial.transform.Find ("tut_welcome3/call_out/Label").GetComponent<UILabel>().text="Lascia che ti spieghi alcune nozioni di base dell'ospedale.";
			Tutorial.transform.Find ("tut1/call_out/Label").GetComponent<UILabel>().text="Tocca qui per entrare in ospedale.";
			mode3_panel.transform.Find("select_level").GetComponent<UILabel>().text="Schermata di livello";
			mode4_panel.transform.Find("select_level").GetComponent<UILabel>().text="Schermata di livello";
			SaveData_Prompt.transform.Find ("DataValue").GetComponent<UILabel>().text="Vuoi sincronizzare i tuoi dati dal server?";
			SaveData_Prompt.transform.Find ("bundle_name").GetComponent<UILabel>().text="Dottor Dash";
			SaveData_Prompt.transform.Find ("YesBtn/Label").GetComponent<UILabel>().text="sì";
			SaveData_Prompt.transform.Find ("NoBtn/Label").GetComponent<UILabel>().text="No";
			Energy_purchased_Prompt.transform.Find ("Panel/Label").GetComponent<UILabel>().text="Nessuna energia sarà dedotta durante il gioco !!!";
			Energy_purchased_Prompt.transform.Find ("Panel/Label2").GetComponent<UILabel>().text="Energia infinita";
			watch_video_prompt.transform.Find("Panel/videoBg/lbl_2").GetComponent<UILabel>().text="Guarda questo annuncio video e guadagna monete aggiuntive !!";
			watch_video_prompt.transform.Find("Panel/videoBg/okBtn/Label").GetComponent<UILabel>().text="Guarda ora";
			watch_video_prompt.transform.Find("Panel/videoBg/lbl").GetComponent<UILabel>().text="Ottieni monete gratis";
			break;
		}
	}
	/// <summary>
	/// The tapped object's parent is the language entry, and its name is stored as the new language
	/// key. GameObject.Find returns only an active object, so it finds the tick currently shown and
	/// hides it; the old entry's highlight is also cleared before the texts are reapplied.
	/// </summary>
	void lang_set(GameObject gmm)
	{

		gmm = gmm.transform.parent.gameObject;
		GameObject.Find ("tick_l").SetActive(false);
		language_prompt.transform.Find ("Panel/"+PlayerPrefs.GetString ("language_select")).GetComponent<UI2DSprite>().enabled=false;
		PlayerPrefs.SetString ("language_select",gmm.name);
		gmm.transform.Find ("tick_l").gameObject.SetActive(true);
		set_language();
	}
	/// <summary>
	/// Opening the language picker hides the tut4 hint if the tutorial is showing, and records
	/// home_language_select.
	/// </summary>
	void select_lang()
	{
		if(Tutorial.activeSelf)
		{
			GameObject.Find("Tutorial").transform.Find ("tut4").gameObject.SetActive (false);
		}
		PlayerPrefsX.SetBool ("home_language_select",true);
		language_prompt.SetActive (true);
	}
	/// <summary>
	/// Re-enables the HUD colliders that btn_anin_start leaves disabled while the language tutorial
	/// is pending; the buy-energy collider is not included here.
	/// </summary>
	void close_lang()
	{
		StartCoroutine(close_prompt_anim (language_prompt));
		achivement_btn.GetComponent<BoxCollider> ().enabled = true;
		setting_btn_go.GetComponent<BoxCollider>().enabled = true;
		leader_btn.GetComponent<BoxCollider> ().enabled = true;
		money_bg.transform.Find ("bg/buy_coin").GetComponent<BoxCollider> ().enabled = true;
		diamond_bg.transform.Find ("bg/buy_gems").GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Hides the lock prompt and starts the in-app billing purchase of the mode-unlock product. The
	/// unlock itself is applied later in Update, once the store raises isOnceUpdateModeValue with
	/// isModeUnlock_byInapp set.
	/// </summary>
	void disable_unlockmode()
	{
		mode_4_purchase_prompt.SetActive (false);
		ConsumeMultipleProducts();
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.hr.hospitalpurchase_2", "payload that gets stored and returned");

	}
	void close_mode_purchase()
	{
		StartCoroutine(close_prompt_anim (mode_4_purchase_prompt));
	}
	void ConsumeMultipleProducts()
	{
		string[] consumable_in_app={
			"crazygames.games.hr.pack1",
			"crazygames.games.hr.pack2",
			"crazygames.games.hr.pack3",
			"crazygames.games.hr.pack4",
			"crazygames.games.hr.pack5",
			"crazygames.games.hr.pack6",
			"crazygames.games.hr.1500coins",
			"crazygames.games.hr.4000coins",
			"crazygames.games.hr.12000coins",
			"crazygames.games.hr.28000coins",
			"crazygames.games.hr.50000coins",
			"crazygames.games.hr.120000coins",
			"crazygames.games.hr.hospitalpurchase_2",
			"crazygames.games.hr.unlimitedenergy"
		};
	}
	/// <summary>
	/// Final unlock step: moves mode4_unlock to state 2, swaps in the unlocked art, opens mode-4
	/// level 1, saves and reloads the array, then repaints the mode-4 grid.
	/// </summary>
	void unlockmode()
	{
		PlayerPrefs.SetInt ("mode4_unlock",2);
		mode_4_unlock_prompt.SetActive (false);
		mode4_go.GetComponent<UI2DSprite>().sprite2D=mode4_img_unlocked;
		mode4_level_unlock[0]=true;
		PlayerPrefsX.SetBoolArray ("mode4_level_unlock_key", mode4_level_unlock);
		mode4_level_unlock=PlayerPrefsX.GetBoolArray("mode4_level_unlock_key");
		set_level_for_mode4();
	}
	/// <summary>
	/// Localised texts for the two mode-4 lock prompts; an unknown key leaves them unchanged.
	/// </summary>
	void set_language_unlock_mode()
	{
		switch (PlayerPrefs.GetString ("language_select")) {
		case "english":
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description1").GetComponent<UILabel>().text="Complete 65 levels of The Delhi Hospital.";
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description2").GetComponent<UILabel>().text="or";
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description3").GetComponent<UILabel>().text="Instant unlock !!";
			mode_4_purchase_prompt.transform.Find ("Panel/Locked_text").GetComponent<UILabel>().text="Locked";
			mode_4_purchase_prompt.transform.Find ("Panel/mode_name").GetComponent<UILabel>().text="Unlock The Jakarta Hospital";
			mode_4_unlock_prompt.transform.Find ("Panel/mode_name").GetComponent<UILabel>().text="Unlock The Jakarta Hospital";
			mode_4_unlock_prompt.transform.Find ("Panel/bg2/description").GetComponent<UILabel>().text="Unlock New Hospital now !!!";
			mode_4_unlock_prompt.transform.Find ("Panel/bg2/ok_Btn/Label").GetComponent<UILabel>().text="Unlock";
			break;
		case "france":
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description1").GetComponent<UILabel>().text="Terminez 65 niveaux de l'hôpital de Delhi.";
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description2").GetComponent<UILabel>().text="ou";
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description3").GetComponent<UILabel>().text="Déverrouillage instantané !!";
			mode_4_purchase_prompt.transform.Find ("Panel/Locked_text").GetComponent<UILabel>().text="Fermé à clef";
			mode_4_purchase_prompt.transform.Find ("Panel/mode_name").GetComponent<UILabel>().text="Débloquer l'hôpital de Jakarta";
			mode_4_unlock_prompt.transform.Find ("Panel/mode_name").GetComponent<UILabel>().text="Débloquer l'hôpital de Jakarta";
			mode_4_unlock_prompt.transform.Find ("Panel/bg2/description").GetComponent<UILabel>().text="Débloquez un nouvel hôpital maintenant !!!";
			mode_4_unlock_prompt.transform.Find ("Panel/bg2/ok_Btn/Label").GetComponent<UILabel>().text="Ouvrir";
			break;
		case "russian":
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description1").GetComponent<UILabel>().text="Завершите 65 уровней больницы Дели.";
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description2").GetComponent<UILabel>().text="или";
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description3").GetComponent<UILabel>().text="Мгновенная разблокировка!";
			mode_4_purchase_prompt.transform.Find ("Panel/Locked_text").GetComponent<UILabel>().text="запертый";
			mode_4_purchase_prompt.transform.Find ("Panel/mode_name").GetComponent<UILabel>().text="Разблокировать больницу Джакарты";
			mode_4_unlock_prompt.transform.Find ("Panel/mode_name").GetComponent<UILabel>().text="Разблокировать больницу Джакарты";
			mode_4_unlock_prompt.transform.Find ("Panel/bg2/description").GetComponent<UILabel>().text="Разблокируйте новую больницу сейчас !!!";
			mode_4_unlock_prompt.transform.Find ("Panel/bg2/ok_Btn/Label").GetComponent<UILabel>().text="отпереть";
			break;
		case "korean":
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description1").GetComponent<UILabel>().text="델리 병원 65 레벨을 완료하십시오.";
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description2").GetComponent<UILabel>().text="또는";
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description3").GetComponent<UILabel>().text="즉시 잠금 해제 !!";
			mode_4_purchase_prompt.transform.Find ("Panel/Locked_text").GetComponent<UILabel>().text="잠김";
			mode_4_purchase_prompt.transform.Find ("Panel/mode_name").GetComponent<UILabel>().text="자카르타 병원의 자물쇠를여십시오.";
			mode_4_unlock_prompt.transform.Find ("Panel/mode_name").GetComponent<UILabel>().text="자카르타 병원의 자물쇠를여십시오.";
			mode_4_unlock_prompt.transform.Find ("Panel/bg2/description").GetComponent<UILabel>().text="지금 새로운 병원을 잠금 해제하십시오 !!!";
			mode_4_unlock_prompt.transform.Find ("Panel/bg2/ok_Btn/Label").GetComponent<UILabel>().text="터놓다";
			break;
		case "japenese":
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description1").GetComponent<UILabel>().text="Delhi病院の完全な65レベル。";
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description2").GetComponent<UILabel>().text="または";
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description3").GetComponent<UILabel>().text="インスタントロック解除！";
			mode_4_purchase_prompt.transform.Find ("Panel/Locked_text").GetComponent<UILabel>().text="ロックされた";
			mode_4_purchase_prompt.transform.Find ("Panel/mode_name").GetComponent<UILabel>().text="ジャカルタ病院を開錠する";
			mode_4_unlock_prompt.transform.Find ("Panel/mode_name").GetComponent<UILabel>().text="ジャカルタ病院を開錠する";
			mode_4_unlock_prompt.transform.Find ("Panel/bg2/description").GetComponent<UILabel>().text="今すぐ新しい病院のロックを解除！";
			mode_4_unlock_prompt.transform.Find ("Panel/bg2/ok_Btn/Label").GetComponent<UILabel>().text="ロックを解除する";
			break;
		case "spanish":
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description1").GetComponent<UILabel>().text="Completa 65 niveles de The Delhi Hospital.";
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description2").GetComponent<UILabel>().text="o";
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description3").GetComponent<UILabel>().text="¡Desbloqueo instantáneo!";
			mode_4_purchase_prompt.transform.Find ("Panel/Locked_text").GetComponent<UILabel>().text="Bloqueado";
			mode_4_purchase_prompt.transform.Find ("Panel/mode_name").GetComponent<UILabel>().text="Desbloquear el Hospital de Yakarta";
			mode_4_unlock_prompt.transform.Find ("Panel/mode_name").GetComponent<UILabel>().text="Desbloquear el Hospital de Yakarta";
			mode_4_unlock_prompt.transform.Find ("Panel/bg2/description").GetComponent<UILabel>().text="¡Desbloquea el Nuevo Hospital ahora!";
			mode_4_unlock_prompt.transform.Find ("Panel/bg2/ok_Btn/Label").GetComponent<UILabel>().text="desbloquear";
			break;
		case "portuguese":
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description1").GetComponent<UILabel>().text="Complete 65 níveis do Hospital de Delhi.";
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description2").GetComponent<UILabel>().text="ou";
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description3").GetComponent<UILabel>().text="Desbloqueio instantâneo !!";
			mode_4_purchase_prompt.transform.Find ("Panel/Locked_text").GetComponent<UILabel>().text="Bloqueado";
			mode_4_purchase_prompt.transform.Find ("Panel/mode_name").GetComponent<UILabel>().text="Desbloquear o Hospital de Jacarta";
			mode_4_unlock_prompt.transform.Find ("Panel/mode_name").GetComponent<UILabel>().text="Desbloquear o Hospital de Jacarta";
			mode_4_unlock_prompt.transform.Find ("Panel/bg2/description").GetComponent<UILabel>().text="Desbloquear novo hospital agora !!!";
			mode_4_unlock_prompt.transform.Find ("Panel/bg2/ok_Btn/Label").GetComponent<UILabel>().text="Desbloquear";
			break;
		case "german":
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description1").GetComponent<UILabel>().text="Schließen Sie 65 Stufen des Delhi-Krankenhauses ab.";
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description2").GetComponent<UILabel>().text="oder";
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description3").GetComponent<UILabel>().text="Sofort entsperren !!";
			mode_4_purchase_prompt.transform.Find ("Panel/Locked_text").GetComponent<UILabel>().text="Verschlossen";
			mode_4_purchase_prompt.transform.Find ("Panel/mode_name").GetComponent<UILabel>().text="Schalte das Krankenhaus von Jakarta frei";
			mode_4_unlock_prompt.transform.Find ("Panel/mode_name").GetComponent<UILabel>().text="Schalte das Krankenhaus von Jakarta frei";
			mode_4_unlock_prompt.transform.Find ("Panel/bg2/description").GetComponent<UILabel>().text="Schalte jetzt das neue Krankenhaus frei !!!";
			mode_4_unlock_prompt.transform.Find ("Panel/bg2/ok_Btn/Label").GetComponent<UILabel>().text="Freischalten";
			break;
		case "italian":
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description1").GetComponent<UILabel>().text="Completa 65 livelli dell'Ospedale di Delhi.";
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description2").GetComponent<UILabel>().text="o";
			mode_4_purchase_prompt.transform.Find ("Panel/bg2/description3").GetComponent<UILabel>().text="Sblocco istantaneo !!";
			mode_4_purchase_prompt.transform.Find ("Panel/Locked_text").GetComponent<UILabel>().text="Bloccato";
			mode_4_purchase_prompt.transform.Find ("Panel/mode_name").GetComponent<UILabel>().text="Sblocca l'ospedale di Giacarta";
			mode_4_unlock_prompt.transform.Find ("Panel/mode_name").GetComponent<UILabel>().text="Sblocca l'ospedale di Giacarta";
			mode_4_unlock_prompt.transform.Find ("Panel/bg2/description").GetComponent<UILabel>().text="Sblocca il nuovo ospedale ora !!!";
			mode_4_unlock_prompt.transform.Find ("Panel/bg2/ok_Btn/Label").GetComponent<UILabel>().text="Sbloccare";
			break;
		}
	}
	/// <summary>
	/// A missing Version_Update key with existing Total_money is treated as an existing player and
	/// gets the upgrade panel, while a truly new install only records the version. Afterwards, any
	/// change of version code shows the panel once and stores the new code.
	/// </summary>
	void Check_Upgrade_Bonus()
	{
		if (!PlayerPrefs.HasKey ("Version_Update")) {
			if(PlayerPrefs.HasKey ("Total_money"))
			{
				PlayerPrefs.SetString ("Version_Update",gamelogic_engine.GetVersionCode().ToString());
				upgrade_bonus_panel.SetActive(true);
			}
			else
			{
				PlayerPrefs.SetString ("Version_Update",gamelogic_engine.GetVersionCode().ToString());
			}
		}
		else  if (PlayerPrefs.GetString ("Version_Update") != gamelogic_engine.GetVersionCode().ToString()) {
			PlayerPrefs.SetString ("Version_Update",gamelogic_engine.GetVersionCode().ToString());
			upgrade_bonus_panel.SetActive(true);
		}
	}
	void Upgrade_reward_close()
	{
		StartCoroutine(close_prompt_anim (upgrade_bonus_panel));
	}
	/// <summary>
	/// Opens the privacy policy scrolled back to the top.
	/// </summary>
	public void Privacy_Btn() 
	{
		SoundHandler.isopen_prompt=true;
		PrivacyPolicy_Prompt.SetActive (true);
		scrollbar.value = 0;
	}
	public void Privacy_Close()
	{
			StartCoroutine(close_prompt_anim (PrivacyPolicy_Prompt));
	}
	/// <summary>
	/// Brings energy up to date. Unlimited energy simply pins it at 15 and stops the countdown.
	/// Otherwise it works out how many 30-minute periods have passed since the last recorded
	/// remaining time, adds that many points (capped at 15), saves the result, and restarts
	/// Timer_start if energy is still below 15.
	/// </summary>
	public void SetEnergy_Timer () {
		if(StoreManagerScript.isUnlimited_energy)
		{
			int t_energy = 15; 
			StopCoroutine("Timer_start");
			PlayerPrefs.SetInt ("Total_energy",t_energy);
			
			energy_label.text = t_energy+"/15";
			Energy_timer_text.text= string.Empty;
			Energy_Full_Text.gameObject.SetActive(true);
			Energy_Text.gameObject.SetActive(false);
			set_language_Energy_Text();
		}
		else
		{
			// Hospital_store's Energy_CallBackTimer is called before get_previous_energy_time is
			// read below.
			LastTime = GameObject.Find("Engine").GetComponent<Hospital_store>().LastTime_Energy;
			GameObject.Find("Engine").GetComponent<Hospital_store>().Energy_CallBackTimer();
			
			int temp=0;
			int t_energy = PlayerPrefs.GetInt ("Total_energy"); 
			// Both times are whole seconds of remaining time: the current one from Hospital_store
			// and the previous one saved in last_time_energy_notification_set. Their difference is
			// the time elapsed since that save. For example, 9000 s saved and 5400 s now gives 60
			// minutes, so 2 points are regained with 0 minutes left over.
			if(GameObject.Find("Engine").GetComponent<Hospital_store>().get_previous_energy_time > 0)
			{
				long t_time = GameObject.Find("Engine").GetComponent<Hospital_store>().get_previous_energy_time;
				t_time = t_time*TimeSpan.TicksPerSecond;
				total_time = TimeSpan.FromTicks(t_time);
				// When a previous time exists, this key must hold integer text, or Convert.ToInt64
				// throws.
				long t_pre_time = System.Convert.ToInt64(PlayerPrefs.GetString ("last_time_energy_notification_set"));
				t_pre_time = t_pre_time*TimeSpan.TicksPerSecond;
				TimeSpan sp = TimeSpan.FromTicks(t_pre_time);
				TimeSpan temp_time = sp.Subtract(total_time);
				int t_minutes= (int)temp_time.TotalMinutes;
				int t_left=0;
				int regained = Math.DivRem(t_minutes, 30, out t_left);
				temp = regained;
				// A long absence can regain more than 15 periods; the cap keeps the added amount
				// at 15 or below.
				if(temp>15)
				{
					temp=15;
				}
				else{
					temp=regained;
				}
			}
			else
			{
				// With no remaining time reported, energy is treated as full. temp stays 0, so the
				// full branch below also runs.
				t_energy = 15; 
				PlayerPrefs.SetInt ("Total_energy",t_energy);
				energy_label.text = t_energy+"/15";
				Energy_timer_text.text= string.Empty;
				Energy_Full_Text.gameObject.SetActive(true);
				Energy_Text.gameObject.SetActive(false);
				set_language_Energy_Text();
			}
			if((t_energy+temp)>=15)
			{
				t_energy=15;
				StopCoroutine("Timer_start");
				PlayerPrefs.SetInt ("Total_energy",t_energy);
				energy_label.text = t_energy+"/15";
				Energy_timer_text.text= string.Empty;
				Energy_Full_Text.gameObject.SetActive(true);
				Energy_Text.gameObject.SetActive(false);
				set_language_Energy_Text();
			}
			else
			{
				// After a catch-up the notification is rescheduled for the current remaining time,
				// and that time is saved as the new baseline so the next call counts only minutes
				// from now.
				if(temp>0)
				{
					t_energy=t_energy+temp;
					PlayerPrefs.SetInt ("Total_energy",t_energy);
					energy_label.text = t_energy+"/15";
					GameObject.Find("Engine").GetComponent<Hospital_store>().Energy_NotificationCalling(total_time.TotalSeconds);
					PlayerPrefs.SetString ("last_time_energy_notification_set",((long)total_time.TotalSeconds).ToString());
					
				}
				// Stopping by name before starting keeps at most one countdown running.
				if(t_energy < 15)
				{
					StopCoroutine("Timer_start");
					StartCoroutine("Timer_start");
				}
			}
		}

	}
	/// <summary>
	/// Counts down total_time one second per frame-second while showing mm:ss to the next point.
	/// Each time that hits 00:00 it adds one energy, saves it, and records the remaining seconds.
	/// When all of total_time has elapsed, it starts a new cycle of 30 minutes per missing point if
	/// energy is below 15, or shows the full caption.
	/// </summary>
	IEnumerator Timer_start() {
		
	long time = total_time.Ticks;
		
	Energy_Full_Text.gameObject.SetActive(false);
	Energy_Text.gameObject.SetActive(true);
		set_language_Energy_Text();
		TimeSpan ts = new TimeSpan();
		int Total_energy = PlayerPrefs.GetInt ("Total_energy");
		ts = TimeSpan.FromTicks (time);
		
		// Time to the next point comes from the minutes part of the remaining time. For example,
		// 45 minutes left gives 15 minutes to the next point, 20 minutes left gives 20, and
		// exactly 60 minutes (minutes part 0) gives 30.
		TimeSpan ts_temp = new TimeSpan();
		if(ts.Minutes > 30)
		{
			double t_time = ts.TotalMinutes;
			t_time=t_time-30;
			ts_temp=TimeSpan.FromMinutes(t_time);
		}
		else if(ts.Minutes==0)
		{
			double t_time = 30;
			ts_temp=TimeSpan.FromMinutes(t_time);
		}
		else
		{
			ts_temp = TimeSpan.FromMinutes(ts.TotalMinutes);
		}
		
		long time_temp=ts_temp.Ticks;
		while (time > 0) {
			time-=TimeSpan.TicksPerSecond;
			ts = TimeSpan.FromTicks (time);
			
			time_temp-=TimeSpan.TicksPerSecond;
			ts_temp = TimeSpan.FromTicks (time_temp);
			
			Energy_timer_text.text=string.Format("{0:00}:{1:00}",ts_temp.Minutes,ts_temp.Seconds);
			// The short wait lets the 00:00 frame pass before the next point's countdown is
			// recalculated with the same rule.
			if(ts_temp.Minutes==0 && ts_temp.Seconds==0)
			{
				yield return new WaitForSeconds(0.01f);

				ts = TimeSpan.FromTicks (time);
				
				if(ts.Minutes > 30)
				{
					double t_time = ts.TotalMinutes;
					t_time=t_time-30;
					ts_temp=TimeSpan.FromMinutes(t_time);
				}
				else if(ts.Minutes==0)
				{
					double t_time = 30;
					ts_temp=TimeSpan.FromMinutes(t_time);
				}
				else
				{
					ts_temp = TimeSpan.FromMinutes(ts.TotalMinutes);
				}
				
				time_temp=ts_temp.Ticks;
				Total_energy++;
				energy_label.text = Total_energy + "/15";
				PlayerPrefs.SetInt ("Total_energy",Total_energy);
				// Saving the remaining seconds keeps SetEnergy_Timer's baseline current, so a
				// restart does not count this point twice.
				PlayerPrefs.SetString ("last_time_energy_notification_set",((long)ts.TotalSeconds).ToString());
				
			}
			yield return new WaitForSeconds(1);
		}
		// Each missing point is given 30 minutes, since minus_value*3600/2 equals minus_value*1800
		// seconds. For example, 12 energy leaves 3 missing, giving 5400 s, which is rescheduled as
		// a notification and a fresh countdown.
		if (Total_energy < 15) {
			int minus_value = 15-Total_energy;
			int t_second = (minus_value*3600)/2;
			
			long t_time=t_second*TimeSpan.TicksPerSecond;
			
			total_time=TimeSpan.FromTicks(t_time);
			GameObject.Find("Engine").GetComponent<Hospital_store>().Energy_NotificationCalling(total_time.TotalSeconds);
			PlayerPrefs.SetString ("last_time_energy_notification_set",((long)total_time.TotalSeconds).ToString());
			StartCoroutine("Timer_start");
		} else {
			Energy_timer_text.text = string.Empty;
			Energy_Full_Text.gameObject.SetActive(true);
			Energy_Text.gameObject.SetActive(false);
			set_language_Energy_Text();
			StopCoroutine("Timer_start");
		}
	}

	/// <summary>
	/// Localised captions for the full-energy and next-energy labels; an unknown key leaves them
	/// unchanged.
	/// </summary>
	void set_language_Energy_Text()
	{
		switch (PlayerPrefs.GetString ("language_select")) {
		case "english":
			Energy_Full_Text.text="Energy Full";
			Energy_Text.text="Next energy in : ";
			break;
		case "france":
			Energy_Full_Text.text="Énergie pleine";
			Energy_Text.text="Prochaine énergie dans:";
			break;
		case "russian":
			Energy_Full_Text.text="Полная энергия";
			Energy_Text.text="Следующая энергия в:";
			break;
		case "korean":
			Energy_Full_Text.text="에너지 완전";
			Energy_Text.text="다음 에너지 :";
			break;
		case "japenese":
			Energy_Full_Text.text="エネルギーフル";
			Energy_Text.text="次のエネルギー：";
			break;
		case "spanish":
			Energy_Full_Text.text="Energía completa";
			Energy_Text.text="Siguiente energía en:";
			break;
		case "portuguese":
			Energy_Full_Text.text="Energia cheia";
			Energy_Text.text="Próxima energia em:";
			break;
		case "german":
			Energy_Full_Text.text="Energie voll";
			Energy_Text.text="Nächste Energie in:";
			break;
		case "italian":
			Energy_Full_Text.text="Energia completa";
			Energy_Text.text="Prossima energia in:";
			break;
		}
	}

	/// <summary>
	/// Opened from Update when gamelogic_engine.dataOnServer is raised; the prompt's buttons lead
	/// to Load_SaveData or SaveData_Prompt_Close.
	/// </summary>
	void Check_SavedGame()
	{
		SaveData_Prompt.SetActive (true);
	}
	void Load_SaveData()
	{
		GameObject.Find ("Engine").GetComponent<Hospital_SaveData> ().LoadingBtn ();
	}
	/// <summary>
	/// Declining the sync also clears isLoadFromServer.
	/// </summary>
	public void SaveData_Prompt_Close()
	{
		SaveData_Prompt.SetActive (false);
		PlayerPrefsX.SetBool("isLoadFromServer",false);
	}
	/// <summary>
	/// Adjusts gamelogic_engine.Player_speed and shows it in the sibling Speed_Text label.
	/// Increases have no upper bound, while Temp_Btn1 decreases only while the speed is above 5, so
	/// it never takes the speed below 5.
	/// </summary>
	void Temp_Btn(GameObject g)
	{
		gamelogic_engine.Player_speed = gamelogic_engine.Player_speed+1;
		g.transform.parent.transform.Find ("Speed_Text").GetComponent<UILabel> ().text = gamelogic_engine.Player_speed.ToString();
	}
	void Temp_Btn1(GameObject g)
	{if(gamelogic_engine.Player_speed>5)
			gamelogic_engine.Player_speed = gamelogic_engine.Player_speed-1;
		g.transform.parent.transform.Find ("Speed_Text").GetComponent<UILabel> ().text = gamelogic_engine.Player_speed.ToString();
	}
	/// <summary>
	/// A stored isInApp above zero turns on both ad flags in PlayerPrefs and in StoreManagerScript;
	/// zero or a missing key leaves them as they are.
	/// </summary>
	void CheckInApp()
	{
		StoreManagerScript.isInApp = PlayerPrefs.GetInt ("isInApp");
		if (StoreManagerScript.isInApp > 0) {
			PlayerPrefs.SetInt("isInterestialAds",1);
			PlayerPrefs.SetInt ("isRemoveAds", 1);
			StoreManagerScript.isInterestialAds = true;
			StoreManagerScript.isRemoveAds = true;
		}
	}
	/// <summary>
	/// Star rating picked in the rate prompt, taken from the tapped star's name (1 to 5); 0 means
	/// no star chosen yet.
	/// </summary>
	public int starGiven;
	/// <summary>
	/// Ignored while the feedback prompt is open. Otherwise it clears all five star fills and then
	/// fills stars 1 to starGiven; for example, tapping star 3 fills stars 1, 2 and 3.
	/// </summary>
	void rateUsStarsTap(GameObject g)
	{
		if(!rate_us_Feedback_prompt.activeSelf)
		{
			starGiven=int.Parse(g.name);
			for (int i = 1; i <= 5; i++) 
			{
				if(GameObject.Find ("rate_us_prompt_new/Panel/"+i.ToString()).transform.Find("fill")!=null)
				{
					GameObject.Find ("rate_us_prompt_new/Panel/"+i.ToString()).transform.Find("fill").gameObject.SetActive(false);
				}
			}
			for (int i = 1; i <= starGiven; i++) 
			{
				GameObject.Find ("rate_us_prompt_new/Panel/"+i.ToString()).transform.Find("fill").gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// With no star chosen, the Label2 hint is shown. Four or five stars open the store page, mark
	/// rate_check and close the prompt. One to three stars mark rate_check and open the submit
	/// prompt instead.
	/// </summary>
	void rate_yes_fn(GameObject g)
	{
		if(!rate_us_Feedback_prompt.activeSelf)
		{

			if(starGiven<=0)
			{
				g.transform.Find("Label2").gameObject.SetActive(false);
				g.transform.Find("Label2").gameObject.SetActive(true);
			}
			else if(starGiven>=4)
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=crazygames.games.hr");
				PlayerPrefsX.SetBool("rate_check",true);
				rate_us_prompt.SetActive (false);
			}
			else
			{
				PlayerPrefsX.SetBool("rate_check",true);
				rate_us_submit_prompt.SetActive(true);
			}
		}
	
	}
	
	void feedBack_close()
	{
		rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/feedBackText").gameObject.SetActive(false);
		rate_us_Feedback_prompt.SetActive(false);
	}
	void rate_later_fn()
	{
		rate_us_prompt.SetActive(false);
	}
	/// <summary>
	/// Opens the unlimited-energy offer with the store price at index 13 of
	/// StoreManagerScript.GooglePrice.
	/// </summary>
	void energy_purchase_btn()
	{
		SoundHandler.isopen_prompt = true;
		Energy_purchased_Prompt.SetActive(true);
		Energy_purchased_Prompt.transform.Find ("Panel/buy_btn/amount").GetComponent<UILabel>().text=StoreManagerScript.GooglePrice[13];
	}
	/// <summary>
	/// Hides the offer and starts the in-app billing purchase of the unlimited-energy product;
	/// Value_Update reflects the purchase on this screen.
	/// </summary>
	void energy_purchase()
	{
		Energy_purchased_Prompt.SetActive(false);
		ConsumeMultipleProducts();
		Prime31.GoogleIAB.purchaseProduct("crazygames.games.hr.unlimitedenergy", "payload that gets stored and returned");
	}
	void close_energy_purchase()
	{
		StartCoroutine(close_prompt_anim (Energy_purchased_Prompt));
	}
	void close_watch_video()
	{
		StartCoroutine(close_prompt_anim (watch_video_prompt));
	}
	/// <summary>
	/// The video offer follows the daily bonus only while gamelogic_engine.is_reward_btn is set.
	/// </summary>
	void watch_video_called()
	{
		if (gamelogic_engine.is_reward_btn) {
			watch_video_prompt.SetActive(true);
		}
	}
	/// <summary>
	/// Hides the offer and asks AdCoVideoAdCalling on this object to play the video ad.
	/// </summary>
	void watch_now_btn()
	{
		watch_video_prompt.SetActive (false);
		GetComponent<AdCoVideoAdCalling> ().onVideoAddCalling ();
	}
}
