/*
 * Runs the pre-level store screen of the second hospital mode. At Awake it writes default room and
 * food-counter unlock flags to PlayerPrefs, raises them by the current mode4 level number, and
 * shows or hides room objects to match. It then fills the briefing panel from the level manager
 * and sets the energy cost of the level. Each prompt (upgrade, finish-now, decorative purchase,
 * briefing, notification) blocks the scene by disabling the all_collider_go colliders and showing
 * sprite_no_touch, and all_collider_true undoes this when the prompt closes. Money, gems and
 * energy are read from and written to the Total_money, Total_gem and Total_energy keys, while
 * upgrade timers and levels are mirrored into Hospital2_store arrays and saved. Starting a level
 * takes its energy cost, may schedule a refill notification, plays an iTween fly-in and a staged
 * loading text, then loads the gameplay scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The four upgrade sprite tables are indexed by counter number minus one, so counter numbers run
/// from 1 to 16. counter_name_pressed, local_upgrade_amount, local_gems_amount, go_obj and
/// go_parent carry the state of whichever prompt is open from the method that opens it to the
/// button handler that completes it.
/// </summary>
public class Hospital2_upgrade_ui : MonoBehaviour
{
    /// <summary>
    /// The order of steps matters here. Flags are seeded first, then read to toggle rooms, and
    /// labels are localised before the briefing panel is shown. set_level_energy runs last and
    /// writes the start button label, even though Start keeps that button hidden until the briefing
    /// closes.
    /// </summary>
    private void Awake()
    {
        // Needs an active GameObject named "Engine" that carries Hospital2_Level_manager_resort.
        // The cached reference is used below to load the level's target, customer count and time.
        this.Level_manager_resort_obj = GameObject.Find("Engine").GetComponent<Hospital2_Level_manager_resort>();
        // HasKey guards keep any value already saved. They only seed defaults on first run: rooms
        // 11 and 12 start as bought, and rooms 14, 16, 18 and 19 start as not bought.
        if (!PlayerPrefs.HasKey("Hospital2room11_buy"))
        {
            PlayerPrefsX.SetBool("Hospital2room11_buy", true);
        }
        if (!PlayerPrefs.HasKey("Hospital2room12_buy"))
        {
            PlayerPrefsX.SetBool("Hospital2room12_buy", true);
        }
        if (!PlayerPrefs.HasKey("Hospital2room14_buy"))
        {
            PlayerPrefsX.SetBool("Hospital2room14_buy", false);
        }
        if (!PlayerPrefs.HasKey("Hospital2room16_buy"))
        {
            PlayerPrefsX.SetBool("Hospital2room16_buy", false);
        }
        if (!PlayerPrefs.HasKey("Hospital2room18_buy"))
        {
            PlayerPrefsX.SetBool("Hospital2room18_buy", false);
        }
        if (!PlayerPrefs.HasKey("Hospital2room19_buy"))
        {
            PlayerPrefsX.SetBool("Hospital2room19_buy", false);
        }
        // The ready_tobuy flags start false. The level checks below only ever set them to true, so
        // a room that became ready at a higher level stays ready even if mode4_level_no is lower
        // on a later visit.
        if (!PlayerPrefs.HasKey("Hospital2room14_ready_tobuy"))
        {
            PlayerPrefsX.SetBool("Hospital2room14_ready_tobuy", false);
        }
        if (!PlayerPrefs.HasKey("Hospital2room16_ready_tobuy"))
        {
            PlayerPrefsX.SetBool("Hospital2room16_ready_tobuy", false);
        }
        if (!PlayerPrefs.HasKey("Hospital2room18_ready_tobuy"))
        {
            PlayerPrefsX.SetBool("Hospital2room18_ready_tobuy", false);
        }
        if (!PlayerPrefs.HasKey("Hospital2room19_ready_tobuy"))
        {
            PlayerPrefsX.SetBool("Hospital2room19_ready_tobuy", false);
        }
        // Level thresholds are 5 for room 14, 25 for room 16, 12 for room 18 and 19 for room 19.
        // These match the last four entries of rooms_intro_level_no. For example, at level 13
        // rooms 14 and 18 become ready, while 16 and 19 keep whatever value is stored.
        if (home_script.mode4_level_no >= 5)
        {
            PlayerPrefsX.SetBool("Hospital2room14_ready_tobuy", true);
        }
        if (home_script.mode4_level_no >= 25)
        {
            PlayerPrefsX.SetBool("Hospital2room16_ready_tobuy", true);
        }
        if (home_script.mode4_level_no >= 12)
        {
            PlayerPrefsX.SetBool("Hospital2room18_ready_tobuy", true);
        }
        if (home_script.mode4_level_no >= 19)
        {
            PlayerPrefsX.SetBool("Hospital2room19_ready_tobuy", true);
        }
        // For an unbought room, the counter that would stand in it (counter8 to counter11) is
        // hidden and the room placeholder is shown. Once bought, the placeholder and its purchase
        // button under UI Root are hidden. GameObject.Find only returns active objects, so all of
        // these must be active in the scene when Awake runs.
        if (!PlayerPrefsX.GetBool("Hospital2room14_buy"))
        {
            // After this, later GameObject.Find("counter8") calls return null.
            // set_counter_anim_up_true skips such counters through its null check.
            GameObject.Find("counter8").SetActive(false);
            GameObject.Find("room14").SetActive(true);
        }
        else
        {
            GameObject.Find("room14").SetActive(false);
            GameObject.Find("UI Root/room14Purchase").SetActive(false);
        }
        if (!PlayerPrefsX.GetBool("Hospital2room16_buy"))
        {
            GameObject.Find("counter9").SetActive(false);
            GameObject.Find("room16").SetActive(true);
        }
        else
        {
            GameObject.Find("room16").SetActive(false);
            GameObject.Find("UI Root/room16Purchase").SetActive(false);
        }
        if (!PlayerPrefsX.GetBool("Hospital2room18_buy"))
        {
            GameObject.Find("counter10").SetActive(false);
            GameObject.Find("room18").SetActive(true);
        }
        else
        {
            GameObject.Find("room18").SetActive(false);
            GameObject.Find("UI Root/room18Purchase").SetActive(false);
        }
        if (!PlayerPrefsX.GetBool("Hospital2room19_buy"))
        {
            GameObject.Find("counter11").SetActive(false);
            GameObject.Find("room19").SetActive(true);
        }
        else
        {
            GameObject.Find("room19").SetActive(false);
            GameObject.Find("UI Root/room19Purchase").SetActive(false);
        }
        // Localised labels are set before any panel becomes visible. The default up_text written
        // here is later replaced per prompt by upgrade_prompt_text.
        this.lang_change();
        // Blocks taps on scene objects while the briefing panel is up. close_brief_anim turns them
        // back on.
        this.all_collider_false();
        // level_details must run before the three reads below, because it fills level_target,
        // total_customer and level_time for this level number.
        this.Level_manager_resort_obj.level_details(home_script.mode4_level_no);
        this.briefing_panel.transform.Find("Panel/level_no").GetComponent<UILabel>().text = home_script.mode4_level_no.ToString();
        this.briefing_panel.transform.Find("Panel/target_value").GetComponent<UILabel>().text = this.Level_manager_resort_obj.level_target.ToString();
        this.briefing_panel.transform.Find("Panel/customer_value").GetComponent<UILabel>().text = this.Level_manager_resort_obj.total_customer.ToString();
        // level_time is in seconds and is split into minutes and seconds. Seconds below 10 get a
        // leading zero, so 125 becomes 2 and 5 and is shown as "2:05", while 600 is shown as
        // "10:0" plus "0", i.e. "10:00".
        int mins = this.Level_manager_resort_obj.level_time / 60;
        int secs = this.Level_manager_resort_obj.level_time % 60;
        if (secs < 10)
        {
            this.briefing_panel.transform.Find("Panel/Time_value").GetComponent<UILabel>().text = mins + ":0" + secs;
        }
        else
        {
            this.briefing_panel.transform.Find("Panel/Time_value").GetComponent<UILabel>().text = mins + ":" + secs;
        }
        this.briefing_panel.SetActive(true);
        SoundHandler.SoundChange = false;
        // Food counters are resolved after the room objects. chk_counters only touches the
        // foodCounter inspector array, not Find lookups.
        this.chk_counters();
        this.set_level_energy();
    }

    /// <summary>
    /// Sets the energy cost of the current level. A level that already has stars costs 0. Otherwise
    /// the cost is 1 for levels 1 to 15, 2 for 16 to 30, 3 for 31 to 50 and 4 above that. The star
    /// array is read at mode4_level_no - 1, so level numbers are expected to start at 1. For
    /// example, level 20 with no stars costs 2, and level 20 with one star costs 0.
    /// </summary>
    private void set_level_energy()
    {
        if (global::home_script.mode4_level_star_value[global::home_script.mode4_level_no - 1] > 0)
        {
            this.level_energy = 0;
        }
        else if (global::home_script.mode4_level_no <= 15)
        {
            this.level_energy = 1;
        }
        else if (global::home_script.mode4_level_no > 15 && global::home_script.mode4_level_no <= 30)
        {
            this.level_energy = 2;
        }
        else if (global::home_script.mode4_level_no > 30 && global::home_script.mode4_level_no <= 50)
        {
            this.level_energy = 3;
        }
        else
        {
            this.level_energy = 4;
        }
        // Unlimited energy overrides any cost with 0 and hides the buy button. Otherwise the buy
        // button shows only while Total_energy is below 15, the same cap used by the "/15" label
        // and the refill check in start_game.
        if (StoreManagerScript.isUnlimited_energy)
        {
            this.energy_bg.transform.Find("bg/buy_energy").gameObject.SetActive(false);
            this.level_energy = 0;
        }
        else if (PlayerPrefs.GetInt("Total_energy") >= 15)
        {
            this.energy_bg.transform.Find("bg/buy_energy").gameObject.SetActive(false);
        }
        else
        {
            this.energy_bg.transform.Find("bg/buy_energy").gameObject.SetActive(true);
        }
        // The start button shows the final cost, after the unlimited-energy override has been
        // applied.
        this.start_btn.transform.Find("Energy_Label").GetComponent<UILabel>().text = this.level_energy.ToString();
    }

    /// <summary>
    /// After a 0.6 s delay, shows the briefing-store tutorial callout if both tutorial flags are
    /// set, and blocks scene colliders first. Transform.Find also finds inactive children, so the
    /// callout can be switched on from a hidden state, but the "tutorial" root itself must be
    /// active for GameObject.Find.
    /// </summary>
    private IEnumerator level_tut()
    {
        yield return new WaitForSeconds(0.6f);
        if (PlayerPrefsX.GetBool("isHospitalTutorial") && PlayerPrefsX.GetBool("is_tuto_Level_1"))
        {
            this.all_collider_false();
            if (GameObject.Find("tutorial").transform.Find("tut_briefingStore") != null)
            {
                GameObject.Find("tutorial").transform.Find("tut_briefingStore").gameObject.SetActive(true);
            }
        }
        base.StopCoroutine("level_tut");
        yield break;
    }

    /// <summary>
    /// Seeds five food-counter flags as false, raises some of them by level, then turns each
    /// foodCounter entry on or off from its flag. Food3 unlocks at level 4, food2 at 9, food1 at 15
    /// and food4 at 21. Food3 and food5 are also set true for any non-negative level number. Flags
    /// are never set back to false here, so a stored true value persists.
    /// </summary>
    private void chk_counters()
    {
        if (!PlayerPrefs.HasKey("Hospital2food1_buy"))
        {
            PlayerPrefsX.SetBool("Hospital2food1_buy", false);
        }
        if (!PlayerPrefs.HasKey("Hospital2food2_buy"))
        {
            PlayerPrefsX.SetBool("Hospital2food2_buy", false);
        }
        if (!PlayerPrefs.HasKey("Hospital2food3_buy"))
        {
            PlayerPrefsX.SetBool("Hospital2food3_buy", false);
        }
        if (!PlayerPrefs.HasKey("Hospital2food4_buy"))
        {
            PlayerPrefsX.SetBool("Hospital2food4_buy", false);
        }
        if (!PlayerPrefs.HasKey("Hospital2food5_buy"))
        {
            PlayerPrefsX.SetBool("Hospital2food5_buy", false);
        }
        if (global::home_script.mode4_level_no >= 4)
        {
            PlayerPrefsX.SetBool("Hospital2food3_buy", true);
        }
        if (global::home_script.mode4_level_no >= 9)
        {
            PlayerPrefsX.SetBool("Hospital2food2_buy", true);
        }
        if (global::home_script.mode4_level_no >= 15)
        {
            PlayerPrefsX.SetBool("Hospital2food1_buy", true);
        }
        if (global::home_script.mode4_level_no >= 21)
        {
            PlayerPrefsX.SetBool("Hospital2food4_buy", true);
        }
        if (global::home_script.mode4_level_no >= 0)
        {
            PlayerPrefsX.SetBool("Hospital2food3_buy", true);
        }
        if (global::home_script.mode4_level_no >= 0)
        {
            PlayerPrefsX.SetBool("Hospital2food5_buy", true);
        }
        // foodCounter needs at least five entries, and entry i follows the flag for food i+1. For
        // example, at level 10 with no earlier saves, food2, food3 and food5 are shown and food1
        // and food4 are hidden.
        if (PlayerPrefsX.GetBool("Hospital2food1_buy"))
        {
            this.foodCounter[0].SetActive(true);
        }
        else
        {
            this.foodCounter[0].SetActive(false);
        }
        if (PlayerPrefsX.GetBool("Hospital2food2_buy"))
        {
            this.foodCounter[1].SetActive(true);
        }
        else
        {
            this.foodCounter[1].SetActive(false);
        }
        if (PlayerPrefsX.GetBool("Hospital2food3_buy"))
        {
            this.foodCounter[2].SetActive(true);
        }
        else
        {
            this.foodCounter[2].SetActive(false);
        }
        if (PlayerPrefsX.GetBool("Hospital2food4_buy"))
        {
            this.foodCounter[3].SetActive(true);
        }
        else
        {
            this.foodCounter[3].SetActive(false);
        }
        if (PlayerPrefsX.GetBool("Hospital2food5_buy"))
        {
            this.foodCounter[4].SetActive(true);
        }
        else
        {
            this.foodCounter[4].SetActive(false);
        }
    }

    /// <summary>
    /// Scans counter1 to counter16, the same range as the sprite tables. It asks each active
    /// counter that carries Hospital2_upgrade_detail to refresh its upgrade amount. Inactive or
    /// missing counters make Find return null and are skipped. This is called after money or
    /// upgrade state changes, from buy_yes and finish_gem_fn.
    /// </summary>
    public void set_counter_anim_up_true()
    {
        for (int i = 1; i <= 16; i++)
        {
            if (GameObject.Find("counter" + i) != null)
            {
                if (GameObject.Find("counter" + i).GetComponent<Hospital2_upgrade_detail>() != null)
                {
                    GameObject.Find("counter" + i).GetComponent<Hospital2_upgrade_detail>().upgrade_amount_set();
                }
            }
        }
    }

    /// <summary>
    /// Runs after every Awake. It hides the loading screen, blocks colliders again, caches
    /// Hospital2_store for the upgrade and energy paths, and fills the currency labels. The top-bar
    /// items are hidden so btn_anin_start can bring them in one at a time. start_btn stays hidden
    /// until close_brief_anim shows it.
    /// </summary>
    private void Start()
    {
        GameObject.Find("Loading_root").transform.Find("LoadingPanel").gameObject.SetActive(false);
        this.all_collider_false();
        // store_mode_obj is first assigned here, so buy_yes, finish_gem_fn and the other store
        // calls are only valid after Start has run.
        this.store_mode_obj = GameObject.Find("Engine").GetComponent<Hospital2_store>();
        this.money_label.text = PlayerPrefs.GetInt("Total_money").ToString();
        this.gem_label.text = PlayerPrefs.GetInt("Total_gem").ToString();
        this.energy_label.text = PlayerPrefs.GetInt("Total_energy") + "/15";
        this.home_btn.SetActive(false);
        this.money_bg.SetActive(false);
        this.diamond_bg.SetActive(false);
        this.energy_bg.SetActive(false);
        this.start_btn.SetActive(false);
        // The coroutine is started by its name string, so renaming btn_anin_start also requires
        // changing this literal.
        base.StartCoroutine("btn_anin_start");
    }

    /// <summary>
    /// Shows the home button, money bar, diamond bar and energy bar 0.1 s apart, about 0.4 s in
    /// all. It raises the popup sound flag with each one.
    /// </summary>
    private IEnumerator btn_anin_start()
    {
        yield return new WaitForSeconds(0.1f);
        this.home_btn.SetActive(true);
        SoundHandler.isButton_popup = true;
        yield return new WaitForSeconds(0.1f);
        this.money_bg.SetActive(true);
        SoundHandler.isButton_popup = true;
        yield return new WaitForSeconds(0.1f);
        this.diamond_bg.SetActive(true);
        SoundHandler.isButton_popup = true;
        yield return new WaitForSeconds(0.1f);
        this.energy_bg.SetActive(true);
        SoundHandler.isButton_popup = true;
        yield break;
    }

    /// <summary>
    /// Fills and opens the upgrade prompt for counter counter_no. It stores the counter name, coin
    /// price and gem amount for buy_yes, and picks the star layout (type2, type3 or type4) from
    /// max_upgrade. Stars 1 to current_upgrade are lit, and the images show the current and next
    /// upgrade level. The sprite tables are indexed by counter_no - 1, so counter_no must be
    /// between 1 and 16.
    /// </summary>
    public void set_details_in_prompt(int upgrade_amount, int counter_no, int max_upgrade, int current_upgrade, int gems_amount, string str_text)
    {
        SoundHandler.isopen_prompt = true;
        this.counter_name_pressed = "counter" + counter_no;
        this.local_upgrade_amount = upgrade_amount;
        this.local_gems_amount = gems_amount;
        this.upgrade_amount_label.text = upgrade_amount.ToString();
        // A max_upgrade other than 2, 3 or 4 changes no layout, stars or images, so the panel
        // keeps whatever the previous prompt left.
        switch (max_upgrade)
        {
            case 2:
            {
                this.upgrade_panel.transform.Find("Panel/type2").gameObject.SetActive(true);
                this.upgrade_panel.transform.Find("Panel/type3").gameObject.SetActive(false);
                this.upgrade_panel.transform.Find("Panel/type4").gameObject.SetActive(false);
                for (int i = 1; i <= 2; i++)
                {
                    if (i <= current_upgrade)
                    {
                        this.upgrade_panel.transform.Find("Panel/type2/star" + i).GetComponent<UI2DSprite>().sprite2D = this.star_enable;
                    }
                    else
                    {
                        this.upgrade_panel.transform.Find("Panel/type2/star" + i).GetComponent<UI2DSprite>().sprite2D = this.star_disable;
                    }
                }
                // In the two-level layout the images are always the first and second sprites,
                // labelled "1" and "2", whatever current_upgrade is.
                this.upgrade_img1.sprite2D = this.First_upgrade[counter_no - 1];
                this.upgrade_img2.sprite2D = this.second_upgrade[counter_no - 1];
                this.Upgrade_Text1.text = "1";
                this.Upgrade_Text2.text = "2";
                break;
            }
            case 3:
                this.upgrade_panel.transform.Find("Panel/type2").gameObject.SetActive(false);
                this.upgrade_panel.transform.Find("Panel/type3").gameObject.SetActive(true);
                this.upgrade_panel.transform.Find("Panel/type4").gameObject.SetActive(false);
                for (int j = 1; j <= 3; j++)
                {
                    if (j <= current_upgrade)
                    {
                        this.upgrade_panel.transform.Find("Panel/type3/star" + j).GetComponent<UI2DSprite>().sprite2D = this.star_enable;
                    }
                    else
                    {
                        this.upgrade_panel.transform.Find("Panel/type3/star" + j).GetComponent<UI2DSprite>().sprite2D = this.star_disable;
                    }
                }
                // Example: with max_upgrade 3 and current_upgrade 2, stars 1 and 2 are lit, star 3
                // is dim, and the images show the second and third sprites labelled "2" and "3". A
                // current_upgrade with no case here, such as 0 or 3, leaves the images from the
                // previous prompt.
                switch (current_upgrade)
                {
                    case 1:
                        this.upgrade_img1.sprite2D = this.First_upgrade[counter_no - 1];
                        this.upgrade_img2.sprite2D = this.second_upgrade[counter_no - 1];
                        this.Upgrade_Text1.text = "1";
                        this.Upgrade_Text2.text = "2";
                        break;
                    case 2:
                        this.upgrade_img1.sprite2D = this.second_upgrade[counter_no - 1];
                        this.upgrade_img2.sprite2D = this.third_upgrade[counter_no - 1];
                        this.Upgrade_Text1.text = "2";
                        this.Upgrade_Text2.text = "3";
                        break;
                }
                break;
            case 4:
                this.upgrade_panel.transform.Find("Panel/type2").gameObject.SetActive(false);
                this.upgrade_panel.transform.Find("Panel/type3").gameObject.SetActive(false);
                this.upgrade_panel.transform.Find("Panel/type4").gameObject.SetActive(true);
                for (int k = 1; k <= 4; k++)
                {
                    if (k <= current_upgrade)
                    {
                        this.upgrade_panel.transform.Find("Panel/type4/star" + k).GetComponent<UI2DSprite>().sprite2D = this.star_enable;
                    }
                    else
                    {
                        this.upgrade_panel.transform.Find("Panel/type4/star" + k).GetComponent<UI2DSprite>().sprite2D = this.star_disable;
                    }
                }
                // For the four-level layout, current_upgrade 3 pairs the third and fourth sprites.
                // Values outside 1 to 3 keep the previous images.
                switch (current_upgrade)
                {
                    case 1:
                        this.upgrade_img1.sprite2D = this.First_upgrade[counter_no - 1];
                        this.upgrade_img2.sprite2D = this.second_upgrade[counter_no - 1];
                        this.Upgrade_Text1.text = "1";
                        this.Upgrade_Text2.text = "2";
                        break;
                    case 2:
                        this.upgrade_img1.sprite2D = this.second_upgrade[counter_no - 1];
                        this.upgrade_img2.sprite2D = this.third_upgrade[counter_no - 1];
                        this.Upgrade_Text1.text = "2";
                        this.Upgrade_Text2.text = "3";
                        break;
                    case 3:
                        this.upgrade_img1.sprite2D = this.third_upgrade[counter_no - 1];
                        this.upgrade_img2.sprite2D = this.forth_upgrade[counter_no - 1];
                        this.Upgrade_Text1.text = "3";
                        this.Upgrade_Text2.text = "4";
                        break;
                }
                break;
        }
        // str_text chooses which benefit sentence is shown under the images.
        this.upgrade_prompt_text(str_text);
        // The overlay and collider block are applied both before and after the panel is activated.
        // The panel's own colliders are not in all_collider_go, so they stay usable.
        this.sprite_no_touch.SetActive(true);
        this.all_collider_false();
        this.upgrade_panel.SetActive(true);
        this.all_collider_false();
    }

    /// <summary>
    /// Disables every 2D collider in all_collider_go, so scene objects cannot be tapped while a
    /// prompt or panel is open. Every prompt-opening path calls this.
    /// </summary>
    public void all_collider_false()
    {
        for (int i = 0; i < this.all_collider_go.Length; i++)
        {
            this.all_collider_go[i].enabled = false;
        }
    }

    /// <summary>
    /// Re-enables scene colliders by index. Indices 0 to 15 are always enabled. Indices 16 to 19
    /// are enabled only when rooms 14, 16, 18 and 19 are ready to buy. Indices 20 to 28 are enabled
    /// only while the matching decorative item flag is false. Indices from 29 up are never touched.
    /// This method only ever enables colliders, so one whose condition is false keeps its current
    /// state, which is off after all_collider_false.
    /// </summary>
    public void all_collider_true()
    {
        for (int i = 0; i < this.all_collider_go.Length; i++)
        {
            // Example: if room 16 is not ready, index 17 fails its own check and every later check
            // in the chain, so it stays disabled. Index 16 with room 14 ready is enabled on the
            // first branch.
            if (PlayerPrefsX.GetBool("Hospital2room14_ready_tobuy") && i == 16)
            {
                this.all_collider_go[i].enabled = true;
            }
            else if (PlayerPrefsX.GetBool("Hospital2room16_ready_tobuy") && i == 17)
            {
                this.all_collider_go[i].enabled = true;
            }
            else if (PlayerPrefsX.GetBool("Hospital2room18_ready_tobuy") && i == 18)
            {
                this.all_collider_go[i].enabled = true;
            }
            else if (PlayerPrefsX.GetBool("Hospital2room19_ready_tobuy") && i == 19)
            {
                this.all_collider_go[i].enabled = true;
            }
            else if (!PlayerPrefsX.GetBool("Hospital2_Sofa_mat") && i == 20)
            {
                this.all_collider_go[i].enabled = true;
            }
            else if (!PlayerPrefsX.GetBool("Hospital2_curtain") && i == 21)
            {
                this.all_collider_go[i].enabled = true;
            }
            else if (!PlayerPrefsX.GetBool("Hospital2_Welcome_mat") && i == 22)
            {
                this.all_collider_go[i].enabled = true;
            }
            else if (!PlayerPrefsX.GetBool("Hospital2_Gamla1") && i == 23)
            {
                this.all_collider_go[i].enabled = true;
            }
            else if (!PlayerPrefsX.GetBool("Hospital2_Sofa_Table") && i == 24)
            {
                this.all_collider_go[i].enabled = true;
            }
            else if (!PlayerPrefsX.GetBool("Hospital2_Cylender") && i == 25)
            {
                this.all_collider_go[i].enabled = true;
            }
            else if (!PlayerPrefsX.GetBool("Hospital2_Flowers") && i == 26)
            {
                this.all_collider_go[i].enabled = true;
            }
            else if (!PlayerPrefsX.GetBool("Hospital2_Big_Tree1") && i == 27)
            {
                this.all_collider_go[i].enabled = true;
            }
            else if (!PlayerPrefsX.GetBool("Hospital2_Big_Tree2") && i == 28)
            {
                this.all_collider_go[i].enabled = true;
            }
            else if (i < 16)
            {
                this.all_collider_go[i].enabled = true;
            }
        }
    }

    /// <summary>
    /// Sets the benefit sentence of the upgrade prompt from language_select and str_text. Any
    /// str_text containing "Food" (case-sensitive) gives a capacity sentence: 6 for exactly "Food3"
    /// and 3 otherwise, so "Food1" gives 3. "Room" gives the per-treatment coin sentence, and any
    /// other value gives the 5-coin bonus sentence. A language value not listed leaves the default
    /// text set by lang_change.
    /// </summary>
    private void upgrade_prompt_text(string str_text)
    {
        switch (PlayerPrefs.GetString("language_select"))
        {
            case "english":
            {
                if (str_text.Contains("Food"))
                {
                    if (str_text == "Food3")
                    {
                        this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Upgrade will increase capacity by 6";
                    }
                    else
                    {
                        this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Upgrade will increase capacity by 3";
                    }
                }
                else if (str_text == "Room")
                {
                    this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Upgrade will give you extra 20 coins for each treatment.";
                }
                else
                {
                    this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Upgrade will give you extra 5 coins as bonus.";
                }
                break;
            }
            // Each language case repeats the same three-way choice as the english case. The case
            // labels must equal the stored language_select value exactly as written, including
            // "japenese".
            case "france":
            {
                if (str_text.Contains("Food"))
                {
                    if (str_text == "Food3")
                    {
                        this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "La mise à niveau augmentera la capacité de 6";
                    }
                    else
                    {
                        this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "La mise à niveau augmentera la capacité de 3";
                    }
                }
                else if (str_text == "Room")
                {
                    this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "La mise à niveau vous donnera 20 pièces supplémentaires pour chaque traitement.";
                }
                else
                {
                    this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "La mise à niveau vous donnera 5 pièces supplémentaires en bonus.";
                }
                break;
            }
            case "russian":
            {
                if (str_text.Contains("Food"))
                {
                    if (str_text == "Food3")
                    {
                        this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Модернизация увеличит мощность на 6";
                    }
                    else
                    {
                        this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Модернизация увеличит мощность на 3";
                    }
                }
                else if (str_text == "Room")
                {
                    this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Модернизация даст вам дополнительные 20 монет за каждое лечение.";
                }
                else
                {
                    this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Модернизация даст вам дополнительные 5 монет в качестве бонуса.";
                }
                break;
            }
            case "korean":
            {
                if (str_text.Contains("Food"))
                {
                    if (str_text == "Food3")
                    {
                        this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "업그레이드로 용량이 6만큼 증가합니다.";
                    }
                    else
                    {
                        this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "업그레이드로 용량이 3만큼 증가합니다.";
                    }
                }
                else if (str_text == "Room")
                {
                    this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "업 그레 이드하면 각 처리 당 20 동전을 추가로 제공합니다.";
                }
                else
                {
                    this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "업그레이드하면 추가 5 동전을 보너스로드립니다.";
                }
                break;
            }
            case "japenese":
            {
                if (str_text.Contains("Food"))
                {
                    if (str_text == "Food3")
                    {
                        this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "アップグレードにより容量が6増加します";
                    }
                    else
                    {
                        this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "アップグレードにより容量が3増加します";
                    }
                }
                else if (str_text == "Room")
                {
                    this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "アップグレードでは、1回につき20個のコインが追加されます。";
                }
                else
                {
                    this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "アップグレードでボーナスとして5コインが追加されます。";
                }
                break;
            }
            case "spanish":
            {
                if (str_text.Contains("Food"))
                {
                    if (str_text == "Food3")
                    {
                        this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "La actualización aumentará la capacidad en 6";
                    }
                    else
                    {
                        this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "La actualización aumentará la capacidad en 3";
                    }
                }
                else if (str_text == "Room")
                {
                    this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "La actualización le dará 20 monedas adicionales por cada tratamiento.";
                }
                else
                {
                    this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "La actualización te dará 5 monedas adicionales como bonificación.";
                }
                break;
            }
            case "german":
            {
                if (str_text.Contains("Food"))
                {
                    if (str_text == "Food3")
                    {
                        this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Upgrade erhöht die Kapazität um 6";
                    }
                    else
                    {
                        this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Upgrade erhöht die Kapazität um 3";
                    }
                }
                else if (str_text == "Room")
                {
                    this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Upgrade gibt dir extra 20 Münzen für jede Behandlung.";
                }
                else
                {
                    this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Upgrade gibt dir zusätzliche 5 Münzen als Bonus.";
                }
                break;
            }
            case "portuguese":
            {
                if (str_text.Contains("Food"))
                {
                    if (str_text == "Food3")
                    {
                        this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "O upgrade aumentará a capacidade em 6";
                    }
                    else
                    {
                        this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "O upgrade aumentará a capacidade em 3";
                    }
                }
                else if (str_text == "Room")
                {
                    this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Upgrade lhe dará mais 20 moedas para cada tratamento.";
                }
                else
                {
                    this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Upgrade lhe dará mais 5 moedas como bônus.";
                }
                break;
            }
            case "italian":
            {
                if (str_text.Contains("Food"))
                {
                    if (str_text == "Food3")
                    {
                        this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "L'aggiornamento aumenta la capacità di 6";
                    }
                    else
                    {
                        this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "L'aggiornamento aumenta la capacità di 3";
                    }
                }
                else if (str_text == "Room")
                {
                    this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "L'upgrade ti darà 20 monete extra per ogni trattamento.";
                }
                else
                {
                    this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "L'upgrade ti darà 5 monete extra come bonus.";
                }
                break;
            }
        }
    }

    /// <summary>
    /// Confirms an upgrade that costs coins. If Total_money covers local_upgrade_amount, coins are
    /// deducted and saved, the counter's timer is marked running both in the store array and on the
    /// counter, a notification is scheduled, and the prompt closes. The upgrade level itself is not
    /// raised here; finish_gem_fn raises it when the player pays gems. If coins are short, the
    /// in-app coin purchase opens and the prompt stays up.
    /// </summary>
    private void buy_yes()
    {
        if (PlayerPrefs.GetInt("Total_money") >= this.local_upgrade_amount)
        {
            SoundHandler.isamount_transfer = true;
            int total_money = PlayerPrefs.GetInt("Total_money") - this.local_upgrade_amount;
            PlayerPrefs.SetInt("Total_money", total_money);
            this.money_label.text = total_money.ToString();
            // The counter number comes from counter_name_pressed after its 7-character "counter"
            // prefix, so "counter12" gives 12 and timer slot 11. The array is saved straight away
            // so the running timer survives a scene reload.
            this.store_mode_obj.counter_timer_check[int.Parse(this.counter_name_pressed.Substring(7)) - 1] = true;
            PlayerPrefsX.SetBoolArray("counter_timer_on_hospital2", this.store_mode_obj.counter_timer_check);
            if (GameObject.Find(this.counter_name_pressed).GetComponent<Hospital2_upgrade_detail>() != null)
            {
                GameObject.Find(this.counter_name_pressed).GetComponent<Hospital2_upgrade_detail>().timer_on = true;
            }
            else
            {
                GameObject.Find(this.counter_name_pressed).GetComponent<Hospital2_upgrade_detail>().timer_on = true;
            }
            // Notification ids are the counter number plus 100, so counter 12 uses 112.
            // finish_gem_fn uses the same scheme to cancel it. The gem amount captured when the
            // prompt opened is passed along with it.
            this.store_mode_obj.NotificationCalling(int.Parse(this.counter_name_pressed.Substring(7)) + 100, this.counter_name_pressed, this.local_gems_amount);
            this.store_mode_obj.CallBackTimer();
            this.sprite_no_touch.SetActive(false);
            // Other counters refresh their upgrade amounts after the coin balance changes.
            // Colliders are re-enabled last, after the panel has been hidden.
            this.set_counter_anim_up_true();
            this.upgrade_panel.SetActive(false);
            SoundHandler.isclose_prompt = true;
            this.all_collider_true();
        }
        else
        {
            this.INAppHandler.GetComponent<inAppScript>().moneyBuy_fn_call();
        }
    }

    /// <summary>
    /// Closing without buying restores colliders at once and again after the 0.1 s exit animation
    /// in close_upgrade_anim, which then deactivates the panel. The "exit" Animator bool is set on
    /// the Panel child before the delay.
    /// </summary>
    private void close_upgrade()
    {
        SoundHandler.isclose_prompt = true;
        this.sprite_no_touch.SetActive(false);
        this.all_collider_true();
        this.upgrade_panel.transform.Find("Panel").GetComponent<Animator>().SetBool("exit", true);
        base.StartCoroutine("close_upgrade_anim");
    }

    private IEnumerator close_upgrade_anim()
    {
        yield return new WaitForSeconds(0.1f);
        this.upgrade_panel.SetActive(false);
        this.all_collider_true();
        yield break;
    }

    /// <summary>
    /// Closes the briefing panel. It hides ads, plays the exit animation, and leaves
    /// close_brief_anim to finish after 0.3 s.
    /// </summary>
    private void close_brief1()
    {
        gamelogic_engine._instance.Hide_Ads();
        SoundHandler.isclose_prompt = true;
        this.sprite_no_touch.SetActive(false);
        this.briefing_panel.transform.Find("Panel").GetComponent<Animator>().SetBool("exit", true);
        base.StartCoroutine("close_brief_anim");
    }

    /// <summary>
    /// After the exit animation, this reveals the start button, clears isprompt, unblocks scene
    /// colliders, and runs both notification checks of the Hospital2_store_notifyChk component on
    /// this same GameObject. That component must be present or these calls fail.
    /// </summary>
    private IEnumerator close_brief_anim()
    {
        yield return new WaitForSeconds(0.3f);
        this.briefing_panel.SetActive(false);
        this.start_btn.SetActive(true);
        SoundHandler.isButton_popup = true;
        this.isprompt = false;
        this.all_collider_true();
        base.GetComponent<Hospital2_store_notifyChk>().chkForNotify();
        base.GetComponent<Hospital2_store_notifyChk>().chkForEnergyNotify();
        yield break;
    }

    /// <summary>
    /// Hides the energy prompt held by the sibling Hospital2_store_notifyChk component and unblocks
    /// scene colliders.
    /// </summary>
    private void close_energynotify()
    {
        base.GetComponent<Hospital2_store_notifyChk>().Energy_Notify_Prompt.SetActive(false);
        this.all_collider_true();
    }

    /// <summary>
    /// The energy check runs before the notify panel's exit animation, so an energy prompt can
    /// appear while this panel closes. close_notify_anim deactivates the panel after 0.3 s.
    /// </summary>
    private void close_notifyPanel()
    {
        SoundHandler.isclose_prompt = true;
        this.sprite_no_touch.SetActive(false);
        base.GetComponent<Hospital2_store_notifyChk>().chkForEnergyNotify();
        this.notify_panel.transform.Find("Panel").GetComponent<Animator>().SetBool("exit", true);
        base.StartCoroutine("close_notify_anim");
    }

    private IEnumerator close_notify_anim()
    {
        yield return new WaitForSeconds(0.3f);
        this.notify_panel.SetActive(false);
        this.all_collider_true();
        yield break;
    }

    /// <summary>
    /// While the finish-now prompt is open, this copies the counter's TextMesh countdown into
    /// finish_time_label every frame. It also shows the gem price, min_remaining + 1, so 4 minutes
    /// left costs 5 gems. go_obj and go_parent are set by finish_now_fn, so timer_show must only be
    /// true after that method has run.
    /// </summary>
    private void Update()
    {
        if (this.timer_show)
        {
            this.finish_time_label.text = this.go_obj.GetComponent<TextMesh>().text;
            if (this.go_parent.GetComponent<Hospital2_upgrade_detail>() != null)
            {
                this.finish_gem_val.text = (this.go_parent.GetComponent<Hospital2_upgrade_detail>().min_remaining + 1).ToString();
            }
        }
    }

    /// <summary>
    /// Opens the finish-now prompt for a counter whose upgrade timer is running. It caches the
    /// counter and its timer_on/timer_value TextMesh for Update and finish_gem_fn, and shows the
    /// sprite of the level being built: current 1 shows the second sprite, 2 the third and 3 the
    /// fourth. Other values keep the previous image. The counter must be active, because it is
    /// found by name.
    /// </summary>
    public void finish_now_fn(int current_upgrade, int counter_no)
    {
        SoundHandler.isopen_prompt = true;
        this.counter_name_pressed = "counter" + counter_no;
        this.go_obj = GameObject.Find("counter" + counter_no).transform.Find("timer_on/timer_value").gameObject;
        this.finish_time_label.text = this.go_obj.GetComponent<TextMesh>().text;
        this.go_parent = GameObject.Find("counter" + counter_no);
        switch (current_upgrade)
        {
            case 1:
                this.finish_now_panel.transform.Find("Panel/counter_img").GetComponent<UI2DSprite>().sprite2D = this.second_upgrade[counter_no - 1];
                break;
            case 2:
                this.finish_now_panel.transform.Find("Panel/counter_img").GetComponent<UI2DSprite>().sprite2D = this.third_upgrade[counter_no - 1];
                break;
            case 3:
                this.finish_now_panel.transform.Find("Panel/counter_img").GetComponent<UI2DSprite>().sprite2D = this.forth_upgrade[counter_no - 1];
                break;
        }
        this.timer_show = true;
        this.finish_now_panel.SetActive(true);
        this.sprite_no_touch.SetActive(true);
        this.all_collider_false();
    }

    /// <summary>
    /// Closes the finish-now prompt and sets timer_show to false, so Update stops reading the
    /// cached counter. finish_gem_fn calls this after a gem purchase.
    /// </summary>
    public void finish_now_stop_prompt()
    {
        SoundHandler.isclose_prompt = true;
        this.timer_show = false;
        this.finish_now_panel.SetActive(false);
        this.sprite_no_touch.SetActive(false);
        this.all_collider_true();
    }

    /// <summary>
    /// Does the same as finish_now_stop_prompt, and also enables the 3D BoxColliders of the top-bar
    /// buy buttons, the start button and the home button under base_ui. Those colliders are outside
    /// all_collider_go, so all_collider_true does not touch them.
    /// </summary>
    public void upgrade_tut_false()
    {
        SoundHandler.isclose_prompt = true;
        this.timer_show = false;
        this.finish_now_panel.SetActive(false);
        this.sprite_no_touch.SetActive(false);
        this.all_collider_true();
        base.transform.Find("base_ui/money_bg/bg/buy_coin").GetComponent<BoxCollider>().enabled = true;
        base.transform.Find("base_ui/diamond_bg/bg/buy_gems").GetComponent<BoxCollider>().enabled = true;
        base.transform.Find("base_ui/energy_bg/bg/buy_energy").GetComponent<BoxCollider>().enabled = true;
        base.transform.Find("base_ui/start_btn").GetComponent<BoxCollider>().enabled = true;
        base.transform.Find("base_ui/home_btn").GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// Hides the finish-now prompt and unblocks colliders. Unlike finish_now_stop_prompt, it leaves
    /// timer_show as it is.
    /// </summary>
    private void close_finish_now()
    {
        SoundHandler.isclose_prompt = true;
        this.finish_now_panel.SetActive(false);
        this.sprite_no_touch.SetActive(false);
        this.all_collider_true();
    }

    /// <summary>
    /// Completes a running upgrade at once for min_remaining + 1 gems. It deducts and saves the
    /// gems, marks data for server saving, cancels the scheduled notification, and advances the
    /// counter one level. If gems are short, the in-app gem purchase opens. If the cached counter
    /// has no Hospital2_upgrade_detail, nothing happens.
    /// </summary>
    private void finish_gem_fn()
    {
        if (this.go_parent.GetComponent<Hospital2_upgrade_detail>() != null)
        {
            if (this.go_parent.GetComponent<Hospital2_upgrade_detail>().min_remaining + 1 <= PlayerPrefs.GetInt("Total_gem"))
            {
                SoundHandler.isamount_transfer = true;
                Hospital_SaveData.isSaveDataOnServer = true;
                this.timer_show = false;
                // Example: with min_remaining 9 and Total_gem 12, the cost is 10 and 2 gems
                // remain. With min_remaining 0 the cost is 1 gem.
                int gem_total = PlayerPrefs.GetInt("Total_gem") - (this.go_parent.GetComponent<Hospital2_upgrade_detail>().min_remaining + 1);
                PlayerPrefs.SetInt("Total_gem", gem_total);
                this.gem_label.text = gem_total.ToString();
                int counter_no = int.Parse(this.counter_name_pressed.Substring(7));
                int notification_id = counter_no + 100;
                // When notifications are blocked, the stored keys for the notification id are
                // deleted directly and the store's saved start time is cleared at index id - 101,
                // which is counter_no - 1. For counter 3 these are keys "103" and "Date2_103", and
                // slot 2. Otherwise the store cancels the notification itself.
                if (gamelogic_engine.isnotification_block)
                {
                    PlayerPrefs.DeleteKey(notification_id.ToString());
                    PlayerPrefs.DeleteKey("Date2_" + notification_id);
                    this.store_mode_obj.get_previous_time[notification_id - 1 - 100] = 0;
                }
                else
                {
                    this.store_mode_obj.stop_notification(notification_id);
                }
                // The counter component is reset and its level raised before show_effect and
                // set_updated_counter run, so both see the new level.
                this.go_parent.GetComponent<Hospital2_upgrade_detail>().min_remaining = 0;
                this.go_parent.GetComponent<Hospital2_upgrade_detail>().timer_on = false;
                this.go_parent.GetComponent<Hospital2_upgrade_detail>().current_upgrade++;
                this.go_parent.GetComponent<Hospital2_upgrade_detail>().show_effect();
                this.go_parent.GetComponent<Hospital2_upgrade_detail>().set_updated_counter();
                // The store's upgrade_value and counter_timer_check entries for this counter are
                // kept in step with the component and saved. The level is raised by one and the
                // timer flag cleared, so a reload shows the finished upgrade.
                this.store_mode_obj.upgrade_value[counter_no - 1]++;
                PlayerPrefsX.SetIntArray("Hospital2_upgrade_value_key", this.store_mode_obj.upgrade_value);
                this.store_mode_obj.counter_timer_check[counter_no - 1] = false;
                PlayerPrefsX.SetBoolArray("counter_timer_on_hospital2", this.store_mode_obj.counter_timer_check);
                this.finish_now_stop_prompt();
                // The countdown text is reset and the timer_on child hidden only after the prompt
                // has closed, so Update no longer copies the old countdown.
                this.go_obj.GetComponent<TextMesh>().text = "0:00";
                this.go_parent.transform.Find("timer_on").gameObject.SetActive(false);
                this.set_counter_anim_up_true();
                this.all_collider_true();
            }
            else
            {
                this.INAppHandler.GetComponent<inAppScript>().gemsBuy_fun_call();
            }
        }
    }

    /// <summary>
    /// Tutorial entry point. It finds the start button by its full path and runs the normal
    /// start_game flow with it.
    /// </summary>
    private void Start_game_tuto()
    {
        GameObject g = GameObject.Find("UI Root/base_ui/start_btn").gameObject;
        this.start_game(g);
    }

    /// <summary>
    /// Starts the level if Total_energy covers level_energy. The isplay flag lets only the first
    /// tap deduct energy and start loading. Energy is saved before the animation, and if the new
    /// total is below the cap of 15 the refill timer restarts and a refill notification is
    /// scheduled. If energy is short, the energy purchase opens and isplay stays as it was.
    /// </summary>
    private void start_game(GameObject g)
    {
        gamelogic_engine._instance.Hide_Ads();
        SoundHandler.isButtonClick = true;
        int total_energy = PlayerPrefs.GetInt("Total_energy");
        if (total_energy >= this.level_energy)
        {
            if (!this.isplay)
            {
                this.isplay = true;
                this.sprite_no_touch.SetActive(true);
                SoundHandler.is_energy_deduct = true;
                total_energy -= this.level_energy;
                PlayerPrefs.SetInt("Total_energy", total_energy);
                if (total_energy < 15)
                {
                    GameObject.Find("Engine").GetComponent<Hospital2_store>().Energy_CallBackTimer();
                    long get_previous_energy_time = GameObject.Find("Engine").GetComponent<Hospital2_store>().get_previous_energy_time;
                    // Each energy point costs 30 minutes of refill time, in seconds. The ticks
                    // round trip through TimeSpan (seconds × 10,000,000 and back) gives
                    // TotalSeconds equal to tdiff. For example, a previous time of 600 and a cost
                    // of 2 give 600 + 3600 = 4200 s, which is both scheduled and saved as a
                    // string.
                    long energy_time = this.level_energy * 30 * 60;
                    long tdiff = get_previous_energy_time + energy_time;
                    long ticks = tdiff * 10000000L;
                    TimeSpan timeSpan = TimeSpan.FromTicks(ticks);
                    GameObject.Find("Engine").GetComponent<Hospital2_store>().Energy_NotificationCalling(timeSpan.TotalSeconds);
                    PlayerPrefs.SetString("last_time_energy_notification_set", ((long)timeSpan.TotalSeconds).ToString());
                }
                // The label shows the new total against the cap, for example 13/15 after paying 2
                // from 15.
                this.energy_label.text = total_energy + "/15";
                // With a cost above 0, the energy icon flies from the top-bar energy bar to the
                // start button. It scales to 1.5 in 0.06 s, then moves over 0.54 s while a ValueTo
                // shrinks it from 1.5 to 0.29. iTween calls Energy_animUpdateScale and GameStart
                // by name on this GameObject, so those method names must not change. A cost of 0
                // skips the animation.
                if (this.level_energy > 0)
                {
                    this.Energy_anim = g.transform.Find("Energy_Anim").gameObject;
                    GameObject lifeIconWaypoint = g.transform.Find("Energy").gameObject;
                    this.Energy_anim.SetActive(true);
                    this.Energy_anim.transform.position = this.energy_bg.transform.Find("bg/energy").transform.position;
                    iTween.ScaleTo(this.Energy_anim, iTween.Hash(new object[]
                    {
                        "scale",
                        new Vector3(1.5f, 1.5f, 1.5f),
                        "time",
                        0.06f,
                        "easetype",
                        iTween.EaseType.easeInOutCubic
                    }));
                    iTween.MoveTo(this.Energy_anim, iTween.Hash(new object[]
                    {
                        "position",
                        lifeIconWaypoint.transform.position,
                        "time",
                        0.54f,
                        "delay",
                        0.06f,
                        "easetype",
                        iTween.EaseType.easeInOutCubic
                    }));
                    iTween.ValueTo(base.gameObject, iTween.Hash(new object[]
                    {
                        "from",
                        1.5f,
                        "to",
                        0.29f,
                        "time",
                        0.54f,
                        "delay",
                        0.06f,
                        "easetype",
                        iTween.EaseType.easeInOutCubic,
                        "onupdate",
                        "Energy_animUpdateScale",
                        "oncomplete",
                        "GameStart"
                    }));
                }
                else
                {
                    this.GameStart();
                }
            }
        }
        else
        {
            this.INAppHandler.GetComponent<inAppScript>().energyBuy_fun();
        }
    }

    /// <summary>
    /// Receives the value interpolated by iTween and applies it as a uniform scale to the flying
    /// energy icon.
    /// </summary>
    private void Energy_animUpdateScale(float newValue)
    {
        this.Energy_anim.transform.localScale = new Vector3(newValue, newValue, newValue);
    }

    /// <summary>
    /// Reached either directly or as the iTween oncomplete callback. It hides the start button,
    /// raises the no_touch blocker of play_loading, and runs the staged loading text.
    /// </summary>
    public void GameStart()
    {
        GameObject.Find("UI Root").transform.Find("base_ui/start_btn").gameObject.SetActive(false);
        GameObject.Find("play_loading").transform.Find("no_touch").gameObject.SetActive(true);
        base.StartCoroutine("anim_play_before_start");
    }

    /// <summary>
    /// Shows loading labels 1 to 4 in turn, 0.15 s apart, then waits 0.2 s, about 0.65 s in all,
    /// before loading the "hospital2_gameplay" scene by name. That scene name must be in the
    /// build's scene list.
    /// </summary>
    private IEnumerator anim_play_before_start()
    {
        this.all_collider_false();
        yield return new WaitForSeconds(0f);
        GameObject.Find("play_loading").transform.Find("Label1").gameObject.SetActive(true);
        yield return new WaitForSeconds(0.15f);
        GameObject.Find("play_loading").transform.Find("Label1").gameObject.SetActive(false);
        GameObject.Find("play_loading").transform.Find("Label2").gameObject.SetActive(true);
        yield return new WaitForSeconds(0.15f);
        GameObject.Find("play_loading").transform.Find("Label2").gameObject.SetActive(false);
        GameObject.Find("play_loading").transform.Find("Label3").gameObject.SetActive(true);
        yield return new WaitForSeconds(0.15f);
        GameObject.Find("play_loading").transform.Find("Label3").gameObject.SetActive(false);
        GameObject.Find("play_loading").transform.Find("Label4").gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        Application.LoadLevel("hospital2_gameplay");
        yield break;
    }

    /// <summary>
    /// Leaves the store screen by loading the "home" scene by name.
    /// </summary>
    private void home_back()
    {
        Application.LoadLevel("home");
    }

    /// <summary>
    /// Hides the not-enough-coins child panel of this GameObject.
    /// </summary>
    private void close_enough_coin()
    {
        base.transform.Find("no_enough_coins").gameObject.SetActive(false);
    }

    /// <summary>
    /// Hides the not-enough-gems child panel of this GameObject.
    /// </summary>
    private void close_enough_gems()
    {
        base.transform.Find("no_enough_gems").gameObject.SetActive(false);
    }

    /// <summary>
    /// Writes the localised static texts for this screen: the loading labels, the titles and texts
    /// of the upgrade, decorative, briefing and finish-now panels, the start button, and four
    /// tutorial callouts. The text set depends on language_select. An empty or unlisted value
    /// leaves every label as it is in the scene. Called once from Awake, so a language change only
    /// takes effect the next time the scene loads.
    /// </summary>
    private void lang_change()
    {
        switch (PlayerPrefs.GetString("language_select"))
        {
            case "english":
            {
                // "play_loading" and "tutorial" are found with GameObject.Find, so both roots must
                // be active when Awake runs. The child labels are reached with Transform.Find,
                // which also finds inactive children.
                GameObject.Find("play_loading").transform.Find("Label1").GetComponent<UILabel>().text = "Opening Hospital...";
                GameObject.Find("play_loading").transform.Find("Label2").GetComponent<UILabel>().text = "Filling store...";
                GameObject.Find("play_loading").transform.Find("Label3").GetComponent<UILabel>().text = "Loading counters...";
                GameObject.Find("play_loading").transform.Find("Label4").GetComponent<UILabel>().text = "Getting Ready...";
                this.upgrade_panel.transform.Find("Panel/upgrade").GetComponent<UILabel>().text = "Upgrades";
                this.upgrade_panel.transform.Find("Panel/utt1").GetComponent<UILabel>().text = "Upgrade-";
                this.upgrade_panel.transform.Find("Panel/utt2").GetComponent<UILabel>().text = "Upgrade-";
                // This default benefit sentence is only seen until the first upgrade prompt opens,
                // because upgrade_prompt_text replaces it every time.
                this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Upgrade will increase your profit by 25%";
                this.decorative_purchase_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Patient's will give you extra 5 coins.";
                this.decorative_purchase_panel.transform.Find("Panel/buy_text").GetComponent<UILabel>().text = "Buy";
                this.briefing_panel.transform.Find("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
                this.briefing_panel.transform.Find("Panel/Target_text").GetComponent<UILabel>().text = "Target :";
                this.briefing_panel.transform.Find("Panel/customer_text").GetComponent<UILabel>().text = "Patients :";
                this.briefing_panel.transform.Find("Panel/level_text").GetComponent<UILabel>().text = "Level";
                this.briefing_panel.transform.Find("Panel/Time_text").GetComponent<UILabel>().text = "Time :";
                this.finish_now_panel.transform.Find("Panel/finish_text").GetComponent<UILabel>().text = "Finish Now";
                this.finish_now_panel.transform.Find("Panel/text").GetComponent<UILabel>().text = "Do You Want To Finish Now ?";
                this.start_btn.transform.Find("Label").GetComponent<UILabel>().text = "Play";
                GameObject.Find("tutorial").transform.Find("tut_briefingStore/call_out/Label").GetComponent<UILabel>().text = "Here you will get the current level target. Try to treat patients within given time.";
                GameObject.Find("tutorial").transform.Find("tut_welcomeStore/call_out/Label").GetComponent<UILabel>().text = "Playing a level will cost 1 Energy.";
                GameObject.Find("tutorial").transform.Find("tut_upgrade_tablet/call_out/Label").GetComponent<UILabel>().text = "Tap on medical store to upgrade it.";
                GameObject.Find("tutorial").transform.Find("tut_roombuy_kidney/call_out/Label").GetComponent<UILabel>().text = "Tap on Buy button to purchase it.";
                return;
            }
            // Every language case sets the same set of labels as the english case and then
            // returns.
            case "france":
            {
                GameObject.Find("play_loading").transform.Find("Label1").GetComponent<UILabel>().text = "Ouverture de l'hôpital ...";
                GameObject.Find("play_loading").transform.Find("Label2").GetComponent<UILabel>().text = "Magasin de remplissage...";
                GameObject.Find("play_loading").transform.Find("Label3").GetComponent<UILabel>().text = "Chargement des compteurs...";
                GameObject.Find("play_loading").transform.Find("Label4").GetComponent<UILabel>().text = "Se préparer...";
                this.upgrade_panel.transform.Find("Panel/upgrade").GetComponent<UILabel>().text = "Mises à jour";
                this.upgrade_panel.transform.Find("Panel/utt1").GetComponent<UILabel>().text = "Surclassement-";
                this.upgrade_panel.transform.Find("Panel/utt2").GetComponent<UILabel>().text = "Surclassement-";
                this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "La mise à niveau augmentera votre bénéfice de 25%";
                this.decorative_purchase_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Le patient vous donnera 5 pièces supplémentaires.";
                this.decorative_purchase_panel.transform.Find("Panel/buy_text").GetComponent<UILabel>().text = "Acheter";
                this.briefing_panel.transform.Find("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
                this.briefing_panel.transform.Find("Panel/Target_text").GetComponent<UILabel>().text = "Cible :";
                this.briefing_panel.transform.Find("Panel/customer_text").GetComponent<UILabel>().text = "Patients :";
                this.briefing_panel.transform.Find("Panel/level_text").GetComponent<UILabel>().text = "Niveau";
                this.briefing_panel.transform.Find("Panel/Time_text").GetComponent<UILabel>().text = "Temps :";
                this.finish_now_panel.transform.Find("Panel/finish_text").GetComponent<UILabel>().text = "terminer à présent";
                this.finish_now_panel.transform.Find("Panel/text").GetComponent<UILabel>().text = "Voulez-vous finir maintenant?";
                this.start_btn.transform.Find("Label").GetComponent<UILabel>().text = "Jouer";
                GameObject.Find("tutorial").transform.Find("tut_briefingStore/call_out/Label").GetComponent<UILabel>().text = "Ici, vous obtiendrez la cible de niveau actuelle. Essayez de traiter les patients dans un délai donné.";
                GameObject.Find("tutorial").transform.Find("tut_welcomeStore/call_out/Label").GetComponent<UILabel>().text = "Jouer un niveau coûtera 1 points d'énergie.";
                GameObject.Find("tutorial").transform.Find("tut_upgrade_tablet/call_out/Label").GetComponent<UILabel>().text = "Appuyez sur le magasin médical pour le mettre à niveau.";
                GameObject.Find("tutorial").transform.Find("tut_roombuy_kidney/call_out/Label").GetComponent<UILabel>().text = "Appuyez sur le bouton Acheter pour l'acheter.";
                return;
            }
            case "russian":
            {
                GameObject.Find("play_loading").transform.Find("Label1").GetComponent<UILabel>().text = "Открытие больницы ...";
                GameObject.Find("play_loading").transform.Find("Label2").GetComponent<UILabel>().text = "Заполнение магазина...";
                GameObject.Find("play_loading").transform.Find("Label3").GetComponent<UILabel>().text = "Счетчики загрузки...";
                GameObject.Find("play_loading").transform.Find("Label4").GetComponent<UILabel>().text = "Готовиться...";
                this.upgrade_panel.transform.Find("Panel/upgrade").GetComponent<UILabel>().text = "Обновления";
                this.upgrade_panel.transform.Find("Panel/utt1").GetComponent<UILabel>().text = "Обновить-";
                this.upgrade_panel.transform.Find("Panel/utt2").GetComponent<UILabel>().text = "Обновить-";
                this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Обновление повысит вашу прибыль на 25%";
                this.decorative_purchase_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Пациент даст вам дополнительные 5 монет.";
                this.decorative_purchase_panel.transform.Find("Panel/buy_text").GetComponent<UILabel>().text = "купить";
                this.briefing_panel.transform.Find("Panel/Briefing_text").GetComponent<UILabel>().text = "Брифинг";
                this.briefing_panel.transform.Find("Panel/Target_text").GetComponent<UILabel>().text = "Цель :";
                this.briefing_panel.transform.Find("Panel/customer_text").GetComponent<UILabel>().text = "Пациенты :";
                this.briefing_panel.transform.Find("Panel/level_text").GetComponent<UILabel>().text = "Уровень";
                this.briefing_panel.transform.Find("Panel/Time_text").GetComponent<UILabel>().text = "Время:";
                this.finish_now_panel.transform.Find("Panel/finish_text").GetComponent<UILabel>().text = "Конец Теперь";
                this.finish_now_panel.transform.Find("Panel/text").GetComponent<UILabel>().text = "Вы хотите закончить сейчас?";
                this.start_btn.transform.Find("Label").GetComponent<UILabel>().text = "Играть";
                GameObject.Find("tutorial").transform.Find("tut_briefingStore/call_out/Label").GetComponent<UILabel>().text = "Здесь вы получите цель текущего уровня. Попытайтесь лечить пациентов в течение определенного времени.";
                GameObject.Find("tutorial").transform.Find("tut_welcomeStore/call_out/Label").GetComponent<UILabel>().text = "Игра на уровне будет стоить 1 энергии.";
                GameObject.Find("tutorial").transform.Find("tut_upgrade_tablet/call_out/Label").GetComponent<UILabel>().text = "Нажмите на медицинский магазин, чтобы обновить его.";
                GameObject.Find("tutorial").transform.Find("tut_roombuy_kidney/call_out/Label").GetComponent<UILabel>().text = "Нажмите кнопку «Купить», чтобы купить его.";
                return;
            }
            case "korean":
            {
                GameObject.Find("play_loading").transform.Find("Label1").GetComponent<UILabel>().text = "병원 개원 ...";
                GameObject.Find("play_loading").transform.Find("Label2").GetComponent<UILabel>().text = "충진 저장소...";
                GameObject.Find("play_loading").transform.Find("Label3").GetComponent<UILabel>().text = "로딩 카운터...";
                GameObject.Find("play_loading").transform.Find("Label4").GetComponent<UILabel>().text = "준비하기...";
                this.upgrade_panel.transform.Find("Panel/upgrade").GetComponent<UILabel>().text = "업그레이드";
                this.upgrade_panel.transform.Find("Panel/utt1").GetComponent<UILabel>().text = "업그레이드-";
                this.upgrade_panel.transform.Find("Panel/utt2").GetComponent<UILabel>().text = "업그레이드-";
                this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "업그레이드하면 수익이 25 % 증가합니다.";
                this.decorative_purchase_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "환자가 여분의 동전 5 개를 줄 것입니다.";
                this.decorative_purchase_panel.transform.Find("Panel/buy_text").GetComponent<UILabel>().text = "사다";
                this.briefing_panel.transform.Find("Panel/Briefing_text").GetComponent<UILabel>().text = "요약 보고";
                this.briefing_panel.transform.Find("Panel/Target_text").GetComponent<UILabel>().text = "목표 :";
                this.briefing_panel.transform.Find("Panel/customer_text").GetComponent<UILabel>().text = "환자 :";
                this.briefing_panel.transform.Find("Panel/level_text").GetComponent<UILabel>().text = "수평";
                this.briefing_panel.transform.Find("Panel/Time_text").GetComponent<UILabel>().text = "시각 :";
                this.finish_now_panel.transform.Find("Panel/finish_text").GetComponent<UILabel>().text = "끝 지금";
                this.finish_now_panel.transform.Find("Panel/text").GetComponent<UILabel>().text = "지금 끝내시겠습니까?";
                this.start_btn.transform.Find("Label").GetComponent<UILabel>().text = "놀이";
                GameObject.Find("tutorial").transform.Find("tut_briefingStore/call_out/Label").GetComponent<UILabel>().text = "여기에서 현재 레벨 목표를 얻을 수 있습니다. 주어진 시간 내에 환자를 치료하십시오.";
                GameObject.Find("tutorial").transform.Find("tut_welcomeStore/call_out/Label").GetComponent<UILabel>().text = "레벨을 연주하면 1 에너지가 소비됩니다.";
                GameObject.Find("tutorial").transform.Find("tut_upgrade_tablet/call_out/Label").GetComponent<UILabel>().text = "그것을 업그레이 드하려면 의료 상점을 누릅니다.";
                GameObject.Find("tutorial").transform.Find("tut_roombuy_kidney/call_out/Label").GetComponent<UILabel>().text = "구매 버튼을 눌러 구매하십시오.";
                return;
            }
            case "japenese":
            {
                GameObject.Find("play_loading").transform.Find("Label1").GetComponent<UILabel>().text = "病院を開く...";
                GameObject.Find("play_loading").transform.Find("Label2").GetComponent<UILabel>().text = "充填店...";
                GameObject.Find("play_loading").transform.Find("Label3").GetComponent<UILabel>().text = "カウンターの読み込み...";
                GameObject.Find("play_loading").transform.Find("Label4").GetComponent<UILabel>().text = "準備をする...";
                this.upgrade_panel.transform.Find("Panel/upgrade").GetComponent<UILabel>().text = "アップグレード";
                this.upgrade_panel.transform.Find("Panel/utt1").GetComponent<UILabel>().text = "アップグレード-";
                this.upgrade_panel.transform.Find("Panel/utt2").GetComponent<UILabel>().text = "アップグレード-";
                this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "アップグレードにより利益が25％増加します";
                this.decorative_purchase_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "患者はあなたに余分な5コインを与えるでしょう。";
                this.decorative_purchase_panel.transform.Find("Panel/buy_text").GetComponent<UILabel>().text = "購入";
                this.briefing_panel.transform.Find("Panel/Briefing_text").GetComponent<UILabel>().text = "ブリーフィング";
                this.briefing_panel.transform.Find("Panel/Target_text").GetComponent<UILabel>().text = "ターゲット :";
                this.briefing_panel.transform.Find("Panel/customer_text").GetComponent<UILabel>().text = "患者 :";
                this.briefing_panel.transform.Find("Panel/level_text").GetComponent<UILabel>().text = "レベル";
                this.briefing_panel.transform.Find("Panel/Time_text").GetComponent<UILabel>().text = "時間：";
                this.finish_now_panel.transform.Find("Panel/finish_text").GetComponent<UILabel>().text = "今すぐ終了";
                this.finish_now_panel.transform.Find("Panel/text").GetComponent<UILabel>().text = "あなたは今終了するのですか？";
                this.start_btn.transform.Find("Label").GetComponent<UILabel>().text = "遊びます";
                GameObject.Find("tutorial").transform.Find("tut_briefingStore/call_out/Label").GetComponent<UILabel>().text = "ここで、現在のレベルのターゲットを取得します。 与えられた時間内に患者を治療しようとする。";
                GameObject.Find("tutorial").transform.Find("tut_welcomeStore/call_out/Label").GetComponent<UILabel>().text = "レベルを演奏するには1エネルギーが必要です。";
                GameObject.Find("tutorial").transform.Find("tut_upgrade_tablet/call_out/Label").GetComponent<UILabel>().text = "それをアップグレードするにはメディカルストアをタップします。";
                GameObject.Find("tutorial").transform.Find("tut_roombuy_kidney/call_out/Label").GetComponent<UILabel>().text = "それを購入するには、購入ボタンをタップします。";
                return;
            }
            case "spanish":
            {
                GameObject.Find("play_loading").transform.Find("Label1").GetComponent<UILabel>().text = "Abriendo Hospital ...";
                GameObject.Find("play_loading").transform.Find("Label2").GetComponent<UILabel>().text = "Tienda de relleno...";
                GameObject.Find("play_loading").transform.Find("Label3").GetComponent<UILabel>().text = "Contadores de carga...";
                GameObject.Find("play_loading").transform.Find("Label4").GetComponent<UILabel>().text = "Preparándose...";
                this.upgrade_panel.transform.Find("Panel/upgrade").GetComponent<UILabel>().text = "Actualizaciones";
                this.upgrade_panel.transform.Find("Panel/utt1").GetComponent<UILabel>().text = "Mejorar-";
                this.upgrade_panel.transform.Find("Panel/utt2").GetComponent<UILabel>().text = "Mejorar-";
                this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "La actualización aumentará sus ganancias en un 25%";
                this.decorative_purchase_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "El paciente te dará 5 monedas adicionales.";
                this.decorative_purchase_panel.transform.Find("Panel/buy_text").GetComponent<UILabel>().text = "Comprar";
                this.briefing_panel.transform.Find("Panel/Briefing_text").GetComponent<UILabel>().text = "Instrucciones";
                this.briefing_panel.transform.Find("Panel/Target_text").GetComponent<UILabel>().text = "Objetivo :";
                this.briefing_panel.transform.Find("Panel/customer_text").GetComponent<UILabel>().text = "Pacientes :";
                this.briefing_panel.transform.Find("Panel/level_text").GetComponent<UILabel>().text = "Nivel";
                this.briefing_panel.transform.Find("Panel/Time_text").GetComponent<UILabel>().text = "Hora :";
                this.finish_now_panel.transform.Find("Panel/finish_text").GetComponent<UILabel>().text = "Termina ahora";
                this.finish_now_panel.transform.Find("Panel/text").GetComponent<UILabel>().text = "¿Quieres terminar ahora?";
                this.start_btn.transform.Find("Label").GetComponent<UILabel>().text = "Jugar";
                GameObject.Find("tutorial").transform.Find("tut_briefingStore/call_out/Label").GetComponent<UILabel>().text = "Aquí obtendrá el objetivo de nivel actual. Trate de tratar a los pacientes dentro de un tiempo determinado.";
                GameObject.Find("tutorial").transform.Find("tut_welcomeStore/call_out/Label").GetComponent<UILabel>().text = "Jugar un nivel costará 1 de energía.";
                GameObject.Find("tutorial").transform.Find("tut_upgrade_tablet/call_out/Label").GetComponent<UILabel>().text = "Toque en la tienda médica para actualizarlo.";
                GameObject.Find("tutorial").transform.Find("tut_roombuy_kidney/call_out/Label").GetComponent<UILabel>().text = "Toque el botón Comprar para comprarlo.";
                return;
            }
            case "german":
            {
                GameObject.Find("play_loading").transform.Find("Label1").GetComponent<UILabel>().text = "Eröffnung Krankenhaus ...";
                GameObject.Find("play_loading").transform.Find("Label2").GetComponent<UILabel>().text = "Abfüllungslager...";
                GameObject.Find("play_loading").transform.Find("Label3").GetComponent<UILabel>().text = "Ladezähler...";
                GameObject.Find("play_loading").transform.Find("Label4").GetComponent<UILabel>().text = "Fertig werden...";
                this.upgrade_panel.transform.Find("Panel/upgrade").GetComponent<UILabel>().text = "Upgrades";
                this.upgrade_panel.transform.Find("Panel/utt1").GetComponent<UILabel>().text = "Upgrade-";
                this.upgrade_panel.transform.Find("Panel/utt2").GetComponent<UILabel>().text = "Upgrade-";
                this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Upgrade erhöht Ihren Gewinn um 25%";
                this.decorative_purchase_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Der Patient wird dir 5 zusätzliche Münzen geben.";
                this.decorative_purchase_panel.transform.Find("Panel/buy_text").GetComponent<UILabel>().text = "Kaufen";
                this.briefing_panel.transform.Find("Panel/Briefing_text").GetComponent<UILabel>().text = "Anweisung";
                this.briefing_panel.transform.Find("Panel/Target_text").GetComponent<UILabel>().text = "Ziel :";
                this.briefing_panel.transform.Find("Panel/customer_text").GetComponent<UILabel>().text = "Patienten :";
                this.briefing_panel.transform.Find("Panel/level_text").GetComponent<UILabel>().text = "Ebene";
                this.briefing_panel.transform.Find("Panel/Time_text").GetComponent<UILabel>().text = "Zeit :";
                this.finish_now_panel.transform.Find("Panel/finish_text").GetComponent<UILabel>().text = "Beende es jetzt";
                this.finish_now_panel.transform.Find("Panel/text").GetComponent<UILabel>().text = "Willst du jetzt beenden ?";
                this.start_btn.transform.Find("Label").GetComponent<UILabel>().text = "Spielen";
                GameObject.Find("tutorial").transform.Find("tut_briefingStore/call_out/Label").GetComponent<UILabel>().text = "Hier erhalten Sie das aktuelle Level-Ziel. Versuchen Sie, Patienten innerhalb einer bestimmten Zeit zu behandeln.";
                GameObject.Find("tutorial").transform.Find("tut_welcomeStore/call_out/Label").GetComponent<UILabel>().text = "Ein Level zu spielen kostet 1 Energie.";
                GameObject.Find("tutorial").transform.Find("tut_upgrade_tablet/call_out/Label").GetComponent<UILabel>().text = "Tippe auf den Laden, um es zu aktualisieren.";
                GameObject.Find("tutorial").transform.Find("tut_roombuy_kidney/call_out/Label").GetComponent<UILabel>().text = "Tippe auf Kaufen, um es zu kaufen.";
                return;
            }
            case "portuguese":
            {
                GameObject.Find("play_loading").transform.Find("Label1").GetComponent<UILabel>().text = "Hospital de abertura ...";
                GameObject.Find("play_loading").transform.Find("Label2").GetComponent<UILabel>().text = "Loja de enchimento...";
                GameObject.Find("play_loading").transform.Find("Label3").GetComponent<UILabel>().text = "Contadores de carregamento...";
                GameObject.Find("play_loading").transform.Find("Label4").GetComponent<UILabel>().text = "Preparando-se...";
                this.upgrade_panel.transform.Find("Panel/upgrade").GetComponent<UILabel>().text = "Atualizações";
                this.upgrade_panel.transform.Find("Panel/utt1").GetComponent<UILabel>().text = "Atualizar-";
                this.upgrade_panel.transform.Find("Panel/utt2").GetComponent<UILabel>().text = "Atualizar-";
                this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Upgrade irá aumentar o seu lucro em 25%";
                this.decorative_purchase_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Paciente lhe dará 5 moedas extras.";
                this.decorative_purchase_panel.transform.Find("Panel/buy_text").GetComponent<UILabel>().text = "Comprar";
                this.briefing_panel.transform.Find("Panel/Briefing_text").GetComponent<UILabel>().text = "Briefing";
                this.briefing_panel.transform.Find("Panel/Target_text").GetComponent<UILabel>().text = "Alvo :";
                this.briefing_panel.transform.Find("Panel/customer_text").GetComponent<UILabel>().text = "Pacientes :";
                this.briefing_panel.transform.Find("Panel/level_text").GetComponent<UILabel>().text = "Nível";
                this.briefing_panel.transform.Find("Panel/Time_text").GetComponent<UILabel>().text = "Tempo :";
                this.finish_now_panel.transform.Find("Panel/finish_text").GetComponent<UILabel>().text = "Termina agora";
                this.finish_now_panel.transform.Find("Panel/text").GetComponent<UILabel>().text = "Você quer terminar agora?";
                this.start_btn.transform.Find("Label").GetComponent<UILabel>().text = "Toque";
                GameObject.Find("tutorial").transform.Find("tut_briefingStore/call_out/Label").GetComponent<UILabel>().text = "Aqui você receberá o objetivo do nível atual. Tente tratar pacientes dentro de um determinado período de tempo.";
                GameObject.Find("tutorial").transform.Find("tut_welcomeStore/call_out/Label").GetComponent<UILabel>().text = "Jogar um nível custará 1 Energia.";
                GameObject.Find("tutorial").transform.Find("tut_upgrade_tablet/call_out/Label").GetComponent<UILabel>().text = "Toque na loja médica para atualizá-lo.";
                GameObject.Find("tutorial").transform.Find("tut_roombuy_kidney/call_out/Label").GetComponent<UILabel>().text = "Toque no botão Comprar para comprá-lo.";
                return;
            }
            case "italian":
            {
                GameObject.Find("play_loading").transform.Find("Label1").GetComponent<UILabel>().text = "Opening Hospital ...";
                GameObject.Find("play_loading").transform.Find("Label2").GetComponent<UILabel>().text = "negozio di riempimento...";
                GameObject.Find("play_loading").transform.Find("Label3").GetComponent<UILabel>().text = "Caricamento contatori...";
                GameObject.Find("play_loading").transform.Find("Label4").GetComponent<UILabel>().text = "Prepararsi...";
                this.upgrade_panel.transform.Find("Panel/upgrade").GetComponent<UILabel>().text = "aggiornamenti";
                this.upgrade_panel.transform.Find("Panel/utt1").GetComponent<UILabel>().text = "aggiornamento-";
                this.upgrade_panel.transform.Find("Panel/utt2").GetComponent<UILabel>().text = "aggiornamento-";
                this.upgrade_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Aggiornare aumenterà il vostro profitto del 25%";
                this.decorative_purchase_panel.transform.Find("Panel/up_text").GetComponent<UILabel>().text = "Il paziente ti darà 5 monete in più.";
                this.decorative_purchase_panel.transform.Find("Panel/buy_text").GetComponent<UILabel>().text = "Acquistare";
                this.briefing_panel.transform.Find("Panel/Briefing_text").GetComponent<UILabel>().text = "Riunione";
                this.briefing_panel.transform.Find("Panel/Target_text").GetComponent<UILabel>().text = "Bersaglio :";
                this.briefing_panel.transform.Find("Panel/customer_text").GetComponent<UILabel>().text = "pazienti :";
                this.briefing_panel.transform.Find("Panel/level_text").GetComponent<UILabel>().text = "Livello";
                this.briefing_panel.transform.Find("Panel/Time_text").GetComponent<UILabel>().text = "Tempo :";
                this.finish_now_panel.transform.Find("Panel/finish_text").GetComponent<UILabel>().text = "Finisci ora";
                this.finish_now_panel.transform.Find("Panel/text").GetComponent<UILabel>().text = "Vuoi Finire Ora ?";
                this.start_btn.transform.Find("Label").GetComponent<UILabel>().text = "Giocare";
                GameObject.Find("tutorial").transform.Find("tut_briefingStore/call_out/Label").GetComponent<UILabel>().text = "Qui otterrai l'obiettivo del livello attuale. Cerca di curare i pazienti entro un determinato periodo di tempo.";
                GameObject.Find("tutorial").transform.Find("tut_welcomeStore/call_out/Label").GetComponent<UILabel>().text = "Giocare un livello costerà 1 Energia.";
                GameObject.Find("tutorial").transform.Find("tut_upgrade_tablet/call_out/Label").GetComponent<UILabel>().text = "Toccare il negozio medico per aggiornarlo.";
                GameObject.Find("tutorial").transform.Find("tut_roombuy_kidney/call_out/Label").GetComponent<UILabel>().text = "Toccare il pulsante Acquista per acquistarlo.";
                return;
            }
            default:
                return;
        }
    }

    /// <summary>
    /// Hides the VIP room tutorial callout if it exists under the "tutorial" root.
    /// </summary>
    private void tut_vipRoom_false()
    {
        if (GameObject.Find("tutorial").transform.Find("tut_vipRoom") != null)
        {
            GameObject.Find("tutorial").transform.Find("tut_vipRoom").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Confirms a decorative purchase. It deducts deco_price, saves the coins, closes the panel,
    /// unblocks colliders, and tells the item to apply itself. The balance is checked in
    /// Decorative_Item_Purchased when the prompt opens, not here.
    /// </summary>
    private void Decorative_Buy_Btn()
    {
        int total_money = PlayerPrefs.GetInt("Total_money") - this.deco_price;
        PlayerPrefs.SetInt("Total_money", total_money);
        this.money_label.text = total_money.ToString();
        this.decorative_purchase_panel.SetActive(false);
        this.all_collider_true();
        this.deco_item.ItemSet();
    }

    /// <summary>
    /// Cancels a decorative purchase. Colliders are restored at once, and the panel is deactivated
    /// after a 0.2 s exit animation in decorative_close_anim.
    /// </summary>
    private void decorative_close()
    {
        SoundHandler.isclose_prompt = true;
        this.sprite_no_touch.SetActive(false);
        this.all_collider_true();
        this.decorative_purchase_panel.transform.Find("Panel").GetComponent<Animator>().SetBool("exit", true);
        base.StartCoroutine("decorative_close_anim");
    }

    private IEnumerator decorative_close_anim()
    {
        yield return new WaitForSeconds(0.2f);
        this.decorative_purchase_panel.SetActive(false);
        this.all_collider_true();
        yield break;
    }

    /// <summary>
    /// Opens the decorative purchase prompt when Total_money covers price. It caches the item's
    /// Hospital2_decorative_items component and the price for Decorative_Buy_Btn, blocks colliders,
    /// and shows the item's prompt sprite and price. The item GameObject must carry that component.
    /// If coins are short, the coin purchase opens instead.
    /// </summary>
    public void Decorative_Item_Purchased(int price, GameObject item)
    {
        if (PlayerPrefs.GetInt("Total_money") >= price)
        {
            SoundHandler.isamount_transfer = true;
            this.deco_item = item.GetComponent<Hospital2_decorative_items>();
            this.deco_price = price;
            this.all_collider_false();
            this.decorative_purchase_panel.SetActive(true);
            this.decorative_purchase_panel.transform.Find("Panel/img").GetComponent<UI2DSprite>().sprite2D = this.deco_item.item_prompt;
            this.decorative_purchase_panel.transform.Find("Panel/Buy_Btn/Buy_text").GetComponent<UILabel>().text = this.deco_price.ToString();
        }
        else
        {
            this.INAppHandler.GetComponent<inAppScript>().moneyBuy_fn_call();
        }
    }

    /// <summary>
    /// Sprites for upgrade level 1 of each counter, indexed by counter number minus one. The
    /// second, third and fourth tables follow the same indexing for levels 2 to 4.
    /// </summary>
    public Sprite[] First_upgrade = new Sprite[16];

    public Sprite[] second_upgrade = new Sprite[16];

    public Sprite[] third_upgrade = new Sprite[16];

    public Sprite[] forth_upgrade = new Sprite[16];

    public UILabel money_label;

    public UILabel gem_label;

    public UILabel energy_label;

    public GameObject briefing_panel;

    public GameObject decorative_purchase_panel;

    public GameObject upgrade_panel;

    public GameObject finish_now_panel;

    /// <summary>
    /// Full-screen overlay shown while a prompt is open and hidden when it closes.
    /// </summary>
    public GameObject sprite_no_touch;

    /// <summary>
    /// star_enable and star_disable are the lit and dim star sprites for the upgrade prompt
    /// layouts.
    /// </summary>
    public Sprite star_enable;

    public Sprite star_disable;

    public UILabel upgrade_amount_label;

    /// <summary>
    /// finish_time_label and finish_gem_val are rewritten every frame by Update while timer_show is
    /// true.
    /// </summary>
    public UILabel finish_time_label;

    public UILabel finish_gem_val;

    /// <summary>
    /// upgrade_img1 and upgrade_img2 show the current and next upgrade level, with Upgrade_Text1
    /// and Upgrade_Text2 as their level numbers.
    /// </summary>
    public UI2DSprite upgrade_img1;

    public UI2DSprite upgrade_img2;

    public UILabel Upgrade_Text1;

    public UILabel Upgrade_Text2;

    /// <summary>
    /// Coin price of the upgrade now on screen. set_details_in_prompt sets it and buy_yes reads it.
    /// </summary>
    private int local_upgrade_amount;

    /// <summary>
    /// Holds "counter" plus the counter number. Substring(7) strips the 7-character prefix to get
    /// the number back.
    /// </summary>
    private string counter_name_pressed;

    /// <summary>
    /// Cleared when the briefing panel finishes closing.
    /// </summary>
    public bool isprompt;

    /// <summary>
    /// Gem amount captured with the upgrade prompt and passed to the store when the timer
    /// notification is scheduled.
    /// </summary>
    private int local_gems_amount;

    private Hospital2_store store_mode_obj;

    /// <summary>
    /// While true, Update copies the finish-now countdown and gem price. It is set by finish_now_fn
    /// and cleared by finish_now_stop_prompt, upgrade_tut_false and a successful gem finish.
    /// </summary>
    public bool timer_show;

    public GameObject home_btn;

    public GameObject money_bg;

    public GameObject diamond_bg;

    public GameObject energy_bg;

    public GameObject start_btn;

    /// <summary>
    /// Object carrying inAppScript. The coin, gem and energy purchase flows open through it when a
    /// balance is short.
    /// </summary>
    public GameObject INAppHandler;

    private Hospital2_Level_manager_resort Level_manager_resort_obj;

    /// <summary>
    /// Five food counter objects. Entry i follows the flag "Hospital2food" plus (i + 1) plus
    /// "_buy".
    /// </summary>
    public GameObject[] foodCounter;

    public GameObject notify_panel;

    /// <summary>
    /// Scene colliders in a fixed index layout that all_collider_true depends on: 0 to 15 always
    /// re-enabled, 16 to 19 the buyable rooms 14, 16, 18 and 19, and 20 to 28 the decorative items
    /// in the order checked there.
    /// </summary>
    public BoxCollider2D[] all_collider_go;

    /// <summary>
    /// Six level numbers. The values 4, 15, 9 and 21 are the same thresholds chk_counters uses to
    /// unlock food3, food1, food2 and food4.
    /// </summary>
    public static List<int> floor_food_item_intro_level_no = new List<int>
    {
        4,
        15,
        9,
        1,
        21,
        1
    };

    /// <summary>
    /// Six level numbers. The last four (5, 25, 12, 19) are the thresholds Awake uses to mark rooms
    /// 14, 16, 18 and 19 ready, and the leading 1s match rooms 11 and 12, which default to bought.
    /// </summary>
    public static List<int> rooms_intro_level_no = new List<int>
    {
        1,
        1,
        5,
        25,
        12,
        19
    };

    /// <summary>
    /// Energy cost of the current level, from 0 to 4, set by set_level_energy and deducted by
    /// start_game.
    /// </summary>
    public int level_energy;

    /// <summary>
    /// TextMesh holder of the countdown for the counter in the finish-now prompt. finish_gem_fn
    /// resets its text to "0:00".
    /// </summary>
    private GameObject go_obj;

    /// <summary>
    /// Counter object for the finish-now prompt. Its Hospital2_upgrade_detail supplies
    /// min_remaining and receives the completed upgrade.
    /// </summary>
    private GameObject go_parent;

    /// <summary>
    /// Flying energy icon under the start button, animated by start_game and scaled by
    /// Energy_animUpdateScale.
    /// </summary>
    private GameObject Energy_anim;

    /// <summary>
    /// Set by start_game on the first successful start so that repeated taps neither deduct energy
    /// again nor restart loading.
    /// </summary>
    private bool isplay;

    /// <summary>
    /// deco_price and deco_item are cached by Decorative_Item_Purchased for Decorative_Buy_Btn.
    /// </summary>
    private int deco_price;

    private Hospital2_decorative_items deco_item;
}
