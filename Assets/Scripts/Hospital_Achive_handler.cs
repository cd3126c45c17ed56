/*
 * Keeps hospital progress counters and achievement stages in PlayerPrefs, works out how many
 * achievement tiers are ready to claim, and reports reached tiers to Google Play Games. Start
 * seeds the five progress keys and the five stage keys with 0 when they are absent, then reports
 * each category's stored stage. Achivement_Ready_to_claim zeroes Achivement_Done and runs the five
 * category checks. Each check compares a progress counter against the threshold for its current
 * stage. The PlayerPrefs keys are the only state the checks and the reporting share, and nothing
 * in this class writes a stage above 0.
 */
using UnityEngine;

public class Hospital_Achive_handler : MonoBehaviour {

	/// <summary>
	/// Number of categories whose current tier is ready to claim, rebuilt from zero by each
	/// Achivement_Ready_to_claim call; after such a call it lies between 0 and 5.
	/// </summary>
	public int Achivement_Done;
	// Use this for initialization
	void Start () {
		// Keys are written only when missing, so Start never resets a returning player's counters
		// to 0.
		if (!PlayerPrefs.HasKey ("Hospital_Cure_Patients")) {
			PlayerPrefs.SetInt ("Hospital_Cure_Patients", 0);
		}
		if (!PlayerPrefs.HasKey ("Hospital_Served_Medicins")) {
			PlayerPrefs.SetInt ("Hospital_Served_Medicins", 0);
		}
		if (!PlayerPrefs.HasKey ("Hospital_Total_Earn_Coin")) {
			PlayerPrefs.SetInt ("Hospital_Total_Earn_Coin", 0);
		}
		if (!PlayerPrefs.HasKey ("Hospital_Lost_Patients")) {
			PlayerPrefs.SetInt ("Hospital_Lost_Patients", 0);
		}
		if (!PlayerPrefs.HasKey ("Hospital_Unlock_Levels")) {
			PlayerPrefs.SetInt ("Hospital_Unlock_Levels", 0);
		}

		// Stage keys hold how many tiers of each category are already done: 0 means none, and 3 or
		// more means all three.
		if (!PlayerPrefs.HasKey ("Achivement_Cure_Patients")) {
			PlayerPrefs.SetInt ("Achivement_Cure_Patients", 0);
		}
		if (!PlayerPrefs.HasKey ("Achivement_Served_Medicins")) {
			PlayerPrefs.SetInt ("Achivement_Served_Medicins", 0);
		}
		if (!PlayerPrefs.HasKey ("Achivement_Total_Earn_Coin")) {
			PlayerPrefs.SetInt ("Achivement_Total_Earn_Coin", 0);
		}
		if (!PlayerPrefs.HasKey ("Achivement_Lost_Patients")) {
			PlayerPrefs.SetInt ("Achivement_Lost_Patients", 0);
		}
		if (!PlayerPrefs.HasKey ("Achivement_Unlock_Levels")) {
			PlayerPrefs.SetInt ("Achivement_Unlock_Levels", 0);
		}
		// Runs after the seeding so every stage key exists. Stages of 1 or more get their tiers
		// reported again on every Start, while stage 0 reports nothing.
		Google_Achivements_Unlock_Check ();

	}

	/// <summary>
	/// The reset is needed because each check only increments the counter; without it, repeated
	/// calls would keep adding. The order of the five checks doesn't change the total.
	/// </summary>
	public void Achivement_Ready_to_claim(){
		Achivement_Done=0;
		Earn_coin ();
		Unlock_Level ();
		Cure_Patients ();
		Lost_Patients ();
		Served_Medicines ();


	}
	public void Earn_coin(){
		int achiv_int = PlayerPrefs.GetInt ("Achivement_Total_Earn_Coin");
		int req_int=0;
		int curr_int = PlayerPrefs.GetInt ("Hospital_Total_Earn_Coin");
		// Thresholds by stage: 0 needs 1000, 1 needs 10000 and 2 needs 100000. Example: stage 1
		// with 12000 stored gives req_int 10000, and 12000 >= 10000, so one tier is ready.
		switch (achiv_int) {
		case 0:
			req_int = 1000;
			break;
		case 1:
			req_int = 10000;
			break;
		case 2:
			req_int = 100000;
			break;

		}
		// Stages of 3 and above match no case and leave req_int at 0, so the achiv_int < 3 test is
		// what keeps finished categories from counting.
		if (curr_int >= req_int&&achiv_int<3) {
			//Achivement Ready to Complete
			Achivement_Done++;
		}
	}

