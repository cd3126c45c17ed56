/*
 * Checks that hospital 2's store, opened with hospital 2 in Stores.Open, reads and writes its own
 * prefs, such as Hospital2Food2_upgrade, Date2_102 and counter_timer_on_hospital2, while the
 * matching hospital 1 keys stay unset. Its briefing figures, energy costs, notices and room prices
 * follow hospital 2's levels. Each test writes a fresh prefs file through Stores.Start.
 */
using Xunit;

// Hospital 2's store (mode 4): its own level, keys and level manager.
public class Store2Tests
{
	const string Counter = "resort_upgrade/all_counters/counter", Shop = Home.Shop;

	[Fact]
	public void BriefingShowsHospitalTwosLevelManagerForTwoLevels()
	{
		// At level 1 with full energy, the buy-energy button is hidden.
		var g = Stores.Open(2, 1);
		Assert.Equal("hospital2_store", g.Scene);
		Assert.Equal("1", g.Label("UI Root/briefing_panel/Panel/level_no"));
		Assert.Equal("3", g.Label("UI Root/briefing_panel/Panel/customer_value"));
		Assert.Equal("1:39", g.Label("UI Root/briefing_panel/Panel/Time_value"));
		Assert.False(g.Active("UI Root/base_ui/energy_bg/bg/buy_energy"));

		// Level 16 with 14 energy costs 2 and shows the buy button; closing the briefing brings up
		// the energy notice with its first line only.
		g = Stores.Open(2, 16, Stores.Energy(14));
		Assert.Equal("16", g.Label("UI Root/briefing_panel/Panel/level_no"));
		Assert.Equal("511", g.Label("UI Root/briefing_panel/Panel/target_value"));
		Assert.Equal("8", g.Label("UI Root/briefing_panel/Panel/customer_value"));
		Assert.Equal("2:30", g.Label("UI Root/briefing_panel/Panel/Time_value"));
		Assert.Equal("2", g.Label("UI Root/base_ui/start_btn/Energy_Label"));
		Assert.True(g.Active("UI Root/base_ui/energy_bg/bg/buy_energy"));
		g.Brief();
		Assert.True(g.Active("UI Root/Energy_Notify_Prompt/call_out/Label"));
		Assert.False(g.Active("UI Root/Energy_Notify_Prompt/call_out/Label2"));
	}

	// Hospital 1 stays at level 1 meanwhile: notices and the wheelchair follow hospital 2's level.
	[Fact]
	public void NoticesAndTheWheelchairFollowHospitalTwosLevel()
	{
		// The level 6 notice is recorded only under Hospital2notification_6, and here closing it
		// starts no upgrade tutorial and shows no wheelchair.
		var g = Stores.Open(2, 6).Brief();
		Assert.True(g.Active("UI Root/notify_panel"));
		Assert.Equal("1", g.Pref("Hospital2notification_6"));
		Assert.Equal("(none)", g.Pref("Hospitalnotification_6"));
		g.Tap("UI Root/notify_panel/Panel/close_btn");
		g.Run("wait 0.4");
		Assert.False(g.Active("UI Root/notify_panel"));
		Assert.False(g.Active("tutorial/tut_upgrade_tablet"));
		Assert.False(g.Active("resort_upgrade/WheelChair"));

		// At level 51 the notice uses Label2 and Hospital2energynotification_51, and the
		// wheelchair is present.
		g = Stores.Open(2, 51).Brief();
		Assert.True(g.Active("UI Root/Energy_Notify_Prompt/call_out/Label2"));
		Assert.Equal("1", g.Pref("Hospital2energynotification_51"));
		Assert.True(g.Active("resort_upgrade/WheelChair"));
		g.Tap("UI Root/Energy_Notify_Prompt/ok_btn");
		Assert.False(g.Active("UI Root/Energy_Notify_Prompt"));
	}

