/*
 * Runs the HUD and end-of-level flow of a timed hospital level. Start reads the target, max money
 * and time from the level manager on the customer_manager object, derives three money thresholds
 * from the mode-4 level number, shows the bought food counters, localizes labels and starts a
 * one-second countdown. A level ends through comp_level_category or stop_timer, which pick a short
 * rating prompt by collected money; after_shown_stop_timer then banks the money, saves stars and
 * unlocks, and opens the complete or fail panel. Pause, resume and focus handlers switch
 * Time.timeScale, the no-touch blocker and the counters' colliders together.
 */
using UnityEngine;
using System.Collections;
using GooglePlayGames.BasicApi;

/// <summary>
/// Expects the level scene to contain objects found by name and path (customer_manager, Greedy,
/// excellent_particle, floor_Counters, tutorial). It also reads and writes static state in
/// home_script, Hospital2_customer_manager, SoundHandler and gamelogic_engine, so those classes
/// must be set up before Start runs.
/// </summary>
public class Hospital2_UIManager : MonoBehaviour
{
	/// <summary>
	/// Shows the player's running money. It is refreshed only in counter_amount_anim, from
	/// Hospital2_player.player_collect_money.
	/// </summary>
	public UILabel cash_amount_label;
	/// <summary>
	/// Its UILabel gets the "MM:SS" text on each tick of the timer coroutine.
	/// </summary>
	public GameObject time_label;
	/// <summary>
	/// Success panel filled by after_shown_stop_timer. Its activeSelf, together with
	/// level_fail_panel's, makes the application pause and focus handlers leave time and colliders
	/// alone once results are showing.
	/// </summary>
	public GameObject level_comp_prompt;
	/// <summary>
	/// Pause panel opened by pause and OnApplicationPause, and closed by resume and
	/// OnApplicationFocus.
	/// </summary>
	public GameObject pause_pmpt;
	/// <summary>
	/// Briefing panel whose target and remaining-patients values are filled each time brief_btn
	/// opens it.
	/// </summary>
	public GameObject brief_panel;
	/// <summary>
	/// Failure panel shown by after_shown_stop_timer when money stays below the one-star threshold.
	/// </summary>
	public GameObject level_fail_panel;
	/// <summary>
	/// Rating prompt opened from after_shown_stop_timer once the saved rate counter reaches its
	/// current threshold.
	/// </summary>
	public GameObject rate_us_prompt;
	/// <summary>
	/// Full-screen blocker that is switched on whenever a panel or result prompt is up and switched
	/// off when play resumes.
	/// </summary>
	public GameObject sprite_no_touch;
	/// <summary>
	/// Pause button, money background and time background, revealed one after another by
	/// btn_anin_start.
	/// </summary>
	public GameObject pause_btn;
	public GameObject money_bg;
	public GameObject time_bg;
	/// <summary>
	/// Yellow marks an earned star and brown an unearned one on the result panels.
	/// </summary>
	public Sprite yellow_star1, brown_star1;
	/// <summary>
	/// Coin effect prefab that counter_amount_anim instantiates and destroys five seconds later.
	/// </summary>
	public GameObject coin_animation;


	/// <summary>
	/// Supplies level_target, max_money and level_time for the thresholds and the countdown.
	/// </summary>
	private Hospital2_Level_manager_resort level_mag_obj;
	/// <summary>
	/// Read when time runs out to see whether any customers are still in cust_on_enter.
	/// </summary>
	private Hospital2_customer_manager cust_mang_obj;
	/// <summary>
	/// Money thresholds for one, two and three stars, set once in Start. Every tier check tests the
	/// three-star value first, so the highest threshold met decides the result.
	/// </summary>
	int one_star_amount, two_star_amount, three_star_amount;
	/// <summary>
	/// The first six entries must be named so that "Hospital2" + name + "_buy" is their purchase
	/// key; entries from index 6 on are re-enabled unconditionally. Every entry needs a
	/// BoxCollider2D.
	/// </summary>
	public GameObject[] all_collider_go;
	/// <summary>
	/// Root of the tutorial call-outs that lang_change_tutorial relabels.
	/// </summary>
	public GameObject tutorial_panel;
	/// <summary>
	/// Needs at least four entries; index 0 to 3 follow the Hospital2food1_buy to
	/// Hospital2food4_buy flags.
	/// </summary>
	public GameObject[] foodCounter;

	// Use this for initialization
	void Start ()
	{
		// The gameplay greedy object is visible during play; the completion one is reserved for
		// the success panel.
		greedyGamePlay.SetActive (true);
		greedyGameComplete.SetActive (false);
		// Static fields keep their values across scene loads, so each level resets the
		// leftover-customer count, the countdown and the stop flags here.
		customer_leftAfterTime = 0;
		time_seconds = 0;
		customer_stopped_fail_level = false;
		// Both components are taken from the same customer_manager object. If that object is
		// missing, Start stops here with a null reference.
		level_mag_obj = GameObject.Find ("customer_manager").GetComponent<Hospital2_Level_manager_resort> ();
		cust_mang_obj = GameObject.Find ("customer_manager").GetComponent<Hospital2_customer_manager> ();

		// Localizes every panel before they are hidden below. It needs Player and
		// rate_us_Feedback_prompt assigned, because every language case writes to them.
		lang_change ();
		customer_stopped = false;
		// Overrides any inspector value of mode_no with 3 for this scene.
		mode_no = 3;
		level_comp_prompt.SetActive (false);
		level_fail_panel.SetActive (false);
		Close_Stand.SetActive (false);
		Hospital_Close_prompt.SetActive (false);
		// Started by name, like timer and comp_prompt, so StopCoroutine can stop it by the same
		// string.
		StartCoroutine ("btn_anin_start");
		// Hides the loading panel left over from the scene switch, if that object survived into
		// this scene.
		if (GameObject.Find ("Loading_root") != null) {
			GameObject.Find ("Loading_root").transform.Find ("LoadingPanel").gameObject.SetActive (false);
		}

		/*----Star-Criteria----*/

		if (home_script.mode4_level_no <= 1) {
			one_star_amount = level_mag_obj.level_target;
			// The float product is truncated by the int cast; for example 0.5f * 333 = 166.5
			// becomes 166.
			two_star_amount = (int)(0.5f * level_mag_obj.max_money);
			three_star_amount = (int)(0.7f * level_mag_obj.max_money);
		} else if (home_script.mode4_level_no > 1 && home_script.mode4_level_no <= 10) {
			one_star_amount = (int)(0.5f * level_mag_obj.max_money);
			two_star_amount = (int)(0.7f * level_mag_obj.max_money);
			three_star_amount = (int)(0.9f * level_mag_obj.max_money);
			
		} else if (home_script.mode4_level_no > 10 && home_script.mode4_level_no <= 20) {
			one_star_amount = (int)(0.7f * level_mag_obj.max_money);
			two_star_amount = (int)(0.8f * level_mag_obj.max_money);
			three_star_amount = (int)(0.95f * level_mag_obj.max_money);
		} else if (home_script.mode4_level_no > 20 && home_script.mode4_level_no <= 50) {
			one_star_amount = (int)(0.8f * level_mag_obj.max_money);
			two_star_amount = (int)(0.9f * level_mag_obj.max_money);
			three_star_amount = (int)(0.95f * level_mag_obj.max_money);
		} else {
			one_star_amount = (int)(0.85f * level_mag_obj.max_money);
			two_star_amount = (int)(0.9f * level_mag_obj.max_money);
			three_star_amount = (int)(0.95f * level_mag_obj.max_money);
		}

		// Each of the four food counters is shown only when its purchase flag is set; a missing
		// flag hides the counter.
		if(PlayerPrefsX.GetBool("Hospital2food1_buy"))
		{
			foodCounter[0].SetActive(true);
		}
		else
		{
			foodCounter[0].SetActive(false);
		}

		if(PlayerPrefsX.GetBool("Hospital2food2_buy"))
		{
			foodCounter[1].SetActive(true);
		}
		else
		{
			foodCounter[1].SetActive(false);
		}

		if(PlayerPrefsX.GetBool("Hospital2food3_buy"))
		{
			foodCounter[2].SetActive(true);
		}
		else
		{
			foodCounter[2].SetActive(false);
		}

		if(PlayerPrefsX.GetBool("Hospital2food4_buy"))
		{
			foodCounter[3].SetActive(true);
		}
		else
		{
			foodCounter[3].SetActive(false);
		}

		// The countdown starts from the level's time in seconds; timer decrements this shared
		// field.
		time_seconds = level_mag_obj.level_time;
		// The countdown begins only after the thresholds are set, since later steps compare
		// against them.
		StartCoroutine ("timer");
		// Kept for home and after_shown_stop_timer, which both call refreshCalled on it.
		greedy = GameObject.Find ("Greedy").GetComponent<GreedyCampaignLoader> ();
		// Ads stay hidden during play. Pause, restart, next_level and home unhide them, and resume
		// and close_brief hide them again.
		gamelogic_engine._instance.Hide_Ads ();
	}

	/// <summary>
	/// Hides the three HUD elements, then shows them 0.1 seconds apart and raises the popup sound
	/// flag for each. WaitForSeconds uses scaled time, so the reveal stalls while Time.timeScale is
	/// 0.
	/// </summary>
	IEnumerator btn_anin_start ()
	{
		pause_btn.SetActive (false);
		money_bg.SetActive (false);
		time_bg.SetActive (false);
		yield return new WaitForSeconds (0.1f);
		pause_btn.SetActive (true);
		SoundHandler.isButton_popup = true;
		yield return new WaitForSeconds (0.1f);
		money_bg.SetActive (true);
		SoundHandler.isButton_popup = true;
		yield return new WaitForSeconds (0.1f);
		time_bg.SetActive (true);
		SoundHandler.isButton_popup = true;
	}

	/// <summary>
	/// Reloads the same level through the blank switch scene, which reads scene_load_name to know
	/// what to open next.
	/// </summary>
	void restart ()
	{
		// Time.timeScale is global and survives scene loads, so it is reset here; otherwise a
		// restart from the pause panel would carry a frozen clock into the next scene.
		Time.timeScale = 1f;
		// Saves the current level number unchanged, so the store scene reopens this same level.
		PlayerPrefs.SetInt ("current_level_mode4", home_script.mode4_level_no);
		loadingScript.loading_bar_anim = true;
		gamelogic_engine.scene_load_name = "hospital2_store";
		Application.LoadLevel ("blank_scene_switch");
		gamelogic_engine._instance.UnHide_Ads ();
	}

	/// <summary>
	/// Same scene switch as restart, but it advances the static level number first. Example: level
	/// 7 becomes 8, and 8 is saved as current_level_mode4.
	/// </summary>
	void next_level ()
	{
		Time.timeScale = 1f;
		home_script.mode4_level_no += 1;
		PlayerPrefs.SetInt ("current_level_mode4", home_script.mode4_level_no);
		loadingScript.loading_bar_anim = true;
		gamelogic_engine.scene_load_name = "hospital2_store";
		Application.LoadLevel ("blank_scene_switch");
		gamelogic_engine._instance.UnHide_Ads ();
	}

	/// <summary>
	/// Returns to the home scene through the blank switch scene, after unhiding ads and refreshing
	/// the greedy loader.
	/// </summary>
	void home ()
	{
		gamelogic_engine._instance.UnHide_Ads ();
		greedy.refreshCalled ();
		Time.timeScale = 1f;
		loadingScript.loading_bar_anim = true;
		gamelogic_engine.scene_load_name = "home";
		Application.LoadLevel ("blank_scene_switch");
	}

	/// <summary>
	/// Reverses pause. Colliders are restored through set_counter_collider_true, so counters whose
	/// purchase flag is unset stay disabled.
	/// </summary>
	void resume ()
	{
		greedyGamePlay.SetActive (true);
		gamelogic_engine._instance.Hide_Ads ();
		sprite_no_touch.SetActive (false);
		Time.timeScale = 1f;
		set_counter_collider_true ();
		pause_pmpt.SetActive (false);
	}

	/// <summary>
	/// Blocks touches and fills the briefing values from the level target and the static
	/// level_com_check count. It does not change Time.timeScale, so the countdown keeps running
	/// while the briefing is open.
	/// </summary>
	void brief_btn ()
	{
		sprite_no_touch.SetActive (true);
		// Path lookups under the panel: a renamed child makes Find return null and this line
		// throws.
		brief_panel.transform.Find ("Panel/target_value").GetComponent<UILabel> ().text = level_mag_obj.level_target.ToString ();
		brief_panel.transform.Find ("Panel/customer_value").GetComponent<UILabel> ().text = Hospital2_customer_manager.level_com_check.ToString ();
		brief_panel.SetActive (true);
	}

