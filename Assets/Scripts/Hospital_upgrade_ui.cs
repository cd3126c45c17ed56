/*
 * Runs the hospital mode's pre-level screen. On load it seeds and reads PlayerPrefs flags to
 * decide which rooms and food counters exist, fills the level briefing from
 * Hospital_Level_manager_resort, and works out how much energy the level costs. Tapping a counter
 * leads either to set_details_in_prompt and buy_yes, which charge coins and start an upgrade timer
 * through Hospital_store, or to finish_now_fn and finish_gem_fn, which spend gems to end that
 * timer and raise the counter's level at once. The prompts opened here turn off counter and room
 * colliders through set_counter_collider_false, and their close paths turn them back on with
 * set_counter_collider_true. start_game spends energy, schedules an energy refill notification,
 * plays an icon animation and then loads the gameplay scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;

/// <summary>
/// Holds the screen's shared state: the counter whose prompt is open (counter_name_pressed, with
/// its coin and gem figures), the finish-now timer references that Update reads, and the energy
/// cost of this play. Inspector fields supply the panels, labels and per-counter upgrade sprites.
/// </summary>
public class Hospital_upgrade_ui : MonoBehaviour {
	/// <summary>
	/// Top-bar labels mirror PlayerPrefs Total_money, Total_gem and Total_energy. Each spend in
	/// this class writes the new value to PlayerPrefs first and then rewrites the matching label.
	/// </summary>
	public UILabel money_label;
	public UILabel gem_label;
	public UILabel energy_label;
	public GameObject briefing_panel;
	public GameObject upgrade_panel;
	public GameObject finish_now_panel;
	/// <summary>
	/// Switched on whenever the upgrade or finish-now prompt opens, and off again when that prompt
	/// closes, alongside the collider toggling.
	/// </summary>
	public GameObject sprite_no_touch;
	/// <summary>
	/// Star sprites for the upgrade prompt; star number i is lit when i is at most the counter's
	/// current upgrade level.
	/// </summary>
	public Sprite star_enable,star_disable;
	public UILabel upgrade_amount_label;
	public UILabel finish_time_label;
	public UILabel finish_gem_val;
	/// <summary>
	/// The two images and their numbers show the counter's present level and the next one side by
	/// side, for example levels 2 and 3.
	/// </summary>
	public UI2DSprite upgrade_img1,upgrade_img2;
	public UILabel Upgrade_Text1,Upgrade_Text2;
	
	/// <summary>
	/// Resolved in Awake from the "Engine" object. level_details must run on it before
	/// level_target, total_customer and level_time are read for the briefing.
	/// </summary>
	Hospital_Level_manager_resort Level_manager_resort_obj;
	
	/// <summary>
	/// One sprite per counter for each upgrade level, indexed by counter number minus one: counter
	/// 1 uses element 0 and counter 16 uses element 15. A counter number above 16 would fall
	/// outside these arrays.
	/// </summary>
	public Sprite[] First_upgrade = new Sprite[16];
	public Sprite[] second_upgrade = new Sprite[16];
	public Sprite[] third_upgrade = new Sprite[16];
	public Sprite[] forth_upgrade = new Sprite[16];
	
	/// <summary>
	/// Static, so they are shared by every instance and readable without a reference. The values 4,
	/// 15, 9 and 21 also appear as unlock levels in chk_counters.
	/// </summary>
	public static List<int> floor_food_item_intro_level_no = new List<int>(){4,15,9,1,21,1};
	/// <summary>
	/// The last four entries, 5, 25, 12 and 19, equal the thresholds at which Awake flags rooms 14,
	/// 16, 18 and 19 as ready to buy.
	/// </summary>
	public static List<int> rooms_intro_level_no = new List<int>(){1,1,5,25,12,19};
	
	/// <summary>
	/// Coin price of the upgrade currently on offer, stored by set_details_in_prompt so buy_yes can
	/// charge it once the prompt is confirmed.
	/// </summary>
	int local_upgrade_amount;
	/// <summary>
	/// Built as "counter" plus the counter's number. buy_yes and finish_gem_fn recover the number
	/// with Substring(7), which skips the seven letters of "counter": "counter12" gives 12.
	/// </summary>
	string counter_name_pressed;
	/// <summary>
	/// Cleared when the briefing panel finishes closing.
	/// </summary>
	public bool isprompt;

	/// <summary>
	/// Gem figure passed in with the upgrade prompt and forwarded to
	/// Hospital_store.NotificationCalling when the upgrade is bought.
	/// </summary>
	int local_gems_amount;
	
	/// <summary>
	/// Hospital_store on the "Engine" object, fetched in Start. It holds the per-counter timer
	/// flags, upgrade levels and notification calls that buy_yes, finish_gem_fn and start_game
	/// update.
	/// </summary>
	Hospital_store store_mode_obj;
	/// <summary>
	/// While true, Update copies the running timer and gem price into the finish-now panel. Only
	/// finish_now_fn sets it, and it does so after assigning go_obj and go_parent, which Update
	/// dereferences.
	/// </summary>
	public bool timer_show;
	/// <summary>
	/// Top-bar buttons that Start hides and btn_anin_start reveals one by one; start_btn appears
	/// only once the briefing closes.
	/// </summary>
	public GameObject home_btn,money_bg,diamond_bg,energy_bg,start_btn;
	/// <summary>
	/// Object carrying inAppScript, whose purchase screens open when coins, gems or energy fall
	/// short.
	/// </summary>
	public GameObject INAppHandler;
	
	/// <summary>
	/// Needs at least five entries: chk_counters shows or hides elements 0 to 4 according to
	/// Hospitalfood1_buy through Hospitalfood5_buy.
	/// </summary>
	public GameObject[] foodCounter;
	public GameObject notify_panel;

	//Level Energy
	public int level_energy;
	/*
	 if level play for first time then
					 level_no 1-15 energy cost 1
					 level_no 16-30 energy cost 2
					 level_no 31-50 energy cost 3
					 level_no 51-70 energy cost 4
	 replay level then no energy cost.
	*/
	void Awake()
	{
		// GameObject.Find sees only active objects, so "Engine" and the counterN and roomN objects
		// looked up below must be active when the scene loads. Once a counter is hidden here,
		// later Find calls return null for it, and the null checks in the collider helpers allow
		// for that.
		Level_manager_resort_obj = GameObject.Find("Engine").GetComponent<Hospital_Level_manager_resort>();
		// First-run defaults: rooms 11 and 12 count as owned, while rooms 14, 16, 18 and 19 start
		// unowned and not yet offered. The HasKey guards keep existing saves untouched.
		if(!PlayerPrefs.HasKey("Hospitalroom11_buy"))
		{
			PlayerPrefsX.SetBool ("Hospitalroom11_buy",true);	
		}
		if(!PlayerPrefs.HasKey("Hospitalroom12_buy"))
		{
			PlayerPrefsX.SetBool ("Hospitalroom12_buy",true);	
		}
		if(!PlayerPrefs.HasKey("Hospitalroom14_buy"))
		{
			PlayerPrefsX.SetBool ("Hospitalroom14_buy",false);
		}
		if(!PlayerPrefs.HasKey("Hospitalroom16_buy"))
		{
			PlayerPrefsX.SetBool ("Hospitalroom16_buy",false);
		}
		if(!PlayerPrefs.HasKey("Hospitalroom18_buy"))
		{
			PlayerPrefsX.SetBool ("Hospitalroom18_buy",false);
		}
		if(!PlayerPrefs.HasKey("Hospitalroom19_buy"))
		{
			PlayerPrefsX.SetBool ("Hospitalroom19_buy",false);
		}
		if(!PlayerPrefs.HasKey("Hospitalroom14_ready_tobuy"))
		{
			PlayerPrefsX.SetBool ("Hospitalroom14_ready_tobuy",false);	
		}
		if(!PlayerPrefs.HasKey("Hospitalroom16_ready_tobuy"))
		{
			PlayerPrefsX.SetBool ("Hospitalroom16_ready_tobuy",false);	
		}
		if(!PlayerPrefs.HasKey("Hospitalroom18_ready_tobuy"))
		{
			PlayerPrefsX.SetBool ("Hospitalroom18_ready_tobuy",false);	
		}
		if(!PlayerPrefs.HasKey("Hospitalroom19_ready_tobuy"))
		{
			PlayerPrefsX.SetBool ("Hospitalroom19_ready_tobuy",false);	
		}
		// Unlock levels for offering each room. These flags are only ever set to true here, so a
		// room offered once stays offered. At level 12, for example, rooms 14 and 18 become ready
		// while rooms 16 and 19 wait.
		if(home_script.mode3_level_no>= 5)PlayerPrefsX.SetBool ("Hospitalroom14_ready_tobuy",true);
		if(home_script.mode3_level_no>= 25)PlayerPrefsX.SetBool ("Hospitalroom16_ready_tobuy",true);
		if(home_script.mode3_level_no>= 12)PlayerPrefsX.SetBool ("Hospitalroom18_ready_tobuy",true);
		if(home_script.mode3_level_no>= 19)PlayerPrefsX.SetBool ("Hospitalroom19_ready_tobuy",true);
			
		
		// For each of the four purchasable rooms, an unowned room hides its counter (counter8, 9,
		// 10 or 11) and shows the room placeholder. An owned room hides the placeholder and its
		// purchase button under UI Root.
		if(!PlayerPrefsX.GetBool("Hospitalroom14_buy"))
		{
			GameObject.Find("counter8").SetActive(false);	
			GameObject.Find("room14").SetActive(true);
		}
		else
		{
			GameObject.Find("room14").SetActive(false);
			GameObject.Find("UI Root/room14Purchase").SetActive(false);
		}
		
		if(!PlayerPrefsX.GetBool("Hospitalroom16_buy"))
		{
			GameObject.Find("counter9").SetActive(false);	
			GameObject.Find("room16").SetActive(true);
		}
		else
		{
			GameObject.Find("room16").SetActive(false);	
			GameObject.Find("UI Root/room16Purchase").SetActive(false);	
		}
		
		if(!PlayerPrefsX.GetBool("Hospitalroom18_buy"))
		{
			GameObject.Find("counter10").SetActive(false);	
			GameObject.Find("room18").SetActive(true);
		}
		else
		{
			GameObject.Find("room18").SetActive(false);	
			GameObject.Find("UI Root/room18Purchase").SetActive(false);	
		}
		
		if(!PlayerPrefsX.GetBool("Hospitalroom19_buy"))
		{
			GameObject.Find("counter11").SetActive(false);	
			GameObject.Find("room19").SetActive(true);
		}
		else
		{
			GameObject.Find("room19").SetActive(false);
			GameObject.Find("UI Root/room19Purchase").SetActive(false);	
		}	
		// Text is localized and counter colliders are turned off before the briefing is filled and
		// shown, so no counter takes a tap while the briefing is up.
		lang_change();
		set_counter_collider_false();
		
		// Loads the current level's target, patient count and time into the manager; the briefing
		// labels read them next.
		Level_manager_resort_obj.level_details(home_script.mode3_level_no);
		
		briefing_panel.transform.Find("Panel/level_no").GetComponent<UILabel>().text = home_script.mode3_level_no.ToString();
		briefing_panel.transform.Find("Panel/target_value").GetComponent<UILabel>().text = Level_manager_resort_obj.level_target.ToString();
		briefing_panel.transform.Find("Panel/customer_value").GetComponent<UILabel>().text = Level_manager_resort_obj.total_customer.ToString();
		
		// Formats seconds as m:ss and pads single-digit seconds: 125 gives 2 minutes and 5
		// seconds, shown as "2:05", while 130 shows "2:10".
		int mins = Level_manager_resort_obj.level_time/60;
        int secs = Level_manager_resort_obj.level_time%60;
        if (secs < 10)
            briefing_panel.transform.Find("Panel/Time_value").GetComponent<UILabel>().text = mins + ":0" + secs;
        else
            briefing_panel.transform.Find("Panel/Time_value").GetComponent<UILabel>().text = mins + ":" + secs;
		briefing_panel.SetActive(true);
		// Both tutorial flags must be true. The briefing tutorial callout is then delayed through
		// level_tut.
		if(PlayerPrefsX.GetBool ("isHospitalTutorial") && PlayerPrefsX.GetBool("is_tuto_Level_1"))StartCoroutine("level_tut");
		SoundHandler.SoundChange = false;
		// The food counters and the energy cost are settled last, after the room layout.
		chk_counters();

		set_level_energy();
	}
	
	
	
	// Level energy instantiate
	void set_level_energy () 
	{
		// The index is level number minus one, so level 1 reads element 0. A level with any saved
		// stars has been cleared before and costs nothing to replay. Example: level 20 with 0
		// stars costs 2, and with 2 stars it costs 0.
		if( home_script.mode3_level_star_value[home_script.mode3_level_no-1] > 0 )
		{
			//not new level because star_value will be 0 to 3 
			level_energy = 0;
		}
		else
		{
			// Tiers by level: 1 to 15 cost 1, 16 to 30 cost 2, 31 to 50 cost 3, and every level
			// above 50 costs 4. A level of 0 or below would also take the first branch.
			if ( home_script.mode3_level_no <= 15 )
				level_energy = 1;
			else  if ( home_script.mode3_level_no > 15 && home_script.mode3_level_no <= 30 )
				level_energy = 2;
			else  if ( home_script.mode3_level_no > 30 && home_script.mode3_level_no <= 50 )
				level_energy = 3;
			else
				level_energy = 4;
		}
		
		// Unlimited energy overrides the tier, making the start free and hiding the buy-energy
		// button.
		if(StoreManagerScript.isUnlimited_energy)
		{
			energy_bg.transform.Find("bg/buy_energy").gameObject.SetActive(false);	
			
			level_energy = 0;
		}
		// start_game compares this same level_energy with the stored total, so the number shown on
		// Play is the amount that will be deducted.
		start_btn.transform.Find("Energy_Label").GetComponent<UILabel>().text = level_energy.ToString();
	}
	IEnumerator level_tut()
	{
		// The flags are checked again after the 0.6 second wait. If they are still set, input is
		// blocked and the briefing callout is shown.
		yield return new WaitForSeconds(0.6f);
		if(PlayerPrefsX.GetBool ("isHospitalTutorial") && PlayerPrefsX.GetBool("is_tuto_Level_1"))
		{
			set_counter_collider_false();
			// transform.Find returns null for a missing child, so the callout is optional; the
			// "tutorial" object itself must exist and be active.
			if(GameObject.Find ("tutorial").transform.Find("tut_briefingStore") != null)
			{
				GameObject.Find ("tutorial").transform.Find("tut_briefingStore").gameObject.SetActive(true);	
			}
		}
		StopCoroutine("level_tut");
	}
	void chk_counters()
	{
		// Seeds the five food purchase flags as false on first run; existing values are kept.
		if(!PlayerPrefs.HasKey("Hospitalfood1_buy"))
		{
			PlayerPrefsX.SetBool ("Hospitalfood1_buy",false);	
		}
		if(!PlayerPrefs.HasKey("Hospitalfood2_buy"))
		{
			PlayerPrefsX.SetBool ("Hospitalfood2_buy",false);	
		}
		if(!PlayerPrefs.HasKey("Hospitalfood3_buy"))
		{
			PlayerPrefsX.SetBool ("Hospitalfood3_buy",false);	
		}
		if(!PlayerPrefs.HasKey("Hospitalfood4_buy"))
		{
			PlayerPrefsX.SetBool ("Hospitalfood4_buy",false);	
		}
		if(!PlayerPrefs.HasKey("Hospitalfood5_buy"))
		{
			PlayerPrefsX.SetBool ("Hospitalfood5_buy",false);	
		}
	
		// Unlock thresholds by level: food3 from level 4, food2 from 9, food1 from 15 and food4
		// from 21. The two checks against 0 hold for any non-negative level, so food3 and food5
		// are set from level 0 up. Flags are only raised, so at level 10 food2, food3 and food5
		// are on, while food1 and food4 keep their saved values.
		if (home_script.mode3_level_no>=4)PlayerPrefsX.SetBool ("Hospitalfood3_buy",true);
		if (home_script.mode3_level_no>=9)PlayerPrefsX.SetBool ("Hospitalfood2_buy",true);
		if (home_script.mode3_level_no>=15)PlayerPrefsX.SetBool ("Hospitalfood1_buy",true);
		if (home_script.mode3_level_no>=21)PlayerPrefsX.SetBool ("Hospitalfood4_buy",true);
		if (home_script.mode3_level_no>=0)PlayerPrefsX.SetBool ("Hospitalfood3_buy",true);
		if (home_script.mode3_level_no>=0)PlayerPrefsX.SetBool ("Hospitalfood5_buy",true);
	
		// Each foodCounter element mirrors one flag, from element 0 for food1 to element 4 for
		// food5.
		if(PlayerPrefsX.GetBool("Hospitalfood1_buy"))
			this.foodCounter[0].SetActive(true);
		else
		this.foodCounter[0].SetActive(false);

	
		if(PlayerPrefsX.GetBool("Hospitalfood2_buy"))
			foodCounter[1].SetActive(true);
		else
		foodCounter[1].SetActive(false);

	
		if(PlayerPrefsX.GetBool("Hospitalfood3_buy"))
			foodCounter[2].SetActive(true);
		else
		foodCounter[2].SetActive(false);

	
		if(PlayerPrefsX.GetBool("Hospitalfood4_buy"))
			foodCounter[3].SetActive(true);
		else
		foodCounter[3].SetActive(false);
	
		if(PlayerPrefsX.GetBool("Hospitalfood5_buy"))
			foodCounter[4].SetActive(true);
		else
		foodCounter[4].SetActive(false);
	
	}
	/// <summary>
	/// Makes counters 1 to 16 (except counter5) and the room purchase placeholders untappable.
	/// GameObject.Find returns null for missing or inactive objects, so hidden counters are skipped
	/// rather than throwing. Prompts call this when they open, and their close paths call
	/// set_counter_collider_true.
	/// </summary>
	public void set_counter_collider_false()
	{
		for(int i = 1;i <= 16;i++)
		{
			if(i != 5)
			{
				if(GameObject.Find("counter" + i) != null)
				GameObject.Find("counter" + i).GetComponent<BoxCollider2D>().enabled = false;	
			}
		}
		if(GameObject.Find ("room14/GameObject") != null)
			GameObject.Find ("room14/GameObject").GetComponent <BoxCollider2D>().enabled = false;
		if(GameObject.Find ("room16/GameObject") != null)
			GameObject.Find ("room16/GameObject").GetComponent <BoxCollider2D>().enabled = false;
		if(GameObject.Find ("room18/GameObject") != null)
			GameObject.Find ("room18/GameObject").GetComponent <BoxCollider2D>().enabled = false;
		if(GameObject.Find ("room19/GameObject") != null)
			GameObject.Find ("room19/GameObject").GetComponent <BoxCollider2D>().enabled = false;
	}
	/// <summary>
	/// Re-enables the same counters, but a room placeholder becomes tappable only when its
	/// ready_tobuy flag is set. Rooms above the player's level therefore stay untappable, for
	/// example room16 before level 25.
	/// </summary>
	public void set_counter_collider_true()
	{
		for(int i = 1;i <= 16;i++)
		{
			if(i != 5)
			{
				if(GameObject.Find("counter" + i) != null)
				GameObject.Find("counter" + i).GetComponent<BoxCollider2D>().enabled = true;	
			}
		}
		if(PlayerPrefsX.GetBool("Hospitalroom14_ready_tobuy") && GameObject.Find ("room14/GameObject") != null)
			GameObject.Find ("room14/GameObject").GetComponent <BoxCollider2D>().enabled = true;
		if(PlayerPrefsX.GetBool("Hospitalroom16_ready_tobuy") && GameObject.Find ("room16/GameObject") != null)
			GameObject.Find ("room16/GameObject").GetComponent <BoxCollider2D>().enabled = true;
		if(PlayerPrefsX.GetBool("Hospitalroom18_ready_tobuy") && GameObject.Find ("room18/GameObject") != null)
			GameObject.Find ("room18/GameObject").GetComponent <BoxCollider2D>().enabled = true;
		if(PlayerPrefsX.GetBool("Hospitalroom19_ready_tobuy") && GameObject.Find ("room19/GameObject") != null)
			GameObject.Find ("room19/GameObject").GetComponent <BoxCollider2D>().enabled = true;
	}
	/// <summary>
	/// Asks each active counter (except counter5) that has a Hospital_upgrade_detail to run
	/// upgrade_amount_set. buy_yes and finish_gem_fn call it after a purchase or a gem finish
	/// changes balances and levels.
	/// </summary>
	public void set_counter_anim_up_true()
	{
		for(int i = 1;i <= 16;i++)
		{
			if(GameObject.Find("counter" + i) != null && i != 5 && GameObject.Find("counter"+i).GetComponent<Hospital_upgrade_detail>() != null)
			{
				GameObject.Find("counter"+i).GetComponent<Hospital_upgrade_detail>().upgrade_amount_set();																							
			}	
		}
	}
	
	/// <summary>
	/// Runs after Awake, so the briefing is already showing. It hides the loading overlay, blocks
	/// counters again and hides the top-bar buttons so that btn_anin_start can reveal them.
	/// </summary>
	void Start () {
		GameObject.Find("Loading_root").transform.Find("LoadingPanel").gameObject.SetActive(false);

		set_counter_collider_false();
		store_mode_obj = GameObject.Find("Engine").GetComponent<Hospital_store>();
		money_label.text = PlayerPrefs.GetInt("Total_money").ToString();
		gem_label.text = PlayerPrefs.GetInt("Total_gem").ToString();
		// Energy is shown against a cap of 15, the same figure start_game compares with before
		// scheduling a refill notification.
		energy_label.text = PlayerPrefs.GetInt("Total_energy")+"/15";
		
		home_btn.SetActive(false);
		money_bg.SetActive(false);
		diamond_bg.SetActive(false);
		energy_bg.SetActive(false);
		start_btn.SetActive(false);
		StartCoroutine("btn_anin_start");
	}
	/// <summary>
	/// Reveals home, coins, gems and energy in 0.1 second steps, raising the popup sound flag each
	/// time. start_btn stays hidden until close_brief_anim.
	/// </summary>
	IEnumerator btn_anin_start()
	{
		yield return new WaitForSeconds(0.1f);
		home_btn.SetActive(true);	
		SoundHandler.isButton_popup = true;
		yield return new WaitForSeconds(0.1f);
		money_bg.SetActive(true);
		SoundHandler.isButton_popup = true;
		yield return new WaitForSeconds(0.1f);
		diamond_bg.SetActive(true);
		SoundHandler.isButton_popup = true;
		yield return new WaitForSeconds(0.1f);
		energy_bg.SetActive(true);
		SoundHandler.isButton_popup = true;
	}
	/// <summary>
	/// Opens the upgrade prompt for a counter. It saves the counter name, coin price and gem figure
	/// for buy_yes, picks the star row type2, type3 or type4 to match max_upgrade, lights stars up
	/// to current_upgrade, and shows the current and next level sprites. Example: max_upgrade 4
	/// with current_upgrade 2 lights star1 and star2, dims star3 and star4, and shows
	/// second_upgrade and third_upgrade labelled 2 and 3.
	/// </summary>
	public void set_details_in_prompt(int upgrade_amount,int counter_no,int max_upgrade,int current_upgrade,int gems_amount,string str_text)
	{
		SoundHandler.isopen_prompt = true;
		counter_name_pressed = "counter" + counter_no.ToString();
		local_upgrade_amount = upgrade_amount;
		local_gems_amount = gems_amount;
		upgrade_amount_label.text = upgrade_amount.ToString();
		
		// A max_upgrade other than 2, 3 or 4 changes no star row or image, so the panel keeps what
		// the previous prompt set.
		switch(max_upgrade)
		{
			case 2:
				upgrade_panel.transform.Find("Panel/type2").gameObject.SetActive(true);
				upgrade_panel.transform.Find("Panel/type3").gameObject.SetActive(false);
				upgrade_panel.transform.Find("Panel/type4").gameObject.SetActive(false);
			
				for(int i = 1;i <= 2;i++)
				{
					if(i <= current_upgrade)
					{
						upgrade_panel.transform.Find ("Panel/type2/star"+i).GetComponent <UI2DSprite>().sprite2D = star_enable;
					}
					else
					{
						upgrade_panel.transform.Find ("Panel/type2/star"+i).GetComponent <UI2DSprite>().sprite2D = star_disable;	
					}
				}
				
				// A two-level counter shows levels 1 and 2 whatever current_upgrade is.
				upgrade_img1.sprite2D = First_upgrade[counter_no-1];
				upgrade_img2.sprite2D = second_upgrade[counter_no-1];
				
				Upgrade_Text1.text = "1";
				Upgrade_Text2.text = "2";
			
			break;
		
			case 3:
				upgrade_panel.transform.Find("Panel/type2").gameObject.SetActive(false);
				upgrade_panel.transform.Find("Panel/type3").gameObject.SetActive(true);
				upgrade_panel.transform.Find("Panel/type4").gameObject.SetActive(false);
			
				for(int i = 1;i <= 3;i++)
				{
					if(i <= current_upgrade)
					{
						upgrade_panel.transform.Find ("Panel/type3/star"+i).GetComponent <UI2DSprite>().sprite2D = star_enable;
					}
					else
					{
						upgrade_panel.transform.Find ("Panel/type3/star"+i).GetComponent <UI2DSprite>().sprite2D = star_disable;
					}
				}
			
				// In a three-level counter only current levels 1 and 2 have a next level. Any
				// other value leaves the images and numbers from the previous prompt.
				switch(current_upgrade)
				{
					case 1:
						upgrade_img1.sprite2D = First_upgrade[counter_no-1];
						upgrade_img2.sprite2D = second_upgrade[counter_no-1];
						
						Upgrade_Text1.text = "1";
						Upgrade_Text2.text = "2";
					break;
					
					case 2:
						
						upgrade_img1.sprite2D = second_upgrade[counter_no-1];
						upgrade_img2.sprite2D = third_upgrade[counter_no-1];
						
						Upgrade_Text1.text = "2";
						Upgrade_Text2.text = "3";
					break;
				}
			break;
			
			case 4:
				upgrade_panel.transform.Find("Panel/type2").gameObject.SetActive(false);
				upgrade_panel.transform.Find("Panel/type3").gameObject.SetActive(false);
				upgrade_panel.transform.Find("Panel/type4").gameObject.SetActive(true);
			
				for(int i = 1;i <= 4;i++)
				{
					if(i <= current_upgrade)
					{
						upgrade_panel.transform.Find ("Panel/type4/star"+i).GetComponent <UI2DSprite>().sprite2D = star_enable;
					}
					else
					{
						upgrade_panel.transform.Find ("Panel/type4/star"+i).GetComponent <UI2DSprite>().sprite2D = star_disable;
					}
				}
			
				// Levels 1 to 3 map to the pair (current, next). A counter already at 4 gets no
				// image change here.
				switch(current_upgrade)
				{
					case 1:
						upgrade_img1.sprite2D = First_upgrade[counter_no-1];
						upgrade_img2.sprite2D = second_upgrade[counter_no-1];
						
						Upgrade_Text1.text = "1";
						Upgrade_Text2.text = "2";
					break;
					
					case 2:
						
						upgrade_img1.sprite2D = second_upgrade[counter_no-1];
						upgrade_img2.sprite2D = third_upgrade[counter_no-1];
						
						Upgrade_Text1.text = "2";
						Upgrade_Text2.text = "3";
					break;
					
					case 3:
						upgrade_img1.sprite2D = third_upgrade[counter_no-1];
						upgrade_img2.sprite2D = forth_upgrade[counter_no-1];
						
						Upgrade_Text1.text = "3";
						Upgrade_Text2.text = "4";
					break;
				}
			break;
		}
		// The description text is set last; then scene input is blocked and the panel is shown.
		upgrade_prompt_text(str_text);
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
		upgrade_panel.SetActive(true);
	}
	/// <summary>
	/// Chooses a localized effect line from str_text. Any value containing "Food" is a capacity
	/// upgrade: +6 for exactly "Food3" and +3 otherwise. "Room" means 20 extra coins per treatment,
	/// and anything else gets the 5-coin bonus line. The Contains test runs first, so a food value
	/// never reaches the Room branch.
	/// </summary>
	void upgrade_prompt_text(string str_text)
	{
		// The stored language string must match these case labels exactly. An unlisted value
		// leaves up_text as lang_change set it.
		switch(PlayerPrefs.GetString("language_select"))
		{
			case "english":
				if(str_text.Contains ("Food"))
				{
					if(str_text == "Food3")
						upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "Upgrade will increase capacity by 6";
					else
						upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "Upgrade will increase capacity by 3";
				}
				else if(str_text == "Room")
				{
					upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "Upgrade will give you extra 20 coins for each treatment.";
				}
				else
				{
					upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "Upgrade will give you extra 5 coins as bonus.";	
				}
			break;
			
			case "france":
				if(str_text.Contains ("Food"))
				{
					if(str_text == "Food3")
						upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "La mise à niveau augmentera la capacité de 6";
					else
						upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "La mise à niveau augmentera la capacité de 3";
				}
				else if(str_text == "Room")
				{
					upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "La mise à niveau vous donnera 20 pièces supplémentaires pour chaque traitement.";
				}
				else
				{
					upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "La mise à niveau vous donnera 5 pièces supplémentaires en bonus.";	
				}
			break;
			
			case "russian":
				if(str_text.Contains ("Food"))
				{
					if(str_text == "Food3")
						upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "Модернизация увеличит мощность на 6";
					else
						upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "Модернизация увеличит мощность на 3";
				}
				else if(str_text == "Room")
				{
					upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "Модернизация даст вам дополнительные 20 монет за каждое лечение.";
				}
				else
				{
					upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "Модернизация даст вам дополнительные 5 монет в качестве бонуса.";	
				}
			break;
			
			case "korean":
				if(str_text.Contains ("Food"))
				{
					if(str_text == "Food3")
						upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "업그레이드로 용량이 6만큼 증가합니다.";
					else
						upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "업그레이드로 용량이 3만큼 증가합니다.";
				}
				else if(str_text == "Room")
				{
					upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "업 그레 이드하면 각 처리 당 20 동전을 추가로 제공합니다.";
				}
				else
				{
					upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "업그레이드하면 추가 5 동전을 보너스로드립니다.";	
				}
			break;
			
			case "japenese":
				if(str_text.Contains ("Food"))
				{
					if(str_text == "Food3")
						upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "アップグレードにより容量が6増加します";
					else
						upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "アップグレードにより容量が3増加します";
				}
				else if(str_text == "Room")
				{
					upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "アップグレードでは、1回につき20個のコインが追加されます。";
				}
				else
				{
					upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "アップグレードでボーナスとして5コインが追加されます。";	
				}
			break;
			
			case "spanish":
				if(str_text.Contains ("Food"))
				{
					if(str_text == "Food3")
						upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "La actualización aumentará la capacidad en 6";
					else
						upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "La actualización aumentará la capacidad en 3";
				}
				else if(str_text == "Room")
				{
					upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "La actualización le dará 20 monedas adicionales por cada tratamiento.";
				}
				else
				{
					upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "La actualización te dará 5 monedas adicionales como bonificación.";	
				}
			break;
			
			case "german":
				if(str_text.Contains ("Food"))
				{
					if(str_text == "Food3")
						upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "Upgrade erhöht die Kapazität um 6";
					else
						upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "Upgrade erhöht die Kapazität um 3";
				}
				else if(str_text == "Room")
				{
					upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "Upgrade gibt dir extra 20 Münzen für jede Behandlung.";
				}
				else
				{
					upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "Upgrade gibt dir zusätzliche 5 Münzen als Bonus.";	
				}
			break;
			
			case "portuguese":
				if(str_text.Contains ("Food"))
				{
					if(str_text == "Food3")
						upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "O upgrade aumentará a capacidade em 6";
					else
						upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "O upgrade aumentará a capacidade em 3";
				}
				else if(str_text == "Room")
				{
					upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "Upgrade lhe dará mais 20 moedas para cada tratamento.";
				}
				else
				{
					upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "Upgrade lhe dará mais 5 moedas como bônus.";	
				}
			break;
			
			case "italian":
				if(str_text.Contains ("Food"))
				{
					if(str_text == "Food3")
						upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "L'aggiornamento aumenta la capacità di 6";
					else
						upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "L'aggiornamento aumenta la capacità di 3";
				}
				else if(str_text == "Room")
				{
					upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "L'upgrade ti darà 20 monete extra per ogni trattamento.";
				}
				else
				{
					upgrade_panel.transform.Find("Panel/up_text").GetComponent <UILabel>().text = "L'upgrade ti darà 5 monete extra come bonus.";	
				}
			break;
		}
		
	}
	/// <summary>
	/// Confirms the upgrade prompt. With enough coins it deducts local_upgrade_amount, saves the
	/// balance, marks the counter's timer as running in Hospital_store and PlayerPrefs, schedules a
	/// notification, closes the prompt and restores input. The counter's level is not raised here;
	/// finish_gem_fn does that when gems end the wait. Example: 500 coins and a price of 300 leave
	/// 200, while 250 coins opens the coin purchase screen and the prompt stays open.
	/// </summary>
	void buy_yes()
	{
		if(PlayerPrefs.GetInt("Total_money") >= local_upgrade_amount)
		{
			SoundHandler.isamount_transfer = true;
			int total_money = PlayerPrefs.GetInt("Total_money") - local_upgrade_amount;
			PlayerPrefs.SetInt("Total_money",total_money);
			money_label.text = total_money.ToString();

			// Counter number minus one indexes the timer flags, so "counter3" sets element 2. The
			// whole array is then written back to PlayerPrefs.
			store_mode_obj.counter_timer_check[int.Parse(counter_name_pressed.Substring(7))-1] = true;
			PlayerPrefsX.SetBoolArray("counter_timer_on_hospital",store_mode_obj.counter_timer_check);

			if(GameObject.Find(counter_name_pressed).GetComponent<Hospital_upgrade_detail>() != null)
			{
				GameObject.Find(counter_name_pressed).GetComponent<Hospital_upgrade_detail>().timer_on = true;	
			}
			else
			{
				GameObject.Find(counter_name_pressed).GetComponent<Hospital_upgrade_detail>().timer_on = true;	
			}
			// The notification id is the counter number plus 100, for example 103 for counter3;
			// finish_gem_fn cancels by the same id.
			store_mode_obj.NotificationCalling(int.Parse(counter_name_pressed.Substring(7))+100,counter_name_pressed,local_gems_amount);
			store_mode_obj.CallBackTimer();
			sprite_no_touch.SetActive(false);
			// Counters refresh before their colliders come back on.
			set_counter_anim_up_true();
			upgrade_panel.SetActive(false);
			SoundHandler.isclose_prompt = true;
			set_counter_collider_true();
		}
		else
		{
			INAppHandler.GetComponent <inAppScript>().moneyBuy_fn_call();	
		}
	}
	/// <summary>
	/// Dismisses the prompt without buying. Input returns at once, the panel's exit animation
	/// starts, and close_upgrade_anim hides the panel 0.1 seconds later.
	/// </summary>
	void close_upgrade()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
		upgrade_panel.transform.Find("Panel").GetComponent<Animator>().SetBool ("exit",true);
		StartCoroutine("close_upgrade_anim");
	}
	IEnumerator close_upgrade_anim()
	{
		// Colliders were already restored in close_upgrade; they are enabled again once the panel
		// is hidden.
		yield return new WaitForSeconds(0.1f);
		upgrade_panel.SetActive(false);
		set_counter_collider_true();

	}
	
	/// <summary>
	/// Closes the briefing. In the level-1 tutorial it restores counters and hides the briefing
	/// callout. The exit animation then plays, and close_brief_anim finishes the close.
	/// </summary>
	void close_brief1()
	{
		Debug.Log("close_brief1");
		gamelogic_engine._instance.Hide_Ads();
		if(PlayerPrefsX.GetBool ("isHospitalTutorial") && PlayerPrefsX.GetBool("is_tuto_Level_1"))
		{
			set_counter_collider_true();
			if(GameObject.Find ("tutorial").transform.Find("tut_briefingStore") != null)
			{
				GameObject.Find ("tutorial").transform.Find("tut_briefingStore").gameObject.SetActive(false);	
			}
		}
		
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);

		briefing_panel.transform.Find("Panel").GetComponent<Animator>().SetBool ("exit",true);
		StartCoroutine("close_brief_anim");
	}
	IEnumerator close_brief_anim()
	{
		// After 0.3 seconds the briefing is hidden, Play appears with its popup sound, and
		// counters become tappable.
		yield return new WaitForSeconds(0.3f);
		
		briefing_panel.SetActive(false);
		start_btn.SetActive(true);
		SoundHandler.isButton_popup = true;
		isprompt=false;
		set_counter_collider_true();
		
		// In the level-1 tutorial, counters are blocked again right after being restored, and the
		// welcome callout is shown in their place.
		if(PlayerPrefsX.GetBool ("isHospitalTutorial") && PlayerPrefsX.GetBool("is_tuto_Level_1"))
		{
			set_counter_collider_false();
			if(GameObject.Find("tutorial").transform.Find("tut_welcomeStore") != null)
            {
                GameObject.Find("tutorial").transform.Find("tut_welcomeStore").gameObject.SetActive(true);
            }
		}
		// Notification checks run only after the briefing is gone.
		GetComponent<Hospital_store_notifyChk>().chkForNotify();
		GetComponent<Hospital_store_notifyChk>().chkForEnergyNotify();
	}
	/// <summary>
	/// Hides the energy notice held by Hospital_store_notifyChk and restores counter input.
	/// </summary>
	void close_energynotify()
	{
		GetComponent<Hospital_store_notifyChk>().Energy_Notify_Prompt.gameObject.SetActive(false);
		set_counter_collider_true();
	}
	
	/// <summary>
	/// Closes the notice panel. The energy notice check runs first, then the panel animates out and
	/// close_notify_anim hides it after 0.3 seconds.
	/// </summary>
	void close_notifyPanel()
	{
		SoundHandler.isclose_prompt = true;
		sprite_no_touch.SetActive(false);
		
		GetComponent<Hospital_store_notifyChk>().chkForEnergyNotify();
		
		notify_panel.transform.Find("Panel").GetComponent<Animator>().SetBool ("exit",true);
		StartCoroutine("close_notify_anim");
	}
	IEnumerator close_notify_anim()
	{
		yield return new WaitForSeconds(0.3f);
	
		notify_panel.SetActive(false);
		set_counter_collider_true();
		
		// The level-6 upgrade tutorial runs once: its flag is cleared as the callout appears.
		// After all colliders are disabled only counter3 is enabled again, so it is the only
		// counter the player can tap.
		if(PlayerPrefsX.GetBool ("isHospitalUpgradeTutorial") && PlayerPrefsX.GetBool("is_tuto_Level_6"))
		{
			if(GameObject.Find ("tutorial").transform.Find("tut_upgrade_tablet") != null)
            {
                GameObject.Find ("tutorial").transform.Find("tut_upgrade_tablet").gameObject.SetActive(true);
            }
            PlayerPrefsX.SetBool("is_tuto_Level_6",false);

            set_counter_collider_false();
            GameObject.Find("counter3").GetComponent<BoxCollider2D>().enabled = true;
		}
	}
	/// <summary>
	/// While the finish-now panel is up, copies the counter's on-screen countdown every frame and
	/// prices finishing at minutes remaining plus one gem: 4 minutes left costs 5 gems, and 0 left
	/// costs 1.
	/// </summary>
	void Update () {
		if(timer_show)
		{
			finish_time_label.text = go_obj.GetComponent <TextMesh>().text;	
			if(go_parent.GetComponent<Hospital_upgrade_detail>() != null)
			{
				finish_gem_val.text = (go_parent.GetComponent<Hospital_upgrade_detail>().min_remaining+1).ToString();
			}
		}
	}
	
	/// <summary>
	/// Set by finish_now_fn. go_parent is the counter object and go_obj is its timer_on/timer_value
	/// child, whose TextMesh holds the countdown.
	/// </summary>
	GameObject go_obj,go_parent;
	/// <summary>
	/// Opens the finish-now panel for a counter whose upgrade timer is running. The image shows the
	/// level being reached: current_upgrade 1 shows second_upgrade, 2 shows third_upgrade and 3
	/// shows forth_upgrade, while other values keep the previous image. Setting timer_show starts
	/// the per-frame copying in Update.
	/// </summary>
	public void finish_now_fn(int current_upgrade,int counter_no)
	{
		SoundHandler.isopen_prompt = true;
		counter_name_pressed = "counter" + counter_no.ToString();
		// If the counter has no timer_on/timer_value child, Find returns null and the .gameObject
		// access throws.
		go_obj = GameObject.Find("counter" + counter_no).transform.Find("timer_on/timer_value").gameObject;
		finish_time_label.text = go_obj.GetComponent <TextMesh>().text;
		
		go_parent = GameObject.Find("counter" + counter_no);

		switch(current_upgrade)
		{
			case 1:
				finish_now_panel.transform.Find ("Panel/counter_img").GetComponent <UI2DSprite>().sprite2D = second_upgrade[counter_no-1];
			break;
			
			case 2:
				finish_now_panel.transform.Find ("Panel/counter_img").GetComponent <UI2DSprite>().sprite2D = third_upgrade[counter_no-1];
			break;
			
			case 3:
				finish_now_panel.transform.Find ("Panel/counter_img").GetComponent <UI2DSprite>().sprite2D = forth_upgrade[counter_no-1];
			break;
		}
		timer_show = true;
		finish_now_panel.SetActive(true);
		sprite_no_touch.SetActive(true);
		set_counter_collider_false();
	}
	/// <summary>
	/// The shared close used after a gem finish as well as on cancel. Clearing timer_show stops
	/// Update from reading go_obj and go_parent.
	/// </summary>
	public void finish_now_stop_prompt()
	{
		SoundHandler.isclose_prompt = true;
		timer_show = false;
		finish_now_panel.SetActive(false);
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
	}
	
	/// <summary>
	/// Performs the same close as finish_now_stop_prompt and also re-enables the BoxColliders of
	/// the buy-coin, buy-gem, buy-energy, Play and Home buttons under base_ui.
	/// </summary>
	public void upgrade_tut_false()
	{
		SoundHandler.isclose_prompt = true;
		timer_show = false;
		finish_now_panel.SetActive(false);
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
		
		transform.Find ("base_ui/money_bg/bg/buy_coin").GetComponent <BoxCollider>().enabled = true;
		transform.Find ("base_ui/diamond_bg/bg/buy_gems").GetComponent <BoxCollider>().enabled = true;
		transform.Find ("base_ui/energy_bg/bg/buy_energy").GetComponent <BoxCollider>().enabled = true;
		transform.Find ("base_ui/start_btn").GetComponent <BoxCollider>().enabled = true;
		transform.Find ("base_ui/home_btn").GetComponent <BoxCollider>().enabled = true;

	}
	/// <summary>
	/// Hides the finish-now panel and restores counter input; timer_show is left as it is here.
	/// </summary>
	void close_finish_now()
	{
		SoundHandler.isclose_prompt = true;
		finish_now_panel.SetActive(false);
		sprite_no_touch.SetActive(false);
		set_counter_collider_true();
	}
	/// <summary>
	/// Pays gems to end a running upgrade at once, at a price of min_remaining + 1 read at the
	/// moment of payment. With enough gems it deducts and saves them, cancels the pending
	/// notification, raises the counter's level in its Hospital_upgrade_detail and in
	/// Hospital_store.upgrade_value, clears the timer flag and closes the panel. Otherwise it opens
	/// the gem purchase screen. If the counter has no Hospital_upgrade_detail, nothing happens.
	/// </summary>
	void finish_gem_fn()
	{
		if(go_parent.GetComponent<Hospital_upgrade_detail>() != null)
		{
			if(go_parent.GetComponent<Hospital_upgrade_detail>().min_remaining+1 <= PlayerPrefs.GetInt("Total_gem"))
			{
				SoundHandler.isamount_transfer = true;
				Hospital_SaveData.isSaveDataOnServer = true;

				timer_show = false;
				int gem_total =  PlayerPrefs.GetInt("Total_gem") - (go_parent.GetComponent<Hospital_upgrade_detail>().min_remaining + 1);
				PlayerPrefs.SetInt("Total_gem",gem_total);
				gem_label.text = gem_total.ToString();
				
				int counter_no = int.Parse(counter_name_pressed.Substring(7));
				// Uses the same id scheme as buy_yes: counter number plus 100.
				int notification_id = counter_no + 100;

				// When notifications are blocked, the stored schedule is cleared directly. The key
				// named by the id and the "Date_" key are deleted, and get_previous_time at id -
				// 101 is zeroed; that index is the counter number minus one, for example 0 for
				// counter1.
				if(gamelogic_engine.isnotification_block)
				{
					PlayerPrefs.DeleteKey(notification_id.ToString());
					PlayerPrefs.DeleteKey("Date_"+notification_id.ToString());
					store_mode_obj.get_previous_time[notification_id-1-100] = 0;
				}
				else
					store_mode_obj.stop_notification(notification_id);
				// The timer is stopped and current_upgrade raised before show_effect and
				// set_updated_counter are called, so both run with the new values.
				go_parent.GetComponent<Hospital_upgrade_detail>().min_remaining = 0;
				go_parent.GetComponent<Hospital_upgrade_detail>().timer_on = false;
				go_parent.GetComponent<Hospital_upgrade_detail>().current_upgrade++;
				
				go_parent.GetComponent<Hospital_upgrade_detail>().show_effect();
				go_parent.GetComponent<Hospital_upgrade_detail>().set_updated_counter();
				
				// The same counter's entry in upgrade_value is raised too, and the whole array is
				// written back under Hospital_upgrade_value_key.
				store_mode_obj.upgrade_value[counter_no-1]++;
				PlayerPrefsX.SetIntArray("Hospital_upgrade_value_key",store_mode_obj.upgrade_value);

				store_mode_obj.counter_timer_check[int.Parse(counter_name_pressed.Substring(7))-1] = false;
				PlayerPrefsX.SetBoolArray("counter_timer_on_hospital",store_mode_obj.counter_timer_check);

				
				// The prompt closes before the countdown text is reset to 0:00 and the timer_on
				// child is hidden.
				finish_now_stop_prompt();
				
				go_obj.GetComponent <TextMesh>().text = "0:00";
				go_parent.transform.Find("timer_on").gameObject.SetActive(false);
				set_counter_anim_up_true();
				set_counter_collider_true();
			}
			else
			{
				INAppHandler.GetComponent <inAppScript>().gemsBuy_fun_call();
			}
		}
	}

	/// <summary>
	/// Tutorial route into the same start flow as the Play button, with ads hidden first. It passes
	/// the start button found under UI Root so the energy animation can use that button's children.
	/// </summary>
	void Start_game_tuto()
	{
		gamelogic_engine._instance.Hide_Ads();
		GameObject g = GameObject.Find("UI Root/base_ui/start_btn").gameObject;
		start_game(g);
	}
	/// <summary>
	/// The flying energy icon, kept in a field so Energy_animUpdateScale can resize it on each
	/// tween update. isplay guards start_game so that a second tap during the animation or loading
	/// cannot deduct energy twice; nothing here resets it.
	/// </summary>
	GameObject Energy_anim;
	bool isplay = false;
	/// <summary>
	/// Starts the level. If stored energy covers level_energy, the cost is deducted once, a refill
	/// notification is scheduled when the total is below 15, and the label is updated. Then either
	/// the cost icon flies from the energy bar onto the button and GameStart runs when the tween
	/// ends, or, for a free play, GameStart runs at once. Example: 5 energy and a cost of 2 leave
	/// 3.
	/// </summary>
	void start_game(GameObject g)
	{
		SoundHandler.isButtonClick = true;
		int total_energy = PlayerPrefs.GetInt("Total_energy");
		
		if(PlayerPrefsX.GetBool ("isHospitalTutorial") && PlayerPrefsX.GetBool("is_tuto_Level_1"))
		{
			if(GameObject.Find("tutorial").transform.Find("tut_welcomeStore") != null)
                GameObject.Find("tutorial").transform.Find("tut_welcomeStore").gameObject.SetActive(false);
		}
		
		if(total_energy >= level_energy)
		{
			if(!isplay)
			{
				isplay = true;

				sprite_no_touch.SetActive(true);
				SoundHandler.is_energy_deduct = true;

				total_energy -= level_energy;
				PlayerPrefs.SetInt("Total_energy",total_energy);				

                // Below 15 the refill timer starts, and the notification time is
                // get_previous_energy_time plus 30 minutes per unit spent, so a cost of 2 adds
                // 3600 seconds. TimeSpan ticks are 100 ns, so multiplying by 10,000,000 converts
                // seconds to ticks and TotalSeconds returns tdiff: 1000 seconds becomes
                // 10,000,000,000 ticks and then 1000 again.
                if(total_energy < 15)
				{
					GameObject.Find("Engine").GetComponent <Hospital_store>().Energy_CallBackTimer();
					long prv = GameObject.Find("Engine").GetComponent <Hospital_store>().get_previous_energy_time;
					long energy_time = level_energy * 30 * 60;// energy recovery time 30 mins per each energy
					long tdiff = prv + energy_time;
					long ticks = tdiff * 10000000;
					TimeSpan result = TimeSpan.FromTicks(ticks);
					
					GameObject.Find("Engine").GetComponent <Hospital_store>().Energy_NotificationCalling(result.TotalSeconds);
					// The same seconds figure is saved as a whole-number string.
					PlayerPrefs.SetString("last_time_energy_notification_set",((long)result.TotalSeconds).ToString());
				}

				energy_label.text = total_energy+"/15";
				
				
				if(level_energy > 0)
        		{
					Energy_anim = g.transform.Find("Energy_Anim").gameObject;
					GameObject lifeIconWaypoint = g.transform.Find("Energy").gameObject;
					Energy_anim.SetActive(true);
					Energy_anim.transform.position = energy_bg.transform.Find("bg/energy").transform.position;
					// The icon grows to 1.5 in 0.06 s. Over the next 0.54 s it moves to the
					// button's Energy child while ValueTo shrinks it from 1.5 to 0.29. ValueTo's
					// oncomplete calls GameStart, so the loading sequence begins about 0.6 s after
					// the tap.
					iTween.ScaleTo(Energy_anim, iTween.Hash("scale", new Vector3(1.5f,1.5f,1.5f),"time",0.06f,"easetype",iTween.EaseType.linear));
					iTween.MoveTo(Energy_anim, iTween.Hash("position", lifeIconWaypoint.transform.position,
																"time", 0.54f,
																"delay", 0.06f,
																"easetype", iTween.EaseType.linear));
					iTween.ValueTo(this.gameObject, 
	                                    iTween.Hash( "from", 1.5f, "to", 0.29f,
										"time",0.54f,
										"delay", 0.06f,
	                                    "easetype",iTween.EaseType.linear,
	                                    "onupdate","Energy_animUpdateScale",
											"oncomplete","GameStart")
	                                );
				}
				else
				{
        			GameStart();	
				}	
			}
		}
		else
		{
			// Not enough energy: the energy purchase screen opens, and neither the energy total
			// nor isplay changes.
			INAppHandler.GetComponent <inAppScript>().energyBuy_fun();
		}		
	}
	/// <summary>
	/// The onupdate target of the ValueTo above; it applies the tweened value to all three axes.
	/// </summary>
	void Energy_animUpdateScale(float newValue)
	{
        Energy_anim.transform.localScale =new Vector3(newValue,newValue,newValue);
    }
	
	/// <summary>
	/// Hides Play, hides ads, covers the screen with play_loading's no_touch object, and then runs
	/// the loading label sequence.
	/// </summary>
	public void GameStart()
	{
		GameObject.Find ("UI Root").transform.Find ("base_ui/start_btn").gameObject.SetActive(false);
		gamelogic_engine._instance.Hide_Ads();
		GameObject.Find ("play_loading").transform.Find ("no_touch").gameObject.SetActive(true);
		StartCoroutine("anim_play_before_start");
	}
	/// <summary>
	/// Blocks counters, steps Label1 to Label4 at 0.15 s each, hiding each label as the next one
	/// shows, and waits 0.2 s more before loading "resort_gameplay", about 0.65 s in all.
	/// </summary>
	IEnumerator anim_play_before_start()
	{
		set_counter_collider_false();
		yield return new WaitForSeconds(0.0f);
		GameObject.Find("play_loading").transform.Find ("Label1").gameObject.SetActive(true);
		yield return new WaitForSeconds(0.15f);
		GameObject.Find("play_loading").transform.Find ("Label1").gameObject.SetActive(false);
		GameObject.Find("play_loading").transform.Find ("Label2").gameObject.SetActive(true);
		yield return new WaitForSeconds(0.15f);
		GameObject.Find("play_loading").transform.Find ("Label2").gameObject.SetActive(false);
		GameObject.Find("play_loading").transform.Find ("Label3").gameObject.SetActive(true);
		yield return new WaitForSeconds(0.15f);
		GameObject.Find("play_loading").transform.Find ("Label3").gameObject.SetActive(false);
		GameObject.Find("play_loading").transform.Find ("Label4").gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("resort_gameplay");
	}
	/// <summary>
	/// Loads the "home" scene; this method saves nothing itself.
	/// </summary>
	void home_back()
	{
		Application.LoadLevel("home");
	}
	/// <summary>
	/// close_enough_coin and close_enough_gems each hide a child panel of this object.
	/// </summary>
	void close_enough_coin()
	{
		transform.Find ("no_enough_coins").gameObject.SetActive(false);	
	}
	void close_enough_gems()
	{
		transform.Find ("no_enough_gems").gameObject.SetActive(false);	
	}
	/// <summary>
	/// Writes localized text into the loading labels, upgrade panel headings, briefing, finish-now
	/// panel, Play button and tutorial callouts. up_text here is a generic 25% profit line, which
	/// upgrade_prompt_text replaces whenever a prompt opens in a listed language. An unlisted
	/// language leaves all this text as set in the scene. GameObject.Find needs "play_loading" and
	/// "tutorial" to be active, while transform.Find reaches their children even when those
	/// children are inactive.
	/// </summary>
	void lang_change()
	{
		switch(PlayerPrefs.GetString("language_select"))
		{
			case "english":
				GameObject.Find("play_loading").transform.Find ("Label1").GetComponent <UILabel>().text = "Opening Hospital...";
				GameObject.Find("play_loading").transform.Find ("Label2").GetComponent <UILabel>().text = "Filling store...";
				GameObject.Find("play_loading").transform.Find ("Label3").GetComponent <UILabel>().text = "Loading counters...";
				GameObject.Find("play_loading").transform.Find ("Label4").GetComponent <UILabel>().text = "Getting Ready...";
	
				upgrade_panel.transform.Find ("Panel/upgrade").GetComponent <UILabel>().text = "Upgrades";
				upgrade_panel.transform.Find ("Panel/utt1").GetComponent <UILabel>().text = "Upgrade-";
				upgrade_panel.transform.Find ("Panel/utt2").GetComponent <UILabel>().text = "Upgrade-";
				upgrade_panel.transform.Find ("Panel/up_text").GetComponent <UILabel>().text = "Upgrade will increase your profit by 25%";
	
				briefing_panel.transform.Find ("Panel/Briefing_text").GetComponent <UILabel>().text = "Briefing";
				briefing_panel.transform.Find ("Panel/Target_text").GetComponent <UILabel>().text = "Target :";
				briefing_panel.transform.Find ("Panel/customer_text").GetComponent <UILabel>().text = "Patients :";
				briefing_panel.transform.Find ("Panel/level_text").GetComponent <UILabel>().text = "Level";
				briefing_panel.transform.Find ("Panel/Time_text").GetComponent <UILabel>().text = "Time :";
	
				finish_now_panel.transform.Find ("Panel/finish_text").GetComponent <UILabel>().text = "Finish Now";
				finish_now_panel.transform.Find ("Panel/text").GetComponent <UILabel>().text = "Do You Want To Finish Now ?";
	
				start_btn.transform.Find ("Label").GetComponent <UILabel>().text = "Play";
			
				GameObject.Find("tutorial").transform.Find ("tut_briefingStore/call_out/Label").GetComponent <UILabel>().text = "Here you will get the current level target. Try to treat patients within given time.";
				// The welcome callout names a cost of 1, which matches the tier set_level_energy
				// gives to levels 1 to 15.
				GameObject.Find("tutorial").transform.Find ("tut_welcomeStore/call_out/Label").GetComponent <UILabel>().text = "Playing a level will cost 1 Energy.";
				GameObject.Find("tutorial").transform.Find ("tut_upgrade_tablet/call_out/Label").GetComponent <UILabel>().text = "Tap on medical store to upgrade it.";
				GameObject.Find("tutorial").transform.Find ("tut_roombuy_kidney/call_out/Label").GetComponent <UILabel>().text = "Tap on Buy button to purchase it.";
			break;
		
			case "france":
				GameObject.Find("play_loading").transform.Find ("Label1").GetComponent <UILabel>().text = "Ouverture de l'hôpital ...";
				GameObject.Find("play_loading").transform.Find ("Label2").GetComponent <UILabel>().text = "Magasin de remplissage...";
				GameObject.Find("play_loading").transform.Find ("Label3").GetComponent <UILabel>().text = "Chargement des compteurs...";
				GameObject.Find("play_loading").transform.Find ("Label4").GetComponent <UILabel>().text = "Se préparer...";

				upgrade_panel.transform.Find ("Panel/upgrade").GetComponent <UILabel>().text = "Mises à jour";
				upgrade_panel.transform.Find ("Panel/utt1").GetComponent <UILabel>().text = "Surclassement-";
				upgrade_panel.transform.Find ("Panel/utt2").GetComponent <UILabel>().text = "Surclassement-";
				upgrade_panel.transform.Find ("Panel/up_text").GetComponent <UILabel>().text = "La mise à niveau augmentera votre bénéfice de 25%";
	
				briefing_panel.transform.Find ("Panel/Briefing_text").GetComponent <UILabel>().text = "Briefing";
				briefing_panel.transform.Find ("Panel/Target_text").GetComponent <UILabel>().text = "Cible :";
				briefing_panel.transform.Find ("Panel/customer_text").GetComponent <UILabel>().text = "Patients :";
				briefing_panel.transform.Find ("Panel/level_text").GetComponent <UILabel>().text = "Niveau";
				briefing_panel.transform.Find ("Panel/Time_text").GetComponent <UILabel>().text = "Temps :";
	
				finish_now_panel.transform.Find ("Panel/finish_text").GetComponent <UILabel>().text = "terminer à présent";
				finish_now_panel.transform.Find ("Panel/text").GetComponent <UILabel>().text = "Voulez-vous finir maintenant?";
	
				start_btn.transform.Find ("Label").GetComponent <UILabel>().text = "Jouer";
			
				GameObject.Find("tutorial").transform.Find ("tut_briefingStore/call_out/Label").GetComponent <UILabel>().text = "Ici, vous obtiendrez la cible de niveau actuelle. Essayez de traiter les patients dans un délai donné.";
				GameObject.Find("tutorial").transform.Find ("tut_welcomeStore/call_out/Label").GetComponent <UILabel>().text = "Jouer un niveau coûtera 1 points d'énergie.";
				GameObject.Find("tutorial").transform.Find ("tut_upgrade_tablet/call_out/Label").GetComponent <UILabel>().text = "Appuyez sur le magasin médical pour le mettre à niveau.";
				GameObject.Find("tutorial").transform.Find ("tut_roombuy_kidney/call_out/Label").GetComponent <UILabel>().text = "Appuyez sur le bouton Acheter pour l'acheter.";
			break;
		
			case "russian":
				GameObject.Find("play_loading").transform.Find ("Label1").GetComponent <UILabel>().text = "Открытие больницы ...";
				GameObject.Find("play_loading").transform.Find ("Label2").GetComponent <UILabel>().text = "Заполнение магазина...";
				GameObject.Find("play_loading").transform.Find ("Label3").GetComponent <UILabel>().text = "Счетчики загрузки...";
				GameObject.Find("play_loading").transform.Find ("Label4").GetComponent <UILabel>().text = "Готовиться...";

				upgrade_panel.transform.Find ("Panel/upgrade").GetComponent <UILabel>().text = "Обновления";
				upgrade_panel.transform.Find ("Panel/utt1").GetComponent <UILabel>().text = "Обновить-";
				upgrade_panel.transform.Find ("Panel/utt2").GetComponent <UILabel>().text = "Обновить-";
				upgrade_panel.transform.Find ("Panel/up_text").GetComponent <UILabel>().text = "Обновление повысит вашу прибыль на 25%";
	
				briefing_panel.transform.Find ("Panel/Briefing_text").GetComponent <UILabel>().text = "Брифинг";
				briefing_panel.transform.Find ("Panel/Target_text").GetComponent <UILabel>().text = "Цель :";
				briefing_panel.transform.Find ("Panel/customer_text").GetComponent <UILabel>().text = "Пациенты :";
				briefing_panel.transform.Find ("Panel/level_text").GetComponent <UILabel>().text = "Уровень";
				briefing_panel.transform.Find ("Panel/Time_text").GetComponent <UILabel>().text = "Время:";
	
				finish_now_panel.transform.Find ("Panel/finish_text").GetComponent <UILabel>().text = "Конец Теперь";
				finish_now_panel.transform.Find ("Panel/text").GetComponent <UILabel>().text = "Вы хотите закончить сейчас?";
	
				start_btn.transform.Find ("Label").GetComponent <UILabel>().text = "Играть";
			
				GameObject.Find("tutorial").transform.Find ("tut_briefingStore/call_out/Label").GetComponent <UILabel>().text = "Здесь вы получите цель текущего уровня. Попытайтесь лечить пациентов в течение определенного времени.";
				GameObject.Find("tutorial").transform.Find ("tut_welcomeStore/call_out/Label").GetComponent <UILabel>().text = "Игра на уровне будет стоить 1 энергии.";
				GameObject.Find("tutorial").transform.Find ("tut_upgrade_tablet/call_out/Label").GetComponent <UILabel>().text = "Нажмите на медицинский магазин, чтобы обновить его.";
				GameObject.Find("tutorial").transform.Find ("tut_roombuy_kidney/call_out/Label").GetComponent <UILabel>().text = "Нажмите кнопку «Купить», чтобы купить его.";
			break;

			case "korean":
				GameObject.Find("play_loading").transform.Find ("Label1").GetComponent <UILabel>().text = "병원 개원 ...";
				GameObject.Find("play_loading").transform.Find ("Label2").GetComponent <UILabel>().text = "충진 저장소...";
				GameObject.Find("play_loading").transform.Find ("Label3").GetComponent <UILabel>().text = "로딩 카운터...";
				GameObject.Find("play_loading").transform.Find ("Label4").GetComponent <UILabel>().text = "준비하기...";
				
				upgrade_panel.transform.Find ("Panel/upgrade").GetComponent <UILabel>().text = "업그레이드";
				upgrade_panel.transform.Find ("Panel/utt1").GetComponent <UILabel>().text = "업그레이드-";
				upgrade_panel.transform.Find ("Panel/utt2").GetComponent <UILabel>().text = "업그레이드-";
				upgrade_panel.transform.Find ("Panel/up_text").GetComponent <UILabel>().text = "업그레이드하면 수익이 25 % 증가합니다.";
	
				briefing_panel.transform.Find ("Panel/Briefing_text").GetComponent <UILabel>().text = "요약 보고";
				briefing_panel.transform.Find ("Panel/Target_text").GetComponent <UILabel>().text = "목표 :";
				briefing_panel.transform.Find ("Panel/customer_text").GetComponent <UILabel>().text = "환자 :";
				briefing_panel.transform.Find ("Panel/level_text").GetComponent <UILabel>().text = "수평";
				briefing_panel.transform.Find ("Panel/Time_text").GetComponent <UILabel>().text = "시각 :";
	
				finish_now_panel.transform.Find ("Panel/finish_text").GetComponent <UILabel>().text = "끝 지금";
				finish_now_panel.transform.Find ("Panel/text").GetComponent <UILabel>().text = "지금 끝내시겠습니까?";
	
				start_btn.transform.Find ("Label").GetComponent <UILabel>().text = "놀이";
			
				GameObject.Find("tutorial").transform.Find ("tut_briefingStore/call_out/Label").GetComponent <UILabel>().text = "여기에서 현재 레벨 목표를 얻을 수 있습니다. 주어진 시간 내에 환자를 치료하십시오.";
				GameObject.Find("tutorial").transform.Find ("tut_welcomeStore/call_out/Label").GetComponent <UILabel>().text = "레벨을 연주하면 1 에너지가 소비됩니다.";
				GameObject.Find("tutorial").transform.Find ("tut_upgrade_tablet/call_out/Label").GetComponent <UILabel>().text = "그것을 업그레이 드하려면 의료 상점을 누릅니다.";
				GameObject.Find("tutorial").transform.Find ("tut_roombuy_kidney/call_out/Label").GetComponent <UILabel>().text = "구매 버튼을 눌러 구매하십시오.";
			break;

			case "japenese":
				GameObject.Find("play_loading").transform.Find ("Label1").GetComponent <UILabel>().text = "病院を開く...";
				GameObject.Find("play_loading").transform.Find ("Label2").GetComponent <UILabel>().text = "充填店...";
				GameObject.Find("play_loading").transform.Find ("Label3").GetComponent <UILabel>().text = "カウンターの読み込み...";
				GameObject.Find("play_loading").transform.Find ("Label4").GetComponent <UILabel>().text = "準備をする...";
				
				upgrade_panel.transform.Find ("Panel/upgrade").GetComponent <UILabel>().text = "アップグレード";
				upgrade_panel.transform.Find ("Panel/utt1").GetComponent <UILabel>().text = "アップグレード-";
				upgrade_panel.transform.Find ("Panel/utt2").GetComponent <UILabel>().text = "アップグレード-";
				upgrade_panel.transform.Find ("Panel/up_text").GetComponent <UILabel>().text = "アップグレードにより利益が25％増加します";
	
				briefing_panel.transform.Find ("Panel/Briefing_text").GetComponent <UILabel>().text = "ブリーフィング";
				briefing_panel.transform.Find ("Panel/Target_text").GetComponent <UILabel>().text = "ターゲット :";
				briefing_panel.transform.Find ("Panel/customer_text").GetComponent <UILabel>().text = "患者 :";
				briefing_panel.transform.Find ("Panel/level_text").GetComponent <UILabel>().text = "レベル";
				briefing_panel.transform.Find ("Panel/Time_text").GetComponent <UILabel>().text = "時間：";
	
				finish_now_panel.transform.Find ("Panel/finish_text").GetComponent <UILabel>().text = "今すぐ終了";
				finish_now_panel.transform.Find ("Panel/text").GetComponent <UILabel>().text = "あなたは今終了するのですか？";
	
				start_btn.transform.Find ("Label").GetComponent <UILabel>().text = "遊びます";
			
				GameObject.Find("tutorial").transform.Find ("tut_briefingStore/call_out/Label").GetComponent <UILabel>().text = "ここで、現在のレベルのターゲットを取得します。 与えられた時間内に患者を治療しようとする。";
				GameObject.Find("tutorial").transform.Find ("tut_welcomeStore/call_out/Label").GetComponent <UILabel>().text = "レベルを演奏するには1エネルギーが必要です。";
				GameObject.Find("tutorial").transform.Find ("tut_upgrade_tablet/call_out/Label").GetComponent <UILabel>().text = "それをアップグレードするにはメディカルストアをタップします。";
				GameObject.Find("tutorial").transform.Find ("tut_roombuy_kidney/call_out/Label").GetComponent <UILabel>().text = "それを購入するには、購入ボタンをタップします。";
			break;

			case "spanish":
				GameObject.Find("play_loading").transform.Find ("Label1").GetComponent <UILabel>().text = "Abriendo Hospital ...";
				GameObject.Find("play_loading").transform.Find ("Label2").GetComponent <UILabel>().text = "Tienda de relleno...";
				GameObject.Find("play_loading").transform.Find ("Label3").GetComponent <UILabel>().text = "Contadores de carga...";
				GameObject.Find("play_loading").transform.Find ("Label4").GetComponent <UILabel>().text = "Preparándose...";
				
				upgrade_panel.transform.Find ("Panel/upgrade").GetComponent <UILabel>().text = "Actualizaciones";
				upgrade_panel.transform.Find ("Panel/utt1").GetComponent <UILabel>().text = "Mejorar-";
				upgrade_panel.transform.Find ("Panel/utt2").GetComponent <UILabel>().text = "Mejorar-";
				upgrade_panel.transform.Find ("Panel/up_text").GetComponent <UILabel>().text = "La actualización aumentará sus ganancias en un 25%";
	
				briefing_panel.transform.Find ("Panel/Briefing_text").GetComponent <UILabel>().text = "Instrucciones";
				briefing_panel.transform.Find ("Panel/Target_text").GetComponent <UILabel>().text = "Objetivo :";
				briefing_panel.transform.Find ("Panel/customer_text").GetComponent <UILabel>().text = "Pacientes :";
				briefing_panel.transform.Find ("Panel/level_text").GetComponent <UILabel>().text = "Nivel";
				briefing_panel.transform.Find ("Panel/Time_text").GetComponent <UILabel>().text = "Hora :";
	
				finish_now_panel.transform.Find ("Panel/finish_text").GetComponent <UILabel>().text = "Termina ahora";
				finish_now_panel.transform.Find ("Panel/text").GetComponent <UILabel>().text = "¿Quieres terminar ahora?";
	
				start_btn.transform.Find ("Label").GetComponent <UILabel>().text = "Jugar";
			
				GameObject.Find("tutorial").transform.Find ("tut_briefingStore/call_out/Label").GetComponent <UILabel>().text = "Aquí obtendrá el objetivo de nivel actual. Trate de tratar a los pacientes dentro de un tiempo determinado.";
				GameObject.Find("tutorial").transform.Find ("tut_welcomeStore/call_out/Label").GetComponent <UILabel>().text = "Jugar un nivel costará 1 de energía.";
				GameObject.Find("tutorial").transform.Find ("tut_upgrade_tablet/call_out/Label").GetComponent <UILabel>().text = "Toque en la tienda médica para actualizarlo.";
				GameObject.Find("tutorial").transform.Find ("tut_roombuy_kidney/call_out/Label").GetComponent <UILabel>().text = "Toque el botón Comprar para comprarlo.";
			break;

			case "german":
				GameObject.Find("play_loading").transform.Find ("Label1").GetComponent <UILabel>().text = "Eröffnung Krankenhaus ...";
				GameObject.Find("play_loading").transform.Find ("Label2").GetComponent <UILabel>().text = "Abfüllungslager...";
				GameObject.Find("play_loading").transform.Find ("Label3").GetComponent <UILabel>().text = "Ladezähler...";
				GameObject.Find("play_loading").transform.Find ("Label4").GetComponent <UILabel>().text = "Fertig werden...";
				
				upgrade_panel.transform.Find ("Panel/upgrade").GetComponent <UILabel>().text = "Upgrades";
				upgrade_panel.transform.Find ("Panel/utt1").GetComponent <UILabel>().text = "Upgrade-";
				upgrade_panel.transform.Find ("Panel/utt2").GetComponent <UILabel>().text = "Upgrade-";
				upgrade_panel.transform.Find ("Panel/up_text").GetComponent <UILabel>().text = "Upgrade erhöht Ihren Gewinn um 25%";
	
				briefing_panel.transform.Find ("Panel/Briefing_text").GetComponent <UILabel>().text = "Anweisung";
				briefing_panel.transform.Find ("Panel/Target_text").GetComponent <UILabel>().text = "Ziel :";
				briefing_panel.transform.Find ("Panel/customer_text").GetComponent <UILabel>().text = "Patienten :";
				briefing_panel.transform.Find ("Panel/level_text").GetComponent <UILabel>().text = "Ebene";
				briefing_panel.transform.Find ("Panel/Time_text").GetComponent <UILabel>().text = "Zeit :";
	
				finish_now_panel.transform.Find ("Panel/finish_text").GetComponent <UILabel>().text = "Beende es jetzt";
				finish_now_panel.transform.Find ("Panel/text").GetComponent <UILabel>().text = "Willst du jetzt beenden ?";
	
				start_btn.transform.Find ("Label").GetComponent <UILabel>().text = "Spielen";
			
				GameObject.Find("tutorial").transform.Find ("tut_briefingStore/call_out/Label").GetComponent <UILabel>().text = "Hier erhalten Sie das aktuelle Level-Ziel. Versuchen Sie, Patienten innerhalb einer bestimmten Zeit zu behandeln.";
				GameObject.Find("tutorial").transform.Find ("tut_welcomeStore/call_out/Label").GetComponent <UILabel>().text = "Ein Level zu spielen kostet 1 Energie.";
				GameObject.Find("tutorial").transform.Find ("tut_upgrade_tablet/call_out/Label").GetComponent <UILabel>().text = "Tippe auf den Laden, um es zu aktualisieren.";
				GameObject.Find("tutorial").transform.Find ("tut_roombuy_kidney/call_out/Label").GetComponent <UILabel>().text = "Tippe auf Kaufen, um es zu kaufen.";
			break;

			case "portuguese":
				GameObject.Find("play_loading").transform.Find ("Label1").GetComponent <UILabel>().text = "Hospital de abertura ...";
				GameObject.Find("play_loading").transform.Find ("Label2").GetComponent <UILabel>().text = "Loja de enchimento...";
				GameObject.Find("play_loading").transform.Find ("Label3").GetComponent <UILabel>().text = "Contadores de carregamento...";
				GameObject.Find("play_loading").transform.Find ("Label4").GetComponent <UILabel>().text = "Preparando-se...";
				
				upgrade_panel.transform.Find ("Panel/upgrade").GetComponent <UILabel>().text = "Atualizações";
				upgrade_panel.transform.Find ("Panel/utt1").GetComponent <UILabel>().text = "Atualizar-";
				upgrade_panel.transform.Find ("Panel/utt2").GetComponent <UILabel>().text = "Atualizar-";
				upgrade_panel.transform.Find ("Panel/up_text").GetComponent <UILabel>().text = "Upgrade irá aumentar o seu lucro em 25%";
	
				briefing_panel.transform.Find ("Panel/Briefing_text").GetComponent <UILabel>().text = "Briefing";
				briefing_panel.transform.Find ("Panel/Target_text").GetComponent <UILabel>().text = "Alvo :";
				briefing_panel.transform.Find ("Panel/customer_text").GetComponent <UILabel>().text = "Pacientes :";
				briefing_panel.transform.Find ("Panel/level_text").GetComponent <UILabel>().text = "Nível";
				briefing_panel.transform.Find ("Panel/Time_text").GetComponent <UILabel>().text = "Tempo :";
	
				finish_now_panel.transform.Find ("Panel/finish_text").GetComponent <UILabel>().text = "Termina agora";
				finish_now_panel.transform.Find ("Panel/text").GetComponent <UILabel>().text = "Você quer terminar agora?";
	
				start_btn.transform.Find ("Label").GetComponent <UILabel>().text = "Toque";
			
				GameObject.Find("tutorial").transform.Find ("tut_briefingStore/call_out/Label").GetComponent <UILabel>().text = "Aqui você receberá o objetivo do nível atual. Tente tratar pacientes dentro de um determinado período de tempo.";
				GameObject.Find("tutorial").transform.Find ("tut_welcomeStore/call_out/Label").GetComponent <UILabel>().text = "Jogar um nível custará 1 Energia.";
				GameObject.Find("tutorial").transform.Find ("tut_upgrade_tablet/call_out/Label").GetComponent <UILabel>().text = "Toque na loja médica para atualizá-lo.";
				GameObject.Find("tutorial").transform.Find ("tut_roombuy_kidney/call_out/Label").GetComponent <UILabel>().text = "Toque no botão Comprar para comprá-lo.";
			break;

			case "italian":
				GameObject.Find("play_loading").transform.Find ("Label1").GetComponent <UILabel>().text = "Opening Hospital ...";
				GameObject.Find("play_loading").transform.Find ("Label2").GetComponent <UILabel>().text = "negozio di riempimento...";
				GameObject.Find("play_loading").transform.Find ("Label3").GetComponent <UILabel>().text = "Caricamento contatori...";
				GameObject.Find("play_loading").transform.Find ("Label4").GetComponent <UILabel>().text = "Prepararsi...";
				
				upgrade_panel.transform.Find ("Panel/upgrade").GetComponent <UILabel>().text = "aggiornamenti";
				upgrade_panel.transform.Find ("Panel/utt1").GetComponent <UILabel>().text = "aggiornamento-";
				upgrade_panel.transform.Find ("Panel/utt2").GetComponent <UILabel>().text = "aggiornamento-";
				upgrade_panel.transform.Find ("Panel/up_text").GetComponent <UILabel>().text = "Aggiornare aumenterà il vostro profitto del 25%";
	
				briefing_panel.transform.Find ("Panel/Briefing_text").GetComponent <UILabel>().text = "Riunione";
				briefing_panel.transform.Find ("Panel/Target_text").GetComponent <UILabel>().text = "Bersaglio :";
				briefing_panel.transform.Find ("Panel/customer_text").GetComponent <UILabel>().text = "pazienti :";
				briefing_panel.transform.Find ("Panel/level_text").GetComponent <UILabel>().text = "Livello";
				briefing_panel.transform.Find ("Panel/Time_text").GetComponent <UILabel>().text = "Tempo :";
	
				finish_now_panel.transform.Find ("Panel/finish_text").GetComponent <UILabel>().text = "Finisci ora";
				finish_now_panel.transform.Find ("Panel/text").GetComponent <UILabel>().text = "Vuoi Finire Ora ?";
	
				start_btn.transform.Find ("Label").GetComponent <UILabel>().text = "Giocare";
			
				GameObject.Find("tutorial").transform.Find ("tut_briefingStore/call_out/Label").GetComponent <UILabel>().text = "Qui otterrai l'obiettivo del livello attuale. Cerca di curare i pazienti entro un determinato periodo di tempo.";
				GameObject.Find("tutorial").transform.Find ("tut_welcomeStore/call_out/Label").GetComponent <UILabel>().text = "Giocare un livello costerà 1 Energia.";
				GameObject.Find("tutorial").transform.Find ("tut_upgrade_tablet/call_out/Label").GetComponent <UILabel>().text = "Toccare il negozio medico per aggiornarlo.";
				GameObject.Find("tutorial").transform.Find ("tut_roombuy_kidney/call_out/Label").GetComponent <UILabel>().text = "Toccare il pulsante Acquista per acquistarlo.";
			break;
		}
	}
	/// <summary>
	/// Hides the VIP room tutorial callout if the tutorial object has one.
	/// </summary>
	void tut_vipRoom_false()
	{
		if(GameObject.Find ("tutorial").transform.Find("tut_vipRoom") != null)
		GameObject.Find ("tutorial").transform.Find("tut_vipRoom").gameObject.SetActive(false);	
	}
}
