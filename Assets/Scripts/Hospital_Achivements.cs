/*
 * Shows a five-row achievement panel built on NGUI widgets and pays gems when a reward is claimed.
 * Each row has a stage number stored in PlayerPrefs and a progress counter stored there as well.
 * The stage picks the target, the gem reward, how many stars are filled, and whether the row shows
 * a progress bar, a claim button or a completed label. When the object is enabled it reads the
 * counters and redraws every row through Check_Achivement. A claim moves that row's stage on by
 * one, adds its reward to "Total_gem", redraws the row and animates a gem icon toward the gem
 * counter. Set_Language then rewrites the titles and descriptions from each row's stored target,
 * so it has to run after the rows are redrawn.
 */
using UnityEngine;

public class Hospital_Achivements : MonoBehaviour {
	
	[System.Serializable]
	public class Achivement{
		/// <summary>
		/// Picks which stage method Check_Achivement runs for this row. It has to match one of the
		/// five exact strings in the switch there, or the row gets no labels or stage.
		/// </summary>
		public string Achiv_Name;
		public UILabel Title_text;
		public UILabel Desc_text;
		public UILabel Complete_text;
		public UILabel Reward_text;
		public UILabel Reward_Amount_text;
		public UILabel achive_stage_text;
		public GameObject Claim_Btn;
		public GameObject Bar;
		/// <summary>
		/// Gem count for the row's current stage (1, 3 or 5). Achivement_Claim_Btn reads it before
		/// it advances the stage, so the player gets the reward of the stage just finished.
		/// </summary>
		public int Reward;
		/// <summary>
		/// Target of the current stage, such as 500 for cure stage 1. Set_Language uses it to build
		/// the translated description. It keeps the last stage's value once the row is complete.
		/// </summary>
		public int target;
		public UI2DSprite Star_1;
		public UI2DSprite Star_2;
		public UI2DSprite Star_3;
	}

	/// <summary>
	/// Copies of the PlayerPrefs progress counters. OnEnable reads them and each stage method reads
	/// its own again before comparing it with the target.
	/// </summary>
	public int Cure_Patients;
	public int Served_Medicins;
	public int Total_Earn_Coin;
	public int Lost_Patients;
	public int Unlock_Levels;

	/// <summary>
	/// Sprites swapped onto the three star widgets. A filled star means one claimed stage.
	/// </summary>
	public Sprite Star_Fill;
	public Sprite Star_Unfill;

	/// <summary>
	/// Single icon that flies from a claimed row to the gem counter. OnEnable hides it, and
	/// GameStart shrinks it to zero scale when the flight ends.
	/// </summary>
	public GameObject Gem_icon;
	public UILabel Prompt_Name;

	/// <summary>
	/// Looked up by scene object name in Awake. The claim path also looks up the same components by
	/// name again instead of reusing these fields.
	/// </summary>
	Hospital_Achive_handler ah;
	home_script hs;

	/// <summary>
	/// Set_Language writes to entries 0 to 4 by index. The array needs at least five entries,
	/// ordered Earn Coin, Served Medicin, Cure Patients, Lost Patients, Unlock Levels, so the
	/// translated text lands on the right row.
	/// </summary>
	public Achivement[] achivement;

	bool is_login;

	/// <summary>
	/// Unity runs Awake before OnEnable on the same object, so hs and ah are set before the first
	/// redraw. The objects named "UI Root" and "Engine" must be in the loaded scene.
	/// </summary>
	void Awake(){
		hs = GameObject.Find("UI Root").GetComponent<home_script>();
		ah = GameObject.Find("Engine").GetComponent<Hospital_Achive_handler>();
	}

	/// <summary>
	/// Runs every time the panel is shown, so progress earned during play appears without any other
	/// trigger.
	/// </summary>
	void OnEnable () {;
		Gem_icon.SetActive(false);
		Cure_Patients = PlayerPrefs.GetInt("Hospital_Cure_Patients");
		Served_Medicins = PlayerPrefs.GetInt("Hospital_Served_Medicins");
		Total_Earn_Coin = PlayerPrefs.GetInt("Hospital_Total_Earn_Coin");
		Lost_Patients  = PlayerPrefs.GetInt("Hospital_Lost_Patients");
		Unlock_Levels = PlayerPrefs.GetInt("Hospital_Unlock_Levels");


		// The counters loaded above are read again inside each stage method, so what this call
		// draws comes from PlayerPrefs.
		Check_Achivement();
	}

	/// <summary>
	/// Full redraw of all rows, followed by localisation. Achivement_Claim_Btn redraws only one
	/// row; this method does them all.
	/// </summary>
	public void Check_Achivement(){
		// Every star is reset to unfilled first, because the stage methods only ever set stars to
		// filled. Without this reset, stars from an earlier draw would stay filled.
		for(int i=0; i<achivement.Length;i++){
			achivement[i].Star_1.sprite2D = Star_Unfill;
			achivement[i].Star_2.sprite2D = Star_Unfill;
			achivement[i].Star_3.sprite2D = Star_Unfill;
			// A row whose name matches no case keeps unfilled stars and its previous labels, and
			// its target is not updated.
			switch(achivement[i].Achiv_Name){
			case "Earn Coin":
				Earn_Coin_Achivement(i);
				break;
			case "Served Medicin":
				Served_Medicins_Achivement(i);
				break;
			case "Cure Patients":
				Cure_Patients_Achivement(i);
				break;
			case "Lost Patients":
				Lost_Patients_Achivement(i);
				break;
			case "Unlock Levels":
				Unlock_Levels_Achivement(i);
				break;
			}

		}

		// Runs last so the descriptions use the target each stage method just stored. It also
		// replaces the English titles set above when another language is chosen.
		Set_Language();
	}

