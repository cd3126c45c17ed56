using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Hospital 1's levels (resort_gameplay) played at the player: through home and the store into the
// level, then patients, rooms, counters and the cash desk tapped as a player would.
public static class Play1
{
	// The rooms a player at this level has bought in the store.
	public static string Store(int level)
	{
		// Rooms 14, 18, 19 and 16 are bought from levels 5, 12, 19 and 25. At level 19 that is
		// rooms 14, 18 and 19.
		var rooms = new[] { 5, 12, 19, 25 }.Zip(new[] { 14, 18, 19, 16 }, (from, room) => level >= from ? Stores.Int("Hospitalroom" + room + "_buy", 1) : "");
		return string.Concat(rooms);
	}

	// A player past the tutorials with levels up to this one open, playing it.
	public static Game Level(int level, string prefs = "")
	{
		// 0 marks each tutorial done, so the level starts without one.
		var tutorials = Stores.Int("isHospitalTutorial", 0) + Stores.Int("isHome_tuto", 0) + Stores.Int("is_tuto_Level_6", 0);
		return Enter(Stores.Start(1, level, tutorials + Store(level) + prefs), level);
	}

	// From home through the store into the level.
	public static Game Enter(Game g, int level)
	{
		return Stores.Play(Stores.Press(g, 1, level), 1);
	}

	public static string Tap(this Game g, params string[] paths) { return g.Run(paths.Select(p => "tap " + p).ToArray()); }

	// The line of a child of PATH as `show` prints it, "" when there is no such object.
	public static string Child(this Game g, string path, string child)
	{
		var lines = g.Run("show " + path).Split('\n');
		// `show` prints the object on its first line and its children below, indented two spaces.
		// A child matches by its name followed by a space, or by its name alone on the line.
		return lines[0].StartsWith("error") ? "" : lines.Skip(1).FirstOrDefault(l => l.StartsWith("  " + child + " ") || l == "  " + child) ?? "";
	}

	public static string Sprite(string line) { var m = Regex.Match(line, "sprite=(\\S+)"); return m.Success ? m.Groups[1].Value : ""; }
	/// <summary>
	/// A missing child ("") counts as off.
	/// </summary>
	public static bool On(string line) { return line != "" && !line.Contains("(off)"); }

	// What a patient asks for in its bubble (its disease at the reception, an item, the wheelchair, the bill); "" if none.
	public static string Asks(this Game g, string patient) { var line = g.Child(patient, "request_item"); return On(line) ? Sprite(line) : ""; }

	/// <summary>
	/// Either the won or the failed prompt ends a level.
	/// </summary>
	public static bool Result(this Game g) { return g.Active("UI Root/level_comp_prompt") || g.Active("UI Root/level_fail_panel"); }

	// Serves every patient as a player would (in either hospital), each tap where it is asked for,
	// until the result shows; rooms given to patients before are "patient:room". Returns what was
	// served where ("cust2 Food3 sofa", "cust1 Food3 room11").
	public static List<string> PlayOut(this Game g, params string[] given)
	{
		// Each "patient:room" splits at ':'. A patient given twice makes ToDictionary throw.
		var served = g.PlayUntil(g.Result, given.ToDictionary(p => p.Split(':')[0], p => p.Split(':')[1]));
		// 5.5 seconds let the result prompt fill in its values.
		g.Run("wait 5.5");
		return served;
	}