	[Fact]
	public void AnUpgradeFinishedWithGemsOrByItsTimerUsesHospitalTwosKeys()
	{
		// Counter 2 costs 250 (1300 → 1050); its timer flag is the second slot of
		// counter_timer_on_hospital2, and its start date is kept under Date2_102.
		var g = Stores.Open(2, 20).Brief();
		g.Tap(Counter + "2");
		Assert.Equal("250", g.Label("UI Root/upgrade_amount_label"));
		g.Tap("UI Root/upgrade_panel/Panel/buy_btn");
		Assert.Equal("1050", g.Pref("Total_money"));
		Assert.StartsWith("0,1,", g.Pref("counter_timer_on_hospital2"));
		Assert.True(g.Has("Date2_102"));
		g.Run("wait 1.1");
		g.Tap(Counter + "2");
		// Finishing after 1.1 s costs 2 gems (10 → 8), raises Hospital2Food2_upgrade to 2, writes
		// 2 into the second slot of Hospital2_upgrade_value_key and removes the date.
		g.Tap("UI Root/finish_now_panel/Panel/gem_btn");
		Assert.Equal("8", g.Pref("Total_gem"));
		Assert.Equal("2", g.Pref("Hospital2Food2_upgrade"));
		Assert.StartsWith("1,2,", g.Pref("Hospital2_upgrade_value_key"));
		Assert.False(g.Has("Date2_102"));

		g.Tap(Counter + "1");
		g.Tap("UI Root/upgrade_panel/Panel/buy_btn");
		// Counter 1's 120 s timer has ended by itself after 121 s, under the same keys: level 2
		// and "2,2," in the value key.
		g.Run("wait 121");
		Assert.Equal("2", g.Pref("Hospital2Food1_upgrade"));
		Assert.StartsWith("2,2,", g.Pref("Hospital2_upgrade_value_key"));
		Assert.True(g.Active(Counter + "1/upgrade2"));
	}

	[Fact]
	public void AThreeLevelCounterAtItsTopShowsItsTickOnEntry()
	{
		// Room 1 at 3 is the top of a three-level counter; counter 6 shows its tick, and entering
		// the store throws nothing.
		var g = Stores.Open(2, 20, Stores.Int("Hospital2room1_upgrade", 3)).Brief();
		Assert.True(g.Active(Counter + "6/tick"));
		Assert.DoesNotContain("exception", g.Output);
	}

	[Fact]
	public void ATimerWhoseTimePassedWhileThePlayerWasClosedEndsAtTheNextStart()
	{
		var g = Stores.Open(2, 20).Brief();
		g.Tap(Counter + "1");
		g.Tap("UI Root/upgrade_panel/Panel/buy_btn");
		// Moving Date2_101 3 minutes back passes the 2-minute timer, so the restarted game ends
		// the upgrade within 0.1 s and clears its flag and date.
		Stores.Age(g, "Date2_101", 3);
		g = g.Restart();
		g.Run("wait 0.1");
		Assert.Equal("2", g.Pref("Hospital2Food1_upgrade"));
		Assert.StartsWith("0,", g.Pref("counter_timer_on_hospital2"));
		Assert.False(g.Has("Date2_101"));
	}

	[Fact]
	public void StartLoadsTheLevelAndHomeKeepsTheSpentEnergyTicking()
	{
		var g = Stores.Open(2, 2).Brief();
		// The second tap is ignored: energy drops once (15 → 14), and the refill timer starts at
		// 1800 s for the one missing point.
		g.Tap("UI Root/base_ui/start_btn");
		g.Tap("UI Root/base_ui/start_btn");
		Assert.Equal("14", g.Pref("Total_energy"));
		Assert.Equal("1800", g.Pref("10001"));
		Assert.True(g.Has("Date_10001"));
		Assert.Contains("scene loaded: hospital2_gameplay", g.Run("wait 1.5"));
		// After a restart the game reaches home, and energy is still 14 rather than refilled.
		g = g.Restart();
		Assert.Contains("scene loaded: home", g.Run("wait 2.5"));
		Assert.Equal("14", g.Pref("Total_energy"));
	}

	[Fact]
	public void StartWithoutEnoughEnergyOpensTheEnergyShop()
	{
		// Level 40 costs 3, more than the 2 energy held, so start opens the energy shop and no
		// scene loads.
		var g = Stores.Open(2, 40, Stores.Energy(2)).Brief();
		g.Tap("UI Root/base_ui/start_btn");
		Assert.True(g.Active(Shop + "Energy_purchase"));
		Assert.DoesNotContain("scene loaded", g.Run("wait 2"));
		// The first pack brings energy from 2 to 7 and gems to 6; once the shop has closed, start
		// loads the level.
		g.Tap(Shop + "Energy_purchase/Energy1/buy_btn");
		g.Tap(Home.Confirm + "Coin/buy_btn_coin");
		Assert.Equal("7", g.Pref("Total_energy"));
		Assert.Equal("6", g.Pref("Total_gem"));
		g.Run("wait 2.1");
		Assert.False(g.Active("UI Root/In_appPrompt"));
		Assert.Equal("7/15", g.Label("UI Root/energy_label"));
		g.Tap("UI Root/base_ui/start_btn");
		Assert.Contains("scene loaded: hospital2_gameplay", g.Run("wait 1.5"));
	}