	/// <summary>
	/// Earn-coin row, driven by "Achivement_Total_Earn_Coin": stage 0 targets 1000 coins for 1 gem,
	/// stage 1 targets 10000 for 3, stage 2 targets 100000 for 5. Any other stage value shows the
	/// completed state.
	/// </summary>
	void Earn_Coin_Achivement(int i){
		achivement[i].Title_text.text = "Earn Coins";
		Total_Earn_Coin = PlayerPrefs.GetInt("Hospital_Total_Earn_Coin");
		// PlayerPrefs.GetInt returns 0 for a key that was never set, so a new player starts at
		// stage 0. Only Achivement_Claim_Btn raises this value.
		int Achive_num = PlayerPrefs.GetInt("Achivement_Total_Earn_Coin");
		// The 0 here is always replaced, because every branch below assigns target.
		int target = 0;
		if(Achive_num==0){
			target=1000;
			achivement[i].Reward=1;
			achivement[i].Desc_text.text = "Earn 1000 Coins.";
			achivement[i].achive_stage_text.text = Total_Earn_Coin+"/"+target;
			achivement[i].Complete_text.gameObject.SetActive(false);
			achivement[i].Reward_Amount_text.text = achivement[i].Reward.ToString();
			// Below the target the row shows the fill bar. At or above it the bar is hidden and
			// the claim button shown, which is the only route by which a claim can start from this
			// row.
			if(Total_Earn_Coin<target){
				achivement[i].Bar.SetActive(true);
				achivement[i].Claim_Btn.SetActive(false);
				// Both operands are ints, so the percentage is rounded down before it becomes a
				// float. For example, 2550 coins against 10000 gives 255000/10000 = 25, and the
				// fill is 25/100 = 0.25.
				float Precen = Total_Earn_Coin*100/target;
				// The fill sprite is the child named "Bar" inside the Bar object. Find returns the
				// first child with that name.
				achivement[i].Bar.transform.Find("Bar").GetComponent<UI2DSprite>().fillAmount = Precen/100;
			}else{
				achivement[i].Bar.SetActive(false);
				achivement[i].Claim_Btn.SetActive(true);
			}
		}else if(Achive_num==1){
			target=10000;
			achivement[i].Reward=3;
			achivement[i].Desc_text.text = "Earn 10000 Coins.";
			achivement[i].achive_stage_text.text = Total_Earn_Coin+"/"+target;
			achivement[i].Complete_text.gameObject.SetActive(false);
			achivement[i].Reward_Amount_text.text = achivement[i].Reward.ToString();
			// One filled star for each stage already claimed: stage 1 fills one star, stage 2
			// fills two, and the completed branch fills all three.
			achivement[i].Star_1.sprite2D = Star_Fill;
			if(Total_Earn_Coin<target){
				achivement[i].Bar.SetActive(true);
				achivement[i].Claim_Btn.SetActive(false);
				float Precen = Total_Earn_Coin*100/target;
				achivement[i].Bar.transform.Find("Bar").GetComponent<UI2DSprite>().fillAmount = Precen/100;
			}else{
				achivement[i].Bar.SetActive(false);
				achivement[i].Claim_Btn.SetActive(true);
			}
		}else if(Achive_num==2){
			target=100000;
			achivement[i].Reward=5;
			achivement[i].Desc_text.text = "Earn 100000 Coins.";
			achivement[i].achive_stage_text.text = Total_Earn_Coin+"/"+target;
			achivement[i].Complete_text.gameObject.SetActive(false);
			achivement[i].Reward_Amount_text.text = achivement[i].Reward.ToString();
			achivement[i].Star_1.sprite2D = Star_Fill;
			achivement[i].Star_2.sprite2D = Star_Fill;
			if(Total_Earn_Coin<target){
				achivement[i].Bar.SetActive(true);
				achivement[i].Claim_Btn.SetActive(false);
				float Precen = Total_Earn_Coin*100/target;
				achivement[i].Bar.transform.Find("Bar").GetComponent<UI2DSprite>().fillAmount = Precen/100;
			}else{
				achivement[i].Bar.SetActive(false);
				achivement[i].Claim_Btn.SetActive(true);
			}
		}else{
			// Runs for any stage value other than 0, 1 or 2, for example 3 after the third claim.
			// The target stays at the last threshold so the description still reads 100000.
			target=100000;
			achivement[i].Desc_text.text = "Earn 100000 Coins.";
			// Hides the grandparent of the reward amount label, which takes the whole reward
			// display off the row. Gems_Add_Animation uses the parent of this same label as the
			// icon's start position.
			achivement[i].Reward_Amount_text.transform.parent.transform.parent.gameObject.SetActive(false);
			achivement[i].Bar.SetActive(false);
			achivement[i].Claim_Btn.SetActive(false);
			// With the bar and claim button both off, this label is all that is left, so a
			// completed row cannot be claimed again.
			achivement[i].Complete_text.gameObject.SetActive(true);
			achivement[i].Star_1.sprite2D = Star_Fill;
			achivement[i].Star_2.sprite2D = Star_Fill;
			achivement[i].Star_3.sprite2D = Star_Fill;
		}

		// Saved for Set_Language, which rebuilds the description from it in the chosen language.
		achivement[i].target = target;
	}