	// The same until done() holds; room holds the patients' rooms, those it gives added.
	public static List<string> PlayUntil(this Game g, Func<bool> done, Dictionary<string, string> room)
	{
		var served = new List<string>();
		// A patient asking for room 7, the wheelchair stand, rides the wheelchair. rider holds it
		// until its room is tapped.
		string rider = null;
		// 600 steps, each with a 0.5-second wait, cap the loop so a level that cannot end still
		// stops it.
		for (int step = 0; step < 600 && !done(); step++)
		{
			// The patient count is read each step from the manager of the hospital being played.
			int total = (int)g.Static(g.Scene == "hospital2_gameplay" ? "Hospital2_customer_manager" : "Hospital_customer_manager", "customer_total");
			// A couple's second patient carries the first one's name with "_child".
			foreach (var name in Enumerable.Range(1, total).SelectMany(i => new[] { "cust" + i, "cust" + i + "_child" }))
			{
				var asks = g.Asks(name);
				// A bare number is the room the patient needs at the reception. That room is given
				// and remembered.
				if (asks.All(char.IsDigit) && asks != "")
				{
					g.Tap(name, "rooms/room" + asks);
					room[name] = asks;
					if (asks == "7") rider = name;
				}
				else if (asks.StartsWith("Food"))
				{
					// A patient on the sofa is served at sofa30 and sofa31, any other in its room.
					bool sofa = On(g.Child(name, "sitting_anim"));
					g.Tap("floor_Counters/" + asks);
					// The short wait lets the nurse take the item before the next tap sends her
					// on.
					g.Run("wait 0.3");
					if (sofa) g.Tap("sofa30", "sofa31");
					else g.Tap("rooms/room" + room[name]);
					served.Add(name + " " + asks + (sofa ? " sofa" : " room" + room[name]));
				}
				else if (asks == "wheel_chair") g.Tap("rooms/room7");
			}
			if (rider != null && g.Active("room_black_screen"))
			{
				// With the dark screen up, the rider goes to whichever of rooms 11, 12, 14, 16 and
				// 18 shows its entry arrow.
				var lit = new[] { "11", "12", "14", "16", "18" }.FirstOrDefault(r => On(g.Child("rooms/room" + r, "entry_arrow")));
				if (lit != null) { g.Tap("rooms/room" + lit); room[rider] = lit; rider = null; }
			}
			else if (rider != null && !g.Active("room_black_screen")) g.Tap("rooms/room7");
			// A request shown at the cash desk means a bill is waiting.
			if (g.Active("floor_Counters/Exit_reception/request_bg")) g.Tap("floor_Counters/Exit_reception");
			g.Run("wait 0.5");
		}
		return served;
	}

	// A won level that is the fifth since the player was last asked opens the rate-us prompt (either hospital).
	public static string RateUsDue = Stores.Int("rate_check", 0) + Stores.Int("rate_count", 4) + Stores.Int("ratee_number", 5);

	// The app sent to the background pauses the level (its pause prompt, the clock stopped); back, it goes on.
	public static void SentToBackgroundPausesBackResumes(this Game g)
	{
		g.Run("press \"UI Root\" OnApplicationPause");
		Assert.True(g.Active("UI Root/pause_pmpt"));
		var clock = g.Label("UI Root/time_label");
		g.Run("wait 2");
		// Two seconds on, the paused clock still reads the same.
		Assert.Equal(clock, g.Label("UI Root/time_label"));
		g.Run("press \"UI Root\" OnApplicationFocus");
		Assert.False(g.Active("UI Root/pause_pmpt"));
		g.Run("wait 2");
		Assert.NotEqual(clock, g.Label("UI Root/time_label"));
	}

	// The rate-us prompt answered: Yes wants stars first; 2 stars lead to the feedback prompt,
	// whose close leaves the prompt open; 5 stars then lead to the store page and close it.
	public static void RateTwoThenFiveStars(this Game g)
	{
		const string P = "UI Root/rate_us_prompt_new/Panel/";
		Assert.True(g.Active("UI Root/rate_us_prompt_new"));
		g.Tap(P + "rate_yes");
		Assert.True(g.Active(P + "rate_yes/Label2"));
		g.Tap(P + "2");
		Assert.True(g.Active(P + "2/fill"));
		Assert.False(g.Active(P + "3/fill"));
		// A low rating opens feedback and sets rate_check, but opens no store page.
		Assert.DoesNotContain("open url", g.Tap(P + "rate_yes"));
		Assert.True(g.Active("UI Root/rate_us_Feedback_prompt"));
		Assert.Equal("1", g.Pref("rate_check"));
		// Closing the feedback prompt leaves the rate prompt open for another rating.
		g.Tap("UI Root/rate_us_Feedback_prompt/Panel/close_btn");
		Assert.False(g.Active("UI Root/rate_us_Feedback_prompt"));
		g.Tap(P + "5");
		Assert.True(g.Active(P + "5/fill"));
		Assert.Contains("open url: https://play.google.com/store/apps/details?id=crazygames.games.hr", g.Tap(P + "rate_yes"));
		Assert.False(g.Active("UI Root/rate_us_prompt_new"));
	}
}