	/// <summary>
	/// Closes the briefing and hides ads again.
	/// </summary>
	void close_brief ()
	{
		gamelogic_engine._instance.Hide_Ads ();
		sprite_no_touch.SetActive (false);
		brief_panel.SetActive (false);
	}

	/// <summary>
	/// Freezing Time.timeScale also halts the timer's WaitForSeconds, so the countdown stops while
	/// paused. Colliders are disabled first so no counter can be tapped behind the panel.
	/// </summary>
	void pause ()
	{
		greedyGamePlay.SetActive (false);
		set_counter_collider_false ();
		sprite_no_touch.SetActive (true);
		Time.timeScale = 0f;
		pause_pmpt.SetActive (true);
		gamelogic_engine._instance.UnHide_Ads ();
	}

	/// <summary>
	/// Remaining seconds of the level; set from level_time in Start and counted down by timer.
	/// </summary>
	int time_seconds;

	/// <summary>
	/// Each run waits one scaled second, decrements, updates the label and starts a fresh run of
	/// itself by name. StopCoroutine("timer") therefore only needs to stop the run that is
	/// currently waiting. Example: 125 becomes 124, which is 2 minutes and 4 seconds and shows as
	/// "02:04".
	/// </summary>
	IEnumerator timer ()
	{
		yield return new WaitForSeconds (1f);
		if (time_seconds > 0) {
			time_seconds--;
			// Minutes are not capped, so 100 or more minutes would show as three digits.
			mint_count = time_seconds / 60;
			sec_count = time_seconds % 60;
			if (mint_count < 10) {
				// Pads single digits with a leading zero so the label keeps the MM:SS shape.
				mint_string = "0" + mint_count.ToString ();
			} else {
				mint_string = mint_count.ToString ();
			}
			if (sec_count < 10) {
				sec_string = "0" + sec_count.ToString ();
			} else {
				sec_string = sec_count.ToString ();
			}
			time_label.GetComponent<UILabel> ().text = mint_string + ":" + sec_string;
			StartCoroutine ("timer");
		} else {
			time_seconds = 0;
			StopCoroutine ("timer");
			// Static flag read by the customer manager to react to the time-out.
			Hospital2_customer_manager.isTimeOut = true;
			// The closed-stand and closed-hospital prompt appear only when no customer is listed
			// in cust_on_enter at that moment.
			if (cust_mang_obj.cust_on_enter.Count == 0) {
				Close_Stand.SetActive (true);
				Hospital_Close_prompt.SetActive (true);
			}

			// Collects every object tagged "customer". Each one must carry Hospital2_wayHolder, or
			// the loop below throws.
			customer_tl = GameObject.FindGameObjectsWithTag ("customer");

			foreach (GameObject g in customer_tl) {
				if (g.GetComponent<Hospital2_wayHolder> ().customer_parent == null) {
					// Counts tagged customers whose customer_parent is null and adds them to the
					// static total that Start reset.
					customer_leftAfterTime++;
				}
			}

			if (customer_leftAfterTime == 0) {
			}
		}
	}

	/// <summary>
	/// Updates the cash label from the player's collected total and spawns a coin effect. The
	/// effect is placed at the exit reception's coin_place when that object exists, otherwise it
	/// stays at the prefab's own position. Raising isamount_transfer lets SoundHandler play the
	/// transfer sound.
	/// </summary>
	public void counter_amount_anim (int amount, string room_name)
	{
		SoundHandler.isamount_transfer = true;
		cash_amount_label.text = Player.GetComponent<Hospital2_player> ().player_collect_money.ToString ();
		// A new instance is made on every call, so several transfers in a row overlap; each
		// instance removes itself after five seconds.
		GameObject transfer_anim = Instantiate (coin_animation);

			// Looks up the path twice; the first lookup only guards against a missing object.
			if (GameObject.Find ("floor_Counters/Exit_reception/coin_place") != null) {
				transfer_anim.transform.position = GameObject.Find ("floor_Counters/Exit_reception/coin_place").transform.position;
			}
			

		Destroy (transfer_anim, 5f);
	}

	/// <summary>
	/// Ends the level at once. It stops the countdown, freezes the player and its animator, and
	/// shows the rating prompt for the reached tier. comp_prompt turns the prompt's no_touch
	/// collider on after 0.2 seconds, and go_false closes the prompt after 5 seconds and opens the
	/// result panel if nothing has closed it first.
	/// </summary>
	public void comp_level_category ()
	{
		StopCoroutine ("timer");
		set_counter_collider_false ();
		// suspended is set before the mover component is disabled, so the mover also holds still
		// if it is enabled again later.
		Player.GetComponent<Hospital2_wayPointMover> ().suspended = true;
		Player.GetComponent<Hospital2_player> ().enabled = false;
		Player.GetComponent<Hospital2_wayPointMover> ().enabled = false;
		Player.transform.Find ("p_img").GetComponent<Animator> ().enabled = false;
		Hospital2_player player_script = Player.GetComponent<Hospital2_player> ();
		// Example with thresholds 700, 800 and 950: 820 shows comp_prompt2, 960 shows
		// comp_prompt1, and 650 goes to the fail branch.
		if (player_script.player_collect_money >= one_star_amount) {
			SoundHandler.SoundChange_levelcomp = true;
			// The server-save flag is raised only on a pass; a failed level leaves it untouched.
			Hospital_SaveData.isSaveDataOnServer = true;
			if (player_script.player_collect_money >= three_star_amount) {
				transform.Find ("comp_prompt1").gameObject.SetActive (true);
				// The prompt's no_touch collider stays off for its first 0.2 seconds, until
				// comp_prompt turns it back on.
				transform.Find ("comp_prompt1/no_touch").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("excellent_particle").transform.Find ("particle_show").gameObject.SetActive (true);
				// pmt_false_go is shared with comp_prompt, go_false and after_shown_stop_timer,
				// which all act on whichever prompt was chosen here.
				pmt_false_go = transform.Find ("comp_prompt1").gameObject;
			} else if (player_script.player_collect_money >= two_star_amount) {
				transform.Find ("comp_prompt2").gameObject.SetActive (true);
				transform.Find ("comp_prompt2/no_touch").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("excellent_particle").transform.Find ("particle_show").gameObject.SetActive (true);
				pmt_false_go = transform.Find ("comp_prompt2").gameObject;
			} else if (player_script.player_collect_money >= one_star_amount) {
				transform.Find ("comp_prompt3").gameObject.SetActive (true);
				transform.Find ("comp_prompt3/no_touch").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("excellent_particle").transform.Find ("particle_show").gameObject.SetActive (true);
				pmt_false_go = transform.Find ("comp_prompt3").gameObject;
			}
			// Started by name; it reads pmt_false_go only after its wait, so that field must
			// already be set.
			StartCoroutine ("comp_prompt");

		} else {
			// Below one star. The fail prompt follows the same 0.2-second collider delay as the
			// success prompts.
			SoundHandler.SoundChange_fail = true;
			transform.Find ("fail_prompt").gameObject.SetActive (true);
			transform.Find ("fail_prompt/no_touch").GetComponent<BoxCollider> ().enabled = false;
			pmt_false_go = transform.Find ("fail_prompt").gameObject;
			StartCoroutine ("comp_prompt");
		}
		// Blocks touches behind the prompt; the result panels opened later keep it on.
		sprite_no_touch.SetActive (true);
		// Gets the prompt object directly, so a later change to pmt_false_go does not change which
		// object this timer closes.
		StartCoroutine (go_false (pmt_false_go));
	}

	/// <summary>
	/// After 0.2 scaled seconds, enables the no_touch collider of the prompt currently held in
	/// pmt_false_go.
	/// </summary>
	IEnumerator comp_prompt ()
	{
		yield return new WaitForSeconds (0.2f);
		pmt_false_go.transform.Find ("no_touch").GetComponent<BoxCollider> ().enabled = true;
		StopCoroutine ("comp_prompt");
	}

	/// <summary>
	/// Closes the prompt after five scaled seconds. The activeSelf check matters: if a tap handler
	/// such as comp1_img_false already hid the prompt and ran after_shown_stop_timer, this call
	/// does nothing, so the results are not banked twice.
	/// </summary>
	IEnumerator go_false (GameObject go)
	{
		yield return new WaitForSeconds (5f);
		if (go.activeSelf) {
			go.SetActive (false);
			after_shown_stop_timer ();
		}
	}