	/// <summary>
	/// Same layout as the coin row, driven by "Achivement_Served_Medicins", with targets 100, 1000
	/// and 5000 and rewards 1, 3 and 5.
	/// </summary>
	void Served_Medicins_Achivement(int i){
		achivement[i].Title_text.text = "Serve Medicine";
		Served_Medicins = PlayerPrefs.GetInt("Hospital_Served_Medicins");
		int Achive_num = PlayerPrefs.GetInt("Achivement_Served_Medicins");
		int target = 0;
		if(Achive_num==0){
			target=100;
			achivement[i].Reward=1;
			achivement[i].Desc_text.text = "Serve Medicine 100 times.";
			achivement[i].achive_stage_text.text = Served_Medicins+"/"+target;
			achivement[i].Complete_text.gameObject.SetActive(false);
			achivement[i].Reward_Amount_text.text = achivement[i].Reward.ToString();
			if(Served_Medicins<target){
				achivement[i].Bar.SetActive(true);
				achivement[i].Claim_Btn.SetActive(false);
				// For example, 37 serves at stage 0 gives 3700/100 = 37, so the fill is 0.37. At
				// 100 or more this branch is skipped and the claim button shows.
				float Precen = Served_Medicins*100/target;
				achivement[i].Bar.transform.Find("Bar").GetComponent<UI2DSprite>().fillAmount = Precen/100;
			}else{
				achivement[i].Bar.SetActive(false);
				achivement[i].Claim_Btn.SetActive(true);
			}
			
		}else if(Achive_num==1){
			target=1000;
			achivement[i].Reward=3;
			achivement[i].Desc_text.text = "Serve Medicine 1000 times.";
			achivement[i].achive_stage_text.text = Served_Medicins+"/"+target;
			achivement[i].Complete_text.gameObject.SetActive(false);
			achivement[i].Reward_Amount_text.text = achivement[i].Reward.ToString();
			achivement[i].Star_1.sprite2D = Star_Fill;
			if(Served_Medicins<target){
				achivement[i].Bar.SetActive(true);
				achivement[i].Claim_Btn.SetActive(false);
				float Precen = Served_Medicins*100/target;
				achivement[i].Bar.transform.Find("Bar").GetComponent<UI2DSprite>().fillAmount = Precen/100;
			}else{
				achivement[i].Bar.SetActive(false);
				achivement[i].Claim_Btn.SetActive(true);
			}
			
		}else if(Achive_num==2){
			target=5000;
			achivement[i].Reward=5;
			achivement[i].Desc_text.text = "Serve Medicine 5000 times.";
			achivement[i].achive_stage_text.text = Served_Medicins+"/"+target;
			achivement[i].Complete_text.gameObject.SetActive(false);
			achivement[i].Reward_Amount_text.text = achivement[i].Reward.ToString();
			achivement[i].Star_1.sprite2D = Star_Fill;
			achivement[i].Star_2.sprite2D = Star_Fill;
			if(Served_Medicins<target){
				achivement[i].Bar.SetActive(true);
				achivement[i].Claim_Btn.SetActive(false);
				float Precen = Served_Medicins*100/target;
				achivement[i].Bar.transform.Find("Bar").GetComponent<UI2DSprite>().fillAmount = Precen/100;
			}else{
				achivement[i].Bar.SetActive(false);
				achivement[i].Claim_Btn.SetActive(true);
			}
		}else{
			target=5000;
			achivement[i].Desc_text.text = "Serve Medicine 5000 times.";
			achivement[i].Reward_Amount_text.transform.parent.transform.parent.gameObject.SetActive(false);
			achivement[i].Bar.SetActive(false);
			achivement[i].Claim_Btn.SetActive(false);
			achivement[i].Complete_text.gameObject.SetActive(true);
			achivement[i].Star_1.sprite2D = Star_Fill;
			achivement[i].Star_2.sprite2D = Star_Fill;
			achivement[i].Star_3.sprite2D = Star_Fill;
		}

		achivement[i].target = target;
	}

	/// <summary>
	/// Cure row driven by "Achivement_Cure_Patients", with targets 50, 500 and 2500 and rewards 1,
	/// 3 and 5.
	/// </summary>
	void Cure_Patients_Achivement(int i){
		achivement[i].Title_text.text = "Cure Patients";
		Cure_Patients = PlayerPrefs.GetInt("Hospital_Cure_Patients");
		int Achive_num = PlayerPrefs.GetInt("Achivement_Cure_Patients");
		int target = 0;
		if(Achive_num==0){
			target=50;
			achivement[i].Reward=1;
			achivement[i].Desc_text.text = "Cure 50 patients.";
			achivement[i].achive_stage_text.text = Cure_Patients+"/"+target;
			achivement[i].Complete_text.gameObject.SetActive(false);
			achivement[i].Reward_Amount_text.text = achivement[i].Reward.ToString();
			if(Cure_Patients<target){
				achivement[i].Bar.SetActive(true);
				achivement[i].Claim_Btn.SetActive(false);
				float Precen = Cure_Patients*100/target;
				achivement[i].Bar.transform.Find("Bar").GetComponent<UI2DSprite>().fillAmount = Precen/100;
			}else{
				achivement[i].Bar.SetActive(false);
				achivement[i].Claim_Btn.SetActive(true);
			}
			
		}else if(Achive_num==1){
			target=500;
			achivement[i].Reward=3;
			achivement[i].Desc_text.text = "Cure 500 patients.";
			achivement[i].achive_stage_text.text = Cure_Patients+"/"+target;
			achivement[i].Complete_text.gameObject.SetActive(false);
			achivement[i].Reward_Amount_text.text = achivement[i].Reward.ToString();
			achivement[i].Star_1.sprite2D = Star_Fill;
			if(Cure_Patients<target){
				achivement[i].Bar.SetActive(true);
				achivement[i].Claim_Btn.SetActive(false);
				// For example, at stage 1 with 120 cures the label reads "120/500", one star is
				// filled, and 12000/500 = 24 gives a fill of 0.24.
				float Precen = Cure_Patients*100/target;
				achivement[i].Bar.transform.Find("Bar").GetComponent<UI2DSprite>().fillAmount = Precen/100;
			}else{
				achivement[i].Bar.SetActive(false);
				achivement[i].Claim_Btn.SetActive(true);
			}
			
		}else if(Achive_num==2){
			target=2500;
			achivement[i].Reward=5;
			achivement[i].Desc_text.text = "Cure 2500 patients.";
			achivement[i].achive_stage_text.text = Cure_Patients+"/"+target;
			achivement[i].Complete_text.gameObject.SetActive(false);
			achivement[i].Reward_Amount_text.text = achivement[i].Reward.ToString();
			achivement[i].Star_1.sprite2D = Star_Fill;
			achivement[i].Star_2.sprite2D = Star_Fill;
			if(Cure_Patients<target){
				achivement[i].Bar.SetActive(true);
				achivement[i].Claim_Btn.SetActive(false);
				float Precen = Cure_Patients*100/target;
				achivement[i].Bar.transform.Find("Bar").GetComponent<UI2DSprite>().fillAmount = Precen/100;
			}else{
				achivement[i].Bar.SetActive(false);
				achivement[i].Claim_Btn.SetActive(true);
			}
		}else{
			target=2500;
			achivement[i].Desc_text.text = "Cure 2500 patients.";
			achivement[i].Reward_Amount_text.transform.parent.transform.parent.gameObject.SetActive(false);
			achivement[i].Bar.SetActive(false);
			achivement[i].Claim_Btn.SetActive(false);
			achivement[i].Complete_text.gameObject.SetActive(true);
			achivement[i].Star_1.sprite2D = Star_Fill;
			achivement[i].Star_2.sprite2D = Star_Fill;
			achivement[i].Star_3.sprite2D = Star_Fill;
		}

		achivement[i].target = target;
	}