public class Hospital1PlayTests
{
	[Fact]
	public void LevelStartsItsClockAndBriefingAndPatientsComeOneByOneToTheReception()
	{
		var g = Play1.Level(2);
		g.Run("wait 1.1");
		// The clock counts down. 1.1 seconds in, level 2 reads 01:35.
		Assert.Equal("01:35", g.Label("UI Root/time_label"));
		g.Tap("UI Root/brief_btn");
		Assert.Equal("67", g.Label("UI Root/brief_panel/Panel/target_value"));
		Assert.Equal("3", g.Label("UI Root/brief_panel/Panel/customer_value"));
		g.Tap("UI Root/brief_panel/Panel/close");
		Assert.False(g.Active("cust1"));
		g.Run("wait 4");
		// Patients come one at a time. The first reaches the reception about 5 seconds in and asks
		// for room 11.
		Assert.Equal("11", g.Asks("cust1"));
		Assert.Contains("CustomerBar(Clone)", g.Run("show cust1"));
		Assert.False(g.Active("cust2"));
		g.Run("wait 5");
		Assert.Equal("12", g.Asks("cust2"));
		// Nine seconds later the clock has gone from 01:35 to 01:26.
		Assert.Equal("01:26", g.Label("UI Root/time_label"));
	}

	[Fact]
	public void ServingAPatientLightsItsRoomsFetchesItsItemAndCollectsTheRoomsFee()
	{
		var g = Play1.Level(2, Stores.Int("Hospitalroom1_upgrade", 2));
		g.Run("wait 5");
		g.Tap("cust1");
		Assert.True(g.Active("room_black_screen"));
		Assert.True(Play1.On(g.Child("rooms/room11", "entry_arrow")));
		// Only the room the patient needs shows its arrow. The others are dimmed.
		Assert.True(Play1.On(g.Child("rooms/room12", "not_empty_screen")));
		g.Tap("rooms/room11");
		g.Run("wait 1");
		Assert.False(g.Active("room_black_screen"));
		Assert.Equal("Food3", g.Asks("cust1"));
		g.Tap("floor_Counters/Food3");
		g.Run("wait 0.5");
		g.Tap("rooms/room11");
		g.Run("wait 0.5");
		Assert.Equal("", g.Asks("cust1"));
		// Handing over the item counts it at once. The bill follows about 3 seconds later.
		Assert.Equal(1, g.IntPref("Hospital_Served_Medicins"));
		g.Run("wait 2.5");
		Assert.Equal("invoice_img", g.Asks("cust1"));
		Assert.True(g.Active("floor_Counters/Exit_reception/request_bg"));
		g.Tap("floor_Counters/Exit_reception");
		// The fee goes into the cash at the desk, and the cured and served counts each go up by 1.
		Assert.Equal("50", g.Label("UI Root/cash_amount_label"));
		Assert.Equal(1, g.IntPref("Hospital_Cure_Patients"));
		Assert.Equal(1, (int)g.Static("Hospital_customer_manager", "customer_served"));
		g.Run("wait 2.5");
		Assert.False(g.Active("cust1"));
	}

	[Fact]
	public void WrongOrTakenRoomsAssignNothingACounterQueuesOnceAWrongItemIsRefusedAFullCartShowsHandsFull()
	{
		var g = Play1.Level(2);
		g.Run("wait 13");
		g.Tap("cust1", "rooms/room12");
		// A wrong room assigns nothing, so cust1 still asks for 11.
		Assert.Equal("11", g.Asks("cust1"));
		g.Tap("rooms/room11");
		Assert.Equal("11", g.Asks("cust3"));
		g.Tap("cust3");
		// Room 11 is now taken, so cust3, which also needs it, gets no arrow and its tap assigns
		// nothing.
		Assert.False(Play1.On(g.Child("rooms/room11", "entry_arrow")));
		g.Tap("rooms/room11");
		Assert.Equal("11", g.Asks("cust3"));
		g.Run("wait 0.5");
		g.Tap("floor_Counters/Food5");
		g.Run("wait 0.5");
		g.Tap("rooms/room11");
		g.Run("wait 0.5");
		// Food5 taken to room 11 is refused. cust1 still asks for Food3, and the nurse keeps the
		// Food5.
		Assert.Equal("Food3", g.Asks("cust1"));
		g.Tap("floor_Counters/Food5", "floor_Counters/Food5", "floor_Counters/Food3");
		// Food5 tapped twice queues once. Food3 comes second, so its order number is 2.
		Assert.Contains("text=\"2\"", g.Child("floor_Counters/Food3", "orderNumber"));
		g.Run("wait 0.5");
		Assert.False(g.Active("Player/hand_full_anim/anim_1"));
		// The refused Food5 and the two fetched items fill the cart's three places. A fourth fetch
		// shows Hands Full and serves nothing.
		g.Tap("floor_Counters/Food5");
		g.Run("wait 0.5");
		Assert.Equal("Hands Full", g.Run("show Player/hand_full_anim/anim_1").Split('"')[1]);
		Assert.True(g.Active("Player/hand_full_anim/anim_1"));
		Assert.Equal(0, g.IntPref("Hospital_Served_Medicins"));
	}

