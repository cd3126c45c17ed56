/*
 * Mirrors a fixed set of PlayerPrefs keys to a Google Play Games saved game and back. Setting the
 * static isSaveDataOnServer makes the next Update write every present key as text lines and commit
 * them. login sets gamelogic_engine.dataOnServer when a non-empty save exists and the player has
 * not turned it down. LoadingBtn parses the lines back into PlayerPrefs, restarts both stores and
 * loads the home scene. Awake activates the platform before Start signs in through
 * Social.localUser.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using GooglePlayGames;

public class Hospital_SaveData : MonoBehaviour {

	public static bool isSaveDataOnServer;
	const string saved_game_name = "Hospital_SaveData";
	static readonly string[] progress_keys = {
		"Total_money", "Total_gem", "Total_energy", "selected_mode", "current_level_mode3", "current_level_mode4",
		"mode3_level_star_key", "mode3_level_unlock_key", "mode4_level_star_key", "mode4_level_unlock_key",
		"mode3_unlock", "mode4_unlock", "totalLevelsUnlock1_counting",
		"Hospital_Cure_Patients", "Hospital_Served_Medicins", "Hospital_Total_Earn_Coin", "Hospital_Lost_Patients", "Hospital_Unlock_Levels", "Hospital2_Unlock_Levels",
		"Achivement_Cure_Patients", "Achivement_Served_Medicins", "Achivement_Total_Earn_Coin", "Achivement_Lost_Patients", "Achivement_Unlock_Levels",
		"Hospital2_Big_Tree1", "Hospital2_Big_Tree2", "Hospital2_Cylender", "Hospital2_Flowers", "Hospital2_Gamla1",
		"Hospital2_Sofa_Table", "Hospital2_Sofa_mat", "Hospital2_Welcome_mat", "Hospital2_curtain",
		"isInApp", "isUnlimited_energy", "isModeUnlock_byInapp",
		"Hospital_upgrade_value_key", "Hospital2_upgrade_value_key", "counter_timer_on_hospital", "counter_timer_on_hospital2",
		"Hospitalroom14_buy", "Hospitalroom16_buy", "Hospitalroom18_buy", "Hospitalroom19_buy",
		"Hospital2room14_buy", "Hospital2room16_buy", "Hospital2room18_buy", "Hospital2room19_buy",
		"10001", "Date_10001", "last_time_energy_notification_set"
	};

	void Awake () {
		PlayGamesPlatform.Activate ();
	}

	void Start () {
		login ();
	}

	// the progress keys, the stores' counters and their upgrade timers ("101".."116", set at "Date_" / "Date2_")
	List<string> saved_keys () {
		// The key set is the fixed progress keys, each store's counter_name entries and, for 101
		// through 116, the number plus its Date_ and Date2_ forms: 16 × 3 = 48 keys.
		List<string> keys = new List<string> (progress_keys);
		keys.AddRange (GetComponent<Hospital_store> ().counter_name);
		keys.AddRange (GetComponent<Hospital2_store> ().counter_name);
		for (int i = 101; i <= 116; i++) {
			keys.AddRange (new string[] { i.ToString (), "Date_" + i, "Date2_" + i });
		}
		return keys;
	}

	void Update () {
		if (isSaveDataOnServer) {
			// The flag is cleared before the sign-in check, so a request made while signed out is
			// dropped, not retried on a later frame.
			isSaveDataOnServer = false;
			if (Social.localUser.authenticated) {
				StringBuilder data = new StringBuilder ();
				foreach (string key in saved_keys ()) {
					if (PlayerPrefs.HasKey (key)) {
						string s = PlayerPrefs.GetString (key);
						// Each present key becomes one line: key, tab, s, tab, string when the
						// string read is non-empty, otherwise key, tab, i, tab, the int. Keys
						// absent from PlayerPrefs are left out.
						data.Append (key + "\t" + (s != string.Empty ? "s\t" + s : "i\t" + PlayerPrefs.GetInt (key)) + "\n");
					}
				}
				PlayGamesPlatform.Instance.SavedGame.CommitUpdate (saved_game_name, Encoding.UTF8.GetBytes (data.ToString ()), null);
			}
		}
	}

	// signs in; a saved game on the server is offered once, unless the player declined it
	public static void login () {
		Social.localUser.Authenticate ((bool success) => {
			if (success) {
				PlayGamesPlatform.Instance.SavedGame.ReadBinaryData (saved_game_name, (SavedGameRequestStatus status, byte[] data) => {
					// Only a successful, non-empty read counts, and only while isLoadFromServer is
					// unset or true; LoadingBtn sets it false, so the offer stops after one
					// restore.
					if (status == SavedGameRequestStatus.Success && data.Length > 0 && (!PlayerPrefs.HasKey ("isLoadFromServer") || PlayerPrefsX.GetBool ("isLoadFromServer"))) {
						gamelogic_engine.dataOnServer = true;
					}
				});
			}
		});
	}

	public void LoadingBtn () {
		PlayGamesPlatform.Instance.SavedGame.ReadBinaryData (saved_game_name, (SavedGameRequestStatus status, byte[] data) => {
			if (status != SavedGameRequestStatus.Success) {
				return;
			}
			foreach (string line in Encoding.UTF8.GetString (data).Split ('\n')) {
				string[] p = line.Split ('\t');
				// Lines without exactly three tab-separated fields are skipped, such as the empty
				// piece after the final newline.
				if (p.Length != 3) {
					continue;
				}
				if (p [1] == "i") {
					PlayerPrefs.SetInt (p [0], int.Parse (p [2]));
				} else {
					PlayerPrefs.SetString (p [0], p [2]);
				}
			}
			PlayerPrefsX.SetBool ("isLoadFromServer", false);
			StoreManagerScript.isUnlimited_energy = PlayerPrefsX.GetBool ("isUnlimited_energy");
			// the stores read the restored upgrades and timers again
			GetComponent<Hospital_store> ().Invoke ("Start", 0f);
			GetComponent<Hospital2_store> ().Invoke ("Start", 0f);
			Application.LoadLevel ("home");
		});
	}
}