	/// <summary>
	/// Result stage, reached from go_false or the *_img_false tap handlers. It hides the particle
	/// and prompt, raises the sound flags and refreshes the greedy loader. On a pass it banks
	/// money, reports the score, fills the labels, sets stars, unlocks the next level and counts
	/// toward the rate prompt. On a fail it banks money and shows three brown stars. Both paths end
	/// with a full-screen ad.
	/// </summary>
	public void after_shown_stop_timer ()
	{
		greedyGamePlay.SetActive (false);
		// Runs on the fail path too, so excellent_particle must exist even when it was never
		// shown.
		GameObject.Find ("excellent_particle").transform.Find ("particle_show").gameObject.SetActive (false);
		pmt_false_go.SetActive (false);
		SoundHandler.stop_sound = true;
		SoundHandler.isopen_prompt = true;
		greedy.refreshCalled ();
		GameObject showPanel;
		Hospital2_player player_script = Player.GetComponent<Hospital2_player> ();
		// Uses the same one-star test as the prompt choice, so the panel always matches the prompt
		// that was shown.
		if (player_script.player_collect_money >= one_star_amount) {
			greedyGameComplete.SetActive (true);
			showPanel = level_comp_prompt;
			// The stars are kept inactive while their sprites and animators are set, and switched
			// on together further down.
			showPanel.transform.Find ("Panel/star1").gameObject.SetActive (false);
			showPanel.transform.Find ("Panel/star2").gameObject.SetActive (false);
			showPanel.transform.Find ("Panel/star3").gameObject.SetActive (false);
			// Collected money is added to both saved totals on a pass and on a fail alike.
			int total_money = PlayerPrefs.GetInt ("Total_money");
			total_money = total_money + player_script.player_collect_money;
			PlayerPrefs.SetInt ("Hospital_Total_Earn_Coin", PlayerPrefs.GetInt ("Hospital_Total_Earn_Coin") + player_script.player_collect_money);
			PlayerPrefs.SetInt ("Total_money", total_money);
			// Adds this level's money to the cumulative leaderboard score before the labels are
			// filled.
			submit_score (player_script.player_collect_money);
			// Earnings shown are collected money minus the static bonus. Example: 820 collected
			// with a bonus of 120 shows 700 earnings and 120 bonus.
			showPanel.transform.Find ("Panel/earning_value").GetComponent<UILabel> ().text = (player_script.player_collect_money - Hospital2_customer_manager.bonus_amount).ToString ();
			showPanel.transform.Find ("Panel/bonus_value").GetComponent<UILabel> ().text = Hospital2_customer_manager.bonus_amount.ToString ();
			// Lost patients are total minus served, from the customer manager's static counters.
			showPanel.transform.Find ("Panel/lost_value").GetComponent<UILabel> ().text = (Hospital2_customer_manager.customer_total - Hospital2_customer_manager.customer_served).ToString ();
			showPanel.transform.Find ("Panel/served_value").GetComponent<UILabel> ().text = Hospital2_customer_manager.customer_served.ToString ();
			// Level 80 has no next-level button; the same number caps the unlock and current-level
			// steps below.
			if (home_script.mode4_level_no == 80) {
				showPanel.transform.Find ("Panel/next_level").gameObject.SetActive (false);
			}
			showPanel.SetActive (true);
			// Only earned stars get a yellow sprite and an enabled animator; the others stay brown
			// and still.
			if (player_script.player_collect_money >= three_star_amount) {
				showPanel.transform.Find ("Panel/star1").GetComponent<UI2DSprite> ().sprite2D = yellow_star1;
				showPanel.transform.Find ("Panel/star2").GetComponent<UI2DSprite> ().sprite2D = yellow_star1;
				showPanel.transform.Find ("Panel/star3").GetComponent<UI2DSprite> ().sprite2D = yellow_star1;
				showPanel.transform.Find ("Panel/star1").GetComponent<Animator> ().enabled = true;
				showPanel.transform.Find ("Panel/star2").GetComponent<Animator> ().enabled = true;
				showPanel.transform.Find ("Panel/star3").GetComponent<Animator> ().enabled = true;
				// The star array is indexed by level minus one and is only ever raised. Example: a
				// stored 2 with a three-star result saves 3, while a stored 3 with a two-star
				// result is left unchanged.
				if (home_script.mode4_level_star_value [home_script.mode4_level_no - 1] < 3) {
					home_script.mode4_level_star_value [(home_script.mode4_level_no - 1)] = 3;
					// The whole array is written back whenever one entry rises.
					PlayerPrefsX.SetIntArray ("mode4_level_star_key", home_script.mode4_level_star_value);
				}
			} else if (player_script.player_collect_money >= two_star_amount) {
				showPanel.transform.Find ("Panel/star1").GetComponent<UI2DSprite> ().sprite2D = yellow_star1;
				showPanel.transform.Find ("Panel/star2").GetComponent<UI2DSprite> ().sprite2D = yellow_star1;
				showPanel.transform.Find ("Panel/star3").GetComponent<UI2DSprite> ().sprite2D = brown_star1;
				showPanel.transform.Find ("Panel/star1").GetComponent<Animator> ().enabled = true;
				showPanel.transform.Find ("Panel/star2").GetComponent<Animator> ().enabled = true;
				if (home_script.mode4_level_star_value [(home_script.mode4_level_no - 1)] < 2) {
					home_script.mode4_level_star_value [(home_script.mode4_level_no - 1)] = 2;
					PlayerPrefsX.SetIntArray ("mode4_level_star_key", home_script.mode4_level_star_value);
				}
			} else if (player_script.player_collect_money >= one_star_amount) {
				showPanel.transform.Find ("Panel/star1").GetComponent<UI2DSprite> ().sprite2D = yellow_star1;
				showPanel.transform.Find ("Panel/star2").GetComponent<UI2DSprite> ().sprite2D = brown_star1;
				showPanel.transform.Find ("Panel/star3").GetComponent<UI2DSprite> ().sprite2D = brown_star1;
				showPanel.transform.Find ("Panel/star1").GetComponent<Animator> ().enabled = true;
				if (home_script.mode4_level_star_value [(home_script.mode4_level_no - 1)] < 1) {
					home_script.mode4_level_star_value [(home_script.mode4_level_no - 1)] = 1;
					PlayerPrefsX.SetIntArray ("mode4_level_star_key", home_script.mode4_level_star_value);
				}
			}
			// Shows the three stars only after their sprites and animators are set.
			level_comp_prompt.transform.Find ("Panel/star1").gameObject.SetActive (true);
			level_comp_prompt.transform.Find ("Panel/star2").gameObject.SetActive (true);
			level_comp_prompt.transform.Find ("Panel/star3").gameObject.SetActive (true);
			// Level n sits at index n-1, so index n is the next level; level 80 unlocks nothing.
			if (home_script.mode4_level_no < 80) {
				home_script.mode4_level_unlock [home_script.mode4_level_no] = true;
			}
			// Saved on every pass, even when the level was already unlocked.
			PlayerPrefsX.SetBoolArray ("mode4_level_unlock_key", home_script.mode4_level_unlock);
			if (home_script.mode4_level_no < 80) {
				// Lets the store scene open the next level; on level 80 the stored current level
				// is left as it was.
				PlayerPrefs.SetInt ("current_level_mode4", home_script.mode4_level_no + 1);
			}
			//		showing for rate
			if (!PlayerPrefs.HasKey ("rate_check")) {
				PlayerPrefsX.SetBool ("rate_check", false);
				PlayerPrefs.SetInt ("rate_count", 1);
				PlayerPrefs.SetInt ("ratee_number", 5);
			} else if (!PlayerPrefsX.GetBool ("rate_check")) {
				int rate_count = PlayerPrefs.GetInt ("rate_count");
				rate_count += 1;
				// Compared with ==, so the counter must step onto the threshold exactly; it goes
				// up by one per pass.
				if (rate_count == PlayerPrefs.GetInt ("ratee_number")) {
					rate_us_prompt.SetActive (true);
					rate_count = 0;
					PlayerPrefs.SetInt ("ratee_number", 8);
				}
				PlayerPrefs.SetInt ("rate_count", rate_count);
			}
		} else {
			// Fail path: the money is still banked and reported, but stars, unlocks and the rate
			// counter are left alone.
			showPanel = level_fail_panel;
			int total_money = PlayerPrefs.GetInt ("Total_money");
			total_money = total_money + player_script.player_collect_money;
			PlayerPrefs.SetInt ("Hospital_Total_Earn_Coin", PlayerPrefs.GetInt ("Hospital_Total_Earn_Coin") + player_script.player_collect_money);
			PlayerPrefs.SetInt ("Total_money", total_money);
			submit_score (player_script.player_collect_money);
			showPanel.transform.Find ("Panel/earning_value").GetComponent<UILabel> ().text = (player_script.player_collect_money - Hospital2_customer_manager.bonus_amount).ToString ();
			showPanel.transform.Find ("Panel/bonus_value").GetComponent<UILabel> ().text = Hospital2_customer_manager.bonus_amount.ToString ();
			showPanel.transform.Find ("Panel/lost_value").GetComponent<UILabel> ().text = (Hospital2_customer_manager.customer_total - Hospital2_customer_manager.customer_served).ToString ();
			showPanel.transform.Find ("Panel/served_value").GetComponent<UILabel> ().text = Hospital2_customer_manager.customer_served.ToString ();
			// Every star shows brown on the fail panel.
			showPanel.transform.Find ("Panel/star1").GetComponent<UI2DSprite> ().sprite2D = brown_star1;
			showPanel.transform.Find ("Panel/star2").GetComponent<UI2DSprite> ().sprite2D = brown_star1;
			showPanel.transform.Find ("Panel/star3").GetComponent<UI2DSprite> ().sprite2D = brown_star1;
			showPanel.SetActive (true);
		}
		// The full-screen ad follows both the success and the fail panel.
		gamelogic_engine._instance.fullAd ();
	}

	/// <summary>
	/// Disables every counter collider without checking purchases; used while panels, prompts or
	/// results are showing.
	/// </summary>
	public void set_counter_collider_false ()
	{
		for (int i = 0; i < all_collider_go.Length; i++) {
			all_collider_go [i].GetComponent<BoxCollider2D> ().enabled = false;
		}
	}
	/// <summary>
	/// Restores tapping after a pause. The first six counters follow their purchase flags and the
	/// rest are always enabled.
	/// </summary>
	public void set_counter_collider_true ()
	{
		for (int i = 0; i < all_collider_go.Length; i++) {
			if (i < 6) {
				// Builds the key from the object's name; for example an entry named food1 reads
				// Hospital2food1_buy, the same flag Start checks. An unset flag reads as false, so
				// that counter stays disabled.
				if (!PlayerPrefsX.GetBool ("Hospital2" + all_collider_go [i].name + "_buy")) {
					all_collider_go [i].GetComponent<BoxCollider2D> ().enabled = false;
				} else {
					all_collider_go [i].GetComponent<BoxCollider2D> ().enabled = true;
				}
			} else {
				all_collider_go [i].GetComponent<BoxCollider2D> ().enabled = true;
			}
		}
	}

	/// <summary>
	/// Tap handler for the fail prompt: hides it and runs the result stage at once, ahead of
	/// go_false's five-second timeout.
	/// </summary>
	void fail_img_false ()
	{
		transform.Find ("fail_prompt").gameObject.SetActive (false);
		after_shown_stop_timer ();
	}

	/// <summary>
	/// Tap handler for the three-star prompt: clears the particle and the prompt, then runs the
	/// result stage.
	/// </summary>
	void comp1_img_false ()
	{
		GameObject.Find ("excellent_particle").transform.Find ("particle_show").gameObject.SetActive (false);
		transform.Find ("comp_prompt1").gameObject.SetActive (false);
		after_shown_stop_timer ();
	}

	/// <summary>
	/// Tap handler for the two-star prompt, the same as comp1_img_false for comp_prompt2.
	/// </summary>
	void comp2_img_false ()
	{
		GameObject.Find ("excellent_particle").transform.Find ("particle_show").gameObject.SetActive (false);
		transform.Find ("comp_prompt2").gameObject.SetActive (false);
		after_shown_stop_timer ();
	}

	/// <summary>
	/// Tap handler for the one-star prompt, the same as comp1_img_false for comp_prompt3.
	/// </summary>
	void comp3_img_false ()
	{
		GameObject.Find ("excellent_particle").transform.Find ("particle_show").gameObject.SetActive (false);
		transform.Find ("comp_prompt3").gameObject.SetActive (false);
		after_shown_stop_timer ();
	}

	/// <summary>
	/// Same freeze as pause, but it leaves ads and greedyGamePlay alone, and does nothing once
	/// either result panel is open.
	/// </summary>
	void OnApplicationPause ()
	{
		if (!level_comp_prompt.activeSelf && !level_fail_panel.activeSelf) {
			set_counter_collider_false ();
			sprite_no_touch.SetActive (true);
			Time.timeScale = 0f;
			pause_pmpt.SetActive (true);
		}
	}

	/// <summary>
	/// Undoes the application-pause freeze like resume, but without touching ads or greedyGamePlay.
	/// It is skipped while a result panel is open, so the results stay as they are.
	/// </summary>
	void OnApplicationFocus ()
	{
		if (!level_comp_prompt.activeSelf && !level_fail_panel.activeSelf) {
			sprite_no_touch.SetActive (false);
			Time.timeScale = 1f;
			set_counter_collider_true ();
			pause_pmpt.SetActive (false);
		}
	}

	/// <summary>
	/// The leaderboard score is cumulative: each level's money is added to a total saved under
	/// submit_score_key, and that total is reported. Example: a stored 3000 plus 820 earned saves
	/// and reports 3820.
	/// </summary>
	void submit_score (int score_amount)
	{
		if (!PlayerPrefs.HasKey ("submit_score_key")) {
			PlayerPrefs.SetInt ("submit_score_key", score_amount);
		} else {
			score_amount += PlayerPrefs.GetInt ("submit_score_key");
			PlayerPrefs.SetInt ("submit_score_key", score_amount);
		}
		// Reports through the Google Play Games platform instance; the result arrives in
		// call_back.
		GooglePlayGames.PlayGamesPlatform.Instance.ReportScore (score_amount, "LEADERBOARD_ID_PLACEHOLDER", call_back);
		
	}

	/// <summary>
	/// Receives the report result and ignores it, so a failed report changes nothing here.
	/// </summary>
	void call_back (bool success)
	{
	}