	[Fact]
	public void PatientsWhosePatienceRunsOutLeaveAndAllLostFailsTheLevel()
	{
		var g = Play1.Level(2);
		// By 40 seconds the first patient's patience has run out. By 60 seconds all three are
		// lost.
		g.Run("wait 40");
		Assert.False(g.Active("cust1"));
		Assert.True((int)g.Static("Hospital_customer_manager", "customer_lost") >= 1);
		g.Run("wait 20");
		Assert.Equal(3, (int)g.Static("Hospital_customer_manager", "customer_lost"));
		Assert.Equal(3, g.IntPref("Hospital_Lost_Patients"));
		Assert.True(g.Active("UI Root/level_fail_panel"));
		Assert.Equal("3", g.Label("UI Root/level_fail_panel/Panel/lost_value"));
		Assert.Contains("sprite=brown_star1", g.Run("show UI Root/level_fail_panel/Panel/star1"));
		// A failed level pays nothing: coins stay at 1300 and level 2's stars stay 0.
		Assert.Equal(1300, g.IntPref("Total_money"));
		// Substring(2) skips level 1's entry and comma, so the list starts at level 2.
		Assert.StartsWith("0,", g.Pref("mode3_level_star_key").Substring(2));
		g.Tap("UI Root/level_fail_panel/Panel/home");
		Assert.Contains("scene loaded: home", g.Run("wait 3"));
	}

	[Fact]
	public void PauseStopsTheClockResumeGoesOnRestartReturnsToTheStore()
	{
		var g = Play1.Level(2);
		g.Run("wait 2");
		g.Tap("UI Root/pause_btn");
		Assert.True(g.Active("UI Root/pause_pmpt"));
		var clock = g.Label("UI Root/time_label");
		g.Run("wait 5");
		Assert.Equal(clock, g.Label("UI Root/time_label"));
		Assert.False(g.Active("cust1"));
		g.Tap("UI Root/pause_pmpt/Panel/resume");
		Assert.False(g.Active("UI Root/pause_pmpt"));
		g.Run("wait 2");
		Assert.NotEqual(clock, g.Label("UI Root/time_label"));
		g.SentToBackgroundPausesBackResumes();
		g.Tap("UI Root/pause_btn", "UI Root/pause_pmpt/Panel/restart");
		Assert.Contains("scene loaded: resort_store", g.Run("wait 3"));
		Assert.Equal(2, g.IntPref("current_level_mode3"));
		// the store goes on with the level's music, from where it was
		var music = Regex.Match(g.Run("show Engine/Sound/parent_audio"), "music=ingame_bg_2 at (\\d+)s");
		// More than 10 seconds into the track shows the music went on rather than starting over.
		Assert.True(int.Parse(music.Groups[1].Value) > 10);
	}

	[Fact]
	public void AtTimeOutTheHospitalClosesPatientsInsideFinishThenTheResultShowsAndBestStarsAreKept()
	{
		// 80 entries: level 1 at 0, level 2 at 3 stars, then 78 zeros.
		var g = Play1.Level(2, "mode3_level_star_key\tstring\t0,3" + string.Concat(Enumerable.Repeat(",0", 78)) + "\n");
		g.Run("wait 13");
		g.Tap("cust1", "rooms/room11", "cust2", "rooms/room12");
		g.Run("wait 0.5");
		g.Tap("floor_Counters/Food3");
		g.Run("wait 0.5");
		g.Tap("floor_Counters/Food3");
		g.Run("wait 0.5");
		g.Tap("rooms/room11", "rooms/room12");
		// 84 more seconds run the clock to 00:00. Patients already inside still finish and bring
		// their bills.
		g.Run("wait 84");
		Assert.Equal("00:00", g.Label("UI Root/time_label"));
		Assert.True((bool)g.Static("Hospital_customer_manager", "isTimeOut"));
		Assert.True(g.Active("UI Root/Close_Stand"));
		Assert.True(g.Active("UI Root/Hospital_Close_prompt"));
		Assert.Equal("invoice_img", g.Asks("cust1"));
		g.Tap("floor_Counters/Exit_reception");
		g.Run("wait 0.5");
		// One bill collected while another is still due keeps the result back.
		Assert.False(g.Result());
		g.Tap("floor_Counters/Exit_reception");
		// 90 is half of level 2's most money or more, but under 70% of it: one star
		Assert.True(g.Active("UI Root/comp_prompt3"));
		g.Run("wait 5.5");
		Assert.Equal("90", g.Label("UI Root/level_comp_prompt/Panel/earning_value"));
		Assert.Equal("1", g.Label("UI Root/level_comp_prompt/Panel/lost_value"));
		// The one star earned does not replace the 3 already kept for level 2.
		Assert.StartsWith("0,3,0", g.Pref("mode3_level_star_key"));
	}