	[Fact]
	public void AReadyRoomIsBoughtUnderHospitalTwosKey()
	{
		// Room 16 costs 3000 (3500 → 500), is stored only under Hospital2room16_buy, and buying it
		// reveals counter 9.
		var g = Stores.Open(2, 27, Stores.Int("Total_money", 3500)).Brief();
		Assert.Equal("you need to buy pancreas room", g.Label("UI Root/room16Purchase/dec"));
		g.Tap("resort_upgrade/room16/GameObject");
		Assert.Equal("500", g.Pref("Total_money"));
		Assert.Equal("1", g.Pref("Hospital2room16_buy"));
		Assert.Equal("(none)", g.Pref("Hospitalroom16_buy"));
		Assert.False(g.Active("UI Root/room16Purchase"));
		Assert.True(g.Active(Counter + "9"));
		// With 500 coins left, room 14 is refused and its flag stays 0.
		g.Tap("resort_upgrade/room14/GameObject");
		Assert.True(g.Active("UI Root/no_enough_coins"));
		Assert.Equal("0", g.Pref("Hospital2room14_buy"));
	}

	[Fact]
	public void ADecorationIsBoughtOnceAndShownFromThenOn()
	{
		// Flowers starts with its hidden sprite; its panel offers it for 200 coins (1300 → 1100).
		var g = Stores.Open(2, 3).Brief();
		Assert.Contains("sprite=Flowers(hidden)", g.Run("show resort_upgrade/Flowers"));
		g.Tap("resort_upgrade/Flowers");
		Assert.True(g.Active("UI Root/decorative_purchase_panel"));
		Assert.Equal("200", g.Label("UI Root/decorative_purchase_panel/Panel/Buy_Btn/Buy_text"));
		Assert.Contains("sprite=Flowers", g.Run("show \"UI Root/decorative_purchase_panel/Panel/img\""));
		g.Tap("UI Root/decorative_purchase_panel/Panel/Buy_Btn");
		Assert.False(g.Active("UI Root/decorative_purchase_panel"));
		Assert.Equal("1100", g.Pref("Total_money"));
		Assert.Equal("1100", g.Label("UI Root/money_label"));
		Assert.Equal("1", g.Pref("Hospital2_Flowers"));
		// Once bought, its collider is off, so further taps are ignored.
		Assert.Contains("sprite=Flowers collider=off", g.Run("show resort_upgrade/Flowers"));
		Assert.Contains("tap ignored", g.Tap("resort_upgrade/Flowers"));

		// Closing the curtain's panel buys nothing; its pref may be absent or 0, and the Replace
		// makes both cases read as 0.
		g.Tap("resort_upgrade/curtain");
		g.Tap("UI Root/decorative_purchase_panel/Panel/close_btn");
		g.Run("wait 0.3");
		Assert.False(g.Active("UI Root/decorative_purchase_panel"));
		Assert.Equal("0", g.Pref("Hospital2_curtain").Replace("(none)", "0"));

		// After a trip home and back, Flowers stays bought and the curtain stays tappable.
		g.Tap("UI Root/base_ui/home_btn");
		g = Stores.Press(g, 2, 3).Brief();
		Assert.Contains("sprite=Flowers collider=off", g.Run("show resort_upgrade/Flowers"));
		Assert.DoesNotContain("collider=off", g.Run("show resort_upgrade/curtain"));
	}

	[Fact]
	public void ADecorationWithoutEnoughCoinsOpensTheCoinShop()
	{
		// With 499 coins, Big_Tree1 opens the coin shop instead of its panel, and the store
		// ignores taps until the shop's cross has closed it.
		var g = Stores.Open(2, 3, Stores.Int("Total_money", 499)).Brief();
		g.Tap("resort_upgrade/Big_Tree1");
		Assert.False(g.Active("UI Root/decorative_purchase_panel"));
		Assert.True(g.Active(Shop + "CoinInApp"));
		Assert.Equal("499", g.Pref("Total_money"));
		Assert.Contains("tap ignored", g.Tap("resort_upgrade/Flowers"));
		g.Tap(Shop + "cross_btn");
		g.Run("wait 0.6");
		Assert.False(g.Active("UI Root/In_appPrompt"));
		g.Tap("resort_upgrade/Flowers");
		Assert.True(g.Active("UI Root/decorative_purchase_panel"));
	}

	[Fact]
	public void TheHomeButtonGoesBackHome()
	{
		// Tap returns the log, which includes the home scene loading.
		Assert.Contains("scene loaded: home", Stores.Open(2, 3).Brief().Tap("UI Root/base_ui/home_btn"));
	}
}