	/// <summary>
	/// Same pattern as Earn_coin, with thresholds of 100, 1000 and 5000 for stages 0, 1 and 2.
	/// </summary>
	public void Served_Medicines(){
		int achiv_int = PlayerPrefs.GetInt ("Achivement_Served_Medicins");
		int req_int=0;
		int curr_int = PlayerPrefs.GetInt ("Hospital_Served_Medicins");
		switch (achiv_int) {
		case 0:
			req_int = 100;
			break;
		case 1:
			req_int = 1000;
			break;
		case 2:
			req_int = 5000;
			break;

		}
		if (curr_int >= req_int&&achiv_int<3) {
			//Achivement Ready to Complete
			Achivement_Done++;
		}
	}
	/// <summary>
	/// Same pattern as Earn_coin, with thresholds of 50, 500 and 2500 for stages 0, 1 and 2.
	/// </summary>
	public void Cure_Patients(){
		int achiv_int = PlayerPrefs.GetInt ("Achivement_Cure_Patients");
		int req_int=0;
		int curr_int = PlayerPrefs.GetInt ("Hospital_Cure_Patients");
		switch (achiv_int) {
		case 0:
			req_int = 50;
			break;
		case 1:
			req_int = 500;
			break;
		case 2:
			req_int = 2500;
			break;

		}
		if (curr_int >= req_int&&achiv_int<3) {
			//Achivement Ready to Complete
			Achivement_Done++;
		}
	}
	/// <summary>
	/// Same pattern as Earn_coin, with thresholds of 25, 250 and 1000 for stages 0, 1 and 2.
	/// </summary>
	public void Lost_Patients(){
		int achiv_int = PlayerPrefs.GetInt ("Achivement_Lost_Patients");
		int req_int=0;
		int curr_int = PlayerPrefs.GetInt ("Hospital_Lost_Patients");
		switch (achiv_int) {
		case 0:
			req_int = 25;
			break;
		case 1:
			req_int = 250;
			break;
		case 2:
			req_int = 1000;
			break;

		}
		if (curr_int >= req_int&&achiv_int<3) {
			//Achivement Ready to Complete
			Achivement_Done++;
		}
	}
	/// <summary>
	/// Same pattern as Earn_coin, with thresholds of 15, 30 and 45 for stages 0, 1 and 2; stage 1
	/// with 30 stored is ready, because the test is &gt;=.
	/// </summary>
	public void Unlock_Level(){
		int achiv_int = PlayerPrefs.GetInt ("Achivement_Unlock_Levels");
		int req_int=0;
		int curr_int = PlayerPrefs.GetInt ("Hospital_Unlock_Levels");
		switch (achiv_int) {
		case 0:
			req_int = 15;
			break;
		case 1:
			req_int = 30;
			break;
		case 2:
			req_int = 45;
			break;

		}
		if (curr_int >= req_int&&achiv_int<3) {
			//Achivement Ready to Complete
			Achivement_Done++;
		}
	}

	/// <summary>
	/// Calls Google_Achivement_Unlock once per category in a fixed order. Each name must match a
	/// switch case there exactly, or that call does nothing.
	/// </summary>
	private void Google_Achivements_Unlock_Check(){
		for (int i = 0; i < 5; i++) {
			if (i == 0) {
				Google_Achivement_Unlock ("Earn Coin");
			} else if (i == 1) {
				Google_Achivement_Unlock ("Served Medicin");
			} else if (i == 2) {
				Google_Achivement_Unlock ("Cure Patients");
			} else if (i == 3) {
				Google_Achivement_Unlock ("Lost Patients");
			} else if (i == 4) {
				Google_Achivement_Unlock ("Unlock Levels");
			}
		}
	}
	/// <summary>
	/// Reports tiers cumulatively: a stored stage n reports tiers 1 through n, capped at three, so
	/// stage 2 sends tiers 1 and 2 together. Stage 0 or an unrecognised name sends nothing. Each
	/// report passes a null callback, so its outcome isn't checked here.
	/// </summary>
	public void Google_Achivement_Unlock(string achivement_name){
		switch (achivement_name) {
		case "Earn Coin":
			{
				int val = PlayerPrefs.GetInt ("Achivement_Total_Earn_Coin");
				if (val == 1) {
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_EARN_COIN_1", null);
				} else if (val == 2) {
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_EARN_COIN_1", null);
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_EARN_COIN_2", null);
				} else if (val > 2) {
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_EARN_COIN_1", null);
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_EARN_COIN_2", null);
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_EARN_COIN_3", null);
				}
				break;
			}
		case "Served Medicin":
			{
				int val = PlayerPrefs.GetInt ("Achivement_Served_Medicins");
				if (val == 1) {
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_SERVED_MEDICINE_1", null);
				} else if (val == 2) {
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_SERVED_MEDICINE_1", null);
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_SERVED_MEDICINE_2", null);
				} else if (val > 2) {
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_SERVED_MEDICINE_1", null);
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_SERVED_MEDICINE_2", null);
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_SERVED_MEDICINE_3", null);
				}
				break;
			}
		case "Cure Patients":
			{
				int val = PlayerPrefs.GetInt ("Achivement_Cure_Patients");
				if (val == 1) {
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_CURE_PATIENTS_1", null);
				} else if (val == 2) {
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_CURE_PATIENTS_1", null);
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_CURE_PATIENTS_2", null);
				} else if (val > 2) {
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_CURE_PATIENTS_1", null);
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_CURE_PATIENTS_2", null);
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_CURE_PATIENTS_3", null);
				}
				break;
			}
		case "Lost Patients":
			{
				int val = PlayerPrefs.GetInt ("Achivement_Lost_Patients");
				if (val == 1) {
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_LOST_PATIENTS_1", null);
				} else if (val == 2) {
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_LOST_PATIENTS_1", null);
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_LOST_PATIENTS_2", null);
				} else if (val > 2) {
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_LOST_PATIENTS_1", null);
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_LOST_PATIENTS_2", null);
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_LOST_PATIENTS_3", null);
				}
				break;
			}
		case "Unlock Levels":
			{
				int val = PlayerPrefs.GetInt ("Achivement_Unlock_Levels");
				if (val == 1) {
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_UNLOCK_LEVELS_1", null);
				} else if (val == 2) {
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_UNLOCK_LEVELS_1", null);
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_UNLOCK_LEVELS_2", null);
				} else if (val > 2) {
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_UNLOCK_LEVELS_1", null);
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_UNLOCK_LEVELS_2", null);
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement ("ACHIEVEMENT_ID_UNLOCK_LEVELS_3", null);
				}
				break;
			}
		}
	}
}