	/// <summary>
	/// Sets every fixed label from the saved language_select string. The case keys are matched
	/// exactly, including "france" and "japenese". Any other value, an unset preference included,
	/// leaves the text as it is in the scene.
	/// </summary>
	void lang_change ()
	{
		switch (PlayerPrefs.GetString ("language_select")) {
		// This case covers the full set of nodes every language sets: the completion and fail
		// panel headings and captions, the briefing captions, the four rating-prompt labels, the
		// time-out line, the pause title, the closed-hospital notice, the player's two hand-full
		// meshes, and the rate-us and feedback prompts.
		case "english": 
			level_comp_prompt.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="Level Completed";
			level_comp_prompt.transform.Find ("Panel/text1").GetComponent<UILabel> ().text ="Earnings";
			level_comp_prompt.transform.Find ("Panel/text2").GetComponent<UILabel> ().text ="Bonus";
			level_comp_prompt.transform.Find ("Panel/text3").GetComponent<UILabel> ().text ="Patients";
			level_comp_prompt.transform.Find ("Panel/text4").GetComponent<UILabel> ().text ="medicated";
			level_comp_prompt.transform.Find ("Panel/text5").GetComponent<UILabel> ().text ="Lost";

			// Captions beside the values that brief_btn fills in.
			brief_panel.transform.Find ("Panel/Briefing_text").GetComponent<UILabel> ().text ="Briefing";
			brief_panel.transform.Find ("Panel/Target_text").GetComponent<UILabel> ().text ="Target :";
			brief_panel.transform.Find ("Panel/customer_text").GetComponent<UILabel> ().text ="Patients  Left :";

			level_fail_panel.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="Level   Failed";
			level_fail_panel.transform.Find ("Panel/text1").GetComponent<UILabel> ().text ="Earnings";
			level_fail_panel.transform.Find ("Panel/text2").GetComponent<UILabel> ().text ="Bonus";
			level_fail_panel.transform.Find ("Panel/text3").GetComponent<UILabel> ().text ="Patients";
			level_fail_panel.transform.Find ("Panel/text4").GetComponent<UILabel> ().text ="medicated";
			level_fail_panel.transform.Find ("Panel/text5").GetComponent<UILabel> ().text ="Lost";

			// Labels of the four short rating prompts that comp_level_category and stop_timer
			// choose between.
			transform.Find ("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="Failed";
			transform.Find ("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="Fantastic";
			transform.Find ("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="GOOD";
			transform.Find ("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="Average";
			transform.Find ("fail_prompt/Panel/ops_time_out").GetComponent<UILabel> ().text ="Oops Time out!!";
			pause_pmpt.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="Paused";
			// Text of the notice that timer shows when time runs out with no customer in
			// cust_on_enter.
			Hospital_Close_prompt.transform.Find ("Panel/bg/text1").GetComponent<UILabel> ().text ="Hospital has been closed for today .Please serve the remaining patient quickly.";
			// The hand-full texts are TextMesh components on the player, not UILabels, so they are
			// looked up with a different component type.
			Player.transform.Find ("hand_full_anim/anim_1").GetComponent<TextMesh> ().text ="Hands Full";
			Player.transform.Find ("hand_full_anim/anim_2").GetComponent<TextMesh> ().text ="Hands Full";
			rate_us_prompt.transform.Find ("Panel/rate_us_text").GetComponent<UILabel> ().text = "Rate Your Experience";
			rate_us_prompt.transform.Find ("Panel/text2").GetComponent<UILabel> ().text = "Would you like to rate us ?";
			rate_us_prompt.transform.Find ("Panel/rate_yes/Label2").GetComponent<UILabel> ().text = "Please Select  Stars first";
			rate_us_prompt.transform.Find ("Panel/rate_yes/Label").GetComponent<UILabel> ().text = "Yes";
			rate_us_prompt.transform.Find ("Panel/rate_later/Label").GetComponent<UILabel> ().text = "No";
            

			// The feedback prompt must be assigned, because this runs from Start for every listed
			// language.
			rate_us_Feedback_prompt.transform.Find ("Panel/rate_us_text").GetComponent<UILabel> ().text = "Feedback";
			rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/feedBackText").GetComponent<UILabel> ().text = "Please write your suggestion";
			rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/submit_lbl").GetComponent<UILabel> ().text = "Submit";
			rate_us_Feedback_prompt.transform.Find ("Panel/mail_box/Label").GetComponent<UILabel> ().text = "Press here to Write";

			break;
		// Same nodes as the english case, with French text.
		case "france":
			level_comp_prompt.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="Niveau terminé";
			level_comp_prompt.transform.Find ("Panel/text1").GetComponent<UILabel> ().text ="Gains";
			level_comp_prompt.transform.Find ("Panel/text2").GetComponent<UILabel> ().text ="Prime";
			level_comp_prompt.transform.Find ("Panel/text3").GetComponent<UILabel> ().text ="Patients";
			level_comp_prompt.transform.Find ("Panel/text4").GetComponent<UILabel> ().text ="médicamenteux";
			level_comp_prompt.transform.Find ("Panel/text5").GetComponent<UILabel> ().text ="Perdu";

			brief_panel.transform.Find ("Panel/Briefing_text").GetComponent<UILabel> ().text ="Briefing";
			brief_panel.transform.Find ("Panel/Target_text").GetComponent<UILabel> ().text ="Cible :";
			brief_panel.transform.Find ("Panel/customer_text").GetComponent<UILabel> ().text ="Patients laissés :";

			level_fail_panel.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="Niveau échoué";
			level_fail_panel.transform.Find ("Panel/text1").GetComponent<UILabel> ().text ="Gains";
			level_fail_panel.transform.Find ("Panel/text2").GetComponent<UILabel> ().text ="Prime";
			level_fail_panel.transform.Find ("Panel/text3").GetComponent<UILabel> ().text ="Patients";
			level_fail_panel.transform.Find ("Panel/text4").GetComponent<UILabel> ().text ="médicamenteux";
			level_fail_panel.transform.Find ("Panel/text5").GetComponent<UILabel> ().text ="Perdu";

			transform.Find ("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="Échoué";
			transform.Find ("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="Fantastique";
			transform.Find ("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="BIEN";
			transform.Find ("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="Moyenne";
			transform.Find ("fail_prompt/Panel/ops_time_out").GetComponent<UILabel> ().text ="Oops Temps en dehors!!";
			pause_pmpt.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="En pause";
			Hospital_Close_prompt.transform.Find ("Panel/bg/text1").GetComponent<UILabel> ().text ="L'hôpital a été fermé pour aujourd'hui. S'il vous plaît servir le patient restant rapidement.";
			Player.transform.Find ("hand_full_anim/anim_1").GetComponent<TextMesh> ().text ="Mains pleines";
			Player.transform.Find ("hand_full_anim/anim_2").GetComponent<TextMesh> ().text ="Mains pleines";
			rate_us_prompt.transform.Find ("Panel/rate_us_text").GetComponent<UILabel> ().text = "Évaluez votre expérience";
			rate_us_prompt.transform.Find ("Panel/text2").GetComponent<UILabel> ().text = "Souhaitez-vous nous évaluer?";
			rate_us_prompt.transform.Find ("Panel/rate_yes/Label2").GetComponent<UILabel> ().text = "Veuillez sélectionner les étoiles en premier";
			rate_us_prompt.transform.Find ("Panel/rate_yes/Label").GetComponent<UILabel> ().text = "Oui";
			rate_us_prompt.transform.Find ("Panel/rate_later/Label").GetComponent<UILabel> ().text = "Non";

			rate_us_Feedback_prompt.transform.Find ("Panel/rate_us_text").GetComponent<UILabel> ().text = "Retour d'information";
			rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/feedBackText").GetComponent<UILabel> ().text = "S'il vous plaît écrivez votre suggestion";
			rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/submit_lbl").GetComponent<UILabel> ().text = "Soumettre";
			rate_us_Feedback_prompt.transform.Find ("Panel/mail_box/Label").GetComponent<UILabel> ().text = "Appuyez ici pour écrire";

			break;
		// Same nodes as the english case, with Russian text.
		case "russian":
			level_comp_prompt.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="Уровень пройден";
			level_comp_prompt.transform.Find ("Panel/text1").GetComponent<UILabel> ().text ="Доходы";
			level_comp_prompt.transform.Find ("Panel/text2").GetComponent<UILabel> ().text ="Бонус";
			level_comp_prompt.transform.Find ("Panel/text3").GetComponent<UILabel> ().text ="Пациенты";
			level_comp_prompt.transform.Find ("Panel/text4").GetComponent<UILabel> ().text ="медикаментозное";
			level_comp_prompt.transform.Find ("Panel/text5").GetComponent<UILabel> ().text ="Потерял";
			brief_panel.transform.Find ("Panel/Briefing_text").GetComponent<UILabel> ().text ="Брифинг";
			brief_panel.transform.Find ("Panel/Target_text").GetComponent<UILabel> ().text ="Цель :";
			brief_panel.transform.Find ("Panel/customer_text").GetComponent<UILabel> ().text ="Пациенты слева :";

			level_fail_panel.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="Уровень провален";
			level_fail_panel.transform.Find ("Panel/text1").GetComponent<UILabel> ().text ="Доходы";
			level_fail_panel.transform.Find ("Panel/text2").GetComponent<UILabel> ().text ="Бонус";
			level_fail_panel.transform.Find ("Panel/text3").GetComponent<UILabel> ().text ="Пациенты";
			level_fail_panel.transform.Find ("Panel/text4").GetComponent<UILabel> ().text ="медикаментозное";
			level_fail_panel.transform.Find ("Panel/text5").GetComponent<UILabel> ().text ="Потерял";

			transform.Find ("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="Не смогли";
			transform.Find ("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="Фантастика";
			transform.Find ("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="ХОРОШО";
			transform.Find ("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="В среднем";
			transform.Find ("fail_prompt/Panel/ops_time_out").GetComponent<UILabel> ().text ="Упс тайм-аут!";
			pause_pmpt.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="Приостановлено";
			Hospital_Close_prompt.transform.Find ("Panel/bg/text1").GetComponent<UILabel> ().text ="Больница была закрыта на сегодняшний день. Пожалуйста, быстро отправьте оставшегося пациента.";
			Player.transform.Find ("hand_full_anim/anim_1").GetComponent<TextMesh> ().text ="Руки полные";
			Player.transform.Find ("hand_full_anim/anim_2").GetComponent<TextMesh> ().text ="Руки полные";
			rate_us_prompt.transform.Find ("Panel/rate_us_text").GetComponent<UILabel> ().text = "Оцените свой опыт";
			rate_us_prompt.transform.Find ("Panel/text2").GetComponent<UILabel> ().text = "Вы хотите оценить нас?";
			rate_us_prompt.transform.Find ("Panel/rate_yes/Label2").GetComponent<UILabel> ().text = "Сначала выберите Звезды";
			rate_us_prompt.transform.Find ("Panel/rate_yes/Label").GetComponent<UILabel> ().text = "да";
			rate_us_prompt.transform.Find ("Panel/rate_later/Label").GetComponent<UILabel> ().text = "нет";

			rate_us_Feedback_prompt.transform.Find ("Panel/rate_us_text").GetComponent<UILabel> ().text = "Обратная связь";
			rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/feedBackText").GetComponent<UILabel> ().text = "Пожалуйста, напишите ваше предложение";
			rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/submit_lbl").GetComponent<UILabel> ().text = "Отправить";
			rate_us_Feedback_prompt.transform.Find ("Panel/mail_box/Label").GetComponent<UILabel> ().text = "Нажмите здесь, чтобы написать";
			break;
		// Same nodes as the english case, with Korean text.
		case "korean":
			level_comp_prompt.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="완료 레벨";
			level_comp_prompt.transform.Find ("Panel/text1").GetComponent<UILabel> ().text ="수입";
			level_comp_prompt.transform.Find ("Panel/text2").GetComponent<UILabel> ().text ="보너스";
			level_comp_prompt.transform.Find ("Panel/text3").GetComponent<UILabel> ().text ="환자";
			level_comp_prompt.transform.Find ("Panel/text4").GetComponent<UILabel> ().text ="약용의";
			level_comp_prompt.transform.Find ("Panel/text5").GetComponent<UILabel> ().text ="잃어버린";

			brief_panel.transform.Find ("Panel/Briefing_text").GetComponent<UILabel> ().text ="요약 보고";
			brief_panel.transform.Find ("Panel/Target_text").GetComponent<UILabel> ().text ="목표 :";
			brief_panel.transform.Find ("Panel/customer_text").GetComponent<UILabel> ().text ="남은 환자 :";

			level_fail_panel.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="레벨 실패";
			level_fail_panel.transform.Find ("Panel/text1").GetComponent<UILabel> ().text ="수입";
			level_fail_panel.transform.Find ("Panel/text2").GetComponent<UILabel> ().text ="보너스";
			level_fail_panel.transform.Find ("Panel/text3").GetComponent<UILabel> ().text ="환자";
			level_fail_panel.transform.Find ("Panel/text4").GetComponent<UILabel> ().text ="약용의";
			level_fail_panel.transform.Find ("Panel/text5").GetComponent<UILabel> ().text ="잃어버린";

			transform.Find ("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="실패한";
			transform.Find ("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="환상적";
			transform.Find ("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="좋은";
			transform.Find ("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="평균";
			transform.Find ("fail_prompt/Panel/ops_time_out").GetComponent<UILabel> ().text ="죄송합니다.";
			pause_pmpt.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="일시 중지됨";
			Hospital_Close_prompt.transform.Find ("Panel/bg/text1").GetComponent<UILabel> ().text ="병원은 오늘 폐쇄되었습니다. 나머지 환자에게 신속히 봉사하십시오.";
			Player.transform.Find ("hand_full_anim/anim_1").GetComponent<TextMesh> ().text ="손이 꽉 찼습니다.";
			Player.transform.Find ("hand_full_anim/anim_2").GetComponent<TextMesh> ().text ="손이 꽉 찼습니다.";

			rate_us_prompt.transform.Find ("Panel/rate_us_text").GetComponent<UILabel> ().text = "당신의 경험을 평가하십시오";
			rate_us_prompt.transform.Find ("Panel/text2").GetComponent<UILabel> ().text = "우리를 평가 하시겠습니까?";
			rate_us_prompt.transform.Find ("Panel/rate_yes/Label2").GetComponent<UILabel> ().text = "먼저 별을 선택하십시오.";
			rate_us_prompt.transform.Find ("Panel/rate_yes/Label").GetComponent<UILabel> ().text = "예";
			rate_us_prompt.transform.Find ("Panel/rate_later/Label").GetComponent<UILabel> ().text = "아니";

			rate_us_Feedback_prompt.transform.Find ("Panel/rate_us_text").GetComponent<UILabel> ().text = "피드백";
			rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/feedBackText").GetComponent<UILabel> ().text = "제안을 적어주세요.";
			rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/submit_lbl").GetComponent<UILabel> ().text = "제출";
			rate_us_Feedback_prompt.transform.Find ("Panel/mail_box/Label").GetComponent<UILabel> ().text = "쓰려면 여기를 누르십시오.";
			
			break;
		// Same nodes as the english case, with Japanese text.
		case "japenese":
			level_comp_prompt.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="レベル完了";
			level_comp_prompt.transform.Find ("Panel/text1").GetComponent<UILabel> ().text ="収益";
			level_comp_prompt.transform.Find ("Panel/text2").GetComponent<UILabel> ().text ="ボーナス";
			level_comp_prompt.transform.Find ("Panel/text3").GetComponent<UILabel> ().text ="患者";
			level_comp_prompt.transform.Find ("Panel/text4").GetComponent<UILabel> ().text ="薬用";
			level_comp_prompt.transform.Find ("Panel/text5").GetComponent<UILabel> ().text ="失われた";

			brief_panel.transform.Find ("Panel/Briefing_text").GetComponent<UILabel> ().text ="ブリーフィング";
			brief_panel.transform.Find ("Panel/Target_text").GetComponent<UILabel> ().text ="ターゲット :";
			brief_panel.transform.Find ("Panel/customer_text").GetComponent<UILabel> ().text ="左の患者 :";

			level_fail_panel.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="レベルに失敗しました";
			level_fail_panel.transform.Find ("Panel/text1").GetComponent<UILabel> ().text ="収益";
			level_fail_panel.transform.Find ("Panel/text2").GetComponent<UILabel> ().text ="ボーナス";
			level_fail_panel.transform.Find ("Panel/text3").GetComponent<UILabel> ().text ="患者";
			level_fail_panel.transform.Find ("Panel/text4").GetComponent<UILabel> ().text ="薬用";
			level_fail_panel.transform.Find ("Panel/text5").GetComponent<UILabel> ().text ="失われた";

			transform.Find ("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="失敗";
			transform.Find ("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="ファンタスティック";
			transform.Find ("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="良い";
			transform.Find ("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="平均";
			transform.Find ("fail_prompt/Panel/ops_time_out").GetComponent<UILabel> ().text ="おっとタイムアウト！";
			pause_pmpt.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="一時停止中";
			Hospital_Close_prompt.transform.Find ("Panel/bg/text1").GetComponent<UILabel> ().text ="病院は今日閉鎖されています。";
			Player.transform.Find ("hand_full_anim/anim_1").GetComponent<TextMesh> ().text ="手がいっぱい";
			Player.transform.Find ("hand_full_anim/anim_2").GetComponent<TextMesh> ().text ="手がいっぱい";

			rate_us_prompt.transform.Find ("Panel/rate_us_text").GetComponent<UILabel> ().text = "あなたの経験を評価する";
			rate_us_prompt.transform.Find ("Panel/text2").GetComponent<UILabel> ().text = "私たちを評価しますか？";
			rate_us_prompt.transform.Find ("Panel/rate_yes/Label2").GetComponent<UILabel> ().text = "最初に星を選んでください";
			rate_us_prompt.transform.Find ("Panel/rate_yes/Label").GetComponent<UILabel> ().text = "はい";
			rate_us_prompt.transform.Find ("Panel/rate_later/Label").GetComponent<UILabel> ().text = "いいえ";

			rate_us_Feedback_prompt.transform.Find ("Panel/rate_us_text").GetComponent<UILabel> ().text = "フィードバック";
			rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/feedBackText").GetComponent<UILabel> ().text = "あなたの提案を書いてください";
			rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/submit_lbl").GetComponent<UILabel> ().text = "提出する";
			rate_us_Feedback_prompt.transform.Find ("Panel/mail_box/Label").GetComponent<UILabel> ().text = "書き込むにはここをクリック";
			break;
		// Same nodes as the english case, with Spanish text.
		case "spanish":
			level_comp_prompt.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="Nivel completado";
			level_comp_prompt.transform.Find ("Panel/text1").GetComponent<UILabel> ().text ="Ganancias";
			level_comp_prompt.transform.Find ("Panel/text2").GetComponent<UILabel> ().text ="Prima";
			level_comp_prompt.transform.Find ("Panel/text3").GetComponent<UILabel> ().text ="Pacientes";
			level_comp_prompt.transform.Find ("Panel/text4").GetComponent<UILabel> ().text ="medicado";
			level_comp_prompt.transform.Find ("Panel/text5").GetComponent<UILabel> ().text ="Perdido";

			brief_panel.transform.Find ("Panel/Briefing_text").GetComponent<UILabel> ().text ="Instrucciones";
			brief_panel.transform.Find ("Panel/Target_text").GetComponent<UILabel> ().text ="Objetivo :";
			brief_panel.transform.Find ("Panel/customer_text").GetComponent<UILabel> ().text ="Pacientes a la izquierda :";

			level_fail_panel.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="Nivel fracasado";
			level_fail_panel.transform.Find ("Panel/text1").GetComponent<UILabel> ().text ="Earnings";
			level_fail_panel.transform.Find ("Panel/text2").GetComponent<UILabel> ().text ="Prima";
			level_fail_panel.transform.Find ("Panel/text3").GetComponent<UILabel> ().text ="Pacientes";
			level_fail_panel.transform.Find ("Panel/text4").GetComponent<UILabel> ().text ="medicado";
			level_fail_panel.transform.Find ("Panel/text5").GetComponent<UILabel> ().text ="Perdido";

			transform.Find ("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="Ha fallado";
			transform.Find ("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="Fantástico";
			transform.Find ("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="BUENO";
			transform.Find ("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="Promedio";
			transform.Find ("fail_prompt/Panel/ops_time_out").GetComponent<UILabel> ().text ="¡Vaya tiempo!";
			pause_pmpt.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="En pausa";
			Hospital_Close_prompt.transform.Find ("Panel/bg/text1").GetComponent<UILabel> ().text ="El hospital ha estado cerrado por hoy. Por favor, atienda al paciente restante rápidamente.";
			Player.transform.Find ("hand_full_anim/anim_1").GetComponent<TextMesh> ().text ="Manos llenas";
			Player.transform.Find ("hand_full_anim/anim_2").GetComponent<TextMesh> ().text ="Manos llenas";

			rate_us_prompt.transform.Find ("Panel/rate_us_text").GetComponent<UILabel> ().text = "Califica tu experiencia";
			rate_us_prompt.transform.Find ("Panel/text2").GetComponent<UILabel> ().text = "¿Quieres calificarnos?";
			rate_us_prompt.transform.Find ("Panel/rate_yes/Label2").GetComponent<UILabel> ().text = "Selecciona las estrellas primero";
			rate_us_prompt.transform.Find ("Panel/rate_yes/Label").GetComponent<UILabel> ().text = "Sí";
			rate_us_prompt.transform.Find ("Panel/rate_later/Label").GetComponent<UILabel> ().text = "No";

			rate_us_Feedback_prompt.transform.Find ("Panel/rate_us_text").GetComponent<UILabel> ().text = "Comentarios";
			rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/feedBackText").GetComponent<UILabel> ().text = "Por favor, escribe tu sugerencia";
			rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/submit_lbl").GetComponent<UILabel> ().text = "Enviar";
			rate_us_Feedback_prompt.transform.Find ("Panel/mail_box/Label").GetComponent<UILabel> ().text = "Pulsa aquí para escribir";
			break;
		// Same nodes as the english case, with Portuguese text.
		case "portuguese":
			level_comp_prompt.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="Nível concluído";
			level_comp_prompt.transform.Find ("Panel/text1").GetComponent<UILabel> ().text ="Ganhos";
			level_comp_prompt.transform.Find ("Panel/text2").GetComponent<UILabel> ().text ="Bônus";
			level_comp_prompt.transform.Find ("Panel/text3").GetComponent<UILabel> ().text ="Pacientes";
			level_comp_prompt.transform.Find ("Panel/text4").GetComponent<UILabel> ().text ="medicado";
			level_comp_prompt.transform.Find ("Panel/text5").GetComponent<UILabel> ().text ="Perdido";

			brief_panel.transform.Find ("Panel/Briefing_text").GetComponent<UILabel> ().text ="Briefing";
			brief_panel.transform.Find ("Panel/Target_text").GetComponent<UILabel> ().text ="Alvo :";
			brief_panel.transform.Find ("Panel/customer_text").GetComponent<UILabel> ().text ="Pacientes Esquerda :";

			level_fail_panel.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="Nível falhado";
			level_fail_panel.transform.Find ("Panel/text1").GetComponent<UILabel> ().text ="Ganhos";
			level_fail_panel.transform.Find ("Panel/text2").GetComponent<UILabel> ().text ="Bônus";
			level_fail_panel.transform.Find ("Panel/text3").GetComponent<UILabel> ().text ="Pacientes";
			level_fail_panel.transform.Find ("Panel/text4").GetComponent<UILabel> ().text ="medicado";
			level_fail_panel.transform.Find ("Panel/text5").GetComponent<UILabel> ().text ="Perdido";

			transform.Find ("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="Falhou";
			transform.Find ("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="Fantástico";
			transform.Find ("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="BOA";
			transform.Find ("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="Média";
			transform.Find ("fail_prompt/Panel/ops_time_out").GetComponent<UILabel> ().text ="Ops tempo fora !!";
			pause_pmpt.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="Pausado";
			Hospital_Close_prompt.transform.Find ("Panel/bg/text1").GetComponent<UILabel> ().text ="O hospital está fechado para hoje. Por favor, sirva o paciente restante rapidamente.";
			Player.transform.Find ("hand_full_anim/anim_1").GetComponent<TextMesh> ().text ="Mãos cheias";
			Player.transform.Find ("hand_full_anim/anim_2").GetComponent<TextMesh> ().text ="Mãos cheias";

			rate_us_prompt.transform.Find ("Panel/rate_us_text").GetComponent<UILabel> ().text = "Avalie sua experiência";
			rate_us_prompt.transform.Find ("Panel/text2").GetComponent<UILabel> ().text = "Gostaria de nos avaliar?";
			rate_us_prompt.transform.Find ("Panel/rate_yes/Label2").GetComponent<UILabel> ().text = "Selecione as Estrelas primeiro";
			rate_us_prompt.transform.Find ("Panel/rate_yes/Label").GetComponent<UILabel> ().text = "sim";
			rate_us_prompt.transform.Find ("Panel/rate_later/Label").GetComponent<UILabel> ().text = "Não";

			rate_us_Feedback_prompt.transform.Find ("Panel/rate_us_text").GetComponent<UILabel> ().text = "Comentários";
			rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/feedBackText").GetComponent<UILabel> ().text = "Por favor, escreva sua sugestão";
			rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/submit_lbl").GetComponent<UILabel> ().text = "Enviar";
			rate_us_Feedback_prompt.transform.Find ("Panel/mail_box/Label").GetComponent<UILabel> ().text = "Pressione aqui para escrever";

			break;
		// Same nodes as the english case, with German text.
		case "german":
			level_comp_prompt.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="Level abgeschlossen";
			level_comp_prompt.transform.Find ("Panel/text1").GetComponent<UILabel> ().text ="Verdienste";
			level_comp_prompt.transform.Find ("Panel/text2").GetComponent<UILabel> ().text ="Bonus";
			level_comp_prompt.transform.Find ("Panel/text3").GetComponent<UILabel> ().text ="Patienten";
			level_comp_prompt.transform.Find ("Panel/text4").GetComponent<UILabel> ().text ="medizinisch behandelt";
			level_comp_prompt.transform.Find ("Panel/text5").GetComponent<UILabel> ().text ="Hat verloren";

			brief_panel.transform.Find ("Panel/Briefing_text").GetComponent<UILabel> ().text ="Anweisung";
			brief_panel.transform.Find ("Panel/Target_text").GetComponent<UILabel> ().text ="Ziel :";
			brief_panel.transform.Find ("Panel/customer_text").GetComponent<UILabel> ().text ="Patienten links :";

			level_fail_panel.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="Level gescheitert";
			level_fail_panel.transform.Find ("Panel/text1").GetComponent<UILabel> ().text ="Verdienste";
			level_fail_panel.transform.Find ("Panel/text2").GetComponent<UILabel> ().text ="Bonus";
			level_fail_panel.transform.Find ("Panel/text3").GetComponent<UILabel> ().text ="Patienten";
			level_fail_panel.transform.Find ("Panel/text4").GetComponent<UILabel> ().text ="medizinisch behandelt";
			level_fail_panel.transform.Find ("Panel/text5").GetComponent<UILabel> ().text ="Hat verloren";

			transform.Find ("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="Gescheitert";
			transform.Find ("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="Fantastisch";
			transform.Find ("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="Gut";
			transform.Find ("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="Durchschnittlich";
			transform.Find ("fail_prompt/Panel/ops_time_out").GetComponent<UILabel> ().text ="Oops Auszeit !!";
			pause_pmpt.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="Pausiert";
			Hospital_Close_prompt.transform.Find ("Panel/bg/text1").GetComponent<UILabel> ().text ="Krankenhaus ist für heute geschlossen. Bitte bedienen Sie den verbleibenden Patienten schnell.";
			Player.transform.Find ("hand_full_anim/anim_1").GetComponent<TextMesh> ().text ="Hände voll";
			Player.transform.Find ("hand_full_anim/anim_2").GetComponent<TextMesh> ().text ="Hände voll";

			rate_us_prompt.transform.Find ("Panel/rate_us_text").GetComponent<UILabel> ().text = "Bewerten Sie Ihre Erfahrung";
			rate_us_prompt.transform.Find ("Panel/text2").GetComponent<UILabel> ().text = "Möchten Sie uns bewerten?";
			rate_us_prompt.transform.Find ("Panel/rate_yes/Label2").GetComponent<UILabel> ().text = "Bitte Sterne zuerst auswählen";
			rate_us_prompt.transform.Find ("Panel/rate_yes/Label").GetComponent<UILabel> ().text = "Ja";
			rate_us_prompt.transform.Find ("Panel/rate_later/Label").GetComponent<UILabel> ().text = "Nein";

			rate_us_Feedback_prompt.transform.Find ("Panel/rate_us_text").GetComponent<UILabel> ().text = "Feedback";
			rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/feedBackText").GetComponent<UILabel> ().text = "Bitte schreibe deinen Vorschlag";
			rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/submit_lbl").GetComponent<UILabel> ().text = "einreichen";
			rate_us_Feedback_prompt.transform.Find ("Panel/mail_box/Label").GetComponent<UILabel> ().text = "Drücken Sie hier, um zu schreiben";
			
			break;
		// Same nodes as the english case, with Italian text.
		case "italian":
			level_comp_prompt.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="livello completato";
			level_comp_prompt.transform.Find ("Panel/text1").GetComponent<UILabel> ().text ="guadagni";
			level_comp_prompt.transform.Find ("Panel/text2").GetComponent<UILabel> ().text ="premio";
			level_comp_prompt.transform.Find ("Panel/text3").GetComponent<UILabel> ().text ="pazienti";
			level_comp_prompt.transform.Find ("Panel/text4").GetComponent<UILabel> ().text ="medicati";
			level_comp_prompt.transform.Find ("Panel/text5").GetComponent<UILabel> ().text ="perso";

			brief_panel.transform.Find ("Panel/Briefing_text").GetComponent<UILabel> ().text ="Briefing";
			brief_panel.transform.Find ("Panel/Target_text").GetComponent<UILabel> ().text ="bersaglio :";
			brief_panel.transform.Find ("Panel/customer_text").GetComponent<UILabel> ().text ="pazienti Sinistra:";

			level_fail_panel.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="livello non riuscita";
			level_fail_panel.transform.Find ("Panel/text1").GetComponent<UILabel> ().text ="guadagni";
			level_fail_panel.transform.Find ("Panel/text2").GetComponent<UILabel> ().text ="premio";
			level_fail_panel.transform.Find ("Panel/text3").GetComponent<UILabel> ().text ="pazienti";
			level_fail_panel.transform.Find ("Panel/text4").GetComponent<UILabel> ().text ="medicati";
			level_fail_panel.transform.Find ("Panel/text5").GetComponent<UILabel> ().text ="perso";

			transform.Find ("fail_prompt/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="mancato";
			transform.Find ("comp_prompt1/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="fantastico";
			transform.Find ("comp_prompt2/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="BUONA";
			transform.Find ("comp_prompt3/Panel/2D Sprite/Label").GetComponent<UILabel> ().text ="media";
			transform.Find ("fail_prompt/Panel/ops_time_out").GetComponent<UILabel> ().text ="Oops tempo su !!";
			pause_pmpt.transform.Find ("Panel/text").GetComponent<UILabel> ().text ="In pausa";
			Hospital_Close_prompt.transform.Find ("Panel/bg/text1").GetComponent<UILabel> ().text ="L'ospedale è stato chiuso per oggi. Servi rapidamente il paziente restante.";
			Player.transform.Find ("hand_full_anim/anim_1").GetComponent<TextMesh> ().text ="Mani piene";
			Player.transform.Find ("hand_full_anim/anim_2").GetComponent<TextMesh> ().text ="Mani piene";

			rate_us_prompt.transform.Find ("Panel/rate_us_text").GetComponent<UILabel> ().text = "Vota la tua esperienza";
			rate_us_prompt.transform.Find ("Panel/text2").GetComponent<UILabel> ().text = "Vorresti valutarci?";
			rate_us_prompt.transform.Find ("Panel/rate_yes/Label2").GetComponent<UILabel> ().text = "Per favore seleziona prima le stelle";
			rate_us_prompt.transform.Find ("Panel/rate_yes/Label").GetComponent<UILabel> ().text = "sì";
			rate_us_prompt.transform.Find ("Panel/rate_later/Label").GetComponent<UILabel> ().text = "No";

			rate_us_Feedback_prompt.transform.Find ("Panel/rate_us_text").GetComponent<UILabel> ().text = "Risposta";
			rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/feedBackText").GetComponent<UILabel> ().text = "Si prega di scrivere il tuo suggerimento";
			rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/submit_lbl").GetComponent<UILabel> ().text = "Sottoscrivi";
			rate_us_Feedback_prompt.transform.Find ("Panel/mail_box/Label").GetComponent<UILabel> ().text = "Premi qui per scrivere";
			break;
		}
	}

	/// <summary>
	/// Sets the call_out/Label of each tutorial step under tutorial_panel from the same
	/// language_select switch. Unmatched values leave the labels as authored.
	/// </summary>
	void lang_change_tutorial ()
	{
		switch (PlayerPrefs.GetString ("language_select")) {
		case "english":
			// Each tut_* child is one tutorial step; its text sits at call_out/Label.
			tutorial_panel.transform.Find ("tut_tapKey/call_out/Label").GetComponent<UILabel> ().text = "Here is our 1st patient. The blinking icon represents the disease of patient.";
			
			
			tutorial_panel.transform.Find ("tut_selectRoom/call_out/Label").GetComponent<UILabel> ().text = "Help her to go to the concern doctor.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest/call_out/Label").GetComponent<UILabel> ().text = "Medicine is required to cure patient.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest2/call_out/Label").GetComponent<UILabel> ().text = "Now, tap on the clinic to deliver it.";
			
			
			tutorial_panel.transform.Find ("tut_waterTap/call_out/Label").GetComponent<UILabel> ().text = "Tap on the medical store to get the medicine.";
			
			
			tutorial_panel.transform.Find ("tut_collectMoney/call_out/Label").GetComponent<UILabel> ().text = "Collect the payment from patient by tapping on cash counter.";
			
			
			tutorial_panel.transform.Find ("tut_itemAdd/call_out/Label").GetComponent<UILabel> ().text = "Pick the medicine from medical store.";
			
			
			tutorial_panel.transform.Find ("tut_itemcart_Panel/call_out/Label").GetComponent<UILabel> ().text = "You can remove items from cart. It will be automatically added back to the medical store.";
			
			
			tutorial_panel.transform.Find ("tut_Tankyou_Panel/call_out/Label").GetComponent<UILabel> ().text = "Thank You for curing our patients. Now you can manage this hospital according to your skills. I am always here to assist you.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup/call_out/Label").GetComponent<UILabel> ().text = "People are hungry. They want soup to get refresh";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup2/call_out/Label").GetComponent<UILabel> ().text = "tap on machine.It will take some time for preparing soup.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup3/call_out/Label").GetComponent<UILabel> ().text = "wait while it is getting ready.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup4/call_out/Label").GetComponent<UILabel> ().text = "Now soup is ready. Tap on the machine & serve it.";
			
			
			break;
		case "france":
			// Same steps as the english case, with French text.
			tutorial_panel.transform.Find ("tut_tapKey/call_out/Label").GetComponent<UILabel> ().text = "Voici notre premier patient. L'icône clignotante représente la maladie du patient.";
			
			
			tutorial_panel.transform.Find ("tut_selectRoom/call_out/Label").GetComponent<UILabel> ().text = "Aidez-la à aller chez le médecin de l'inquiétude.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest/call_out/Label").GetComponent<UILabel> ().text = "La médecine est nécessaire pour guérir le patient.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest2/call_out/Label").GetComponent<UILabel> ().text = "Maintenant, appuyez sur la clinique pour le livrer.";
			
			
			tutorial_panel.transform.Find ("tut_waterTap/call_out/Label").GetComponent<UILabel> ().text = "Appuyez sur le magasin de médicaments pour obtenir le médicament.";
			
			
			tutorial_panel.transform.Find ("tut_collectMoney/call_out/Label").GetComponent<UILabel> ().text = "Recueillir le paiement du patient en appuyant sur le comptoir de trésorerie.";
			
			
			tutorial_panel.transform.Find ("tut_itemAdd/call_out/Label").GetComponent<UILabel> ().text = "Choisissez le médicament dans un magasin médical.";
			
			
			tutorial_panel.transform.Find ("tut_itemcart_Panel/call_out/Label").GetComponent<UILabel> ().text = "Vous pouvez retirer des objets du panier. Il sera automatiquement ajouté au magasin médical.";
			
			
			tutorial_panel.transform.Find ("tut_Tankyou_Panel/call_out/Label").GetComponent<UILabel> ().text = "Merci d'avoir soigné nos patients. Vous pouvez maintenant gérer cet hôpital en fonction de vos compétences. Je suis toujours là pour vous aider.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup/call_out/Label").GetComponent<UILabel> ().text = "Les gens ont faim. Ils veulent que la soupe soit rafraîchie";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup2/call_out/Label").GetComponent<UILabel> ().text = "appuyez sur la machine.Il faudra du temps pour préparer la soupe.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup3/call_out/Label").GetComponent<UILabel> ().text = "attendez pendant qu'il se prépare.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup4/call_out/Label").GetComponent<UILabel> ().text = "Maintenant, la soupe est prête. Appuyez sur la machine et servez-la.";
			
			
			break;
		case "russian":
			// Russian case. It writes tut_itemcart_Panel twice, and it does not set
			// tut_itemRequest_soup, which keeps its scene text.
			tutorial_panel.transform.Find ("tut_tapKey/call_out/Label").GetComponent<UILabel> ().text = "Вот наш первый пациент. Мигающий значок представляет собой заболевание пациента.";
			
			
			tutorial_panel.transform.Find ("tut_selectRoom/call_out/Label").GetComponent<UILabel> ().text = "Помогите ей пойти к врачу.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest/call_out/Label").GetComponent<UILabel> ().text = "Медицина требуется для лечения пациента.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest2/call_out/Label").GetComponent<UILabel> ().text = "Теперь коснитесь клиники, чтобы доставить ее.";
			
			
			tutorial_panel.transform.Find ("tut_waterTap/call_out/Label").GetComponent<UILabel> ().text = "Нажмите на медицинский магазин, чтобы получить лекарство.";
			
			
			tutorial_panel.transform.Find ("tut_collectMoney/call_out/Label").GetComponent<UILabel> ().text = "Соберите платеж от пациента, нажав на счетчик наличных.";
			
			
			tutorial_panel.transform.Find ("tut_itemAdd/call_out/Label").GetComponent<UILabel> ().text = "Выберите лекарство из медицинского магазина.";
			
			
			tutorial_panel.transform.Find ("tut_itemcart_Panel/call_out/Label").GetComponent<UILabel> ().text = "Вы можете удалить огромные предметы из корзины. Он будет автоматически добавлен обратно в медицинский магазин.";
			
			
			// Writes the same label as the line above, so this later text is the one that stays.
			tutorial_panel.transform.Find ("tut_itemcart_Panel/call_out/Label").GetComponent<UILabel> ().text = "Вы можете удалить предметы из корзины. Он будет автоматически добавлен обратно в медицинский магазин.";
			
			
			tutorial_panel.transform.Find ("tut_Tankyou_Panel/call_out/Label").GetComponent<UILabel> ().text = "Спасибо, что вылечили наших пациентов. Теперь вы можете управлять этой больницей в соответствии с вашими навыками. Я всегда здесь, чтобы помочь вам.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup2/call_out/Label").GetComponent<UILabel> ().text = "нажмите на машину. Это займет некоторое время для приготовления супа.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup3/call_out/Label").GetComponent<UILabel> ().text = "подождите, пока он готовится.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup4/call_out/Label").GetComponent<UILabel> ().text = "Теперь суп готов. Нажмите на машину и подавайте ее.";
			
			
			break;
		case "korean":
			// Korean case. Like the Russian one, it writes tut_itemcart_Panel twice and leaves
			// tut_itemRequest_soup unset.
			tutorial_panel.transform.Find ("tut_tapKey/call_out/Label").GetComponent<UILabel> ().text = "여기에 우리의 첫 번째 환자가 있습니다. 깜박이는 아이콘은 환자의 질병을 나타냅니다.";
			
			
			tutorial_panel.transform.Find ("tut_selectRoom/call_out/Label").GetComponent<UILabel> ().text = "그녀가 관심있는 의사에게 가도록 도와주세요.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest/call_out/Label").GetComponent<UILabel> ().text = "환자를 치료하기 위해서는 의학이 필요합니다.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest2/call_out/Label").GetComponent<UILabel> ().text = "이제 클리닉을 탭하여 전달하십시오.";
			
			
			tutorial_panel.transform.Find ("tut_waterTap/call_out/Label").GetComponent<UILabel> ().text = "약국을 찾으려면 약국을 누릅니다.";
			
			
			tutorial_panel.transform.Find ("tut_collectMoney/call_out/Label").GetComponent<UILabel> ().text = "현금 카운터를 두드려 환자로부터 돈을받습니다.";
			
			
			tutorial_panel.transform.Find ("tut_itemAdd/call_out/Label").GetComponent<UILabel> ().text = "의료 상점에서 약을 선택하십시오.";
			
			
			tutorial_panel.transform.Find ("tut_itemcart_Panel/call_out/Label").GetComponent<UILabel> ().text = "장바구니에서 큰 항목을 제거 할 수 있습니다. 자동으로 의료 상점에 다시 추가됩니다.";
			
			
			// Writes the same label as the line above, so this later text is the one that stays.
			tutorial_panel.transform.Find ("tut_itemcart_Panel/call_out/Label").GetComponent<UILabel> ().text = "카트에서 항목을 제거 할 수 있습니다. 자동으로 의료 상점에 다시 추가됩니다.";
			
			
			tutorial_panel.transform.Find ("tut_Tankyou_Panel/call_out/Label").GetComponent<UILabel> ().text = "우리 환자들을 치료해 주셔서 감사합니다. 이제 당신의 기술에 따라이 병원을 관리 할 수 있습니다. 나는 너를 돕기 위해 항상 여기에있다.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup2/call_out/Label").GetComponent<UILabel> ().text = "기계를 두 드리십시오. 수프 준비에 시간이 걸릴 것입니다.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup3/call_out/Label").GetComponent<UILabel> ().text = "기다리는 중이다.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup4/call_out/Label").GetComponent<UILabel> ().text = "이제 수프가 준비되었습니다. 기계를 두 드리십시오 & 그것을 봉사하십시오.";
			
			
			break;
		case "japenese":
			// Same steps as the english case, with Japanese text.
			tutorial_panel.transform.Find ("tut_tapKey/call_out/Label").GetComponent<UILabel> ().text = "ここに私達の1人目の患者がいる。 点滅するアイコンは、患者の病気を表しています。";
			
			
			tutorial_panel.transform.Find ("tut_selectRoom/call_out/Label").GetComponent<UILabel> ().text = "彼女が関係医師に行くのを助けてください。";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest/call_out/Label").GetComponent<UILabel> ().text = "患者を治すには医学が必要です。";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest2/call_out/Label").GetComponent<UILabel> ().text = "今すぐ診療所をタップしてください。";
			
			
			tutorial_panel.transform.Find ("tut_waterTap/call_out/Label").GetComponent<UILabel> ().text = "薬を入手するには、医療店をタップします。";
			
			
			tutorial_panel.transform.Find ("tut_collectMoney/call_out/Label").GetComponent<UILabel> ().text = "現金カウンターをタップして患者からの支払いを収集します。";
			
			
			tutorial_panel.transform.Find ("tut_itemAdd/call_out/Label").GetComponent<UILabel> ().text = "医療店から薬を選んでください。";
			
			
			tutorial_panel.transform.Find ("tut_itemcart_Panel/call_out/Label").GetComponent<UILabel> ().text = "カートから商品を取り出すことができます。 自動的に医療店に追加されます。";
			
			
			tutorial_panel.transform.Find ("tut_Tankyou_Panel/call_out/Label").GetComponent<UILabel> ().text = "患者を治癒させていただきありがとうございます。 今あなたはあなたのスキルに基づいてこの病院を管理することができます。 私はいつもあなたを助けるためにここにいます。";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup/call_out/Label").GetComponent<UILabel> ().text = "人々は空腹です。 彼らはスープをリフレッシュさせたい";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup2/call_out/Label").GetComponent<UILabel> ().text = "機械でタップしてください。スープの準備に時間がかかります。";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup3/call_out/Label").GetComponent<UILabel> ().text = "準備が整うまで待ちます。";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup4/call_out/Label").GetComponent<UILabel> ().text = "今すぐスープが用意されています。 マシンをタップ＆提供してください。";
			
			
			break;
		case "spanish":
			// Same steps as the english case, with Spanish text.
			tutorial_panel.transform.Find ("tut_tapKey/call_out/Label").GetComponent<UILabel> ().text = "Aquí está nuestro primer paciente. El icono parpadeante representa la enfermedad del paciente.";
			
			
			tutorial_panel.transform.Find ("tut_selectRoom/call_out/Label").GetComponent<UILabel> ().text = "Ayúdala a ir al doctor de la preocupación.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest/call_out/Label").GetComponent<UILabel> ().text = "Se requiere medicina para curar al paciente.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest2/call_out/Label").GetComponent<UILabel> ().text = "Ahora, toque en la clínica para entregarlo.";
			
			
			tutorial_panel.transform.Find ("tut_waterTap/call_out/Label").GetComponent<UILabel> ().text = "Toque en la tienda médica para obtener el medicamento.";
			
			
			tutorial_panel.transform.Find ("tut_collectMoney/call_out/Label").GetComponent<UILabel> ().text = "Recoja el pago del paciente tocando en el contador de efectivo.";
			
			
			tutorial_panel.transform.Find ("tut_itemAdd/call_out/Label").GetComponent<UILabel> ().text = "Elija el medicamento de la tienda médica.";
			
			
			tutorial_panel.transform.Find ("tut_itemcart_Panel/call_out/Label").GetComponent<UILabel> ().text = "Puede eliminar elementos del carrito. Se agregará automáticamente a la tienda médica.";
			
			
			tutorial_panel.transform.Find ("tut_Tankyou_Panel/call_out/Label").GetComponent<UILabel> ().text = "Gracias por curar a nuestros pacientes. Ahora puede administrar este hospital de acuerdo con sus habilidades. Siempre estoy aquí para ayudarte.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup/call_out/Label").GetComponent<UILabel> ().text = "La gente tiene hambre Quieren sopa para refrescarse";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup2/call_out/Label").GetComponent<UILabel> ().text = "toque la máquina. Tomará un tiempo para preparar la sopa.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup3/call_out/Label").GetComponent<UILabel> ().text = "espera mientras se prepara.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup4/call_out/Label").GetComponent<UILabel> ().text = "Ahora la sopa está lista. Toca la máquina y sírvela.";
			
			
			break;
		case "portuguese":
			// Same steps as the english case, with Portuguese text.
			tutorial_panel.transform.Find ("tut_tapKey/call_out/Label").GetComponent<UILabel> ().text = "Aqui está o nosso primeiro paciente. O ícone piscando representa a doença do paciente.";
			
			
			tutorial_panel.transform.Find ("tut_selectRoom/call_out/Label").GetComponent<UILabel> ().text = "Ajude-a a ir ao médico preocupado.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest/call_out/Label").GetComponent<UILabel> ().text = "É necessária medicina para curar o paciente.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest2/call_out/Label").GetComponent<UILabel> ().text = "Agora, toque na clínica para entregá-lo.";
			
			
			tutorial_panel.transform.Find ("tut_waterTap/call_out/Label").GetComponent<UILabel> ().text = "Toque na loja médica para obter o medicamento.";
			
			
			tutorial_panel.transform.Find ("tut_collectMoney/call_out/Label").GetComponent<UILabel> ().text = "Colete o pagamento do paciente tocando no contador de dinheiro.";
			
			
			tutorial_panel.transform.Find ("tut_itemAdd/call_out/Label").GetComponent<UILabel> ().text = "Escolha o medicamento da loja médica.";
			
			
			tutorial_panel.transform.Find ("tut_itemcart_Panel/call_out/Label").GetComponent<UILabel> ().text = "Você pode remover itens do carrinho. Ele será automaticamente adicionado de volta à loja médica.";
			
			
			tutorial_panel.transform.Find ("tut_Tankyou_Panel/call_out/Label").GetComponent<UILabel> ().text = "Obrigado por curar nossos pacientes. Agora você pode gerenciar este hospital de acordo com suas habilidades. Eu sempre estou aqui para ajudá-lo.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup/call_out/Label").GetComponent<UILabel> ().text = "As pessoas estão com fome. Eles querem que a sopa seja atualizada";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup2/call_out/Label").GetComponent<UILabel> ().text = "toque na máquina. Levará algum tempo para preparar a sopa.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup3/call_out/Label").GetComponent<UILabel> ().text = "aguarde enquanto está se preparando.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup4/call_out/Label").GetComponent<UILabel> ().text = "Agora a sopa está pronta. Toque na máquina e sirva.";
			
			
			break;
		case "german":
			// Same steps as the english case, with German text.
			tutorial_panel.transform.Find ("tut_tapKey/call_out/Label").GetComponent<UILabel> ().text = "Hier ist unser 1. Patient. Das blinkende Symbol repräsentiert die Krankheit des Patienten.";
			
			
			tutorial_panel.transform.Find ("tut_selectRoom/call_out/Label").GetComponent<UILabel> ().text = "Hilf ihr, zum Sorgenarzt zu gehen.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest/call_out/Label").GetComponent<UILabel> ().text = "Die Medizin wird benötigt, um den Patienten zu heilen.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest2/call_out/Label").GetComponent<UILabel> ().text = "Tippen Sie jetzt auf die Klinik, um sie zuzustellen.";
			
			
			tutorial_panel.transform.Find ("tut_waterTap/call_out/Label").GetComponent<UILabel> ().text = "Tippe auf das Geschäft, um die Medizin zu erhalten.";
			
			
			tutorial_panel.transform.Find ("tut_collectMoney/call_out/Label").GetComponent<UILabel> ().text = "Sammeln Sie die Zahlung vom Patienten, indem Sie auf den Kassenschalter tippen.";
			
			
			tutorial_panel.transform.Find ("tut_itemAdd/call_out/Label").GetComponent<UILabel> ().text = "Wählen Sie die Medizin aus dem medizinischen Geschäft.";
			
			
			tutorial_panel.transform.Find ("tut_itemcart_Panel/call_out/Label").GetComponent<UILabel> ().text = "Sie können Artikel aus dem Warenkorb entfernen. Es wird automatisch zum Fachgeschäft hinzugefügt.";
			
			
			tutorial_panel.transform.Find ("tut_Tankyou_Panel/call_out/Label").GetComponent<UILabel> ().text = "Danke für die Heilung unserer Patienten. Jetzt können Sie dieses Krankenhaus nach Ihren Fähigkeiten verwalten. Ich bin immer hier, um dir zu helfen.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup/call_out/Label").GetComponent<UILabel> ().text = "Die Leute sind hungrig. Sie wollen, dass sich die Suppe erfrischt";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup2/call_out/Label").GetComponent<UILabel> ().text = "tippen Sie auf Maschine. Es dauert einige Zeit, um Suppe vorzubereiten.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup3/call_out/Label").GetComponent<UILabel> ().text = "warte, bis es fertig ist.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup4/call_out/Label").GetComponent<UILabel> ().text = "Jetzt ist die Suppe fertig. Tippe auf die Maschine und serviere sie.";
			
			
			break;
		case "italian":
			// Same steps as the english case, with Italian text.
			tutorial_panel.transform.Find ("tut_tapKey/call_out/Label").GetComponent<UILabel> ().text = "Ecco il nostro primo paziente. L'icona lampeggiante rappresenta la malattia del paziente.";
			
			
			tutorial_panel.transform.Find ("tut_selectRoom/call_out/Label").GetComponent<UILabel> ().text = "Aiutala ad andare dal medico della preoccupazione.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest/call_out/Label").GetComponent<UILabel> ().text = "La medicina è necessaria per curare il paziente.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest2/call_out/Label").GetComponent<UILabel> ().text = "Ora tocca la clinica per consegnarla.";
			
			
			tutorial_panel.transform.Find ("tut_waterTap/call_out/Label").GetComponent<UILabel> ().text = "Toccare il negozio di medicina per ottenere la medicina.";
			
			
			tutorial_panel.transform.Find ("tut_collectMoney/call_out/Label").GetComponent<UILabel> ().text = "Raccogliere il pagamento dal paziente toccando il contatore di cassa.";
			
			
			tutorial_panel.transform.Find ("tut_itemAdd/call_out/Label").GetComponent<UILabel> ().text = "Scegli la medicina dal negozio medico.";
			
			
			tutorial_panel.transform.Find ("tut_itemcart_Panel/call_out/Label").GetComponent<UILabel> ().text = "È possibile rimuovere gli oggetti dal carrello. Sarà automaticamente aggiunto al negozio medico.";
			
			
			tutorial_panel.transform.Find ("tut_Tankyou_Panel/call_out/Label").GetComponent<UILabel> ().text = "Grazie per aver curato i nostri pazienti. Ora puoi gestire questo ospedale in base alle tue capacità. Sono sempre qui per aiutarti.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup/call_out/Label").GetComponent<UILabel> ().text = "Le persone hanno fame Vogliono la zuppa per rinfrescarsi";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup2/call_out/Label").GetComponent<UILabel> ().text = "toccare sulla macchina. Ci vorrà del tempo per preparare la zuppa.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup3/call_out/Label").GetComponent<UILabel> ().text = "aspetta mentre si sta preparando.";
			
			
			tutorial_panel.transform.Find ("tut_itemRequest_soup4/call_out/Label").GetComponent<UILabel> ().text = "aspetta mentre si sta preparando. Ora la zuppa è pronta. Tocca sulla macchina e servila.";
			
			
			break;
		}
	}

	/// <summary>
	/// Closes the rating prompt without setting rate_check, so after_shown_stop_timer keeps
	/// counting toward the next prompt.
	/// </summary>
	void rate_later_fn ()
	{
		rate_us_prompt.SetActive (false);
	}
	

	/// <summary>
	/// Moves the tutorial from the item-request step to the store step and enables the Food3
	/// counter's collider so that step's target can be tapped.
	/// </summary>
	void tut_itemRequest_false ()
	{
		GameObject.Find ("tutorial").transform.Find ("tut_itemRequest").gameObject.SetActive (false);
		GameObject.Find ("tutorial").transform.Find ("tut_waterTap").gameObject.SetActive (true);
		GameObject.Find ("floor_Counters/Food3").GetComponent<BoxCollider2D> ().enabled = true;
	}
	/// <summary>
	/// Hides the VIP tutorial step and resumes time that the step had frozen.
	/// </summary>
	void vipTut_false ()
	{
		GameObject.Find ("tutorial").transform.Find ("tut_vipRoom").gameObject.SetActive (false);
		Time.timeScale = 1f;
		
	}

	/// <summary>
	/// Same tier choice as comp_level_category, but it leaves the mover's suspended flag alone and
	/// starts no go_false timer. The prompt therefore stays up until a *_img_false tap handler runs
	/// the result stage. The countdown is stopped last.
	/// </summary>
	public void stop_timer ()
	{
		set_counter_collider_false ();
		Player.GetComponent<Hospital2_player> ().enabled = false;
		Player.GetComponent<Hospital2_wayPointMover> ().enabled = false;
		Player.transform.Find ("p_img").GetComponent<Animator> ().enabled = false;
		Hospital2_player player_script = Player.GetComponent<Hospital2_player> ();
		// Example with thresholds 700, 800 and 950: 700 exactly shows comp_prompt3, because each
		// test uses >=.
		if (player_script.player_collect_money >= one_star_amount) {
			SoundHandler.SoundChange_levelcomp = true;
			Hospital_SaveData.isSaveDataOnServer = true;
			if (player_script.player_collect_money >= three_star_amount) {
				transform.Find ("comp_prompt1").gameObject.SetActive (true);
				transform.Find ("comp_prompt1/no_touch").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("excellent_particle").transform.Find ("particle_show").gameObject.SetActive (true);
				pmt_false_go = transform.Find ("comp_prompt1").gameObject;
			} else if (player_script.player_collect_money >= two_star_amount) {
				transform.Find ("comp_prompt2").gameObject.SetActive (true);
				transform.Find ("comp_prompt2/no_touch").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("excellent_particle").transform.Find ("particle_show").gameObject.SetActive (true);
				pmt_false_go = transform.Find ("comp_prompt2").gameObject;
			} else if (player_script.player_collect_money >= one_star_amount) {
				transform.Find ("comp_prompt3").gameObject.SetActive (true);
				transform.Find ("comp_prompt3/no_touch").GetComponent<BoxCollider> ().enabled = false;
				GameObject.Find ("excellent_particle").transform.Find ("particle_show").gameObject.SetActive (true);
				pmt_false_go = transform.Find ("comp_prompt3").gameObject;
			}
			StartCoroutine ("comp_prompt");

		} else {
			SoundHandler.SoundChange_fail = true;
			transform.Find ("fail_prompt").gameObject.SetActive (true);
			transform.Find ("fail_prompt/no_touch").GetComponent<BoxCollider> ().enabled = false;
			pmt_false_go = transform.Find ("fail_prompt").gameObject;
			StartCoroutine ("comp_prompt");
		}
		// Blocks touches behind the prompt, as in comp_level_category.
		sprite_no_touch.SetActive (true);
		StopCoroutine ("timer");
	}
	/// <summary>
	/// Hides the parent of the given object; an object with no parent is left as it is.
	/// </summary>
	void black_screen_fun (GameObject gg)
	{
		if (gg.transform.parent != null) {
			gg.transform.parent.gameObject.SetActive (false);
		}
	}


	#region rate us on store

	/// <summary>
	/// Star buttons must be named "1" to "5": the tapped object's name is parsed as the star count,
	/// and a non-numeric name makes int.Parse throw. All fills are cleared, then stars 1 to the
	/// chosen count are filled. Example: tapping "3" fills stars 1, 2 and 3. Taps are ignored while
	/// the feedback prompt is open.
	/// </summary>
	void rateUsStarsTap (GameObject g)
	{
		if (!rate_us_Feedback_prompt.activeSelf) {
			starGiven = int.Parse (g.name);
			for (int i = 1; i <= 5; i++) {
				// The clearing loop checks for a missing fill child; the filling loop below does
				// not, so every star up to the chosen one needs a fill.
				if (GameObject.Find ("rate_us_prompt_new/Panel/" + i.ToString ()).transform.Find ("fill") != null) {
					GameObject.Find ("rate_us_prompt_new/Panel/" + i.ToString ()).transform.Find ("fill").gameObject.SetActive (false);
				}
			}
			for (int j = 1; j <= starGiven; j++) {
				GameObject.Find ("rate_us_prompt_new/Panel/" + j.ToString ()).transform.Find ("fill").gameObject.SetActive (true);
			}
		}
	}
	/// <summary>
	/// With no star chosen, Label2 is switched off and on so it shows again even if already active.
	/// Four or five stars open the store page, mark rating done and close the prompt. One to three
	/// stars mark rating done and open the submit prompt on top.
	/// </summary>
	void rate_yes_fn (GameObject rate_yesLabel)
	{
		if (!rate_us_Feedback_prompt.activeSelf) {
			if (starGiven <= 0) {
				rate_yesLabel.transform.Find ("Label2").gameObject.SetActive (false);
				rate_yesLabel.transform.Find ("Label2").gameObject.SetActive (true);
			} else if (starGiven >= 4) {
				// Opens the app's store listing; rate_check is set right after, so the rate prompt
				// is not scheduled again.
				Application.OpenURL ("https://play.google.com/store/apps/details?id=crazygames.games.hr");
				PlayerPrefsX.SetBool ("rate_check", true);
				rate_us_prompt.SetActive (false);
			} else {
				// Rating is marked done here too, so a low score also stops further rate prompts.
				PlayerPrefsX.SetBool ("rate_check", true);
				rate_us_submit_prompt.SetActive (true);
			}
		}
	}

	/// <summary>
	/// Hides the feedback text child first, then the feedback prompt itself.
	/// </summary>
	void feedBack_close ()
	{
		rate_us_Feedback_prompt.transform.Find ("Panel/rate_submit/feedBackText").gameObject.SetActive (false);
		rate_us_Feedback_prompt.SetActive (false);
	}
	#endregion

	/*----------Tutorial----------*/
	void tut_itemRequest_soup_Close ()
	{
		GameObject.Find ("tutorial").transform.Find ("tut_itemRequest_soup").gameObject.SetActive (false);
		GameObject.Find ("tutorial").transform.Find ("tut_itemRequest_soup2").gameObject.SetActive (true);
		GameObject.Find ("floor_Counters/Food4").GetComponent<BoxCollider2D> ().enabled = true;
		Time.timeScale = 1f;
	}
	/// <summary>
	/// Clearing isHospitalTutorial turns Tutorial_for_Cart and Tutorial_thankyou into no-ops from
	/// then on.
	/// </summary>
	public void Tutrial_Complete ()
	{
		PlayerPrefsX.SetBool ("isHospitalTutorial", false);
	}
	/// <summary>
	/// Acts only when both the hospital tutorial flag and the level-1 tutorial flag are set. It
	/// freezes time, shows the item-add step and enables the Food3 and Food5 colliders so the
	/// player can pick there.
	/// </summary>
	public void Tutorial_for_Cart ()
	{
		if (PlayerPrefsX.GetBool ("isHospitalTutorial")) {
			if (PlayerPrefsX.GetBool ("is_tuto_Level_1")) {
				Time.timeScale = 0;
				GameObject.Find ("tutorial").transform.Find ("tut_itemAdd").gameObject.SetActive (true);
				GameObject.Find ("floor_Counters/Food3").GetComponent<BoxCollider2D> ().enabled = true;
				GameObject.Find ("floor_Counters/Food5").GetComponent<BoxCollider2D> ().enabled = true;
			}
		}
	}
	/// <summary>
	/// Coroutine started by its caller. It waits half a scaled second before freezing time, then
	/// makes the thank-you black screen tappable, so the panel cannot be dismissed sooner.
	/// </summary>
	public IEnumerator ThankYou_Tuto ()
	{
		yield return new WaitForSeconds (0.5f);
		Time.timeScale = 0;
		GameObject.Find ("tutorial").transform.Find ("tut_Tankyou_Panel/black_screen").GetComponent<BoxCollider> ().enabled = true;
	}
	/// <summary>
	/// Dismisses the thank-you step, clears the level-1 tutorial flag so this runs once, and ends
	/// the level at once through comp_level_category, whatever time is left.
	/// </summary>
	void Tutorial_thankyou ()
	{
		if (PlayerPrefsX.GetBool ("isHospitalTutorial") && PlayerPrefsX.GetBool ("is_tuto_Level_1")) {
			Time.timeScale = 1f;
			GameObject.Find ("tutorial").transform.Find ("tut_Tankyou_Panel").gameObject.SetActive (false);
			PlayerPrefsX.SetBool ("is_tuto_Level_1", false);
			comp_level_category ();
		}
	}

	/// <summary>
	/// Working values for formatting the countdown label in timer.
	/// </summary>
	int sec_count, mint_count;
	string sec_string, mint_string;
	/// <summary>
	/// Filled by timer when time runs out, with every object tagged "customer" at that moment.
	/// </summary>
	public GameObject[] customer_tl;
	/// <summary>
	/// The rating prompt currently showing, set by comp_level_category or stop_timer and used by
	/// comp_prompt and after_shown_stop_timer.
	/// </summary>
	GameObject pmt_false_go;
	bool is_login;
	/// <summary>
	/// Static, so Start resets it on each level load.
	/// </summary>
	public static bool customer_stopped = false;
	/// <summary>
	/// starGiven stays 0 until a star is tapped, which is the no-star case in rate_yes_fn; mode_no
	/// is set to 3 in Start.
	/// </summary>
	public int starGiven, mode_no = 3;
	private string leaderboardname = "Best Score";
	/// <summary>
	/// Static fail flag reset in Start.
	/// </summary>
	public static bool customer_stopped_fail_level;
	/// <summary>
	/// Static count of customers without a customer_parent at time-out; timer adds to it and Start
	/// resets it.
	/// </summary>
	public static int customer_leftAfterTime;
	/// <summary>
	/// Scene references assigned in the inspector; Player must carry Hospital2_player,
	/// Hospital2_wayPointMover and a p_img child with an Animator.
	/// </summary>
	public GameObject Close_Stand, Hospital_Close_prompt, rate_us_submit_prompt, rate_us_Feedback_prompt, Player, greedyGameComplete, greedyGamePlay;
	/// <summary>
	/// Found on the Greedy object in Start; home and after_shown_stop_timer call refreshCalled on
	/// it.
	/// </summary>
	private GreedyCampaignLoader greedy;
}