	// A first start: the level-1 tutorial leads through one patient, then two more come.
	[Fact]
	public void Level1TutorialLeadsStepByStepToThankYouThenThreeStarsAndTheNextLevel()
	{
		var g = new Game();
		g.Run("wait 3", "tap language_prompt/Panel/ok_btn", "tap Story/skip_btn", "wait 3");
		g = Play1.Enter(g, 1);
		g.Run("wait 2");
		Assert.True(g.Active("tutorial/tut_tapKey"));
		g.Tap("cust1");
		Assert.True(g.Active("tutorial/tut_selectRoom"));
		// A tap off the tutorial's current step is ignored.
		Assert.Contains("tap ignored", g.Tap("rooms/room12"));
		g.Tap("rooms/room11");
		g.Run("wait 1");
		Assert.True(g.Active("tutorial/tut_itemRequest"));
		Assert.Contains("tap ignored", g.Tap("floor_Counters/Food3"));
		g.Tap("tutorial/tut_itemRequest/ok");
		Assert.True(g.Active("tutorial/tut_waterTap"));
		g.Tap("floor_Counters/Food3");
		g.Run("wait 0.5");
		Assert.False(g.Active("tutorial/tut_waterTap"));
		Assert.True(g.Active("tutorial/tut_itemRequest2"));
		g.Tap("rooms/room11");
		g.Run("wait 2");
		Assert.True(g.Active("tutorial/tut_collectMoney"));
		g.Tap("floor_Counters/Exit_reception");
		g.Run("wait 1");
		Assert.True(g.Active("tutorial/tut_itemAdd"));
		g.Tap("floor_Counters/Food3");
		g.Run("wait 0.5");
		Assert.False(g.Active("tutorial/tut_itemAdd"));
		Assert.Equal("12", g.Asks("cust2"));
		g.Tap("cust2", "rooms/room12");
		g.Run("wait 1");
		g.Tap("rooms/room12");
		g.Run("wait 3");
		g.Tap("floor_Counters/Exit_reception", "cust3", "rooms/room11");
		g.Run("wait 0.5");
		g.Tap("floor_Counters/Food3");
		g.Run("wait 0.5");
		g.Tap("rooms/room11");
		g.Run("wait 3");
		g.Tap("floor_Counters/Exit_reception");
		g.Run("wait 1");
		Assert.True(g.Active("tutorial/tut_Tankyou_Panel"));
		Assert.Equal(1, g.IntPref("is_tuto_Level_1"));
		g.Tap("tutorial/tut_Tankyou_Panel/black_screen");
		// Closing the thank-you panel ends both the level-1 and the hospital tutorial.
		Assert.Equal(0, g.IntPref("is_tuto_Level_1"));
		Assert.Equal(0, g.IntPref("isHospitalTutorial"));
		Assert.True(g.Active("UI Root/comp_prompt1"));
		g.Run("wait 5.5");
		Assert.Equal("135", g.Label("UI Root/level_comp_prompt/Panel/earning_value"));
		Assert.Contains("sprite=yellow_star1", g.Run("show UI Root/level_comp_prompt/Panel/star3"));
		// 135 earned turns 1300 into 1435. The same 135 goes to the earned-coins stat and the
		// score.
		Assert.Equal(1435, g.IntPref("Total_money"));
		Assert.Equal(135, g.IntPref("Hospital_Total_Earn_Coin"));
		Assert.Equal(135, g.IntPref("submit_score_key"));
		Assert.StartsWith("3,0", g.Pref("mode3_level_star_key"));
		// Winning level 1 unlocks level 2 and makes it current.
		Assert.StartsWith("1,1,0", g.Pref("mode3_level_unlock_key"));
		Assert.Equal(2, g.IntPref("current_level_mode3"));
		g.Tap("UI Root/level_comp_prompt/Panel/next_level");
		Assert.Contains("scene loaded: resort_store", g.Run("wait 3"));
		Assert.Equal(2, (int)g.Static("home_script", "mode3_level_no"));
	}

