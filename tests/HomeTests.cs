/*
 * Drives the home scene from starts whose prefs are written into the prefs file beforehand: coins,
 * gems and energy, the daily bonus, achievements, settings and language, both hospitals' level
 * grids, the back button, rating, speed, and saved games. Home.Start merges a fixed base of prefs
 * with the caller's key, value pairs through Write and boots to home. Home.Restart rewrites pairs
 * in an existing game's file and starts again, so a test can move dates or counters between starts
 * and watch how the next start reads them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

// Starts at home with prefs written into the prefs file beforehand, as a later start of the player.
public static class Home
{
	public const string Root = "UI Root/", Shop = "UI Root/In_appPrompt/Panel/", Confirm = "UI Root/In_appConfirmationPrompt/Panel/";

	// Language chosen, story seen, home tutorial done; prefs as key, value pairs (int or string).
	public static Game Start(params object[] prefs)
	{
		var file = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		// The base pairs are written first, so a caller's pair with the same key replaces them:
		// Start("isHome_tuto", 1) leaves one isHome_tuto line, with the value 1.
		Write(file, new object[] { "language_select", "english", "story_entry", 1, "isHome_tuto", 0 }.Concat(prefs).ToArray());
		var g = new Game(file);
		g.Run("wait 3.5");
		return g;
	}

	// The player started again after the given prefs were rewritten in its prefs file.
	public static Game Restart(Game g, params object[] prefs)
	{
		// With no pairs the file is rewritten as it is, so Restart(g) is a plain new start.
		Write(g.PrefsFile, prefs);
		var again = g.Restart();
		again.Run("wait 3.5");
		return again;
	}

	static void Write(string file, object[] prefs)
	{
		// Existing lines are kept and only the keys given are replaced, so earlier prefs and those
		// the game saved survive.
		var lines = File.Exists(file) ? File.ReadAllLines(file).ToList() : new List<string>();
		for (int i = 0; i < prefs.Length; i += 2)
		{
			// Matching on the key plus its tab keeps a key from removing longer keys that it is a
			// prefix of, such as music against music_x.
			lines.RemoveAll(l => l.StartsWith(prefs[i] + "\t"));
			// Only a boxed int is typed int; every other value, such as Ago's digits or a timer's
			// seconds, is written as a string. Pairs must come in twos, since prefs[i + 1] is read
			// for each key.
			lines.Add(prefs[i] + "\t" + (prefs[i + 1] is int ? "int" : "string") + "\t" + prefs[i + 1]);
		}
		File.WriteAllLines(file, lines);
	}

	/// <summary>
	/// The local time that many minutes ago, as DateTime.ToBinary's Int64 in decimal; Ago(24 * 60)
	/// is one day back.
	/// </summary>
	public static string Ago(double minutes) { return DateTime.Now.AddMinutes(-minutes).ToBinary().ToString(); }

	// Energy below 15 with its refill timer of `seconds` set `minutesAgo`.
	public static object[] Energy(int energy, int seconds, double minutesAgo = 0)
	{
		// The timer's seconds go in as a string, and the notification key gets the same seconds.
		// Energy(12, 3 * 1800, 61) is 12 energy with three half-hour steps to go, started 61
		// minutes ago.
		return new object[] { "Total_energy", energy, "10001", seconds.ToString(), "Date_10001", Ago(minutesAgo), "last_time_energy_notification_set", seconds.ToString() };
	}
}

public class HomeTests
{
	const string R = Home.Root, Grid3 = "UI Root/Level_prompt_mode3/mode3_panel/", Grid4 = "UI Root/Level_prompt_mode4/mode4_panel/";

	[Fact]
	public void FirstStartGivesTheStartingValuesWhichPersist()
	{
		var g = BootTests.ToStory();
		g.Run("tap Story/skip_btn", "wait 3.5");
		Assert.Equal("home", g.Scene);
		Assert.Equal("1300", g.Label(R + "base_ui/money_bg/bg/coin_label"));
		Assert.Equal("10", g.Label(R + "base_ui/diamond_bg/bg/gem_label"));
		Assert.Equal("15/15", g.Label(R + "base_ui/energy_bg/bg/energy_label"));
		Assert.Equal("Energy Full", g.Label(R + "base_ui/energy_bg/bg/Energy_Full_Text"));
		Assert.True(g.Active(R + "Tutorial/tut_welcome1"));
		// On a first start only the grid's first level takes taps; level 80 has its collider off.
		Assert.DoesNotContain("collider=off", g.Run("show \"" + Grid3 + "screen1/1\"").Split('\n')[0]);
		Assert.Contains("collider=off", g.Run("show \"" + Grid3 + "screen8/80\"").Split('\n')[0]);
		Assert.Contains("sprite=mode4_img_locked", g.Run("show \"" + R + "level_screen_scroll/mode4_go\""));
		Assert.Equal("0", g.Pref("mode4_unlock"));

		// Coins rewritten between starts show on the next start, while gems and the first unlock
		// entries stay as the first start saved them.
		var again = Home.Restart(g, "Total_money", 2500);
		Assert.Equal("2500", again.Label(R + "base_ui/money_bg/bg/coin_label"));
		Assert.Equal("10", again.Label(R + "base_ui/diamond_bg/bg/gem_label"));
		Assert.Equal("1,0,0", again.Pref("mode3_level_unlock_key").Substring(0, 5));
	}

	[Fact]
	public void DailyBonusCountsDaysFromTheRecordedDate()
	{
		var g = Home.Start();
		Assert.True(g.Active(R + "newYearIn_appPrompt"));
		g.Tap(R + "newYearIn_appPrompt/cross_btn");
		// With no dailybonus_date recorded, closing the prompt records day 1 and shows no bonus
		// panel.
		Assert.Equal("1", g.Pref("daily_bonus_day"));
		Assert.False(g.Active(R + "daily_bonus_panel"));

		// With the date recorded a day ago, day 2 is offered at 100 coins, and claiming takes the
		// coins from 1300 to 1400.
		g = Home.Restart(g, "dailybonus_date", Home.Ago(24 * 60));
		g.Tap(R + "newYearIn_appPrompt/cross_btn");
		Assert.True(g.Active(R + "daily_bonus_panel"));
		Assert.Equal("Day 2", g.Label(R + "daily_bonus_panel/Panel/day_no"));
		Assert.Equal("100", g.Label(R + "daily_bonus_panel/Panel/day_amount"));
		Assert.True(g.Active(R + "daily_bonus_panel/Panel/tick1"));
		g.Tap(R + "daily_bonus_panel/Panel/claim_btn");
		Assert.Equal(1400, g.IntPref("Total_money"));
		Assert.Equal("1400", g.Label(R + "base_ui/money_bg/bg/coin_label"));
		g.Run("wait 0.6");
		Assert.False(g.Active(R + "daily_bonus_panel"));

		// A restart with the date left as the claim saved it offers nothing and keeps day 2.
		g = Home.Restart(g);
		g.Tap(R + "newYearIn_appPrompt/cross_btn");
		Assert.False(g.Active(R + "daily_bonus_panel"));
		Assert.Equal("2", g.Pref("daily_bonus_day"));

		// Two days since the recorded date restarts the count at day 1, worth 50.
		g = Home.Restart(g, "dailybonus_date", Home.Ago(2 * 24 * 60));
		g.Tap(R + "newYearIn_appPrompt/cross_btn");
		Assert.Equal("Day 1", g.Label(R + "daily_bonus_panel/Panel/day_no"));
		Assert.Equal("50", g.Label(R + "daily_bonus_panel/Panel/day_amount"));
	}

	[Fact]
	public void DailyBonusOfDayFourIsGemsAndDaySevenWrapsToOne()
	{
		// Day 3 recorded a day ago makes today day 4, whose reward is 5 gems (10 to 15) and no
		// coins.
		var g = Home.Start("dailybonus_date", Home.Ago(24 * 60), "daily_bonus_day", 3);
		g.Tap(R + "newYearIn_appPrompt/cross_btn");
		Assert.Contains("sprite=gem_img", g.Run("show \"" + R + "daily_bonus_panel/Panel/reward_img\""));
		g.Tap(R + "daily_bonus_panel/Panel/claim_btn");
		Assert.Equal(15, g.IntPref("Total_gem"));
		Assert.Equal(1300, g.IntPref("Total_money"));

		// After day 7 the count wraps to day 1.
		g = Home.Restart(g, "dailybonus_date", Home.Ago(24 * 60), "daily_bonus_day", 7);
		g.Tap(R + "newYearIn_appPrompt/cross_btn");
		Assert.Equal("Day 1", g.Label(R + "daily_bonus_panel/Panel/day_no"));
	}

	[Fact]
	public void EnergyComesBackOnePerHalfHourOfClockTime()
	{
		// 61 minutes cover two half-hour steps, taking energy from 12 to 14, plus one minute of
		// the third step, so the timer reads 28 and some seconds.
		var g = Home.Start(Home.Energy(12, 3 * 1800, 61));
		Assert.Equal("14/15", g.Label(R + "base_ui/energy_bg/bg/energy_label"));
		Assert.Equal(14, g.IntPref("Total_energy"));
		Assert.True(g.Active(R + "base_ui/energy_bg/bg/Energy_Text"));
		Assert.StartsWith("28:", g.Label(R + "base_ui/energy_bg/bg/Energy_timer_text"));
		Assert.True(g.Active(R + "base_ui/energy_bg/bg/buy_energy"));

		// 1865 seconds is one half-hour step plus 65 seconds, so the timer starts just over a
		// minute; after 67 seconds that step lands and the next timer starts near 30 minutes.
		g = Home.Start(Home.Energy(13, 1865));
		Assert.Matches("^0[01]:[0-5][0-9]$", g.Label(R + "base_ui/energy_bg/bg/Energy_timer_text"));
		g.Run("wait 67");
		Assert.Equal("14/15", g.Label(R + "base_ui/energy_bg/bg/energy_label"));
		Assert.Equal(14, g.IntPref("Total_energy"));
		Assert.StartsWith("29:", g.Label(R + "base_ui/energy_bg/bg/Energy_timer_text"));
	}

	[Fact]
	public void EnergyRefillsWhenNoTimerIsLeftOrTheTimeIsOverAndStaysFullWithUnlimitedEnergy()
	{
		// With no timer keys at all, the start tops energy up to 15.
		var g = Home.Start("Total_energy", 4);
		Assert.Equal("15/15", g.Label(R + "base_ui/energy_bg/bg/energy_label"));
		// 11 steps of 30 minutes, set 331 minutes ago, are all over: 4 + 11 = 15.
		g = Home.Start(Home.Energy(4, 11 * 1800, 11 * 30 + 1));
		Assert.Equal(15, g.IntPref("Total_energy"));
		Assert.Equal("15/15", g.Label(R + "base_ui/energy_bg/bg/energy_label"));

		// With unlimited energy, a low count with a long timer still shows full, and both buy
		// buttons are hidden.
		g = Home.Start(Home.Energy(3, 12 * 1800).Concat(new object[] { "isUnlimited_energy", 1 }).ToArray());
		Assert.Equal("15/15", g.Label(R + "base_ui/energy_bg/bg/energy_label"));
		Assert.False(g.Active(R + "base_ui/Energy_purchase_btn"));
		Assert.False(g.Active(R + "base_ui/energy_bg/bg/buy_energy"));
		Assert.Equal(15, g.IntPref("Total_energy"));
	}

	[Fact]
	public void AchievementsCountFromTheStatsAndAClaimPaysAndMovesToTheNextTier()
	{
		// Two rows are claimable, which the badge shows; the coin row at 12000 has passed its
		// first target of 1000.
		var g = Home.Start("Hospital_Total_Earn_Coin", 12000, "Hospital_Cure_Patients", 60, "Hospital_Lost_Patients", 3);
		Assert.Equal("2", g.Label(R + "base_ui/achivement_btn/icon/Number"));
		g.Tap(R + "base_ui/achivement_btn");
		const string row = R + "achivement_Prompt/Panel/Achive_";
		Assert.True(g.Active(row + "0/Claim_Btn"));
		Assert.Equal("12000/1000", g.Label(row + "0/stage"));
		Assert.False(g.Active(row + "3/Claim_Btn"));
		Assert.Contains("fill=0.12", g.Run("show \"" + row + "3/Bar\""));
		// Each claim pays gems (1, then 3) and moves the row to its next target, 10000 and then
		// 100000; at 100000 the row can no longer be claimed.
		g.Tap(row + "0/Claim_Btn");
		Assert.Equal(11, g.IntPref("Total_gem"));
		Assert.Equal(1, g.IntPref("Achivement_Total_Earn_Coin"));
		Assert.Equal("12000/10000", g.Label(row + "0/stage"));
		Assert.Contains("sprite=Star_Fill", g.Run("show \"" + row + "0/star1\""));
		g.Tap(row + "0/Claim_Btn");
		Assert.Equal(14, g.IntPref("Total_gem"));
		Assert.False(g.Active(row + "0/Claim_Btn"));
		Assert.Equal("12000/100000", g.Label(row + "0/stage"));
		g.Run("wait 1");
		Assert.Equal("14", g.Label(R + "base_ui/diamond_bg/bg/gem_label"));
		g.Tap(row + "2/Claim_Btn");
		Assert.Equal(15, g.IntPref("Total_gem"));
		g.Tap(R + "achivement_Prompt/Panel/close_btn");
		Assert.False(g.Active(R + "base_ui/achivement_btn/icon"));
	}

	[Fact]
	public void ALastTierClaimedShowsComplete()
	{
		// The lost-patients row is already at tier 2 with 1000 lost; its claim pays 5 gems and the
		// row shows complete instead of its reward.
		var g = Home.Start("Hospital_Lost_Patients", 1000, "Achivement_Lost_Patients", 2);
		g.Tap(R + "base_ui/achivement_btn");
		g.Tap(R + "achivement_Prompt/Panel/Achive_3/Claim_Btn");
		Assert.Equal(15, g.IntPref("Total_gem"));
		Assert.True(g.Active(R + "achivement_Prompt/Panel/Achive_3/complete"));
		Assert.False(g.Active(R + "achivement_Prompt/Panel/Achive_3/reward"));
		Assert.Contains("play games: achievements", g.Tap(R + "achivement_Prompt/Panel/google_btn"));
	}

	[Fact]
	public void SettingsToggleSoundAndMusicAndLanguageRelabelsHome()
	{
		var g = Home.Start();
		Assert.Contains("music=home_bg", g.Run("show Engine/Sound/parent_audio"));
		g.Tap(R + "base_ui/setting_btn_go");
		Assert.Contains("sprite=sound_on", g.Run("show \"" + R + "settings_prompt/Panel/sound_btn\""));
		// Turning sound off stores Sound as 0 and swaps the button sprite.
		g.Tap(R + "settings_prompt/Panel/sound_btn");
		Assert.Equal("0", g.Pref("Sound"));
		Assert.Contains("sprite=sound_off", g.Run("show \"" + R + "settings_prompt/Panel/sound_btn\""));
		g.Tap(R + "settings_prompt/Panel/music_btn");
		Assert.Equal("0", g.Pref("music"));
		Assert.DoesNotContain("music=", g.Run("show Engine/Sound/parent_audio"));
		g.Tap(R + "settings_prompt/Panel/music_btn");
		Assert.Contains("music=home_bg", g.Run("show Engine/Sound/parent_audio"));

		// Picking a language relabels home and the settings prompt straight away, before the
		// prompt is confirmed.
		g.Tap(R + "base_ui/language_btn");
		g.Tap(R + "language_prompt/Panel/german/btn");
		Assert.Equal("german", g.Pref("language_select"));
		Assert.True(g.Active(R + "language_prompt/Panel/german/tick_l"));
		Assert.False(g.Active(R + "language_prompt/Panel/english/tick_l"));
		Assert.Equal("Energie voll", g.Label(R + "base_ui/energy_bg/bg/Energy_Full_Text"));
		Assert.Equal("Einstellungen", g.Label(R + "settings_prompt/Panel/set_text"));
		g.Tap(R + "language_prompt/Panel/ok_btn");
		g.Run("wait 0.6");
		Assert.False(g.Active(R + "language_prompt"));
	}

	[Fact]
	public void HospitalOneGridPagesAndOpenLevelsGoToItsStore()
	{
		// 80 entries with the first 12 open; level 12 is current, so the grid opens on its second
		// page.
		var unlocked = string.Join(",", Enumerable.Range(0, 80).Select(i => i < 12 ? 1 : 0));
		var g = Home.Start("mode3_level_unlock_key", unlocked, "current_level_mode3", 12);
		g.Tap(R + "level_screen_scroll/mode3_go");
		Assert.Equal("3", g.Pref("selected_mode"));
		Assert.True(g.Active(Grid3 + "screen2"));
		Assert.False(g.Active(Grid3 + "screen1"));
		g.Tap(Grid3 + "back_mode3");
		Assert.True(g.Active(Grid3 + "screen1"));
		Assert.False(g.Active(Grid3 + "back_mode3"));
		// Seven next taps go from page 1 to page 8, where next is hidden and level 80 is locked.
		for (int i = 0; i < 7; i++) g.Tap(Grid3 + "next_mode3");
		Assert.True(g.Active(Grid3 + "screen8"));
		Assert.False(g.Active(Grid3 + "next_mode3"));
		Assert.Contains("tap ignored", g.Tap(Grid3 + "screen8/80"));
		// Six back taps return to page 2, where level 13 is still locked.
		for (int i = 0; i < 6; i++) g.Tap(Grid3 + "back_mode3");
		Assert.Contains("tap ignored", g.Tap(Grid3 + "screen2/13"));
		Assert.Equal("12", g.Pref("current_level_mode3"));
		// An open level below the current one becomes current, and hospital one's store loads,
		// with the home bar hidden behind the loading panel.
		g.Tap(Grid3 + "screen2/11");
		Assert.Equal("11", g.Pref("current_level_mode3"));
		Assert.Equal(11, (int)g.Static("home_script", "mode3_level_no"));
		Assert.True(g.Active("Loading_root/LoadingPanel"));
		Assert.False(g.Active(R + "base_ui/money_bg"));
		Assert.Contains("scene loaded: resort_store", g.Run("wait 2.5"));
	}

	[Fact]
	public void HospitalTwoIsLockedUntil65LevelsThenUnlocksAndOpensItsStore()
	{
		var g = Home.Start();
		g.Tap(R + "level_screen_scroll/mode4_go");
		// While locked, hospital two offers only its purchase prompt and no level grid.
		Assert.True(g.Active(R + "mode_4_purchase_prompt"));
		Assert.Equal("$2.99", g.Label(R + "mode_4_purchase_prompt/Panel/bg2/ok_Btn/Label"));
		Assert.False(g.Active(R + "Level_prompt_mode4"));

		// 64 open entries bring the count to the 65 needed, so the unlock tutorial shows and the
		// unlock prompt replaces the purchase one.
		var unlocked = string.Join(",", Enumerable.Range(0, 80).Select(i => i < 64 ? 1 : 0));
		g = Home.Restart(g, "mode3_level_unlock_key", unlocked);
		Assert.Equal("65", g.Pref("totalLevelsUnlock1_counting"));
		Assert.True(g.Active(R + "Tutorial/tut_UnlockMode"));
		g.Tap(R + "level_screen_scroll/mode4_go");
		Assert.True(g.Active(R + "mode_4_unlock_prompt"));
		g.Tap(R + "mode_4_unlock_prompt/Panel/bg2/ok_Btn");
		// Once unlocked, mode4_unlock is 2 and the button opens hospital two's grid, where only
		// level 1 is open.
		Assert.Equal("2", g.Pref("mode4_unlock"));
		Assert.Contains("sprite=mode4_img_unlocked", g.Run("show \"" + R + "level_screen_scroll/mode4_go\""));
		g.Tap(R + "level_screen_scroll/mode4_go");
		Assert.Equal("4", g.Pref("selected_mode"));
		Assert.True(g.Active(Grid4 + "screen1"));
		Assert.Contains("tap ignored", g.Tap(Grid4 + "screen1/2"));
		g.Tap(Grid4 + "screen1/1");
		Assert.Equal(4, (int)g.Static("home_script", "mode_no"));
		Assert.Contains("scene loaded: hospital2_store", g.Run("wait 2.5"));
	}

	[Fact]
	public void BackClosesTheTopPromptElseAsksToExitAndYesQuits()
	{
		var g = Home.Start();
		g.Tap(R + "base_ui/setting_btn_go");
		g.Run("back");
		Assert.False(g.Active(R + "settings_prompt"));
		Assert.False(g.Active(R + "exit_prompt"));
		g.Run("back");
		Assert.True(g.Active(R + "exit_prompt"));
		Assert.Equal("Do you want to exit?", g.Label(R + "exit_prompt/Panel/exit_data/want_exit_text"));
		g.Tap(R + "exit_prompt/Panel/no_btn");
		// Prompts close after a short animation, hence the wait before checking.
		g.Run("wait 0.6");
		Assert.False(g.Active(R + "exit_prompt"));
		g.Run("back");
		Assert.Contains("quit", g.Tap(R + "exit_prompt/Panel/yes_btn"));

		var tut = BootTests.ToStory();
		// After the three welcome steps of a first start, back still does not open the exit
		// prompt.
		tut.Run("tap Story/skip_btn", "wait 3.5", "tap \"UI Root/Tutorial/tut_welcome1\"", "tap \"UI Root/Tutorial/tut_welcome2\"", "tap \"UI Root/Tutorial/tut_welcome3\"", "back");
		Assert.False(tut.Active(R + "exit_prompt"));
	}

	[Fact]
	public void RateUsWithFourStarsOpensTheStoreAndFewerTheFeedback()
	{
		var g = Home.Start();
		g.Run("back");
		g.Tap(R + "exit_prompt/Panel/exit_data/rate_btn");
		Assert.True(g.Active(R + "rate_us_prompt_new"));
		g.Tap(R + "rate_us_prompt_new/Panel/submit_btn");
		Assert.True(g.Active(R + "rate_us_prompt_new"));
		g.Tap(R + "rate_us_prompt_new/Panel/4");
		Assert.True(g.Active(R + "rate_us_prompt_new/Panel/4/fill"));
		Assert.False(g.Active(R + "rate_us_prompt_new/Panel/5/fill"));
		// Four stars send the player to the store page, set rate_check to 1 and close the prompt.
		Assert.Contains("open url: https://play.google.com/store/apps/details?id=crazygames.games.hr", g.Tap(R + "rate_us_prompt_new/Panel/submit_btn"));
		Assert.Equal("1", g.Pref("rate_check"));
		Assert.False(g.Active(R + "rate_us_prompt_new"));

		g = Home.Start();
		g.Run("back");
		g.Tap(R + "exit_prompt/Panel/exit_data/rate_btn");
		g.Tap(R + "rate_us_prompt_new/Panel/2");
		// Two stars open the feedback prompt instead, and star taps behind it have no effect.
		Assert.DoesNotContain("open url", g.Tap(R + "rate_us_prompt_new/Panel/submit_btn"));
		Assert.True(g.Active(R + "rate_us_Feedback_prompt"));
		g.Tap(R + "rate_us_prompt_new/Panel/5");
		Assert.False(g.Active(R + "rate_us_prompt_new/Panel/5/fill"));
		g.Tap(R + "rate_us_Feedback_prompt/Panel/close_btn");
		Assert.False(g.Active(R + "rate_us_Feedback_prompt"));
	}

	[Fact]
	public void PrivacyAndSpeedButtons()
	{
		var g = Home.Start();
		g.Tap(R + "base_ui/privacy_btn");
		Assert.True(g.Active(R + "PrivacyPolicy_Prompt"));
		g.Tap(R + "PrivacyPolicy_Prompt/Panel/close_btn");
		g.Run("wait 0.6");
		Assert.False(g.Active(R + "PrivacyPolicy_Prompt"));
		g.Tap(R + "base_ui/speed/plus");
		// One plus tap takes the speed from 5 to 6; two minus taps then end at 5, not 4.
		Assert.Equal("6", g.Label(R + "base_ui/speed/Speed_Text"));
		g.Tap(R + "base_ui/speed/minus");
		g.Tap(R + "base_ui/speed/minus");
		Assert.Equal("5", g.Label(R + "base_ui/speed/Speed_Text"));
	}

	[Fact]
	public void TheStartSignsInAndASavedGameOnTheServerIsOfferedUntilDeclined()
	{
		// With eight energy there is room to buy, and energy bought with coins writes the saved
		// game.
		var g = Home.Start(Home.Energy(8, 7 * 1800));
		Assert.Contains("signed in", g.Output);
		Assert.False(g.Active(R + "SaveData_Prompt"));
		Assert.Contains("play games: leaderboard YOUR_LEADERBOARD_ID", g.Tap(R + "base_ui/leader_btn"));
		g.Tap(R + "base_ui/energy_bg/bg/buy_energy");
		g.Tap(Home.Shop + "Energy_purchase/Energy1/buy_btn");
		Assert.Contains("saved game Hospital_SaveData written", g.Tap(Home.Confirm + "Coin/buy_btn_coin"));

		// The next start finds that saved game and offers it; No stores isLoadFromServer as 0, and
		// the start after that no longer asks.
		g = Home.Restart(g);
		Assert.True(g.Active(R + "SaveData_Prompt"));
		g.Tap(R + "SaveData_Prompt/NoBtn");
		Assert.Equal("0", g.Pref("isLoadFromServer"));
		g = Home.Restart(g);
		Assert.False(g.Active(R + "SaveData_Prompt"));
	}

	// An upgrade finished in the store saves the game; a new install (fresh prefs, the same saved
	// games) is offered it on home and on Yes has its coins, energy, levels, upgrades, rooms and timers.
	[Fact]
	public void AnUpgradeFinishedInTheStoreIsSavedAndANewInstallRestoresIt()
	{
		// Two counter upgrades and a tap on room 14 in the store at level 20; within 121 seconds
		// the saved game is written.
		const string Counter = "resort_upgrade/all_counters/counter";
		var g = Stores.Open(1, 20, Stores.Energy(13) + Stores.Int("Total_money", 3000)).Brief();
		g.Tap(Counter + "1");
		g.Tap("UI Root/upgrade_panel/Panel/buy_btn");
		g.Tap(Counter + "3");
		g.Tap("UI Root/upgrade_panel/Panel/buy_btn");
		g.Tap("resort_upgrade/room14/GameObject");
		Assert.Contains("saved game Hospital_SaveData written", g.Run("wait 121"));

		// A new install is a prefs file with only the language and story_entry, plus a copy of the
		// saved-games file, which lives beside the prefs file with -savedgames added to its name.
		var fresh = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		File.WriteAllText(fresh, Stores.Str("language_select", "english") + Stores.Int("story_entry", 1));
		File.Copy(Path.ChangeExtension(g.PrefsFile, null) + "-savedgames.txt", Path.ChangeExtension(fresh, null) + "-savedgames.txt");
		g = new Game(fresh);
		g.Run("wait 3.5");
		Assert.True(g.Active(R + "SaveData_Prompt"));
		Assert.Contains("scene loaded: home", g.Tap(R + "SaveData_Prompt/YesBtn"));
		g.Run("wait 1");
		Assert.Equal("1500", g.Label(R + "base_ui/money_bg/bg/coin_label"));
		Assert.Equal("13/15", g.Label(R + "base_ui/energy_bg/bg/energy_label"));
		Assert.Equal(Stores.Levels(20), g.Pref("mode3_level_unlock_key"));
		Assert.Equal("2", g.Pref("HospitalFood1_upgrade"));
		// Back in the store, the third counter's upgrade timer runs on with one or two minutes
		// left, and room 14 stays hidden.
		Stores.Press(g, 1, 20).Brief().Run("wait 1");
		Assert.Matches("text=\"[12]:\\d\\d\"", g.Run("show " + Counter + "3/timer_on"));
		Assert.False(g.Active("resort_upgrade/room14"));
	}
}