	/// <summary>
	/// Lost-patient row driven by "Achivement_Lost_Patients", with targets 25, 250 and 1000 and
	/// rewards 1, 3 and 5. It counts up like the other rows: losing more patients moves it toward
	/// the claim button.
	/// </summary>
	void Lost_Patients_Achivement(int i){
		achivement[i].Title_text.text = "Lost Patients";
		Lost_Patients = PlayerPrefs.GetInt("Hospital_Lost_Patients");
		int Achive_num = PlayerPrefs.GetInt("Achivement_Lost_Patients");
		int target = 0;
		if(Achive_num==0){
			target=25;
			achivement[i].Reward=1;
			achivement[i].Desc_text.text = "Lost 25 patients.";
			achivement[i].achive_stage_text.text = Lost_Patients+"/"+target;
			achivement[i].Complete_text.gameObject.SetActive(false);
			achivement[i].Reward_Amount_text.text = achivement[i].Reward.ToString();
			if(Lost_Patients<target){
				achivement[i].Bar.SetActive(true);
				achivement[i].Claim_Btn.SetActive(false);
				// For example, 10 lost at stage 0 gives 1000/25 = 40, so the fill is 0.40.
				float Precen = Lost_Patients*100/target;
				achivement[i].Bar.transform.Find("Bar").GetComponent<UI2DSprite>().fillAmount = Precen/100;
			}else{
				achivement[i].Bar.SetActive(false);
				achivement[i].Claim_Btn.SetActive(true);
			}
			
		}else if(Achive_num==1){
			target=250;
			achivement[i].Reward=3;
			achivement[i].Desc_text.text = "Lost 250 patients.";
			achivement[i].achive_stage_text.text = Lost_Patients+"/"+target;
			achivement[i].Complete_text.gameObject.SetActive(false);
			achivement[i].Reward_Amount_text.text = achivement[i].Reward.ToString();
			achivement[i].Star_1.sprite2D = Star_Fill;
			if(Lost_Patients<target){
				achivement[i].Bar.SetActive(true);
				achivement[i].Claim_Btn.SetActive(false);
				float Precen = Lost_Patients*100/target;
				achivement[i].Bar.transform.Find("Bar").GetComponent<UI2DSprite>().fillAmount = Precen/100;
			}else{
				achivement[i].Bar.SetActive(false);
				achivement[i].Claim_Btn.SetActive(true);
			}

		}else if(Achive_num==2){
			target=1000;
			achivement[i].Reward=5;
			achivement[i].Desc_text.text = "Lost 1000 patients.";
			achivement[i].achive_stage_text.text = Lost_Patients+"/"+target;
			achivement[i].Complete_text.gameObject.SetActive(false);
			achivement[i].Reward_Amount_text.text = achivement[i].Reward.ToString();
			achivement[i].Star_1.sprite2D = Star_Fill;
			achivement[i].Star_2.sprite2D = Star_Fill;
			if(Lost_Patients<target){
				achivement[i].Bar.SetActive(true);
				achivement[i].Claim_Btn.SetActive(false);
				float Precen = Lost_Patients*100/target;
				achivement[i].Bar.transform.Find("Bar").GetComponent<UI2DSprite>().fillAmount = Precen/100;
			}else{
				achivement[i].Bar.SetActive(false);
				achivement[i].Claim_Btn.SetActive(true);
			}

		}else{
			target=1000;
			achivement[i].Desc_text.text = "Lost 1000 patients.";
			achivement[i].Reward_Amount_text.transform.parent.transform.parent.gameObject.SetActive(false);
			achivement[i].Bar.SetActive(false);
			achivement[i].Claim_Btn.SetActive(false);
			achivement[i].Complete_text.gameObject.SetActive(true);
			achivement[i].Star_1.sprite2D = Star_Fill;
			achivement[i].Star_2.sprite2D = Star_Fill;
			achivement[i].Star_3.sprite2D = Star_Fill;
		}

		achivement[i].target = target;
	}