	// Level 6: a walk-in (room 11), a sofa patient (room 12) and a couple (room 14), all Food3 in the
	// room; the sofa patient's and the couple's second order (Food5) is served on the sofa.
	[Fact]
	public void SofaPatientAndCoupleChildAreServedOnTheSofasAndTheCoupleLeavesTogether()
	{
		var g = Play1.Level(6);
		g.Run("wait 13");
		// The couple's child asks for nothing until the couple has a room.
		Assert.Equal("", g.Asks("cust3_child"));
		g.Tap("cust1", "rooms/room11", "cust2", "rooms/room12", "cust3", "rooms/room14");
		g.Run("wait 0.5");
		foreach (var room in new[] { "11", "12", "14" })
		{
			g.Tap("floor_Counters/Food3");
			g.Run("wait 0.5");
			g.Tap("rooms/room" + room);
		}
		g.Run("wait 1");
		g.Tap("floor_Counters/Exit_reception");
		g.Run("wait 7");
		foreach (var patient in new[] { "cust2", "cust3_child" })
		{
			// After their rooms, the sofa patient and the child sit on the sofas and order Food5,
			// while cust3 itself is off the floor.
			Assert.True(Play1.On(g.Child(patient, "sitting_anim")));
			Assert.False(Play1.On(g.Child(patient, "img")));
			Assert.Equal("Food5", g.Asks(patient));
		}
		Assert.False(Play1.On(g.Child("cust3", "img")));
		g.Tap("floor_Counters/Food5");
		g.Run("wait 0.5");
		g.Tap("floor_Counters/Food5");
		g.Run("wait 0.5");
		// With two Food5 carried, the two sofa taps serve both sofa orders.
		g.Tap("sofa30", "sofa31");
		g.Run("wait 0.5");
		Assert.False(Play1.On(g.Child("cust2", "sitting_anim")));
		Assert.Equal("Food3", g.Asks("cust3"));
		g.Tap("floor_Counters/Food3");
		g.Run("wait 0.5");
		g.Tap("rooms/room14");
		g.Run("wait 4");
		Assert.Equal("invoice_img", g.Asks("cust3"));
		g.Tap("floor_Counters/Exit_reception");
		g.Run("wait 0.5");
		g.Tap("floor_Counters/Exit_reception");
		g.Run("wait 0.5");
		Assert.Equal("240", g.Label("UI Root/cash_amount_label"));
		g.Run("wait 2.5");
		Assert.False(g.Active("cust3"));
		// The couple leaves together.
		Assert.False(g.Active("cust3_child"));
		Assert.True(g.Active("UI Root/comp_prompt1"));
		g.Run("wait 3");
		Assert.Equal("3", g.Label("UI Root/level_comp_prompt/Panel/served_value"));
	}

	// Level 25's second patient is old: the nurse brings the wheelchair to it and to its room (12),
	// and after its Food2 back from the room to the cash desk; then the level is played out.
	[Fact]
	public void OldPatientRidesTheWheelchairToItsRoomAndBackOutThenTheLevelEnds()
	{
		var g = Play1.Level(25);
		g.Run("wait 16");
		Assert.Equal("7", g.Asks("cust2"));
		g.Tap("cust2");
		Assert.True(g.Active("room_black_screen"));
		// Room 7, the wheelchair stand, is the one lit. Room 11 is dimmed.
		Assert.False(Play1.On(g.Child("rooms/room7", "not_empty_screen")));
		Assert.True(Play1.On(g.Child("rooms/room11", "not_empty_screen")));
		g.Tap("rooms/room7");
		g.Run("wait 0.5");
		// The first tap brings the wheelchair to room 7. The second puts the patient on it.
		Assert.True(Play1.On(g.Child("rooms/room7", "wheel_chair")));
		g.Tap("rooms/room7");
		g.Run("wait 0.5");
		Assert.False(Play1.On(g.Child("rooms/room7", "wheel_chair")));
		Assert.Contains("cust2", g.Run("show Player/Wheel_chair_back"));
		Assert.True(Play1.On(g.Child("rooms/room12", "entry_arrow")));
		g.Tap("rooms/room12");
		g.Run("wait 1");
		Assert.DoesNotContain("cust2", g.Run("show Player"));
		// Once in room 12 the patient is off the chair, which goes back to room 7.
		Assert.True(Play1.On(g.Child("rooms/room7", "wheel_chair")));
		Assert.Equal("Food2", g.Asks("cust2"));
		g.Tap("floor_Counters/Food2");
		g.Run("wait 0.5");
		g.Tap("rooms/room12");
		g.Run("wait 0.5");
		// After its item the patient asks for the wheelchair again to leave.
		Assert.Equal("wheel_chair", g.Asks("cust2"));
		Assert.True(g.Active("room_black_screen"));
		g.Tap("rooms/room7");
		g.Run("wait 1");
		Assert.True(Play1.On(g.Child("rooms/room7", "wheel_chair")));
		Assert.Equal("invoice_img", g.Asks("cust2"));
		g.PlayOut("cust2:12");
		Assert.True(g.Result());
		// All 9 of level 25's patients are served.
		Assert.Equal(9, (int)g.Static("Hospital_customer_manager", "customer_served"));
	}

