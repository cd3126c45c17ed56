/*
 * Stores puts a game in a level's store. Start writes a fresh prefs file that marks the story as
 * seen and the first levels as open. Press goes from home through the level grid into the store,
 * Brief closes the briefing, and Open chains Start and Press. The tests tap counters, rooms and
 * the start button, then read back prefs keyed by counter number (101 for counter 1) and dates
 * kept in DateTime.ToBinary form. Age rewinds those dates to stand for time passing while the game
 * was closed.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// A player past the story, whose prefs are written before the start, presses a level on home.
public static class Stores
{
	public const string Ui = "\"UI Root\"";

	/// <summary>
	/// One prefs line: key, type and value separated by tabs and ended by a newline; Str writes the
	/// string type the same way.
	/// </summary>
	public static string Int(string key, int value) { return key + "\tint\t" + value + "\n"; }
	public static string Str(string key, string value) { return key + "\tstring\t" + value + "\n"; }
	/// <summary>
	/// 80 comma-separated flags with the first open set to 1; Levels(3) is "1,1,1" followed by 77
	/// zeros.
	/// </summary>
	public static string Levels(int open) { return string.Join(",", Enumerable.Range(1, 80).Select(i => i <= open ? "1" : "0")); }

	public static Game Start(int hospital, int level, string prefs = "")
	{
		// A Guid names the temp file, so each call gets a prefs file of its own.
		var file = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		// Hospital 1 opens mode 3 levels; hospital 2 is written with mode4_unlock 2, the value its
		// unlock prompt leaves in the shop tests, and its own mode 4 level list.
		var unlock = hospital == 1 ? Str("mode3_level_unlock_key", Levels(level)) : Int("mode4_unlock", 2) + Str("mode4_level_unlock_key", Levels(level));
		// Extra prefs are appended after the defaults, so a test can add keys such as Total_money.
		File.WriteAllText(file, Str("language_select", "english") + Int("story_entry", 1) + Int("is_tuto_Level_1", 0) + unlock + prefs);
		return new Game(file);
	}

	// Energy below full with its refill timer just started, as the game keeps it off Android.
	public static string Energy(int energy)
	{
		// Refill seconds are 1800 per missing point: Energy(14) gives 1800 and Energy(2) gives
		// 23400, and the notification pref gets the same figure.
		var seconds = ((15 - energy) * 1800).ToString();
		return Int("Total_energy", energy) + Str("10001", seconds) + Str("Date_10001", DateTime.Now.ToBinary().ToString()) + Str("last_time_energy_notification_set", seconds);
	}

	public static Game Open(int hospital, int level, string prefs = "") { return Press(Start(hospital, level, prefs), hospital, level); }

	// From the start (or home) through the loading bar into the store of that level.
	public static Game Press(Game g, int hospital, int level)
	{
		// Hospital 1 is mode 3 and hospital 2 is mode 4; screen is level / 10 rounded up, so
		// levels 1 to 10 are on screen 1, level 20 on screen 2 and level 21 on screen 3.
		int mode = hospital + 2, screen = (level + 9) / 10;
		string grid = "UI Root/Level_prompt_mode" + mode + "/mode" + mode + "_panel/";
		// This wait lets the home scene finish loading before the mode button is tapped.
		g.Run("wait 2.5");
		g.Tap("UI Root/level_screen_scroll/mode" + mode + "_go");
		// The grid can open on any screen, so the first active screen among 1 to 8 is taken as the
		// current one; First throws if none is active.
		int shown = Enumerable.Range(1, 8).First(k => g.Active(grid + "screen" + k));
		for (; shown < screen; shown++) g.Tap(grid + "next_mode" + mode);
		for (; shown > screen; shown--) g.Tap(grid + "back_mode" + mode);
		// After stepping to the wanted screen, the level's button is tapped, and the next wait
		// covers the loading bar.
		g.Tap(grid + "screen" + screen + "/" + level);
		g.Run("wait 2.5");
		return g;
	}

	// Closes the briefing and starts the level: the energy animation ends in the gameplay scene.
	public static Game Play(Game g, int hospital)
	{
		var scene = hospital == 1 ? "resort_gameplay" : "hospital2_gameplay";
		g.Brief().Tap("UI Root/base_ui/start_btn");
		for (int i = 0; i < 30 && g.Scene != scene; i++) g.Run("wait 0.1");
		Assert.Equal(scene, g.Scene);
		return g;
	}

	// Closes the briefing; the store's colliders come on 0.3 s later.
	public static Game Brief(this Game g) { g.Tap("UI Root/briefing_panel/Panel/ok_btn"); g.Run("wait 0.5"); return g; }

	/// <summary>
	/// Pref reports an absent key as "(none)".
	/// </summary>
	public static bool Has(this Game g, string key) { return g.Pref(key) != "(none)"; }

	// Sets a clock date kept as DateTime.ToBinary in the prefs file to some minutes ago.
	public static void Age(Game g, string key, int minutes)
	{
		var date = DateTime.Now.AddMinutes(-minutes).ToBinary();
		// Only the line for that key is replaced, and every other line is kept; if the key is
		// absent, the file is rewritten unchanged. The newline from Str is trimmed because
		// WriteAllLines ends each line itself.
		File.WriteAllLines(g.PrefsFile, File.ReadAllLines(g.PrefsFile).Select(l => l.StartsWith(key + "\t") ? Str(key, date.ToString()).TrimEnd('\n') : l));
	}
}

/// <summary>
/// Hospital 1's store, whose prefs carry the plain Hospital prefix.
/// </summary>
public class StoreTests
{
	const string Counter = "resort_upgrade/all_counters/counter", Shop = Home.Shop;

	[Fact]
	public void BriefingShowsTheLevelManagersFiguresForTwoLevels()
	{
		// A fresh level 1: target 30, 3 customers, 1:36 and a cost of 1, with the starting 1300
		// coins and full energy.
		var g = Stores.Open(1, 1);
		Assert.Equal("resort_store", g.Scene);
		Assert.Equal("1", g.Label("UI Root/briefing_panel/Panel/level_no"));
		Assert.Equal("30", g.Label("UI Root/briefing_panel/Panel/target_value"));
		Assert.Equal("3", g.Label("UI Root/briefing_panel/Panel/customer_value"));
		Assert.Equal("1:36", g.Label("UI Root/briefing_panel/Panel/Time_value"));
		Assert.Equal("1", g.Label("UI Root/base_ui/start_btn/Energy_Label"));
		Assert.Equal("1300", g.Label("UI Root/money_label"));
		Assert.Equal("15/15", g.Label("UI Root/energy_label"));

		// Level 20: target 498, 7 customers, 2:24 and a cost of 2.
		g = Stores.Open(1, 20);
		Assert.Equal("20", g.Label("UI Root/briefing_panel/Panel/level_no"));
		Assert.Equal("498", g.Label("UI Root/briefing_panel/Panel/target_value"));
		Assert.Equal("7", g.Label("UI Root/briefing_panel/Panel/customer_value"));
		Assert.Equal("2:24", g.Label("UI Root/briefing_panel/Panel/Time_value"));
		Assert.Equal("2", g.Label("UI Root/base_ui/start_btn/Energy_Label"));
	}

	/// <summary>
	/// First-play bands: levels 1 to 15 cost 1, 16 to 30 cost 2, 31 to 50 cost 3 and 51 up cost 4;
	/// each row sits at a band edge, and hospital 2 costs the same at 51.
	/// </summary>
	[Theory]
	[InlineData(1, 15, "1")]
	[InlineData(1, 16, "2")]
	[InlineData(1, 30, "2")]
	[InlineData(1, 31, "3")]
	[InlineData(1, 50, "3")]
	[InlineData(1, 51, "4")]
	[InlineData(2, 51, "4")]
	public void FirstPlayOfALevelCostsTheEnergyOfItsBand(int hospital, int level, string cost)
	{
		Assert.Equal(cost, Stores.Open(hospital, level).Label("UI Root/base_ui/start_btn/Energy_Label"));
	}

	[Fact]
	public void AReplayWithAStarOrUnlimitedEnergyCostsNothingAndStartsAtOnce()
	{
		// A star list of 80 entries with 2 stars at level 20 only.
		var stars = string.Join(",", Enumerable.Range(1, 80).Select(i => i == 20 ? "2" : "0"));
		var g = Stores.Open(1, 20, Stores.Str("mode3_level_star_key", stars)).Brief();
		Assert.Equal("0", g.Label("UI Root/base_ui/start_btn/Energy_Label"));
		// A free replay loads within 0.7 s, leaves energy at 15 and never writes the refill timer
		// 10001.
		g.Tap("UI Root/base_ui/start_btn");
		Assert.Contains("scene loaded: resort_gameplay", g.Run("wait 0.7"));
		Assert.Equal("15", g.Pref("Total_energy"));
		Assert.False(g.Has("10001"));

		// Unlimited energy also makes the cost 0 and hides the buy-energy button.
		g = Stores.Open(1, 40, Stores.Int("isUnlimited_energy", 1));
		Assert.Equal("0", g.Label("UI Root/base_ui/start_btn/Energy_Label"));
		Assert.False(g.Active("UI Root/base_ui/energy_bg/bg/buy_energy"));
	}

	[Fact]
	public void AFirstStartWalksThroughTheStoreTutorial()
	{
		// This game comes through the story rather than Stores.Start, so the level 1 store
		// tutorial has not been done.
		var g = BootTests.ToStory();
		g.Run("tap Story/skip_btn");
		g = Stores.Press(g, 1, 1);
		Assert.False(g.Active("tutorial/tut_briefingStore"));
		// The tutorial is not up right after Press's 2.5 s wait, but it appears within 0.6 s more.
		g.Run("wait 0.6");
		Assert.True(g.Active("tutorial/tut_briefingStore"));
		// While the tutorial runs, counter colliders are off; after the briefing, counter taps are
		// still ignored and only start moves on.
		Assert.Contains("collider=off", g.Run("show " + Counter + "3"));
		g.Brief();
		Assert.False(g.Active("tutorial/tut_briefingStore"));
		Assert.True(g.Active("tutorial/tut_welcomeStore"));
		Assert.True(g.Active("UI Root/base_ui/start_btn"));
		Assert.Contains("tap ignored", g.Tap(Counter + "3"));
		g.Tap("UI Root/base_ui/start_btn");
		Assert.False(g.Active("tutorial/tut_welcomeStore"));
		Assert.Contains("scene loaded: resort_gameplay", g.Run("wait 1.5"));
	}

	[Fact]
	public void ANoticeShowsOnceAtItsLevelThenTheUpgradeTutorialLeavesOnlyTheMedicalStore()
	{
		// Level 6 shows its notice with the notification_6 image and records
		// Hospitalnotification_6; no energy notice appears at this level.
		var g = Stores.Open(1, 6).Brief();
		Assert.True(g.Active("UI Root/notify_panel"));
		Assert.Contains("sprite=notification_6", g.Run("show \"UI Root/notify_panel/Panel/img\""));
		Assert.Equal("1", g.Pref("Hospitalnotification_6"));
		Assert.False(g.Active("UI Root/Energy_Notify_Prompt"));
		g.Tap("UI Root/notify_panel/Panel/close_btn");
		g.Run("wait 0.4");
		Assert.False(g.Active("UI Root/notify_panel"));
		Assert.True(g.Active("tutorial/tut_upgrade_tablet"));
		// While the upgrade tutorial is up, is_tuto_Level_6 stays 0; counter 6 ignores taps and
		// only counter 3 opens the upgrade panel.
		Assert.Equal("0", g.Pref("is_tuto_Level_6"));
		Assert.Contains("tap ignored", g.Tap(Counter + "6"));
		g.Tap(Counter + "3");
		Assert.False(g.Active("tutorial/tut_upgrade_tablet"));
		Assert.True(g.Active("UI Root/upgrade_panel"));

		g.Tap("UI Root/upgrade_panel/Panel/close_btn");
		g.Run("wait 0.2");
		g.Tap("UI Root/base_ui/home_btn");
		// On a second visit, neither the notice nor the tutorial appears.
		g = Stores.Press(g, 1, 6).Brief();
		Assert.False(g.Active("UI Root/notify_panel"));
		Assert.False(g.Active("tutorial/tut_upgrade_tablet"));
	}

	[Theory]
	[InlineData(16, "Label", "Playing a level will cost 2 Energy from level 16 to level 30.")]
	[InlineData(31, "Label1", "Playing a level will cost 3 Energy from level 31 to level 50.")]
	[InlineData(51, "Label2", "Playing a level will cost 4 Energy from level 51 to level 80.")]
	public void TheEnergyNoticeShowsOnceWhereTheCostRises(int level, string label, string text)
	{
		// Levels 16, 31 and 51 each show only their own line of the energy notice and record
		// Hospitalenergynotification_ followed by the level.
		var g = Stores.Open(1, level).Brief();
		Assert.True(g.Active("UI Root/Energy_Notify_Prompt"));
		foreach (var line in new[] { "Label", "Label1", "Label2" })
			Assert.Equal(line == label, g.Active("UI Root/Energy_Notify_Prompt/call_out/" + line));
		Assert.Equal(text, g.Label("UI Root/Energy_Notify_Prompt/call_out/" + label));
		Assert.Equal("1", g.Pref("Hospitalenergynotification_" + level));
		// Only at level 31 does the notice panel show along with the energy prompt.
		Assert.Equal(level == 31, g.Active("UI Root/notify_panel"));
		g.Tap("UI Root/Energy_Notify_Prompt/ok_btn");
		Assert.False(g.Active("UI Root/Energy_Notify_Prompt"));
		g.Tap("UI Root/base_ui/home_btn");
		// A second visit shows no energy notice.
		Assert.False(Stores.Press(g, 1, level).Brief().Active("UI Root/Energy_Notify_Prompt"));
	}

	// Level 20: counter1 (Food1, 4 stars) costs 300 coins and 2 minutes for its first upgrade.
	static Game Upgrading(string prefs = "")
	{
		var g = Stores.Open(1, 20, prefs).Brief();
		g.Tap(Counter + "1");
		g.Tap("UI Root/upgrade_panel/Panel/buy_btn");
		return g;
	}

	[Fact]
	public void AnUpgradeWithEnoughCoinsSpendsThemAndStartsItsTimer()
	{
		var g = Stores.Open(1, 20).Brief();
		g.Tap(Counter + "1");
		Assert.True(g.Active("UI Root/upgrade_panel"));
		// Counter 1 costs 300, and its four-star panel shows one star lit and a capacity gain of
		// 3.
		Assert.Equal("300", g.Label("UI Root/upgrade_amount_label"));
		Assert.True(g.Active("UI Root/upgrade_panel/Panel/type4"));
		var stars = g.Run("show \"UI Root/upgrade_panel/Panel/type4\"");
		Assert.Contains("star1 sprite=star_enable", stars);
		Assert.Contains("star2 sprite=star_disable", stars);
		Assert.Equal("Upgrade will increase capacity by 3", g.Label("UI Root/upgrade_panel/Panel/up_text"));
		g.Tap("UI Root/upgrade_panel/Panel/buy_btn");
		Assert.False(g.Active("UI Root/upgrade_panel"));
		// 1300 − 300 = 1000; counter_timer_on_hospital gets 1 in the first slot, pref 101 holds
		// the 120 s duration and Date_101 holds its start.
		Assert.Equal("1000", g.Pref("Total_money"));
		Assert.Equal("1000", g.Label("UI Root/money_label"));
		Assert.StartsWith("1,0,", g.Pref("counter_timer_on_hospital"));
		Assert.Equal("120", g.Pref("101"));
		Assert.True(g.Has("Date_101"));
		// After 1.1 s the counter shows 1:59 left, and Food1 stays at level 1 until the timer
		// ends.
		g.Run("wait 1.1");
		Assert.True(g.Active(Counter + "1/timer_on"));
		Assert.Contains("text=\"1:59\"", g.Run("show " + Counter + "1/timer_on"));
		Assert.Equal("1", g.Pref("HospitalFood1_upgrade"));
	}

	// The shop's video gives 1 coin outside home; its cross turns the counters back on.
	[Fact]
	public void AnUpgradeWithoutEnoughCoinsOpensTheCoinShopAndBuysOnceTheCoinsSuffice()
	{
		// 299 is one coin short of 300, so buying opens the coin shop, spends nothing and never
		// writes pref 101; counters ignore taps while the shop is open.
		var g = Upgrading(Stores.Int("Total_money", 299));
		Assert.True(g.Active(Shop + "CoinInApp"));
		Assert.Equal("299", g.Pref("Total_money"));
		Assert.False(g.Has("101"));
		Assert.Contains("tap ignored", g.Tap(Counter + "2"));
		g.Tap(Shop + "CoinInApp/Coin2/buy_btn");
		// One coin from the video brings 299 to exactly 300.
		Assert.Equal("1", g.Label("UI Root/VideoAddCongoPrompt/videoBg/videoAmount"));
		g.Tap("UI Root/VideoAddCongoPrompt/videoBg/okBtn");
		Assert.Equal("300", g.Label("UI Root/money_label"));
		g.Tap(Shop + "cross_btn");
		g.Run("wait 0.6");
		Assert.False(g.Active("UI Root/In_appPrompt"));
		Assert.DoesNotContain("collider=off", g.Run("show " + Counter + "2"));
		// The upgrade panel stayed open behind the shop, so its buy button now succeeds: 300 → 0.
		g.Tap("UI Root/upgrade_panel/Panel/buy_btn");
		Assert.Equal("0", g.Pref("Total_money"));
		Assert.Equal("120", g.Pref("101"));
	}

	[Fact]
	public void ACounterAtItsTopLevelSaysAlreadyUpgraded()
	{
		// Food1 at 4 is at its top: the tick shows, and a tap plays "Already Upgraded" for under 3
		// s instead of opening the panel.
		var g = Stores.Open(1, 20, Stores.Int("HospitalFood1_upgrade", 4)).Brief();
		Assert.True(g.Active(Counter + "1/tick"));
		g.Tap(Counter + "1");
		Assert.False(g.Active("UI Root/upgrade_panel"));
		Assert.True(g.Active(Counter + "1/already_anim/anim1"));
		Assert.Contains("text=\"Already Upgraded\"", g.Run("show " + Counter + "1/already_anim/anim1"));
		g.Run("wait 3");
		Assert.False(g.Active(Counter + "1/already_anim/anim1"));
	}

	// The code reads a price past a three-level counter's top whenever the counters refresh.
	[Fact]
	public void AnUpgradeBesideAThreeLevelCounterAtItsTopSpendsOnceAndClosesThePrompt()
	{
		// Room 1 at 3 is its top; buying counter 1 still spends 300 only once, closes the panel
		// and turns the other counters back on without an exception.
		var g = Stores.Open(1, 20, Stores.Int("Hospitalroom1_upgrade", 3)).Brief();
		Assert.True(g.Active(Counter + "6/tick"));
		g.Tap(Counter + "1");
		g.Tap("UI Root/upgrade_panel/Panel/buy_btn");
		Assert.False(g.Active("UI Root/upgrade_panel"));
		Assert.Equal("1000", g.Pref("Total_money"));
		Assert.DoesNotContain("collider=off", g.Run("show " + Counter + "2"));
		Assert.DoesNotContain("exception", g.Output);
	}

	[Fact]
	public void AnUpgradeOfNoGemsTakesThreeMinutes()
	{
		var g = Stores.Open(1, 20).Brief();
		g.Tap(Counter + "3");
		g.Tap("UI Root/upgrade_panel/Panel/buy_btn");
		// Counter 3's upgrade runs 180 s, where counter 1's runs 120 s.
		Assert.Equal("180", g.Pref("103"));
	}

	[Fact]
	public void FinishingNowSpendsRemainingMinutesPlusOneInGemsAndRaisesTheLevel()
	{
		var g = Upgrading();
		g.Run("wait 1.1");
		g.Tap(Counter + "1");
		Assert.True(g.Active("UI Root/finish_now_panel"));
		// With 119 s left, the price is the whole minutes left plus one: 1 + 1 = 2 gems, so gems
		// go from 10 to 8.
		Assert.Equal("2", g.Label("UI Root/finish_gem_val"));
		g.Tap("UI Root/finish_now_panel/Panel/gem_btn");
		Assert.False(g.Active("UI Root/finish_now_panel"));
		Assert.Equal("8", g.Pref("Total_gem"));
		Assert.Equal("2", g.Pref("HospitalFood1_upgrade"));
		// Counter 1's slot in Hospital_upgrade_value_key becomes 2, its timer flag returns to 0,
		// and pref 101 and Date_101 are removed.
		Assert.StartsWith("2,1,", g.Pref("Hospital_upgrade_value_key"));
		Assert.StartsWith("0,0,", g.Pref("counter_timer_on_hospital"));
		Assert.False(g.Has("101"));
		Assert.False(g.Has("Date_101"));
		Assert.True(g.Active(Counter + "1/upgrade2"));
		Assert.False(g.Active(Counter + "1/timer_on"));
		g.Tap(Counter + "1");
		// The next upgrade of counter 1 costs 700, and its panel lights the second star.
		Assert.Equal("700", g.Label("UI Root/upgrade_amount_label"));
		Assert.Contains("star2 sprite=star_enable", g.Run("show \"UI Root/upgrade_panel/Panel/type4\""));
	}

	[Fact]
	public void FinishingNowWithoutEnoughGemsOpensTheGemShop()
	{
		// 1 gem is less than the 2 needed, so the gem shop opens and neither gems nor level
		// change.
		var g = Upgrading(Stores.Int("Total_gem", 1));
		g.Run("wait 1.1");
		g.Tap(Counter + "1");
		g.Tap("UI Root/finish_now_panel/Panel/gem_btn");
		Assert.True(g.Active(Shop + "GemsInApp"));
		Assert.Equal("1", g.Pref("Total_gem"));
		Assert.Equal("1", g.Pref("HospitalFood1_upgrade"));
	}

	[Fact]
	public void ATimerRunningOutInTheStoreRaisesTheLevelAndClosesFinishNow()
	{
		var g = Upgrading();
		g.Run("wait 60");
		g.Tap(Counter + "1");
		Assert.True(g.Active("UI Root/finish_now_panel"));
		// 60 + 60.5 = 120.5 s passes the 120 s timer while the finish-now panel is open; the
		// timer's end closes the panel.
		g.Run("wait 60.5");
		Assert.False(g.Active("UI Root/finish_now_panel"));
		Assert.Equal("2", g.Pref("HospitalFood1_upgrade"));
		Assert.StartsWith("2,1,", g.Pref("Hospital_upgrade_value_key"));
		Assert.False(g.Has("Date_101"));
		Assert.False(g.Active(Counter + "1/timer_on"));
		Assert.True(g.Active(Counter + "1/upgrade2"));
	}

	[Fact]
	public void ATimerRunsOnAfterLeavingTheStore()
	{
		// The timer keeps running at home: at 119 s it has not ended, and at 121 s level 2 is
		// stored before the store is reopened.
		var g = Upgrading();
		Assert.Contains("scene loaded: home", g.Tap("UI Root/base_ui/home_btn"));
		g.Run("wait 119");
		Assert.Equal("1", g.Pref("HospitalFood1_upgrade"));
		g.Run("wait 2");
		Assert.Equal("2", g.Pref("HospitalFood1_upgrade"));
		Assert.StartsWith("0,", g.Pref("counter_timer_on_hospital"));
		Assert.True(Stores.Press(g, 1, 20).Active(Counter + "1/upgrade2"));
	}

	[Fact]
	public void ATimerWhoseTimePassedWhileThePlayerWasClosedEndsAtTheNextStart()
	{
		var g = Upgrading();
		// Moving the date one minute back does not reach 120 s, so the timer survives the restart;
		// moving it three minutes back ends the timer and removes pref 101.
		Stores.Age(g, "Date_101", 1);
		g = g.Restart();
		g.Run("wait 0.1");
		Assert.Equal("1", g.Pref("HospitalFood1_upgrade"));
		Assert.True(g.Has("Date_101"));
		Stores.Age(g, "Date_101", 3);
		g = g.Restart();
		g.Run("wait 0.1");
		Assert.Equal("2", g.Pref("HospitalFood1_upgrade"));
		Assert.False(g.Has("101"));
	}

	[Fact]
	public void StartSpendsTheEnergyStartsItsTimerAndLoadsTheLevelOnce()
	{
		var g = Stores.Open(1, 2).Brief();
		g.Tap("UI Root/base_ui/start_btn");
		// The second tap is ignored: 15 → 14, and the 1800 s refill and notification prefs are set
		// at once, while the scene changes only during the 1.5 s wait.
		g.Tap("UI Root/base_ui/start_btn");
		Assert.Equal("14", g.Pref("Total_energy"));
		Assert.Equal("14/15", g.Label("UI Root/energy_label"));
		Assert.Equal("1800", g.Pref("10001"));
		Assert.True(g.Has("Date_10001"));
		Assert.Equal("1800", g.Pref("last_time_energy_notification_set"));
		Assert.Equal("resort_store", g.Scene);
		var loads = g.Run("wait 1.5");
		Assert.Contains("scene loaded: resort_gameplay", loads);
		Assert.True(g.Active("Engine"));
	}

	[Fact]
	public void StartWithoutEnoughEnergyOpensTheEnergyShop()
	{
		// Level 20 costs 2 and only 1 energy is held, so nothing is spent or loaded.
		var g = Stores.Open(1, 20, Stores.Energy(1)).Brief();
		g.Tap("UI Root/base_ui/start_btn");
		Assert.True(g.Active(Shop + "Energy_purchase"));
		Assert.DoesNotContain("scene loaded", g.Run("wait 2"));
		Assert.Equal("1", g.Pref("Total_energy"));
	}

	[Fact]
	public void AReadyRoomIsBoughtWithCoinsAndStaysBought()
	{
		// At level 5, room 14 costs 1000 coins (1300 → 300); afterwards its purchase sign and
		// resort_upgrade/room14 are hidden and counter 8 appears.
		var g = Stores.Open(1, 5).Brief();
		Assert.True(g.Active("UI Root/room14Purchase"));
		Assert.False(g.Active(Counter + "8"));
		Assert.Equal("you need to buy Nephrology Room", g.Label("UI Root/room14Purchase/dec"));
		g.Tap("resort_upgrade/room14/GameObject");
		Assert.Equal("300", g.Pref("Total_money"));
		Assert.Equal("300", g.Label("UI Root/money_label"));
		Assert.Equal("1", g.Pref("Hospitalroom14_buy"));
		Assert.False(g.Active("resort_upgrade/room14"));
		Assert.False(g.Active("UI Root/room14Purchase"));
		Assert.True(g.Active(Counter + "8"));
		g.Tap("UI Root/base_ui/home_btn");
		// Coming back through home keeps room 14 bought.
		g = Stores.Press(g, 1, 5);
		Assert.False(g.Active("resort_upgrade/room14"));
		Assert.True(g.Active(Counter + "8"));
	}

	[Fact]
	public void ARoomIsRefusedWithTooFewCoinsAndCannotBeTappedBeforeItsLevel()
	{
		// Room 18 costs more than 1999, so the refusal leaves coins and its flag unchanged and the
		// room in place until ok closes no_enough_coins.
		var g = Stores.Open(1, 12, Stores.Int("Total_money", 1999)).Brief();
		g.Tap("resort_upgrade/room18/GameObject");
		Assert.True(g.Active("UI Root/no_enough_coins"));
		Assert.Equal("1999", g.Pref("Total_money"));
		Assert.Equal("0", g.Pref("Hospitalroom18_buy"));
		Assert.True(g.Active("resort_upgrade/room18"));
		g.Tap("UI Root/no_enough_coins/ok_btn");
		Assert.False(g.Active("UI Root/no_enough_coins"));
		// At level 12, room 19 is not ready to buy: its flag stays 0 and taps on it are ignored.
		Assert.Contains("tap ignored", g.Tap("resort_upgrade/room19/GameObject"));
		Assert.Equal("0", g.Pref("Hospitalroom19_ready_tobuy"));
	}

	[Fact]
	public void TheHomeButtonGoesBackHome()
	{
		var g = Stores.Open(1, 3).Brief();
		Assert.Contains("scene loaded: home", g.Tap("UI Root/base_ui/home_btn"));
		Assert.Equal("home", g.Scene);
	}
}