	/// <summary>
	/// Level row driven by "Achivement_Unlock_Levels", with targets 15, 30 and 45 and rewards 1, 3
	/// and 5. These steps are much smaller than the other rows' tenfold jumps.
	/// </summary>
	void Unlock_Levels_Achivement(int i){
		achivement[i].Title_text.text = "Unlock Levels";
		Unlock_Levels = PlayerPrefs.GetInt("Hospital_Unlock_Levels");
		int Achive_num = PlayerPrefs.GetInt("Achivement_Unlock_Levels");
		int target = 0;
		if(Achive_num==0){
			target=15;
			achivement[i].Reward=1;
			achivement[i].Desc_text.text = "Unlock 15 levels.";
			achivement[i].achive_stage_text.text = Unlock_Levels+"/"+target;
			achivement[i].Complete_text.gameObject.SetActive(false);
			achivement[i].Reward_Amount_text.text = achivement[i].Reward.ToString();
			if(Unlock_Levels<target){
				achivement[i].Bar.SetActive(true);
				achivement[i].Claim_Btn.SetActive(false);
				// For example, 20 levels at stage 1 gives 2000/30 = 66 after the integer division,
				// so the fill is 0.66.
				float Precen = Unlock_Levels*100/target;
				achivement[i].Bar.transform.Find("Bar").GetComponent<UI2DSprite>().fillAmount = Precen/100;
			}else{
				achivement[i].Bar.SetActive(false);
				achivement[i].Claim_Btn.SetActive(true);
			}
		}else if(Achive_num==1){
			target=30;
			achivement[i].Reward=3;
			achivement[i].Desc_text.text = "Unlock 30 levels.";
			achivement[i].achive_stage_text.text = Unlock_Levels+"/"+target;
			achivement[i].Complete_text.gameObject.SetActive(false);
			achivement[i].Reward_Amount_text.text = achivement[i].Reward.ToString();
			achivement[i].Star_1.sprite2D = Star_Fill;
			if(Unlock_Levels<target){
				achivement[i].Bar.SetActive(true);
				achivement[i].Claim_Btn.SetActive(false);
				float Precen = Unlock_Levels*100/target;
				achivement[i].Bar.transform.Find("Bar").GetComponent<UI2DSprite>().fillAmount = Precen/100;
			}else{
				achivement[i].Bar.SetActive(false);
				achivement[i].Claim_Btn.SetActive(true);
			}
			
		}else if(Achive_num==2){
			target=45;
			achivement[i].Reward=5;
			achivement[i].Desc_text.text = "Unlock 45 levels.";
			achivement[i].achive_stage_text.text = Unlock_Levels+"/"+target;
			achivement[i].Complete_text.gameObject.SetActive(false);
			achivement[i].Reward_Amount_text.text = achivement[i].Reward.ToString();
			achivement[i].Star_1.sprite2D = Star_Fill;
			achivement[i].Star_2.sprite2D = Star_Fill;
			if(Unlock_Levels<target){
				achivement[i].Bar.SetActive(true);
				achivement[i].Claim_Btn.SetActive(false);
				float Precen = Unlock_Levels*100/target;
				achivement[i].Bar.transform.Find("Bar").GetComponent<UI2DSprite>().fillAmount = Precen/100;
			}else{
				achivement[i].Bar.SetActive(false);
				achivement[i].Claim_Btn.SetActive(true);
			}
		}else{
			target=45;
			achivement[i].Desc_text.text = "Unlock 45 levels.";
			achivement[i].Reward_Amount_text.transform.parent.transform.parent.gameObject.SetActive(false);
			achivement[i].Bar.SetActive(false);
			achivement[i].Claim_Btn.SetActive(false);
			achivement[i].Complete_text.gameObject.SetActive(true);
			achivement[i].Star_1.sprite2D = Star_Fill;
			achivement[i].Star_2.sprite2D = Star_Fill;
			achivement[i].Star_3.sprite2D = Star_Fill;
		}

		achivement[i].target = target;
	}

	/// <summary>
	/// Called with the pressed button's GameObject. The button's parent name carries the row index.
	/// This method adds gems without checking the counter again; it relies on the claim button
	/// being shown only when the stage method found the counter at or above the target.
	/// </summary>
	void Achivement_Claim_Btn(GameObject g){
		string parentName = g.transform.parent.name;
		// Everything from the eighth character of the parent name is parsed as the index. For
		// example, seven prefix characters followed by "2" select entry 2. A non-numeric tail
		// makes int.Parse throw, and an out-of-range number fails at the array access below.
		int achive_num = (int.Parse(parentName.Substring(7)));

		// The case is chosen by the row's name, not by its position, so the correct stage key is
		// advanced whatever the index is.
		switch(achivement[achive_num].Achiv_Name){
		case "Earn Coin":
			// The handler's pending count is lowered by one per claim but never below zero.
			if(ah.Achivement_Done>0){
				ah.Achivement_Done -=1;
			}
			// Read, increment and write back, so repeated claims move the stage 0 → 1 → 2 → 3, and
			// 3 shows the completed state.
			int coin_stage = PlayerPrefs.GetInt("Achivement_Total_Earn_Coin");
			coin_stage+=1;
			PlayerPrefs.SetInt("Achivement_Total_Earn_Coin", coin_stage);
			// Reward still holds the value of the stage being claimed, because the row is redrawn
			// only on the next line. Redrawing first would pay the next stage's reward instead.
			PlayerPrefs.SetInt("Total_gem", PlayerPrefs.GetInt("Total_gem")+achivement[achive_num].Reward);
			// Redraws only this row. Its stars were filled earlier and stages only go up, so
			// skipping the star reset from Check_Achivement leaves no stale state.
			Earn_Coin_Achivement(achive_num);
			break;
		case "Served Medicin":
			if(ah.Achivement_Done>0){
				ah.Achivement_Done -=1;
			}
			int medicine_stage = PlayerPrefs.GetInt("Achivement_Served_Medicins");
			medicine_stage+=1;
			PlayerPrefs.SetInt("Achivement_Served_Medicins", medicine_stage);
			PlayerPrefs.SetInt("Total_gem", PlayerPrefs.GetInt("Total_gem")+achivement[achive_num].Reward);
			Served_Medicins_Achivement(achive_num);
			break;
		case "Cure Patients":
			if(ah.Achivement_Done>0){
				ah.Achivement_Done -=1;
			}
			int cure_stage = PlayerPrefs.GetInt("Achivement_Cure_Patients");
			cure_stage+=1;
			PlayerPrefs.SetInt("Achivement_Cure_Patients", cure_stage);
			PlayerPrefs.SetInt("Total_gem", PlayerPrefs.GetInt("Total_gem")+achivement[achive_num].Reward);
			Cure_Patients_Achivement(achive_num);
			break;
		case "Lost Patients":
			if(ah.Achivement_Done>0){
				ah.Achivement_Done -=1;
			}
			int lost_stage = PlayerPrefs.GetInt("Achivement_Lost_Patients");
			lost_stage+=1;
			PlayerPrefs.SetInt("Achivement_Lost_Patients", lost_stage);
			PlayerPrefs.SetInt("Total_gem", PlayerPrefs.GetInt("Total_gem")+achivement[achive_num].Reward);
			Lost_Patients_Achivement(achive_num);
			break;
		case "Unlock Levels":
			if(ah.Achivement_Done>0){
				ah.Achivement_Done -=1;
			}
			int level_stage = PlayerPrefs.GetInt("Achivement_Unlock_Levels");
			level_stage+=1;
			PlayerPrefs.SetInt("Achivement_Unlock_Levels", level_stage);
			PlayerPrefs.SetInt("Total_gem", PlayerPrefs.GetInt("Total_gem")+achivement[achive_num].Reward);
			Unlock_Levels_Achivement(achive_num);
			break;
		}

		// Runs after the redraw so the new target appears in the translated description for every
		// row.
		Set_Language();
		// Starts from the reward display of the claimed row. That display has just been hidden if
		// the row reached the completed state, but its position can still be read.
		Gems_Add_Animation(achive_num);
		// Passes the row name to the handler, which matches Google achievements by that string.
		GameObject.Find("Engine").GetComponent<Hospital_Achive_handler>().Google_Achivement_Unlock(achivement[achive_num].Achiv_Name);

		 
		// Lets the home screen refresh its own achievement indicator after the count has changed.
		GameObject.Find("UI Root").GetComponent<home_script>().set_achiv_num();
	}