	// Level 25: while the old patient (cust2) rides, cust1 is given room 11 and the nurse fetches
	// its Food3 with the wheelchair: the ride keeps its own room, cust2 stays seated, and a tap
	// on it lights room 12 again; it is wheeled there and the level ends.
	[Fact]
	public void OldPatientRidingKeepsItsRoomWhileAnotherIsGivenOneAndIsPickedAgainOnTheWheelchair()
	{
		var g = Play1.Level(25);
		g.Run("wait 16");
		g.Tap("cust2", "rooms/room7");
		g.Run("wait 0.5");
		g.Tap("rooms/room7");
		g.Run("wait 0.5");
		Assert.False(Play1.On(g.Child("rooms/room7", "room_grey")));
		Assert.True(Play1.On(g.Child("rooms/room12", "entry_arrow")));
		g.Tap("cust1", "rooms/room11");
		g.Run("wait 4");
		Assert.Equal("Food3", g.Asks("cust1"));
		// Fetching for another patient while one rides must print no exception.
		Assert.DoesNotContain("exception", g.Tap("floor_Counters/Food3") + g.Run("wait 4"));
		Assert.Contains("cust2", g.Run("show Player/Wheel_chair_back"));
		g.Tap("cust2");
		Assert.True(Play1.On(g.Child("rooms/room12", "entry_arrow")));
		g.Tap("rooms/room12");
		g.Run("wait 1");
		Assert.DoesNotContain("cust2", g.Run("show Player"));
		g.PlayOut("cust1:11", "cust2:12");
		Assert.True(g.Result());
		Assert.Equal(9, (int)g.Static("Hospital_customer_manager", "customer_served"));
	}

	// Level 25: room 12 is taken (cust8) when the nurse comes for the waiting old patient (cust2):
	// she leaves the wheelchair at the stand, cust2 waits there on its patience, and she serves
	// on; once cust8 has left room 12 for the sofa she wheels cust2 there, and the level ends.
	[Fact]
	public void OldPatientWhoseRoomIsTakenWaitsAtTheStandWhileTheNurseServesOnThenRidesThere()
	{
		var g = Play1.Level(25);
		g.Run("wait 16");
		g.Tap("cust2", "rooms/room7");
		var room = new Dictionary<string, string>();
		g.PlayUntil(() => room.ContainsKey("cust8"), room);
		// cust8 gets room 12, the room cust2 needs.
		Assert.Equal("12", room["cust8"]);
		g.Tap("rooms/room7");
		// The nurse leaves the wheelchair at the stand, and cust2 waits there with its patience
		// bar.
		g.PlayUntil(() => Play1.On(g.Child("cust2", "CustomerBar(Clone)")), room);
		Assert.True(Play1.On(g.Child("rooms/room7", "wheel_chair")));
		// Once cust8 sits on the sofa, room 12 is free again.
		g.PlayUntil(() => Play1.On(g.Child("cust8", "sitting_anim")), room);
		g.Tap("rooms/room7");
		g.PlayUntil(() => g.Run("show Player/Wheel_chair_back").Contains("cust2"), room);
		g.Tap("cust2", "rooms/room12");
		room["cust2"] = "12";
		g.PlayUntil(g.Result, room);
		Assert.Equal(9, (int)g.Static("Hospital_customer_manager", "customer_served"));
		Assert.DoesNotContain("exception", g.Output);
	}

