/*
 * Boots the game once and survives scene loads: Awake seeds missing tutorial flags and the
 * language choice in PlayerPrefs, picks the first scene into scene_load_name, and starts the
 * GreedyGame agent with this object as its listener. The agent's callbacks then set is_reward_btn.
 * The ad methods show a banner or interstitial only when StoreManagerScript's flags allow it, and
 * a watched rewarded video raises ShowReward.
 */
using System;
using UnityEngine;
using GreedyGame.Commons;

public class gamelogic_engine : MonoBehaviour, IAgentListener {

	public static gamelogic_engine _instance;
	public static string scene_load_name = "";
	public static bool isnotification_block;
	public static int Player_speed = 5;
	public static event Action ShowReward;
	public static bool startappReward;
	public static bool is_reward_btn;
	public static bool dataOnServer;
	public static bool newYearInapp;

	static readonly string[] tutorial_keys = { "isHospitalTutorial", "isHome_tuto", "is_tuto_Level_1", "is_tuto_Level_6", "is_tuto_Level_21", "isHospitalUpgradeTutorial" };

	void Awake () {
		_instance = this;
		DontDestroyOnLoad (gameObject);
		isnotification_block = Application.platform != RuntimePlatform.Android;
		newYearInapp = true;
		foreach (string key in tutorial_keys) {
			// Only absent keys are set to true, so a flag saved as false in an earlier run keeps
			// its value.
			if (!PlayerPrefs.HasKey (key)) {
				PlayerPrefsX.SetBool (key, true);
			}
		}
		if (!PlayerPrefs.HasKey ("language_select")) {
			// Because the default is stored here, the next launch skips the language scene even if
			// no language was ever picked.
			PlayerPrefs.SetString ("language_select", "english");
			scene_load_name = "start_language";
		} else if (!PlayerPrefs.HasKey ("story_entry")) {
			scene_load_name = "story";
		} else {
			scene_load_name = "home";
		}
		GGAdConfig config = new GGAdConfig ();
		config.setListener (this);
		GreedyGameAgent.Instance.init (config);
	}

	public void Hide_Ads () {
		GreedyGameAgent.Instance.removeBanner ();
	}

	public void UnHide_Ads () {
		if (!StoreManagerScript.isRemoveAds) {
			GreedyGameAgent.Instance.showBanner ();
		}
	}

	public void fullAd () {
		if (!StoreManagerScript.isInterestialAds) {
			GreedyGameAgent.Instance.showInterstitial ();
		}
	}

	public void videoAd () {
		GreedyGameAgent.Instance.showRewardedVideo (() => {
			if (ShowReward != null) {
				ShowReward ();
			}
		});
	}

	public static int GetVersionCode () {
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.games.apps.main.MainPanelActivity")) {
			using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject> ("ctx")) {
				return jo.Call<int> ("getVersionCode");
			}
		}
	}

	public void onAvailable (string campaignId) {
		is_reward_btn = true;
	}

	public void onUnavailable () {
		is_reward_btn = false;
	}

	public void onFound () {
	}

	public void onError (string message) {
		is_reward_btn = false;
	}
}
