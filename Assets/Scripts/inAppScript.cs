/*
 * Runs the shop popups for gems, coins and energy. It opens and fills the shop panel according to
 * the loaded scene, and builds a confirmation popup from the labels of the tapped pack. Packs
 * bought with gems are settled here in PlayerPrefs, while real-money packs go to
 * GoogleIAB.purchaseProduct. Results from elsewhere arrive through static flags
 * (StoreManagerScript.isOnceUpdateValue, GoogleIABEventListener.isTransactionAlreadyDone), which
 * Update clears and acts on once, tweening the totals on screen up to the stored values. Every
 * text comes from the language_select preference, and lang_set_inapp resets shared labels, so it
 * must run before a method writes its own titles.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Prime31;

public class inAppScript : MonoBehaviour {

	/// <summary>
	/// Holds the coin total as bare digits. Update reads it back with int.Parse as the tween start,
	/// so any text that is not an integer makes that parse throw. Its parent must have a child
	/// named "gold" with an Animation.
	/// </summary>
	public UILabel money_label;
	/// <summary>
	/// Holds the gem total as bare digits, parsed the same way as money_label. Its parent must have
	/// a child named "gem" whose Animation pulses while the total changes.
	/// </summary>
	public UILabel gem_label;
	/// <summary>
	/// Shows energy as "current/15". Energy_Purchased splits this text on '/' and parses the part
	/// before it, so the format must stay exactly that.
	/// </summary>
	public UILabel energy_label;
    /// <summary>
    /// The main shop panel. Its child "Panel" holds the CoinInApp, GemsInApp and Energy_purchase
    /// pages, and every open method leaves exactly one of them active.
    /// </summary>
    public GameObject In_appPrompt;
    /// <summary>
    /// The confirmation popup. Its Coin/buy_btn and Coin/buy_btn_coin buttons are refilled and
    /// given a new target method each time a pack is tapped.
    /// </summary>
    public GameObject In_appConfirmationPrompt;
    /// <summary>
    /// Shown by Update when GoogleIABEventListener reports that the item is already owned.
    /// cross_btnCon closes it.
    /// </summary>
    public GameObject item_ownedPrompt;
    /// <summary>
    /// Popup for the new-year pack. Its buy_btn/amount label shows GooglePrice[14].
    /// </summary>
    public GameObject newYearIn_appPrompt;
    /// <summary>
    /// Sprite placed on ad_colony_btn when a coin page opens. watch_eargems replaces it when a gem
    /// page opens.
    /// </summary>
    public Sprite watch_earncoin;
    public Sprite watch_eargems;
    public delegate void ClickAction();
    /// <summary>
    /// Static event, raised only by cross_btn_newYear when the new-year popup is closed. Because it
    /// is static, a subscriber stays attached across instances until it removes itself.
    /// </summary>
    public static event ClickAction OnClicked;
    /// <summary>
    /// Button whose sprite switches between watch_earncoin and watch_eargems to match the page that
    /// is open.
    /// </summary>
    public GameObject ad_colony_btn;

		/// <summary>
		/// Set only in the "resort_store" scene. When present, the open methods switch its
		/// colliders off so taps behind a popup are ignored, and cross_btn switches them back on.
		/// </summary>
		private Hospital_upgrade_ui ui_upgrade;
		/// <summary>
		/// Set only in the "hospital2_store" scene and used the same way as ui_upgrade. Each
		/// collider toggle checks ui_upgrade first and uses this one only in the else branch.
		/// </summary>
		private Hospital2_upgrade_ui ui_upgrade_hospital2;
		/// <summary>
		/// Set only in the "home" scene. Update asks it to refresh its own values after a purchase.
		/// </summary>
		private home_script home;
		/// <summary>
		/// Swipe latch for new_swipe_page. When false, a drag can still switch pages. It becomes
		/// true once a page switch fires or the touch ends, and a new touch resets it to false.
		/// </summary>
		private bool gettouch;

	void Start(){

		// Scene lookups assume an object named "UI Root" carrying the matching component.
		// GameObject.Find returns null when no such object exists, and the chained GetComponent
		// would then throw.
		if (Application.loadedLevelName == "resort_store") {
			ui_upgrade =GameObject.Find("UI Root").GetComponent<Hospital_upgrade_ui>();
		}
		if (Application.loadedLevelName == "hospital2_store") {
			ui_upgrade_hospital2 =GameObject.Find("UI Root").GetComponent<Hospital2_upgrade_ui>();

		}
        if (Application.loadedLevelName == "home")
        {
			// Once both tutorial flags are stored as true, the new-year popup is suppressed before
			// the check below can show it.
			if(PlayerPrefsX.GetBool ("isHospitalTutorial") && PlayerPrefsX.GetBool ("isHome_tuto")){
				gamelogic_engine.newYearInapp = false;
			}

            // The static flag is cleared as soon as it is honoured, so the popup opens at most
            // once for each time the flag is raised.
            if (gamelogic_engine.newYearInapp)
            {
                gamelogic_engine.newYearInapp = false;
                newYearIn_appPrompt.SetActive(true);
            }
            else
            {
                newYearIn_appPrompt.SetActive(false);
            }


			home = GameObject.Find("UI Root").GetComponent<home_script>();
		}
        // The shop starts hidden; the coin, gem and energy open methods activate it on demand.
        In_appPrompt.SetActive(false);
        if (newYearIn_appPrompt != null)
        {
            // Prices come from StoreManagerScript.GooglePrice by fixed index. The gem pages read
            // 0–5, the coin pages read 6–11, and this popup reads 14.
            newYearIn_appPrompt.transform.Find("buy_btn/amount").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[14];
        }
        In_appConfirmationPrompt.SetActive(false);
        item_ownedPrompt.SetActive(false);
        // The page navigation buttons start hidden. The coin open methods hide nextBtn again and
        // the gem and energy open methods hide backBtn, so neither is shown by this script.
        In_appPrompt.transform.Find("Panel/nextBtn").gameObject.SetActive(false);
        In_appPrompt.transform.Find("Panel/backBtn").gameObject.SetActive(false);
        // Localises the shared labels once at start. Each open method calls lang_set_inapp again
        // in case the language changed.
        lang_set_inapp();
        // Queries subscription support through the Prime31 GoogleIAB plugin; the returned value is
        // not stored.
        GoogleIAB.areSubscriptionsSupported();

    }

    // Update is called once per frame
    void Update()
    {
        // Raised by StoreManagerScript, outside this class, when totals change after a purchase.
        // The whole block reacts once per raise.
        if(StoreManagerScript.isOnceUpdateValue)
        {
            // Cleared first, so the tweens and prompt closing below run only on the frame the flag
            // was seen.
            StoreManagerScript.isOnceUpdateValue = false;

            // The tween starts from whatever the labels show now, so the count rises from the old
            // visible value to the new stored one.
            float gem = int.Parse(gem_label.text);
            float coin = int.Parse(money_label.text);
            float gemTotal = PlayerPrefs.GetInt("Total_gem");
            float moneyTotal = PlayerPrefs.GetInt("Total_money");

			// The home scene keeps its own copies of the values, so it is refreshed here as well.
			if (home != null) {
				home.Value_Update ();
			}

            // The icon pulse plays only when the shown value differs from the stored one.
            // GemUpdateComplete stops it.
            if (gem != gemTotal)
            {
                gem_label.transform.parent.Find("gem").GetComponent<Animation>().Play();
            }

            if (coin != moneyTotal)
            {
                money_label.transform.parent.Find("gold").GetComponent<Animation>().Play();
            }

            // Tells SoundHandler to play its amount-transfer sound while the numbers count.
            SoundHandler.isamount_transfer = true;

            // Example: the label shows 10 and Total_gem is 60. The label counts from 10 to 60 over
            // one second, GemsUpdate writes each step, and GemUpdateComplete writes the exact 60
            // at the end.
            iTween.ValueTo(gameObject, iTween.Hash("from", gem, "to", gemTotal, "time", 1.0f, "easetype", iTween.EaseType.easeInOutCubic, "onupdate", "GemsUpdate", "oncomplete", "GemUpdateComplete"));
            iTween.ValueTo(gameObject, iTween.Hash("from", coin, "to", moneyTotal, "time", 1.0f, "easetype", iTween.EaseType.easeInOutCubic, "onupdate", "CoinsUpdate", "oncomplete", "CoinUpdateComplete"));

            // Energy is not tweened here. It is written straight from Total_energy with the fixed
            // maximum of 15.
            energy_label.text = PlayerPrefs.GetInt("Total_energy") + "/" + 15;

            // A completed purchase closes the shop, the new-year popup and the confirmation
            // together.
            In_appPrompt.SetActive(false);
            newYearIn_appPrompt.SetActive(false);
            In_appConfirmationPrompt.SetActive(false);
            // Asks Hospital_SaveData to push the changed totals to the server.
            Hospital_SaveData.isSaveDataOnServer = true;
			// Applies the same collider state as the open methods, preferring ui_upgrade when both
			// fields exist.
			if (ui_upgrade != null) {
				ui_upgrade.set_counter_collider_false ();
			} else if (ui_upgrade_hospital2 != null) {
				ui_upgrade_hospital2.all_collider_false ();
			}


        }

        // Set elsewhere when the store reports an already-owned item. The labels are localised
        // again before the notice is shown.
        if (GoogleIABEventListener.isTransactionAlreadyDone)
        {
            GoogleIABEventListener.isTransactionAlreadyDone = false;
            lang_set_inapp();
            item_ownedPrompt.SetActive(true);
        }

        // Swipes switch pages only while the shop is the topmost popup. An open confirmation or
        // owned notice blocks them.
        if (In_appPrompt.activeSelf && !In_appConfirmationPrompt.activeSelf && !item_ownedPrompt.activeSelf)
        {
            new_swipe_page();
        }
    }

    /// <summary>
    /// iTween calls this by name with each interpolated value. The cast truncates, so 35.8 shows as
    /// 35.
    /// </summary>
    void GemsUpdate(float value)
    {
        gem_label.text = ((int)value).ToString();
    }

    void CoinsUpdate(float value)
    {
        money_label.text = ((int)value).ToString();
    }

    /// <summary>
    /// Tween callback for Energy_Purchased. It keeps the "/15" suffix so the label can still be
    /// split later.
    /// </summary>
    void EnergyUpdate(float value)
    {
        energy_label.text = ((int)value).ToString() + "/15";
    }

    /// <summary>
    /// Stops the pulse and writes the stored total, so the last truncated tween frame does not stay
    /// on screen.
    /// </summary>
    void GemUpdateComplete()
    {
        gem_label.transform.parent.Find("gem").GetComponent<Animation>().Stop();
        gem_label.text = PlayerPrefs.GetInt("Total_gem").ToString();
    }

    void CoinUpdateComplete()
    {
        money_label.transform.parent.Find("gold").GetComponent<Animation>().Stop();
        money_label.text = PlayerPrefs.GetInt("Total_money").ToString();
    }

    /// <summary>
    /// Ends the energy tween on the exact stored value.
    /// </summary>
    void EnergyUpdateComplete()
    {
        energy_label.text = PlayerPrefs.GetInt("Total_energy") + "/" + 15;
    }


    /// <summary>
    /// Public entry that opens the shop on its coin page. In the two upgrade scenes the header
    /// reads as a not-enough-coins message and the upgrade panels are hidden; in any other scene
    /// the header is the localised word for shop.
    /// </summary>
    public void moneyBuy_fn_call()
    {
        lang_set_inapp();
        SoundHandler.isopen_prompt = true;
        ad_colony_btn.GetComponent<UI2DSprite>().sprite2D = watch_earncoin;

        // "mode1_upgrade" and "mode2_upgrade" run identical code. Any other scene name falls
        // through to the plain shop header.
        if (Application.loadedLevelName == "mode1_upgrade")
        {
            string cnt = "You don't have enough coins";
            string lang = PlayerPrefs.GetString("language_select");
            // A language_select value that matches no case keeps the English text set just above.
            switch (lang)
            {
                case "english":
                    cnt = "You don't have enough coins";
                    break;
                case "france":
                    cnt = "Vous n'avez pas assez de pièces";
                    break;
                case "russian":
                    cnt = "У вас недостаточно монет";
                    break;
                case "korean":
                    cnt = "동전이 충분하지 않습니다.";
                    break;
                case "japenese":
                    cnt = "あなたは十分な硬貨を持っていない";
                    break;
                case "spanish":
                    cnt = "No tienes suficientes monedas";
                    break;
                case "portuguese":
                    cnt = "Você não tem moedas suficientes";
                    break;
                case "german":
                    cnt = "Sie haben nicht genug Münzen";
                    break;
                case "italian":
                    cnt = "Non si dispone di abbastanza monete";
                    break;
            }
            In_appPrompt.transform.Find("Panel/text").GetComponent<UILabel>().text = cnt;
            // Hides the five upgrade-scene panels so the shop is not drawn over them.
            // Transform.Find returns null for a missing child, and the chained gameObject access
            // would then throw.
            GameObject.Find("UI Root").transform.Find("upgrade_panel").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("buy_ac_panel").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("buy_cctv_panel").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("buy_tv_panel").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("no_enough_coins").gameObject.SetActive(false);
        }
        else if (Application.loadedLevelName == "mode2_upgrade")
        {
            string cnt = "You don't have enough coins";
            string lang = PlayerPrefs.GetString("language_select");
            switch (lang)
            {
                case "english":
                    cnt = "You don't have enough coins";
                    break;
                case "france":
                    cnt = "Vous n'avez pas assez de pièces";
                    break;
                case "russian":
                    cnt = "У вас недостаточно монет";
                    break;
                case "korean":
                    cnt = "동전이 충분하지 않습니다.";
                    break;
                case "japenese":
                    cnt = "あなたは十分な硬貨を持っていない";
                    break;
                case "spanish":
                    cnt = "No tienes suficientes monedas";
                    break;
                case "portuguese":
                    cnt = "Você não tem moedas suficientes";
                    break;
                case "german":
                    cnt = "Sie haben nicht genug Münzen";
                    break;
                case "italian":
                    cnt = "Non si dispone di abbastanza monete";
                    break;
            }
            In_appPrompt.transform.Find("Panel/text").GetComponent<UILabel>().text = cnt;
            GameObject.Find("UI Root").transform.Find("upgrade_panel").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("buy_ac_panel").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("buy_cctv_panel").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("buy_tv_panel").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("no_enough_coins").gameObject.SetActive(false);
        }
        else
        {
            string cnt = "Shop";
            string lang = PlayerPrefs.GetString("language_select");
            switch (lang)
            {
                case "english":
                    cnt = "Shop";
                    break;
                case "france":
                    cnt = "boutique";
                    break;
                case "russian":
                    cnt = "магазин";
                    break;
                case "korean":
                    cnt = "가게";
                    break;
                case "japenese":
                    cnt = "ショップ";
                    break;
                case "spanish":
                    cnt = "tienda";
                    break;
                case "portuguese":
                    cnt = "loja";
                    break;
                case "german":
                    cnt = "Geschäft";
                    break;
                case "italian":
                    cnt = "negozio";
                    break;
            }
            In_appPrompt.transform.Find("Panel/text").GetComponent<UILabel>().text = cnt;
        }
        // Activated after the header text is set, so the panel opens already showing the right
        // title.
        In_appPrompt.SetActive(true);
        // Clears an energy-cap warning that open_confirmationPromptEnergy may have left showing on
        // this panel.
        In_appPrompt.transform.Find("Panel/puchase_low_energypack").gameObject.SetActive(false);

		if (ui_upgrade != null) {
			ui_upgrade.set_counter_collider_false ();
		} else if (ui_upgrade_hospital2 != null) {
			ui_upgrade_hospital2.all_collider_false ();
		}

        // Shows only the coin page; the gem and energy pages are switched off.
        In_appPrompt.transform.Find("Panel/CoinInApp").gameObject.SetActive(true);
        In_appPrompt.transform.Find("Panel/GemsInApp").gameObject.SetActive(false);
        In_appPrompt.transform.Find("Panel/Energy_purchase").gameObject.SetActive(false);
        In_appPrompt.transform.Find("Panel/nextBtn").gameObject.SetActive(false);
        // StoreManagerScript.isInApp above 0 hides the remove-ads note. At 0 or below the note is
        // shown.
        if (StoreManagerScript.isInApp > 0)
        {
            In_appPrompt.transform.Find("Panel/CoinInApp/RemoveAds_Text").gameObject.SetActive(false);
        }
        else
        {
            In_appPrompt.transform.Find("Panel/CoinInApp/RemoveAds_Text").gameObject.SetActive(true);
        }

        // Fills Coin1..Coin6 from GooglePrice[6..11]. For example, i = 3 sets Coin4 from
        // GooglePrice[9]. i = 1 is skipped, so Coin2 keeps its current text.
        for (int i = 0; i < 6; i++)
        {
            if (i != 1)
            {
                In_appPrompt.transform.Find("Panel/CoinInApp/Coin" + (i + 1) + "/buy_btn/amount").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[i + 6];
            }
        }
    }

    /// <summary>
    /// Private twin of moneyBuy_fn_call, reached by a leftward swipe. It hides the same upgrade
    /// panels but always uses the localised shop header.
    /// </summary>
    void moneyBuy_fun()
    {
        lang_set_inapp();
        SoundHandler.isopen_prompt = true;
        ad_colony_btn.GetComponent<UI2DSprite>().sprite2D = watch_earncoin;

        if (Application.loadedLevelName == "mode1_upgrade")
        {
            GameObject.Find("UI Root").transform.Find("upgrade_panel").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("buy_ac_panel").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("buy_cctv_panel").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("buy_tv_panel").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("no_enough_coins").gameObject.SetActive(false);
        }
        else if (Application.loadedLevelName == "mode2_upgrade")
        {
            GameObject.Find("UI Root").transform.Find("upgrade_panel").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("buy_ac_panel").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("buy_cctv_panel").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("buy_tv_panel").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("no_enough_coins").gameObject.SetActive(false);
        }


        // Unlike the public version, the header is the shop word in every scene.
        string cnt = "Shop";
        string lang = PlayerPrefs.GetString("language_select");
        switch (lang)
        {
            case "english":
                cnt = "Shop";
                break;
            case "france":
                cnt = "boutique";
                break;
            case "russian":
                cnt = "магазин";
                break;
            case "korean":
                cnt = "가게";
                break;
            case "japenese":
                cnt = "ショップ";
                break;
            case "spanish":
                cnt = "tienda";
                break;
            case "portuguese":
                cnt = "loja";
                break;
            case "german":
                cnt = "Geschäft";
                break;
            case "italian":
                cnt = "negozio";
                break;
        }
        In_appPrompt.transform.Find("Panel/text").GetComponent<UILabel>().text = cnt;


        In_appPrompt.SetActive(true);
        In_appPrompt.transform.Find("Panel/puchase_low_energypack").gameObject.SetActive(false);

		if (ui_upgrade != null) {
			ui_upgrade.set_counter_collider_false ();
		} else if (ui_upgrade_hospital2 != null) {
			ui_upgrade_hospital2.all_collider_false ();
		}

        // Same page switch as the public coin entry, so a swipe lands on an identical coin page.
        In_appPrompt.transform.Find("Panel/CoinInApp").gameObject.SetActive(true);
        In_appPrompt.transform.Find("Panel/GemsInApp").gameObject.SetActive(false);
        In_appPrompt.transform.Find("Panel/Energy_purchase").gameObject.SetActive(false);
        In_appPrompt.transform.Find("Panel/nextBtn").gameObject.SetActive(false);
        if (StoreManagerScript.isInApp > 0)
        {
            In_appPrompt.transform.Find("Panel/CoinInApp/RemoveAds_Text").gameObject.SetActive(false);
        }
        else
        {
            In_appPrompt.transform.Find("Panel/CoinInApp/RemoveAds_Text").gameObject.SetActive(true);
        }

        // Same price mapping as moneyBuy_fn_call: Coin(i+1) takes GooglePrice[i+6], and Coin2 is
        // skipped.
        for (int i = 0; i < 6; i++)
        {
            if (i != 1)
            {
                In_appPrompt.transform.Find("Panel/CoinInApp/Coin" + (i + 1) + "/buy_btn/amount").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[i + 6];
            }
        }
    }

    /// <summary>
    /// Public entry that opens the shop on its gem page and sets ad_colony_btn to the gem sprite.
    /// In the upgrade scenes it hides Finish_now and no_enough_gems first.
    /// </summary>
    public void gemsBuy_fun_call()
    {
        lang_set_inapp();
        SoundHandler.isopen_prompt = true;
        ad_colony_btn.GetComponent<UI2DSprite>().sprite2D = watch_eargems;

        if (Application.loadedLevelName == "mode1_upgrade")
        {
            GameObject.Find("UI Root").transform.Find("Finish_now").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("no_enough_gems").gameObject.SetActive(false);

            // In the upgrade scenes this header uses the same not-enough-coins texts as
            // moneyBuy_fn_call.
            string cnt = "You don't have enough coins";
            string lang = PlayerPrefs.GetString("language_select");
            switch (lang)
            {
                case "english":
                    cnt = "You don't have enough coins";
                    break;
                case "france":
                    cnt = "Vous n'avez pas assez de pièces";
                    break;
                case "russian":
                    cnt = "У вас недостаточно монет";
                    break;
                case "korean":
                    cnt = "동전이 충분하지 않습니다.";
                    break;
                case "japenese":
                    cnt = "あなたは十分な硬貨を持っていない";
                    break;
                case "spanish":
                    cnt = "No tienes suficientes monedas";
                    break;
                case "portuguese":
                    cnt = "Você não tem moedas suficientes";
                    break;
                case "german":
                    cnt = "Sie haben nicht genug Münzen";
                    break;
                case "italian":
                    cnt = "Non si dispone di abbastanza monete";
                    break;
            }
            In_appPrompt.transform.Find("Panel/text").GetComponent<UILabel>().text = cnt;
        }
        else if (Application.loadedLevelName == "mode2_upgrade")
        {
            GameObject.Find("UI Root").transform.Find("Finish_now").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("no_enough_gems").gameObject.SetActive(false);

            string cnt = "You don't have enough coins";
            string lang = PlayerPrefs.GetString("language_select");
            switch (lang)
            {
                case "english":
                    cnt = "You don't have enough coins";
                    break;
                case "france":
                    cnt = "Vous n'avez pas assez de pièces";
                    break;
                case "russian":
                    cnt = "У вас недостаточно монет";
                    break;
                case "korean":
                    cnt = "동전이 충분하지 않습니다.";
                    break;
                case "japenese":
                    cnt = "あなたは十分な硬貨を持っていない";
                    break;
                case "spanish":
                    cnt = "No tienes suficientes monedas";
                    break;
                case "portuguese":
                    cnt = "Você não tem moedas suficientes";
                    break;
                case "german":
                    cnt = "Sie haben nicht genug Münzen";
                    break;
                case "italian":
                    cnt = "Non si dispone di abbastanza monete";
                    break;
            }
            In_appPrompt.transform.Find("Panel/text").GetComponent<UILabel>().text = cnt;
        }
        else
        {
            string cnt = "Shop";
            string lang = PlayerPrefs.GetString("language_select");
            switch (lang)
            {
                case "english":
                    cnt = "Shop";
                    break;
                case "france":
                    cnt = "boutique";
                    break;
                case "russian":
                    cnt = "магазин";
                    break;
                case "korean":
                    cnt = "가게";
                    break;
                case "japenese":
                    cnt = "ショップ";
                    break;
                case "spanish":
                    cnt = "tienda";
                    break;
                case "portuguese":
                    cnt = "loja";
                    break;
                case "german":
                    cnt = "Geschäft";
                    break;
                case "italian":
                    cnt = "negozio";
                    break;
            }
            In_appPrompt.transform.Find("Panel/text").GetComponent<UILabel>().text = cnt;
        }
        In_appPrompt.SetActive(true);
        In_appPrompt.transform.Find("Panel/puchase_low_energypack").gameObject.SetActive(false);

		if (ui_upgrade != null) {
			ui_upgrade.set_counter_collider_false ();
		} else if (ui_upgrade_hospital2 != null) {
			ui_upgrade_hospital2.all_collider_false ();
		}

        In_appPrompt.transform.Find("Panel/CoinInApp").gameObject.SetActive(false);
        In_appPrompt.transform.Find("Panel/GemsInApp").gameObject.SetActive(true);
        In_appPrompt.transform.Find("Panel/Energy_purchase").gameObject.SetActive(false);
        // The gem page hides backBtn. The coin page instead hides nextBtn.
        In_appPrompt.transform.Find("Panel/backBtn").gameObject.SetActive(false);
        if (StoreManagerScript.isInApp > 0)
        {
            In_appPrompt.transform.Find("Panel/GemsInApp/RemoveAds_Text").gameObject.SetActive(false);
        }
        else
        {
            In_appPrompt.transform.Find("Panel/GemsInApp/RemoveAds_Text").gameObject.SetActive(true);
        }

        // Fills Gems1..Gems6 from GooglePrice[0..5]. For example, i = 4 sets Gems5 from
        // GooglePrice[4]. Gems2 (i = 1) is skipped.
        for (int i = 0; i < 6; i++)
        {
            if (i != 1)
            {
                In_appPrompt.transform.Find("Panel/GemsInApp/Gems" + (i + 1) + "/buy_btn/amount").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[i];
            }
        }
    }

    /// <summary>
    /// Private gem-page opener. It is reached by a rightward swipe and by confirmationPromptFalse
    /// after a gem spend fails. Its header is always the localised shop word.
    /// </summary>
    void gemsBuy_fun()
    {
        lang_set_inapp();
        SoundHandler.isopen_prompt = true;
        ad_colony_btn.GetComponent<UI2DSprite>().sprite2D = watch_eargems;

        if (Application.loadedLevelName == "mode1_upgrade")
        {
            GameObject.Find("UI Root").transform.Find("Finish_now").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("no_enough_gems").gameObject.SetActive(false);
        }
        else if (Application.loadedLevelName == "mode2_upgrade")
        {
            GameObject.Find("UI Root").transform.Find("Finish_now").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("no_enough_gems").gameObject.SetActive(false);
        }

        string cnt = "Shop";
        string lang = PlayerPrefs.GetString("language_select");
        switch (lang)
        {
            case "english":
                cnt = "Shop";
                break;
            case "france":
                cnt = "boutique";
                break;
            case "russian":
                cnt = "магазин";
                break;
            case "korean":
                cnt = "가게";
                break;
            case "japenese":
                cnt = "ショップ";
                break;
            case "spanish":
                cnt = "tienda";
                break;
            case "portuguese":
                cnt = "loja";
                break;
            case "german":
                cnt = "Geschäft";
                break;
            case "italian":
                cnt = "negozio";
                break;
        }
        In_appPrompt.transform.Find("Panel/text").GetComponent<UILabel>().text = cnt;


        In_appPrompt.SetActive(true);
        In_appPrompt.transform.Find("Panel/puchase_low_energypack").gameObject.SetActive(false);

		if (ui_upgrade != null) {
			ui_upgrade.set_counter_collider_false ();
		} else if (ui_upgrade_hospital2 != null) {
			ui_upgrade_hospital2.all_collider_false ();
		}

        In_appPrompt.transform.Find("Panel/CoinInApp").gameObject.SetActive(false);
        In_appPrompt.transform.Find("Panel/GemsInApp").gameObject.SetActive(true);
        In_appPrompt.transform.Find("Panel/Energy_purchase").gameObject.SetActive(false);
        In_appPrompt.transform.Find("Panel/backBtn").gameObject.SetActive(false);
        if (StoreManagerScript.isInApp > 0)
        {
            In_appPrompt.transform.Find("Panel/GemsInApp/RemoveAds_Text").gameObject.SetActive(false);
        }
        else
        {
            In_appPrompt.transform.Find("Panel/GemsInApp/RemoveAds_Text").gameObject.SetActive(true);
        }

        for (int i = 0; i < 6; i++)
        {
            if (i != 1)
            {
                In_appPrompt.transform.Find("Panel/GemsInApp/Gems" + (i + 1) + "/buy_btn/amount").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[i];
            }
        }
    }

    /// <summary>
    /// Refreshes the new-year price before showing the popup, in case GooglePrice changed since
    /// Start.
    /// </summary>
    void BuyNewYearPack()
    {
        newYearIn_appPrompt.transform.Find("buy_btn/amount").GetComponent<UILabel>().text = StoreManagerScript.GooglePrice[14];
        newYearIn_appPrompt.SetActive(true);
    }

    /// <summary>
    /// Opens the energy page. Unlike the coin and gem openers, it leaves ad_colony_btn unchanged
    /// and fills no price labels.
    /// </summary>
    public void energyBuy_fun()
    {
        lang_set_inapp();
        SoundHandler.isopen_prompt = true;

        if (Application.loadedLevelName == "mode1_upgrade")
        {
            GameObject.Find("UI Root").transform.Find("Finish_now").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("no_enough_gems").gameObject.SetActive(false);
        }
        else if (Application.loadedLevelName == "mode2_upgrade")
        {
            GameObject.Find("UI Root").transform.Find("Finish_now").gameObject.SetActive(false);
            GameObject.Find("UI Root").transform.Find("no_enough_gems").gameObject.SetActive(false);
        }


        string cnt = "Shop";
        switch (PlayerPrefs.GetString("language_select"))
        {
            case "english":
                cnt = "Shop";
                break;
            case "france":
                cnt = "boutique";
                break;
            case "russian":
                cnt = "магазин";
                break;
            case "korean":
                cnt = "가게";
                break;
            case "japenese":
                cnt = "ショップ";
                break;
            case "spanish":
                cnt = "tienda";
                break;
            case "portuguese":
                cnt = "loja";
                break;
            case "german":
                cnt = "Geschäft";
                break;
            case "italian":
                cnt = "negozio";
                break;
        }
        In_appPrompt.transform.Find("Panel/text").GetComponent<UILabel>().text = cnt;


        In_appPrompt.SetActive(true);
        In_appPrompt.transform.Find("Panel/puchase_low_energypack").gameObject.SetActive(false);

		if (ui_upgrade != null) {
			ui_upgrade.set_counter_collider_false ();
		} else if (ui_upgrade_hospital2 != null) {
			ui_upgrade_hospital2.all_collider_false ();
		}

        In_appPrompt.transform.Find("Panel/CoinInApp").gameObject.SetActive(false);
        In_appPrompt.transform.Find("Panel/GemsInApp").gameObject.SetActive(false);
        // Energy_purchase is the only page left active.
        In_appPrompt.transform.Find("Panel/Energy_purchase").gameObject.SetActive(true);
        In_appPrompt.transform.Find("Panel/backBtn").gameObject.SetActive(false);
    }

    /// <summary>
    /// Closes the shop with its exit animation and re-enables the upgrade screen's colliders.
    /// </summary>
    void cross_btn()
    {
        StartCoroutine(close_prompt_anim(In_appPrompt));
        // Colliders on ui_upgrade come back only when its isprompt is false, meaning no other
        // prompt of its own is open. If ui_upgrade exists but isprompt is true, the hospital2
        // branch is tried instead.
        if (ui_upgrade != null && !ui_upgrade.isprompt) {
			ui_upgrade.set_counter_collider_true ();
		} else if (ui_upgrade_hospital2 != null) {
			ui_upgrade_hospital2.all_collider_true ();
		}
    }

    /// <summary>
    /// Raises OnClicked before the closing animation starts, so subscribers run on the same frame
    /// the close button is pressed.
    /// </summary>
    void cross_btn_newYear()
    {
        // A static event with no subscribers is null, so it is invoked only after this check.
        if (OnClicked != null)
        {
            OnClicked();
        }
        StartCoroutine(close_prompt_anim_newYear(newYearIn_appPrompt));
        if (ui_upgrade != null && !ui_upgrade.isprompt)
        {
            ui_upgrade.set_counter_collider_true();
        }
        else if (ui_upgrade_hospital2 != null)
        {
            ui_upgrade_hospital2.all_collider_true();
        }
    }
    /// <summary>
    /// Hides ads through gamelogic_engine, then animates both the confirmation and the owned notice
    /// closed. Each coroutine looks up a Panel child on its own target.
    /// </summary>
    void cross_btnCon()
    {
        gamelogic_engine._instance.Hide_Ads();
        StartCoroutine(close_prompt_anim(In_appConfirmationPrompt));
        StartCoroutine(close_prompt_anim(item_ownedPrompt));
        
    }

    /// <summary>
    /// Needs a child "Panel" with an Animator that has an "exit" bool. WaitForSeconds runs on
    /// scaled time, so the object is deactivated half a second of game time after the exit
    /// animation starts.
    /// </summary>
    IEnumerator close_prompt_anim(GameObject go)
    {
        go.transform.Find("Panel").GetComponent<Animator>().SetBool("exit", true);
        SoundHandler.isclose_prompt = true;
        yield return new WaitForSeconds(0.5f);
        go.SetActive(false);
    }

    /// <summary>
    /// Same close sequence, except the Animator is taken from the popup's own root rather than a
    /// Panel child.
    /// </summary>
    IEnumerator close_prompt_anim_newYear(GameObject go)
    {
        go.transform.GetComponent<Animator>().SetBool("exit", true);
        SoundHandler.isclose_prompt = true;
        yield return new WaitForSeconds(0.5f);
        go.SetActive(false);
    }


    /// <summary>
    /// g is the tapped buy button. Its parent is the pack entry holding the gems_amount label and
    /// the icon, so the button must sit directly under that entry.
    /// </summary>
    void open_confirmationPromptGems(GameObject g)
    {
        lang_set_inapp();
        SoundHandler.isopen_prompt = true;
        string cnt = "Buy Gems";
        switch (PlayerPrefs.GetString("language_select"))
        {
            case "english":
                cnt = "Buy Gems";
                break;
            case "france":
                cnt = "Acheter gemmes";
                break;
            case "russian":
                cnt = "купить драгоценные камни";
                break;
            case "korean":
                cnt = "보석을 사다";
                break;
            case "japenese":
                cnt = "宝石を買う";
                break;
            case "spanish":
                cnt = "Comprar gemas";
                break;
            case "portuguese":
                cnt = "Comprar jóias";
                break;
            case "german":
                cnt = "Edelsteine kaufen";
                break;
            case "italian":
                cnt = "acquistare gemme";
                break;
        }
        // The title is written after lang_set_inapp, which has just reset this same label to the
        // shop word.
        In_appConfirmationPrompt.transform.Find("Panel/shop").GetComponent<UILabel>().text = cnt;
        // Gem packs use buy_btn, the real-money button. Coin and energy packs use buy_btn_coin
        // instead.
        In_appConfirmationPrompt.transform.Find("Panel/Coin/buy_btn").gameObject.SetActive(true);
        In_appConfirmationPrompt.transform.Find("Panel/Coin/buy_btn_coin").gameObject.SetActive(false);
        // The price shown is copied from the tapped button's amount label, which the gem-page loop
        // filled from GooglePrice.
        In_appConfirmationPrompt.transform.Find("Panel/Coin/buy_btn/amount").gameObject.GetComponent<UILabel>().text = g.transform.Find("amount").gameObject.GetComponent<UILabel>().text;
        In_appConfirmationPrompt.transform.Find("Panel/Coin/coin_amount").gameObject.GetComponent<UILabel>().text = g.transform.parent.transform.Find("gems_amount").gameObject.GetComponent<UILabel>().text;
        In_appConfirmationPrompt.transform.Find("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite>().sprite2D = g.transform.parent.transform.Find("icon").gameObject.GetComponent<UI2DSprite>().sprite2D;
        // Width and height are copied too, so the popup icon keeps the size of the tapped pack's
        // icon.
        In_appConfirmationPrompt.transform.Find("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite>().width = g.transform.parent.transform.Find("icon").gameObject.GetComponent<UI2DSprite>().width;
        In_appConfirmationPrompt.transform.Find("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite>().height = g.transform.parent.transform.Find("icon").gameObject.GetComponent<UI2DSprite>().height;
        // The entry's name picks the purchase method. For example, "Gems3" becomes "3", so the
        // button sends gems_pack3.
        string sname = g.transform.parent.name;
        sname = sname.Replace("Gems", string.Empty);
        In_appConfirmationPrompt.transform.Find("Panel/Coin/buy_btn").GetComponent<UIButtonMessage>().functionName = "gems_pack" + sname;
        In_appConfirmationPrompt.SetActive(true);
    }

    /// <summary>
    /// Builds the confirmation for a coin pack from the tapped button g and its parent entry. The
    /// buy_btn_coin route is used, with its inner icon hidden.
    /// </summary>
    void open_confirmationPromptCoins(GameObject g)
    {
        lang_set_inapp();
        SoundHandler.isopen_prompt = true;
        string cnt = "Buy Coins";
        switch (PlayerPrefs.GetString("language_select"))
        {
            case "english":
                cnt = "Buy Coins";
                break;
            case "france":
                cnt = "Acheter des pièces";
                break;
            case "russian":
                cnt = "купите монеты";
                break;
            case "korean":
                cnt = "동전을 사다.";
                break;
            case "japenese":
                cnt = "コインを購入する";
                break;
            case "spanish":
                cnt = "comprar monedas";
                break;
            case "portuguese":
                cnt = "comprar moedas";
                break;
            case "german":
                cnt = "kaufe Münzen";
                break;
            case "italian":
                cnt = "comprare monete";
                break;
        }
        In_appConfirmationPrompt.transform.Find("Panel/shop").GetComponent<UILabel>().text = cnt;
        In_appConfirmationPrompt.transform.Find("Panel/Coin/buy_btn").gameObject.SetActive(false);
        In_appConfirmationPrompt.transform.Find("Panel/Coin/buy_btn_coin").gameObject.SetActive(true);
        In_appConfirmationPrompt.transform.Find("Panel/Coin/buy_btn_coin/icon").gameObject.SetActive(false);
        // Copies the price from the tapped button; coin_Pack later parses it with Convert.ToInt32.
        In_appConfirmationPrompt.transform.Find("Panel/Coin/buy_btn_coin/amount").gameObject.GetComponent<UILabel>().text = g.transform.Find("amount").gameObject.GetComponent<UILabel>().text;
        In_appConfirmationPrompt.transform.Find("Panel/Coin/coin_amount").gameObject.GetComponent<UILabel>().text = g.transform.parent.transform.Find("coin_amount").gameObject.GetComponent<UILabel>().text;
        In_appConfirmationPrompt.transform.Find("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite>().sprite2D = g.transform.parent.transform.Find("icon").gameObject.GetComponent<UI2DSprite>().sprite2D;
        In_appConfirmationPrompt.transform.Find("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite>().width = g.transform.parent.transform.Find("icon").gameObject.GetComponent<UI2DSprite>().width;
        In_appConfirmationPrompt.transform.Find("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite>().height = g.transform.parent.transform.Find("icon").gameObject.GetComponent<UI2DSprite>().height;
        In_appConfirmationPrompt.SetActive(true);
        // The Coin prefix is stripped from the entry name. For example, "Coin4" becomes
        // "coin_pack4", one of the coin_pack1..6 methods below.
        string sname = g.transform.parent.name;
        sname = sname.Replace("Coin", string.Empty);
        In_appConfirmationPrompt.transform.Find("Panel/Coin/buy_btn_coin").GetComponent<UIButtonMessage>().functionName = "coin_pack" + sname;
    }

    /// <summary>
    /// Builds the energy confirmation, or shows a cap warning instead when the pack would push
    /// energy past 15.
    /// </summary>
    void open_confirmationPromptEnergy(GameObject g)
    {
        lang_set_inapp();
        SoundHandler.isopen_prompt = true;
        string cnt = "Buy Energy";
        string cnt2 = "Do you want to refill?";
        string cnt3 = "Purchase lower energy pack !!";
        switch (PlayerPrefs.GetString("language_select"))
        {
            case "english":
                cnt = "Buy Energy";
                cnt2 = "Do you want to refill?";
                cnt3 = "Purchase lower energy pack !!";
                break;
            case "france":
                cnt = "Acheter de l'énergie";
                cnt2 = "Voulez-vous recharger?";
                cnt3 = "Achetez un pack d'énergie plus faible !!";
                break;
            case "russian":
                cnt = "Купить энергию";
                cnt2 = "Вы хотите пополнить?";
                cnt3 = "Приобретите более дешевый энергетический пакет";
                break;
            case "korean":
                cnt = "에너지 구매";
                cnt2 = "리필하고 싶니?";
                cnt3 = "낮은 에너지 팩을 구입하십시오 !!";
                break;
            case "japenese":
                cnt = "エネルギー購入";
                cnt2 = "あなたは補充しますか？";
                cnt3 = "低エネルギーパックを購入！";
                break;
            case "spanish":
                cnt = "Comprar energía";
                cnt2 = "¿Quieres rellenar?";
                cnt3 = "¡Compra un paquete de energía más bajo!";
                break;
            case "portuguese":
                cnt = "Compre Energia";
                cnt2 = "Você quer recarregar?";
                cnt3 = "Compre um pacote de energia mais baixo !!";
                break;
            case "german":
                cnt = "Kaufe Energie";
                cnt2 = "Willst du nachfüllen?";
                cnt3 = "Kauf eines niedrigeren Energiepakets !!";
                break;
            case "italian":
                cnt = "Acquista energia";
                cnt2 = "Vuoi riempire?";
                cnt3 = "Acquista un pacchetto energetico inferiore !!";
                break;
        }
        // Hides any earlier cap warning before this pack is checked.
        In_appPrompt.transform.Find("Panel/puchase_low_energypack").gameObject.SetActive(false);
        In_appConfirmationPrompt.transform.Find("Panel/shop").GetComponent<UILabel>().text = cnt;
        In_appConfirmationPrompt.transform.Find("Panel/Coin/buy_btn").gameObject.SetActive(false);
        In_appConfirmationPrompt.transform.Find("Panel/Coin/buy_btn_coin").gameObject.SetActive(true);
        // The icon inside buy_btn_coin is shown here, while open_confirmationPromptCoins hides it.
        In_appConfirmationPrompt.transform.Find("Panel/Coin/buy_btn_coin/icon").gameObject.SetActive(true);
        In_appConfirmationPrompt.transform.Find("Panel/Coin/buy_btn_coin/amount").gameObject.GetComponent<UILabel>().text = g.transform.Find("amount").gameObject.GetComponent<UILabel>().text;
        // The energy amount goes into the coin_amount label, which is where energy_pack reads it
        // back from.
        In_appConfirmationPrompt.transform.Find("Panel/Coin/coin_amount").gameObject.GetComponent<UILabel>().text = g.transform.parent.transform.Find("energy_amount").gameObject.GetComponent<UILabel>().text;
        In_appConfirmationPrompt.transform.Find("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite>().sprite2D = g.transform.parent.transform.Find("icon").gameObject.GetComponent<UI2DSprite>().sprite2D;
        In_appConfirmationPrompt.transform.Find("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite>().width = g.transform.parent.transform.Find("icon").gameObject.GetComponent<UI2DSprite>().width;
        In_appConfirmationPrompt.transform.Find("Panel/Coin/icon").gameObject.GetComponent<UI2DSprite>().height = g.transform.parent.transform.Find("icon").gameObject.GetComponent<UI2DSprite>().height;
        // Replaces the confirm question with the refill question. The next lang_set_inapp call
        // restores the generic buy question.
        In_appConfirmationPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text = cnt2;
        // int.Parse throws if the pack's energy_amount label is not a plain integer.
        int value = int.Parse(g.transform.parent.transform.Find("energy_amount").gameObject.GetComponent<UILabel>().text);
        // Example: Total_energy 12 and a pack of 3 gives 15, which is allowed. A pack of 5 gives
        // 17, which takes the else branch.
        int fp = PlayerPrefs.GetInt("Total_energy") + value;
        if (fp <= 15)
        {
            In_appConfirmationPrompt.SetActive(true);
            // energy_pack later reads both amounts from this confirmation's own labels, which were
            // filled above.
            In_appConfirmationPrompt.transform.Find("Panel/Coin/buy_btn_coin").GetComponent<UIButtonMessage>().functionName = "energy_pack";
        }
        else
        {
            // The warning goes on the shop panel and the confirmation never opens.
            In_appPrompt.transform.Find("Panel/puchase_low_energypack").GetComponent<UILabel>().text = cnt3;
            In_appPrompt.transform.Find("Panel/puchase_low_energypack").gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Settles an energy pack paid in gems. It reads the energy amount from coin_amount and the gem
    /// price from the button's amount label, then checks the cap again, because energy may have
    /// changed since the confirmation opened.
    /// </summary>
    void energy_pack(GameObject g)
    {
        string cnt3 = "Purchase lower energy pack !!";
        string lang = PlayerPrefs.GetString("language_select");
        switch (lang)
        {
            case "english":
                cnt3 = "Purchase lower energy pack !!";
                break;
            case "france":
                cnt3 = "Achetez un pack d'énergie plus faible !!";
                break;
            case "russian":
                cnt3 = "Приобретите более дешевый энергетический пакет";
                break;
            case "korean":
                cnt3 = "낮은 에너지 팩을 구입하십시오 !!";
                break;
            case "japenese":
                cnt3 = "低エネルギーパックを購入！";
                break;
            case "spanish":
                cnt3 = "¡Compra un paquete de energía más bajo!";
                break;
            case "portuguese":
                cnt3 = "Compre um pacote de energia mais baixo !!";
                break;
            case "german":
                cnt3 = "Kauf eines niedrigeren Energiepakets !!";
                break;
            case "italian":
                cnt3 = "Acquista un pacchetto energetico inferiore !!";
                break;
        }
        // Named coin, but it holds the energy amount that open_confirmationPromptEnergy copied
        // into coin_amount.
        int coin = System.Convert.ToInt32(g.transform.parent.transform.Find("coin_amount").GetComponent<UILabel>().text);
        int gem = System.Convert.ToInt32(g.transform.Find("amount").GetComponent<UILabel>().text);
        int fp = PlayerPrefs.GetInt("Total_energy") + coin;
        // Three outcomes: enough gems and within the cap buys; enough gems but over the cap warns;
        // too few gems shows notGemsLbl and reopens the gem shop.
        if (PlayerPrefs.GetInt("Total_gem") >= gem && fp <= 15)
        {
            SoundHandler.is_energy_purchased = true;
            // Energy is added and gems are deducted in PlayerPrefs before the labels are redrawn
            // from those stored values.
            PlayerPrefs.SetInt("Total_energy", PlayerPrefs.GetInt("Total_energy") + coin);
            PlayerPrefs.SetInt("Total_gem", PlayerPrefs.GetInt("Total_gem") - gem);
            gem_label.text = PlayerPrefs.GetInt("Total_gem").ToString();
            money_label.text = PlayerPrefs.GetInt("Total_money").ToString();

            // Energy_Anim stays on until Energy_Purchased switches it off.
            In_appConfirmationPrompt.transform.Find("Panel/Energy_Anim").gameObject.SetActive(true);
            In_appConfirmationPrompt.transform.Find("Panel/Energy_Anim").GetComponent<Animation>().Play();
            Hospital_SaveData.isSaveDataOnServer = true;
            if (PlayerPrefs.GetInt("Total_energy") <= 15)
            {
                // Has Hospital_store on the object named "Engine" recompute its energy timer
                // before the previous time is read below.
                GameObject.Find("Engine").GetComponent<Hospital_store>().Energy_CallBackTimer();
                if (GameObject.Find("Engine").GetComponent<Hospital_store>().get_previous_energy_time > 0)
                {
                    long prevEnergyTime = GameObject.Find("Engine").GetComponent<Hospital_store>().get_previous_energy_time;

                    // Each energy unit counts as 30 minutes. For example, 3 units give 3 × 30 × 60
                    // = 5400 seconds.
                    long dtaken = coin * 30 * 60;

                    // Example: a previous wait of 7200 seconds minus 5400 leaves 1800. When the
                    // previous wait is shorter than dtaken, the result is negative; nothing here
                    // clamps it.
                    long energy_rem_time = prevEnergyTime - dtaken;

                    // One second is 10,000,000 ticks, so TotalSeconds gives back the same count.
                    // For example, 1800 s becomes 18,000,000,000 ticks, which reads back as
                    // 1800.0.
                    long ticks = energy_rem_time * 10000000L;
                    System.TimeSpan dt = System.TimeSpan.FromTicks(ticks);
                    GameObject.Find("Engine").GetComponent<Hospital_store>().Energy_NotificationCalling(dt.TotalSeconds);
                    // Saved as whole seconds in text, truncating any fraction.
                    PlayerPrefs.SetString("last_time_energy_notification_set", ((long)dt.TotalSeconds).ToString());
                }
                // Only the home scene has a home_script timer to restart.
                if (Application.loadedLevelName == "home")
                {
                    GameObject.Find("UI Root").GetComponent<home_script>().SetEnergy_Timer();
                }
            }
        }
        else if (PlayerPrefs.GetInt("Total_gem") >= gem && fp > 15)
        {
            In_appConfirmationPrompt.transform.Find("Panel/puchase_low_energypack").GetComponent<UILabel>().text = cnt3;
            In_appConfirmationPrompt.transform.Find("Panel/puchase_low_energypack").gameObject.SetActive(true);
            StartCoroutine("confirmationPrompt2False");
        }
        else
        {
            In_appConfirmationPrompt.transform.Find("Panel/notGemsLbl").gameObject.SetActive(true);
            StartCoroutine("confirmationPromptFalse");
        }
    }

    /// <summary>
    /// Finishes an energy purchase on screen. It tweens the energy label from its shown value to
    /// Total_energy, then closes Energy_Anim, the confirmation and the shop, and hides ads.
    /// </summary>
    public void Energy_Purchased()
    {
        // Example: "7/15" splits into "7" and "15", and only "7" is parsed as the tween start.
        string[] val1 = energy_label.text.Split('/');
        float e_value = int.Parse(val1[0]);
        float e_value1 = PlayerPrefs.GetInt("Total_energy");
        iTween.ValueTo(gameObject, iTween.Hash("from", e_value, "to", e_value1, "time", 1.0f, "easetype", iTween.EaseType.easeInOutCubic, "onupdate", "EnergyUpdate", "oncomplete", "EnergyUpdateComplete"));
        In_appConfirmationPrompt.transform.Find("Panel/Energy_Anim").gameObject.SetActive(false);
        In_appConfirmationPrompt.SetActive(false);
        In_appPrompt.SetActive(false);
        gamelogic_engine._instance.Hide_Ads();

    }

    /// <summary>
    /// Exchanges gems for coins in PlayerPrefs. The labels are set at once with no tween, and no
    /// server-save flag is raised.
    /// </summary>
    void coin_Pack(GameObject g)
    {
        lang_set_inapp();
        int money = System.Convert.ToInt32(g.transform.parent.transform.Find("coin_amount").GetComponent<UILabel>().text);
        int gem = System.Convert.ToInt32(g.transform.Find("amount").GetComponent<UILabel>().text);
        // A balance equal to the price is enough. For example, 50 gems for a 50-gem pack leaves 0.
        if (PlayerPrefs.GetInt("Total_gem") >= gem)
        {
            PlayerPrefs.SetInt("Total_money", PlayerPrefs.GetInt("Total_money") + money);
            PlayerPrefs.SetInt("Total_gem", PlayerPrefs.GetInt("Total_gem") - gem);
            gem_label.text = PlayerPrefs.GetInt("Total_gem").ToString();
            money_label.text = PlayerPrefs.GetInt("Total_money").ToString();
            energy_label.text = PlayerPrefs.GetInt("Total_energy") + "/" + 15;
        }
        else
        {
            In_appConfirmationPrompt.transform.Find("Panel/notGemsLbl").gameObject.SetActive(true);
            StartCoroutine("confirmationPromptFalse");
        }
    }

    /// <summary>
    /// Started by name from energy_pack and coin_Pack. After half a second it hides the
    /// not-enough-gems label and the confirmation, then opens the gem page so gems can be bought.
    /// </summary>
    IEnumerator confirmationPromptFalse()
    {
        yield return new WaitForSeconds(0.5f);
        In_appConfirmationPrompt.transform.Find("Panel/notGemsLbl").gameObject.SetActive(false);
        In_appConfirmationPrompt.SetActive(false);
        gemsBuy_fun();
    }

    /// <summary>
    /// Started by name after an over-cap energy attempt. It clears that warning and closes the
    /// confirmation, leaving the shop open.
    /// </summary>
    IEnumerator confirmationPrompt2False()
    {
        yield return new WaitForSeconds(0.5f);
        In_appConfirmationPrompt.transform.Find("Panel/puchase_low_energypack").gameObject.SetActive(false);
        In_appConfirmationPrompt.SetActive(false);
    }

    /// <summary>
    /// Reached when open_confirmationPromptGems sets the button's functionName to "gems_pack1". The
    /// purchase result is not handled here; Update reacts when other code raises the static flags.
    /// </summary>
    void gems_pack1()
    {
        ConsumeMultipleProducts();
        GoogleIAB.purchaseProduct("crazygames.games.hr.pack1", "payload that gets stored and returned");
    }

    /// <summary>
    /// Same purchase flow for the new-year pack. The opaque payload string is passed to the plugin
    /// as is.
    /// </summary>
    void NewYearPack()
    {
        ConsumeMultipleProducts();
        GoogleIAB.purchaseProduct("crazygames.games.hr.newyearpack1", "payload that gets stored and returned");
    }

    /// <summary>
    /// Same flow for the second gem pack.
    /// </summary>
    void gems_pack2()
    {
        ConsumeMultipleProducts();
        GoogleIAB.purchaseProduct("crazygames.games.hr.pack2", "payload that gets stored and returned");
    }

    void gems_pack3()
    {
        ConsumeMultipleProducts();
        GoogleIAB.purchaseProduct("crazygames.games.hr.pack3", "payload that gets stored and returned");
    }

    void gems_pack4()
    {
        ConsumeMultipleProducts();
        GoogleIAB.purchaseProduct("crazygames.games.hr.pack4", "payload that gets stored and returned");
    }

    void gems_pack5()
    {
        ConsumeMultipleProducts();
        GoogleIAB.purchaseProduct("crazygames.games.hr.pack5", "payload that gets stored and returned");
    }

    void gems_pack6()
    {
        ConsumeMultipleProducts();
        GoogleIAB.purchaseProduct("crazygames.games.hr.pack6", "payload that gets stored and returned");
    }

    /// <summary>
    /// Lists fifteen product ids: the six gem packs, the six coin packs and the new-year pack
    /// bought in this class, plus two ids not purchased here.
    /// </summary>
    void ConsumeMultipleProducts()
    {
        string[] skus = { "crazygames.games.hr.pack1", "crazygames.games.hr.pack2", "crazygames.games.hr.pack3", "crazygames.games.hr.pack4", "crazygames.games.hr.pack5", "crazygames.games.hr.pack6", "crazygames.games.hr.1500coins", "crazygames.games.hr.4000coins", "crazygames.games.hr.12000coins", "crazygames.games.hr.28000coins", "crazygames.games.hr.50000coins", "crazygames.games.hr.120000coins", "crazygames.games.hr.hospitalpurchase_2", "crazygames.games.hr.unlimitedenergy", "crazygames.games.hr.newyearpack1" };
    }

    /// <summary>
    /// Reached as "coin_pack" + "1" from open_confirmationPromptCoins, with the same purchase flow
    /// as the gem packs.
    /// </summary>
    void coin_pack1()
    {
        ConsumeMultipleProducts();
        GoogleIAB.purchaseProduct("crazygames.games.hr.1500coins", "payload that gets stored and returned");
    }

    void coin_pack2()
    {
        ConsumeMultipleProducts();
        GoogleIAB.purchaseProduct("crazygames.games.hr.4000coins", "payload that gets stored and returned");
    }

    void coin_pack3()
    {
        ConsumeMultipleProducts();

        GoogleIAB.purchaseProduct("crazygames.games.hr.12000coins", "payload that gets stored and returned");
    }

    void coin_pack4()
    {
        ConsumeMultipleProducts();
        GoogleIAB.purchaseProduct("crazygames.games.hr.28000coins", "payload that gets stored and returned");
    }

    void coin_pack5()
    {
        ConsumeMultipleProducts();
        GoogleIAB.purchaseProduct("crazygames.games.hr.50000coins", "payload that gets stored and returned");
    }

    void coin_pack6()
    {
        ConsumeMultipleProducts();
        GoogleIAB.purchaseProduct("crazygames.games.hr.120000coins", "payload that gets stored and returned");
    }







    /// <summary>
    /// Detects a horizontal drag on the shop and switches between the coin and gem pages, at most
    /// once per touch, using the gettouch latch.
    /// </summary>
    void new_swipe_page()
    {
        if (In_appPrompt.activeSelf)
        {
            // The position comes from Input.mousePosition, not from the touch. y is flipped so it
            // is measured from the top of the screen.
            float x = Input.mousePosition.x;
            float y = Screen.height - Input.mousePosition.y;
            if (Input.touchCount > 0)
            {
                // A new touch re-arms the latch so this drag can switch pages.
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    gettouch = false;
                }
            }


            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved && gettouch == false)
                {

                    Vector2 touchInput = Input.GetTouch(0).deltaPosition;

                    // Example on a 1000 × 2000 screen: x must lie between 440 and 1000, and y from
                    // the top between 880 and 1800. A leftward delta below −5 opens the coin page.
                    if ((x > Screen.width * 0.44f && x < Screen.width) && (y > Screen.height * 0.44f && y < Screen.height * 0.9) && (touchInput.x < -5) && gettouch == false)
                    {
                        // The latch is set before the page switch, so later Moved frames of the
                        // same drag do nothing.
                        gettouch = true;
                        moneyBuy_fun();
                    }
                    // A rightward delta above 5 opens the gem page. This check also tests
                    // gettouch, so it cannot fire in the same frame as the coin switch.
                    if ((x > Screen.width * 0.44f && x < Screen.width) && (y > Screen.height * 0.44f && y < Screen.height * 0.9) && (touchInput.x > 5) && gettouch == false)
                    {
                        gettouch = true;
                        gemsBuy_fun();
                    }




                }
            }

            if (Input.touchCount > 0)
            {
                // Lifting the finger locks the latch until the next Began.
                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    gettouch = true;
                }
            }

        }

    }



    /// <summary>
    /// Writes the localised texts shared by the popups: the confirm question, both shop titles, the
    /// already-owned message and both remove-ads notes. An unrecognised language leaves all of them
    /// unchanged, and callers then overwrite the titles they need.
    /// </summary>
    void lang_set_inapp()
    {
        switch (PlayerPrefs.GetString("language_select"))
        {
            case "english":
                In_appConfirmationPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text = "Do you want to buy?";
                In_appConfirmationPrompt.transform.Find("Panel/shop").GetComponent<UILabel>().text = "Shop";
                item_ownedPrompt.transform.Find("Panel/Label2").GetComponent<UILabel>().text = "Shop";
                item_ownedPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text = "Item Already Owned!";
                In_appPrompt.transform.Find("Panel/GemsInApp/RemoveAds_Text").GetComponent<UILabel>().text = "* Make any purchase to remove ads *";
                In_appPrompt.transform.Find("Panel/CoinInApp/RemoveAds_Text").GetComponent<UILabel>().text = "* Make any purchase to remove ads *";
                break;
            case "france":
                In_appConfirmationPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text = "Voulez-vous acheter?";
                In_appConfirmationPrompt.transform.Find("Panel/shop").GetComponent<UILabel>().text = "boutique";
                item_ownedPrompt.transform.Find("Panel/Label2").GetComponent<UILabel>().text = "boutique";
                item_ownedPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text = "Item Déjà Owned!";
                In_appPrompt.transform.Find("Panel/GemsInApp/RemoveAds_Text").GetComponent<UILabel>().text = "* Effectuer un achat pour supprimer des annonces *";
                In_appPrompt.transform.Find("Panel/CoinInApp/RemoveAds_Text").GetComponent<UILabel>().text = "* Effectuer un achat pour supprimer des annonces *";
                break;
            case "russian":
                In_appConfirmationPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text = "Вы хотите купить?";
                In_appConfirmationPrompt.transform.Find("Panel/shop").GetComponent<UILabel>().text = "магазин";
                item_ownedPrompt.transform.Find("Panel/Label2").GetComponent<UILabel>().text = "магазин";
                item_ownedPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text = "Пункт уже принадлежит!";
                In_appPrompt.transform.Find("Panel/GemsInApp/RemoveAds_Text").GetComponent<UILabel>().text = "* Сделать покупку для удаления рекламы *";
                In_appPrompt.transform.Find("Panel/CoinInApp/RemoveAds_Text").GetComponent<UILabel>().text = "* Сделать покупку для удаления рекламы *";
                break;
            case "korean":
                In_appConfirmationPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text = "당신은 구매 하시겠습니까?";
                In_appConfirmationPrompt.transform.Find("Panel/shop").GetComponent<UILabel>().text = "가게";
                item_ownedPrompt.transform.Find("Panel/Label2").GetComponent<UILabel>().text = "가게";
                item_ownedPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text = "항목이 이미 소유!";
                In_appPrompt.transform.Find("Panel/GemsInApp/RemoveAds_Text").GetComponent<UILabel>().text = "* 광고를 제거하기 위해 구매하기 *";
                In_appPrompt.transform.Find("Panel/CoinInApp/RemoveAds_Text").GetComponent<UILabel>().text = "* 광고를 제거하기 위해 구매하기 *";
                break;
            case "japenese":
                In_appConfirmationPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text = "購入したいのですか？";
                In_appConfirmationPrompt.transform.Find("Panel/shop").GetComponent<UILabel>().text = "ショップ";
                item_ownedPrompt.transform.Find("Panel/Label2").GetComponent<UILabel>().text = "ショップ";
                item_ownedPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text = "アイテムすでに所有！";
                In_appPrompt.transform.Find("Panel/GemsInApp/RemoveAds_Text").GetComponent<UILabel>().text = "* 購入をして広告を削除する *";
                In_appPrompt.transform.Find("Panel/CoinInApp/RemoveAds_Text").GetComponent<UILabel>().text = "* 購入をして広告を削除する *";
                break;
            case "spanish":
                In_appConfirmationPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text = "¿Quieres comprar?";
                In_appConfirmationPrompt.transform.Find("Panel/shop").GetComponent<UILabel>().text = "tienda";
                item_ownedPrompt.transform.Find("Panel/Label2").GetComponent<UILabel>().text = "tienda";
                item_ownedPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text = "Elemento ya poseía!";
                In_appPrompt.transform.Find("Panel/GemsInApp/RemoveAds_Text").GetComponent<UILabel>().text = "* Realice cualquier compra para eliminar anuncios *";
                In_appPrompt.transform.Find("Panel/CoinInApp/RemoveAds_Text").GetComponent<UILabel>().text = "* Realice cualquier compra para eliminar anuncios *";
                break;
            case "portuguese":
                In_appConfirmationPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text = "Você quer comprar?";
                In_appConfirmationPrompt.transform.Find("Panel/shop").GetComponent<UILabel>().text = "loja";
                item_ownedPrompt.transform.Find("Panel/Label2").GetComponent<UILabel>().text = "loja";
                item_ownedPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text = "O item já Owned!";
                In_appPrompt.transform.Find("Panel/GemsInApp/RemoveAds_Text").GetComponent<UILabel>().text = "* Faça qualquer compra para remover anúncios *";
                In_appPrompt.transform.Find("Panel/CoinInApp/RemoveAds_Text").GetComponent<UILabel>().text = "* Faça qualquer compra para remover anúncios *";
                break;
            case "german":
                In_appConfirmationPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text = "Wollen Sie kaufen?";
                In_appConfirmationPrompt.transform.Find("Panel/shop").GetComponent<UILabel>().text = "Geschäft";
                item_ownedPrompt.transform.Find("Panel/Label2").GetComponent<UILabel>().text = "Geschäft";
                item_ownedPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text = "Artikel ist bereits im Besitz!";
                In_appPrompt.transform.Find("Panel/GemsInApp/RemoveAds_Text").GetComponent<UILabel>().text = "* Nehmen Sie einen Kauf vor, um Anzeigen zu entfernen *";
                In_appPrompt.transform.Find("Panel/CoinInApp/RemoveAds_Text").GetComponent<UILabel>().text = "* Nehmen Sie einen Kauf vor, um Anzeigen zu entfernen *";
                break;
            case "italian":
                In_appConfirmationPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text = "Vuoi comprare?";
                In_appConfirmationPrompt.transform.Find("Panel/shop").GetComponent<UILabel>().text = "negozio";
                item_ownedPrompt.transform.Find("Panel/Label2").GetComponent<UILabel>().text = "negozio";
                item_ownedPrompt.transform.Find("Panel/Label").GetComponent<UILabel>().text = "Elemento già di proprietà!";
                In_appPrompt.transform.Find("Panel/GemsInApp/RemoveAds_Text").GetComponent<UILabel>().text = "* Effettua qualsiasi acquisto per rimuovere gli annunci *";
                In_appPrompt.transform.Find("Panel/CoinInApp/RemoveAds_Text").GetComponent<UILabel>().text = "* Effettua qualsiasi acquisto per rimuovere gli annunci *";
                break;
        }
    }
}