	// Level 19's fifth patient needs an X-ray: the door opens as it heads there, closes for the
	// 5-second scan, and the X-ray (100) goes on its bill with the room's fee (10).
	[Fact]
	public void XRayPatientIsScannedForFiveSecondsAndPaysForItAndTheLevelStillEnds()
	{
		var g = Play1.Level(19);
		g.Run("wait 16");
		// At level 19, cust5 has not come in by 16 seconds.
		Assert.False(g.Active("cust5"));
		g.Tap("cust1", "rooms/room11", "cust2", "rooms/room12");
		g.Run("wait 6");
		Assert.Equal("19", g.Asks("cust5"));
		g.Tap("cust5", "rooms/room19");
		Assert.Contains("animation=Xray_Door_Open", g.Run("show rooms/room19/upgrade1/door"));
		g.Run("wait 1");
		// The door opens as the patient heads in and closes for the scan.
		Assert.Contains("animation=Xray_Door_Close", g.Run("show rooms/room19/upgrade1/door"));
		Assert.True(g.Active("rooms/room19/Xray_Bar"));
		g.Run("wait 4");
		// The scan bar stays up for 5 seconds.
		Assert.True(g.Active("rooms/room19/Xray_Bar"));
		g.Run("wait 1");
		Assert.False(g.Active("rooms/room19/Xray_Bar"));
		g.Run("wait 1.5");
		Assert.Equal("invoice_img", g.Asks("cust5"));
		g.Tap("floor_Counters/Exit_reception");
		// The X-ray's 100 plus the room fee of 10 make 110.
		Assert.Equal("110", g.Label("UI Root/cash_amount_label"));
		g.PlayOut("cust1:11", "cust2:12", "cust5:19");
		Assert.True(g.Result());
		Assert.Equal(0, (int)g.Static("Hospital_customer_manager", "level_com_check"));
	}

	[Fact]
	public void TrolleyTapsQueueTheLuggageAndTheDustbinEmptiesTheCart()
	{
		var g = Play1.Level(2);
		g.Tap("lugg8");
		// A tapped trolley queues its luggage, marked by an order number.
		Assert.True(g.Active("lugg8/orderNumber"));
		g.Run("wait 0.5");
		Assert.True(g.Active("player_cart_panel/lugg11"));
		// A second tap on the same trolley while it is being fetched prints nothing.
		Assert.Equal("", g.Tap("lugg8"));
		Assert.False(g.Active("lugg8/orderNumber"));
		g.Tap("floor_Counters/Food3");
		g.Run("wait 0.5");
		g.Tap("floor_Counters/Food5");
		g.Run("wait 0.5");
		// The dustbin empties the whole cart.
		g.Tap("dust6");
		g.Run("wait 0.5");
		Assert.False(g.Active("player_cart_panel/lugg11"));
		foreach (var counter in new[] { "Food3", "Food5", "Food3" })
		{
			g.Tap("floor_Counters/" + counter);
			g.Run("wait 0.5");
		}
		// Three items fill the cart. The fourth fetch shows Hands Full.
		Assert.False(g.Active("Player/hand_full_anim/anim_1"));
		g.Tap("lugg8");
		g.Run("wait 0.5");
		Assert.True(g.Active("Player/hand_full_anim/anim_1"));
	}

	// The doctors of the rooms bought play one of their three breathing animations at their desks.
	[Fact]
	public void DoctorsBreatheAtTheirDesks()
	{
		var g = Play1.Level(2);
		foreach (var room in new[] { "11", "12" })
			Assert.Matches("^Dr anim=breath_Animation_[012]$", g.Run("show rooms/room" + room + "/Dr").Trim());
	}

	[Fact]
	public void AWonLevelAsksToRateUs()
	{
		// RateUsDue makes this win the one that asks. Spanish checks the prompt's own text.
		var g = Play1.Level(2, Play1.RateUsDue + Stores.Str("language_select", "spanish"));
		g.PlayOut();
		Assert.True(g.Active("UI Root/level_comp_prompt"));
		Assert.Equal("Califica tu experiencia", g.Label("UI Root/rate_us_prompt_new/Panel/rate_us_text"));
		g.RateTwoThenFiveStars();
	}

	// The level-1 tutorial turns the dustbin off with every other place, so a tap on it cannot end the tutorial.
	[Fact]
	public void DustbinIsOffDuringTheLevel1Tutorial()
	{
		var g = new Game();
		g.Run("wait 3", "tap language_prompt/Panel/ok_btn", "tap Story/skip_btn", "wait 3");
		g = Play1.Enter(g, 1);
		g.Run("wait 2");
		Assert.True(g.Active("tutorial/tut_tapKey"));
		// The dustbin tap is ignored, and the tutorial stays at its first step.
		Assert.Contains("tap ignored", g.Tap("dust6"));
		Assert.Equal(1, g.IntPref("isHospitalTutorial"));
		Assert.True(g.Active("tutorial/tut_tapKey"));
	}
}