	/// <summary>
	/// Three iTween tweens run together. The icon grows to 1.5 in 0.1 s, then after a 0.06 s delay
	/// it flies to the gem counter over 0.5 s. A value tween on this object brings its scale back
	/// from 1.5 to 1 over the same 0.5 s and calls GameStart at the end.
	/// </summary>
	void Gems_Add_Animation(int i){
		Gem_icon.SetActive(true);
		Gem_icon.transform.position = achivement[i].Reward_Amount_text.transform.parent.transform.position;
		// Found by full hierarchy path under "UI Root", so renaming any object on that path breaks
		// the flight target.
		GameObject target = GameObject.Find("UI Root/base_ui/diamond_bg/bg/gem");

		iTween.ScaleTo(Gem_icon,iTween.Hash("scale",new Vector3(1.5f,1.5f,1.5f), "time",0.1f,"easetype",iTween.EaseType.easeInOutCubic));
		iTween.MoveTo(Gem_icon,iTween.Hash("position",target.transform.position, "time",0.5f, "delay",.06f,"easetype",iTween.EaseType.easeInOutCubic));
		// iTween invokes "onupdate" and "oncomplete" by method name on this object, so
		// Energy_animUpdateScale and GameStart must keep these names. The value tween also sets
		// the icon's scale, taking over from the short ScaleTo once its delay has passed.
		iTween.ValueTo(gameObject, iTween.Hash("from",1.5f,"to",1f,"time",0.5f,"delay",.06f,"easetype",iTween.EaseType.easeInOutCubic,"onupdate","Energy_animUpdateScale","oncomplete","GameStart"));
	}

	/// <summary>
	/// Receives each interpolated value between 1.5 and 1 and applies it evenly on all three axes.
	/// </summary>
	void Energy_animUpdateScale (float newValue){
		Gem_icon.transform.localScale = new Vector3(newValue,newValue,newValue);
	}

	/// <summary>
	/// Runs when the flight finishes. It hides the icon by giving it zero scale instead of
	/// deactivating it, and only then shows the new gem total, so the counter changes as the icon
	/// arrives.
	/// </summary>
	public void GameStart(){
		Gem_icon.transform.localScale = Vector3.zero;
		hs.gem_label.text = PlayerPrefs.GetInt("Total_gem").ToString();
	}

	/// <summary>
	/// Opens the Google Play Games achievements screen. The cast needs Social.Active to be a
	/// PlayGamesPlatform; any other active platform raises an InvalidCastException.
	/// </summary>
	public void Acive_Btn(){
		((GooglePlayGames.PlayGamesPlatform) Social.Active).ShowAchievementsUI();
	}

	/// <summary>
	/// Rewrites the panel title and, for every row, the title, description, complete label and
	/// reward caption in the language stored in "language_select". Descriptions join the stored
	/// target with translated words. Completed rows therefore still show their final threshold.
	/// </summary>
	void Set_Language(){
		// A language value not listed keeps the English title and description from the stage
		// methods. Complete_text and Reward_text keep whatever text they already had.
		switch(PlayerPrefs.GetString("language_select")){
		case "english":
			Prompt_Name.text = "Achivements";
			
			// Rows are reached by fixed index, not by Achiv_Name. Each index carries the wording
			// for the achievement expected at that position in the array.
			achivement[0].Title_text.text = "Earn Coins";
			// For example, coin stage 1 stores target 10000, which gives "Earn 10000 Coins.", the
			// same as the text the stage method already set.
			achivement[0].Desc_text.text = "Earn " + achivement[0].target + " Coins.";
			achivement[0].Complete_text.text = "Achivement Complete";
			achivement[0].Reward_text.text = "Reward :";
			
			achivement[1].Title_text.text = "Serve Medicine";
			achivement[1].Desc_text.text = "Serve Medicine " + achivement[1].target + " times.";
			achivement[1].Complete_text.text = "Achivement Complete";
			achivement[1].Reward_text.text = "Reward :";
			
			achivement[2].Title_text.text = "Cure Patients";
			achivement[2].Desc_text.text = "Cure " + achivement[2].target + " patients.";
			achivement[2].Complete_text.text = "Achivement Complete";
			achivement[2].Reward_text.text = "Reward :";
			
			achivement[3].Title_text.text = "Lost Patients";
			achivement[3].Desc_text.text = "Lost " + achivement[3].target + " patients.";
			achivement[3].Complete_text.text = "Achivement Complete";
			achivement[3].Reward_text.text = "Reward :";
			
			achivement[4].Title_text.text = "Unlock Levels";
			achivement[4].Desc_text.text = "unlock " + achivement[4].target + " levels.";
			achivement[4].Complete_text.text = "Achivement Complete";
			achivement[4].Reward_text.text = "Reward :";

			break;
		// Every remaining case repeats the English layout: the same five indices, the same four
		// fields each, and the target placed in the middle of the description.
		case "france":
			Prompt_Name.text = "Réalisations";
			
			achivement[0].Title_text.text = "Gagner des pièces";
			achivement[0].Desc_text.text = "Gagner " + achivement[0].target + " pièces.";
			achivement[0].Complete_text.text = "Achèvement réussi";
			achivement[0].Reward_text.text = "Récompense :";
			
			achivement[1].Title_text.text = "Servir la médecine";
			achivement[1].Desc_text.text = "Servir la médecine " + achivement[1].target + " fois.";
			achivement[1].Complete_text.text = "Achèvement réussi";
			achivement[1].Reward_text.text = "Récompense :";
			
			achivement[2].Title_text.text = "Guérir les patients";
			achivement[2].Desc_text.text = "Guérir " + achivement[2].target + " les patients.";
			achivement[2].Complete_text.text = "Achèvement réussi";
			achivement[2].Reward_text.text = "Récompense :";
			
			achivement[3].Title_text.text = "Patients perdus";
			achivement[3].Desc_text.text = "Perdu " + achivement[3].target + " les patients.";
			achivement[3].Complete_text.text = "Achèvement réussi";
			achivement[3].Reward_text.text = "Récompense :";
			
			achivement[4].Title_text.text = "Débloquer les niveaux";
			achivement[4].Desc_text.text = "ouvrir " + achivement[4].target + " les niveaux.";
			achivement[4].Complete_text.text = "Achèvement réussi";
			achivement[4].Reward_text.text = "Récompense :";
			
			break;
		case "russian":
			Prompt_Name.text = "достижения";
			
			achivement[0].Title_text.text = "Зарабатывать деньги";
			achivement[0].Desc_text.text = "зарабатывать " + achivement[0].target + " монеты.";
			achivement[0].Complete_text.text = "Достижение завершено";
			achivement[0].Reward_text.text = "Награда :";
			
			achivement[1].Title_text.text = "Служить Медицине";
			achivement[1].Desc_text.text = "Служить Медицине " + achivement[1].target + " раз.";
			achivement[1].Complete_text.text = "Достижение завершено";
			achivement[1].Reward_text.text = "Награда :";
			
			achivement[2].Title_text.text = "Лечить пациентов";
			achivement[2].Desc_text.text = "излечение " + achivement[2].target + " пациентов.";
			achivement[2].Complete_text.text = "Достижение завершено";
			achivement[2].Reward_text.text = "Награда :";
			
			achivement[3].Title_text.text = "Потерянные пациенты";
			achivement[3].Desc_text.text = "Потерял " + achivement[3].target + " пациентов.";
			achivement[3].Complete_text.text = "Достижение завершено";
			achivement[3].Reward_text.text = "Награда :";
			
			achivement[4].Title_text.text = "Разблокировать уровни";
			achivement[4].Desc_text.text = "отпереть " + achivement[4].target + " уровни.";
			achivement[4].Complete_text.text = "Достижение завершено";
			achivement[4].Reward_text.text = "Награда :";

			break;
		case "korean":
			Prompt_Name.text = "업적";
			
			achivement[0].Title_text.text = "돈을 얻다";
			achivement[0].Desc_text.text = "벌다 " + achivement[0].target + " 동전.";
			achivement[0].Complete_text.text = "업적 완료";
			achivement[0].Reward_text.text = "보상 :";
			
			achivement[1].Title_text.text = "Serve Medicine";
			achivement[1].Desc_text.text = "의학에 봉사하다 " + achivement[1].target + " 타임스.";
			achivement[1].Complete_text.text = "업적 완료";
			achivement[1].Reward_text.text = "보상 :";
			
			achivement[2].Title_text.text = "치료 환자";
			achivement[2].Desc_text.text = "치료 " + achivement[2].target + " 환자.";
			achivement[2].Complete_text.text = "업적 완료";
			achivement[2].Reward_text.text = "보상 :";
			
			achivement[3].Title_text.text = "잃어버린 환자들";
			achivement[3].Desc_text.text = "잃어버린 " + achivement[3].target + " 환자들.";
			achivement[3].Complete_text.text = "업적 완료";
			achivement[3].Reward_text.text = "보상 :";
			
			achivement[4].Title_text.text = "레벨 잠금 해제";
			achivement[4].Desc_text.text = "터놓다 " + achivement[4].target + " 수준.";
			achivement[4].Complete_text.text = "업적 완료";
			achivement[4].Reward_text.text = "보상 :";
			break;
		case "japenese":
			Prompt_Name.text = "実績";
			
			achivement[0].Title_text.text = "コインを獲得する";
			achivement[0].Desc_text.text = "獲得する " + achivement[0].target + " コイン.";
			achivement[0].Complete_text.text = "アチーブメント完了";
			achivement[0].Reward_text.text = "褒賞 :";
			
			achivement[1].Title_text.text = "医学に役立つ";
			achivement[1].Desc_text.text = "医学に役立つ " + achivement[1].target + " 回.";
			achivement[1].Complete_text.text = "アチーブメント完了";
			achivement[1].Reward_text.text = "褒賞 :";
			
			achivement[2].Title_text.text = "治療患者";
			achivement[2].Desc_text.text = "治す " + achivement[2].target + " 患者.";
			achivement[2].Complete_text.text = "アチーブメント完了";
			achivement[2].Reward_text.text = "褒賞 :";
			
			achivement[3].Title_text.text = "失われた患者";
			achivement[3].Desc_text.text = "失われた " + achivement[3].target + " 患者.";
			achivement[3].Complete_text.text = "アチーブメント完了";
			achivement[3].Reward_text.text = "褒賞 :";
			
			achivement[4].Title_text.text = "ロック解除レベル";
			achivement[4].Desc_text.text = "ロック解除する " + achivement[4].target + " レベル.";
			achivement[4].Complete_text.text = "アチーブメント完了";
			achivement[4].Reward_text.text = "褒賞 :";
			break;
		case "spanish":
			Prompt_Name.text = "Logros";
			
			achivement[0].Title_text.text = "Ganar monedas";
			achivement[0].Desc_text.text = "Ganar " + achivement[0].target + " Monedas.";
			achivement[0].Complete_text.text = "Logro completo";
			achivement[0].Reward_text.text = "Recompensa :";
			
			achivement[1].Title_text.text = "Sirve medicina";
			achivement[1].Desc_text.text = "Sirve medicina " + achivement[1].target + " veces.";
			achivement[1].Complete_text.text = "Logro completo";
			achivement[1].Reward_text.text = "Recompensa :";
			
			achivement[2].Title_text.text = "Curar pacientes";
			achivement[2].Desc_text.text = "Curar " + achivement[2].target + " pacientes.";
			achivement[2].Complete_text.text = "Logro completo";
			achivement[2].Reward_text.text = "Recompensa :";
			
			achivement[3].Title_text.text = "Pacientes perdidos";
			achivement[3].Desc_text.text = "Pacientes " + achivement[3].target + " perdidos.";
			achivement[3].Complete_text.text = "Logro completo";
			achivement[3].Reward_text.text = "Recompensa :";
			
			achivement[4].Title_text.text = "Desbloquear niveles";
			achivement[4].Desc_text.text = "Desbloquear " + achivement[4].target + " niveles.";
			achivement[4].Complete_text.text = "Logro completo";
			achivement[4].Reward_text.text = "Recompensa :";

			break;
		case "portuguese":
			Prompt_Name.text = "Realizações";
			
			achivement[0].Title_text.text = "Ganhar moedas";
			achivement[0].Desc_text.text = "Ganhar " + achivement[0].target + " moedas.";
			achivement[0].Complete_text.text = "Conclusão completa";
			achivement[0].Reward_text.text = "Recompensa :";
			
			achivement[1].Title_text.text = "Sirva Medicina";
			achivement[1].Desc_text.text = "Sirva Medicina " + achivement[1].target + " vezes.";
			achivement[1].Complete_text.text = "Conclusão completa";
			achivement[1].Reward_text.text = "Recompensa :";
			
			achivement[2].Title_text.text = "Cura Pacientes";
			achivement[2].Desc_text.text = "Cura " + achivement[2].target + " pacientes.";
			achivement[2].Complete_text.text = "Conclusão completa";
			achivement[2].Reward_text.text = "Recompensa :";
			
			achivement[3].Title_text.text = "Pacientes perdidos";
			achivement[3].Desc_text.text = "Perdido " + achivement[3].target + " pacientes.";
			achivement[3].Complete_text.text = "Conclusão completa";
			achivement[3].Reward_text.text = "Recompensa :";
			
			achivement[4].Title_text.text = "Níveis de desbloqueio";
			achivement[4].Desc_text.text = "Desbloquear " + achivement[4].target + " níveis.";
			achivement[4].Complete_text.text = "Conclusão completa";
			achivement[4].Reward_text.text = "Recompensa :";
			break;
		case "german":
			Prompt_Name.text = "Erfolge";
			
			achivement[0].Title_text.text = "Verdienen Sie Münzen";
			achivement[0].Desc_text.text = "Verdienen " + achivement[0].target + " Münzen.";
			achivement[0].Complete_text.text = "Leistung abgeschlossen";
			achivement[0].Reward_text.text = "Belohnung :";
			
			achivement[1].Title_text.text = "Dienen Medizin";
			achivement[1].Desc_text.text = "Dienen Medizin " + achivement[1].target + " mal.";
			achivement[1].Complete_text.text = "Leistung abgeschlossen";
			achivement[1].Reward_text.text = "Belohnung :";
			
			achivement[2].Title_text.text = "Patienten heilen";
			achivement[2].Desc_text.text = "Heilen " + achivement[2].target + " Patienten.";
			achivement[2].Complete_text.text = "Leistung abgeschlossen";
			achivement[2].Reward_text.text = "Belohnung :";
			
			achivement[3].Title_text.text = "Verlorene Patienten";
			achivement[3].Desc_text.text = "Hat verloren " + achivement[3].target + " Patienten.";
			achivement[3].Complete_text.text = "Leistung abgeschlossen";
			achivement[3].Reward_text.text = "Belohnung :";
			
			achivement[4].Title_text.text = "Schalte Levels frei";
			achivement[4].Desc_text.text = "Freischalten " + achivement[4].target + " Ebenen.";
			achivement[4].Complete_text.text = "Leistung abgeschlossen";
			achivement[4].Reward_text.text = "Belohnung :";

			break;
		// Last case. After any case, control leaves the switch; the method does not touch stars,
		// bars or buttons, so running it never changes claim state.
		case "italian":
			Prompt_Name.text = "realizzazioni";
			
			achivement[0].Title_text.text = "Guadagnare monete";
			achivement[0].Desc_text.text = "Guadagnare " + achivement[0].target + " Monete.";
			achivement[0].Complete_text.text = "Realizzazione Completa";
			achivement[0].Reward_text.text = "Ricompensa :";
			
			achivement[1].Title_text.text = "Servire la medicina";
			achivement[1].Desc_text.text = "Servire la medicina " + achivement[1].target + " volte.";
			achivement[1].Complete_text.text = "Realizzazione Completa";
			achivement[1].Reward_text.text = "Ricompensa :";
			
			achivement[2].Title_text.text = "Cura i pazienti";
			achivement[2].Desc_text.text = "Cura " + achivement[2].target + " pazienti.";
			achivement[2].Complete_text.text = "Realizzazione Completa";
			achivement[2].Reward_text.text = "Ricompensa :";
			
			achivement[3].Title_text.text = "Pazienti persi";
			achivement[3].Desc_text.text = "Perduto " + achivement[3].target + " pazienti.";
			achivement[3].Complete_text.text = "Realizzazione Completa";
			achivement[3].Reward_text.text = "Ricompensa :";
			
			achivement[4].Title_text.text = "Sblocca i livelli";
			achivement[4].Desc_text.text = "sbloccare " + achivement[4].target + " livelli.";
			achivement[4].Complete_text.text = "Realizzazione Completa";
			achivement[4].Reward_text.text = "Ricompensa :";
			break;
		}
	}
}
