using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

// Hospital 2's levels (hospital2_gameplay) played at the player: from home through hospital 2's
// store into the level. Its level data is shuffled at each start, so the tests read what each
// patient asks for, as a player does (helpers of Play1).
public static class Play2
{
	// A player with hospital 2's levels open up to this one, playing it.
	public static Game Level(int level, string prefs = "")
	{
		return Stores.Play(Stores.Open(2, level, prefs), 2);
	}

	// The patients now waiting at the reception (their bubble shows their disease's room).
	public static string[] Waiting(this Game g, string room = null)
	{
		// Reception patients ask for a room number: all digits, unlike item names such as "Food3"
		// or "invoice_img". The != "" check is needed because All is true on an empty string. Only
		// cust1 to cust20 are scanned, in that order.
		return Enumerable.Range(1, 20).Select(i => "cust" + i).Where(p => g.Asks(p) != "" && g.Asks(p).All(char.IsDigit) && (room == null || g.Asks(p) == room)).ToArray();
	}

	// Fetches the item the patient asks for and brings it to where it waits.
	public static void Bring(this Game g, string patient, string to)
	{
		// The counter's name is the item the patient asks for, so this works only while the
		// patient asks for an item, not a room.
		g.Tap("floor_Counters/" + g.Asks(patient));
		g.Run("wait 0.3");
		g.Tap(to);
		g.Run("wait 0.3");
	}

	// Waits, leaving the others be, until a patient asks for this room; returns it.
	public static string WaitFor(this Game g, string room)
	{
		// At most 400 waits of 0.5 s, so about 200 seconds of game time, before it gives up.
		for (int i = 0; i < 400; i++)
		{
			var found = g.Waiting(room);
			if (found.Length > 0) return found[0];
			g.Run("wait 0.5");
		}
		throw new Exception("no patient for room " + room);
	}

	// Level 1 won before with these stars.
	public static string Stars(int stars) { return Stores.Str("mode4_level_star_key", stars + string.Concat(Enumerable.Repeat(",0", 79))); }
}

public class Hospital2PlayTests
{
	/// <summary>
	/// Prefix of the level-complete panel's labels.
	/// </summary>
	const string Done = "UI Root/level_comp_prompt/Panel/";

	[Fact]
	public void Level1StartsWithHospitalTwosClockTargetAndThreePatientsWhoNeedTablets()
	{
		var g = Play2.Level(1);
		g.Run("wait 1.1");
		Assert.Equal("01:38", g.Label("UI Root/time_label"));
		g.Tap("UI Root/brief_btn");
		Assert.Equal("30", g.Label("UI Root/brief_panel/Panel/target_value"));
		Assert.Equal("3", g.Label("UI Root/brief_panel/Panel/customer_value"));
		g.Tap("UI Root/brief_panel/Panel/close");
		// Matches the briefing's customer count of 3.
		Assert.Equal(3, (int)g.Static("Hospital2_customer_manager", "customer_total"));
		// No patient has come yet; the first one is in by 5 seconds.
		Assert.False(g.Active("cust1"));
		g.Run("wait 5");
		// The disease is shuffled at each start, so either room may be asked for.
		Assert.Contains(g.Asks("cust1"), new[] { "11", "12" });
		Assert.Contains("CustomerBar(Clone)", g.Run("show cust1"));
		g.Tap("cust1", "rooms/room" + g.Asks("cust1"));
		g.Run("wait 1");
		// Once in the room, the patient asks for the tablet.
		Assert.Equal("Food3", g.Asks("cust1"));
		g.Run("wait 10");
		// Both patients still wait at reception, listed in cust order.
		Assert.Equal(new[] { "cust2", "cust3" }, g.Waiting());
	}

	// Up to hospital 2's level 25 four patients come before anyone leaves, from level 26 three
	// (whatever hospital 1's level).
	[Theory]
	[InlineData(25, true)]
	[InlineData(26, false)]
	public void TheFirstPatientsComeByHospitalTwosLevel(int level, bool fourth)
	{
		var g = Play2.Level(level);
		g.Run("wait 17");
		Assert.True(g.Active("cust3"));
		Assert.Equal(fourth, g.Active("cust4"));
	}

	// Room upgrade 3: fee 15; carpet and reception upgraded (2, 3) and two decorations: +1 each.
	[Fact]
	public void ServingAPatientCollectsTheTabletTheRoomsFeeAndTheHospitalsBonuses()
	{
		var g = Play2.Level(1, Stores.Int("Hospital2room1_upgrade", 3) + Stores.Int("Hospital2room2_upgrade", 3) + Stores.Int("Hospital2carpet_upgrade", 2)
			+ Stores.Int("Hospital2reception_upgrade", 3) + Stores.Int("Hospital2entry_floor_upgrade", 1) + Stores.Int("Hospital2_Flowers", 1) + Stores.Int("Hospital2_curtain", 1));
		g.Run("wait 5");
		var room = g.Asks("cust1");
		// The room cust1 does not need is greyed as not empty.
		var other = room == "11" ? "12" : "11";
		g.Tap("cust1");
		Assert.True(g.Active("room_black_screen"));
		Assert.True(Play1.On(g.Child("rooms/room" + room, "entry_arrow")));
		Assert.True(Play1.On(g.Child("rooms/room" + other, "not_empty_screen")));
		g.Tap("rooms/room" + room);
		g.Run("wait 1");
		Assert.False(g.Active("room_black_screen"));
		Assert.Equal("Food3", g.Asks("cust1"));
		g.Bring("cust1", "rooms/room" + room);
		// Delivering the item clears the request; the bill comes 2.5 s later.
		Assert.Equal("", g.Asks("cust1"));
		Assert.Equal(1, g.IntPref("Hospital_Served_Medicins"));
		g.Run("wait 2.5");
		Assert.Equal("invoice_img", g.Asks("cust1"));
		g.Tap("floor_Counters/Exit_reception");
		// Tablet 35 + fee 15 + bonus 4 = 54.
		Assert.Equal("54", g.Label("UI Root/cash_amount_label"));
		Assert.Equal(4, (int)g.Static("Hospital2_customer_manager", "bonus_amount"));
		Assert.Equal(1, (int)g.Static("Hospital2_customer_manager", "customer_served"));
		Assert.Equal(1, g.IntPref("Hospital_Cure_Patients"));
		g.Run("wait 2.5");
		Assert.False(g.Active("cust1"));
	}

	// Level 1 has two teeth patients (room 11) and one lungs patient (room 12).
	[Fact]
	public void WrongOrTakenRoomsAssignNothingACounterQueuesOnceAWrongItemIsRefusedAFullCartShowsHandsFull()
	{
		var g = Play2.Level(1);
		g.Run("wait 13");
		var teeth = g.Waiting("11");
		Assert.Equal(2, teeth.Length);
		g.Tap(teeth[0], "rooms/room12");
		// Tapping the wrong room leaves the patient asking for room 11.
		Assert.Equal("11", g.Asks(teeth[0]));
		g.Tap("rooms/room11");
		g.Tap(teeth[1]);
		// Room 11 is now taken, so it is not lit for the second teeth patient.
		Assert.False(Play1.On(g.Child("rooms/room11", "entry_arrow")));
		g.Tap("rooms/room11");
		Assert.Equal("11", g.Asks(teeth[1]));
		g.Run("wait 0.5");
		g.Bring(teeth[0], "floor_Counters/Food5");
		g.Tap("rooms/room11");
		g.Run("wait 0.5");
		Assert.Equal("Food3", g.Asks(teeth[0]));
		g.Tap("floor_Counters/Food5", "floor_Counters/Food5", "floor_Counters/Food3");
		// Tapping Food3 after two Food5 taps shows order number 2 on it.
		Assert.Contains("text=\"2\"", g.Child("floor_Counters/Food3", "orderNumber"));
		g.Run("wait 0.5");
		Assert.False(g.Active("Player/hand_full_anim/anim_1"));
		// One more item than the cart holds brings up the hands-full animation.
		g.Tap("floor_Counters/Food5");
		g.Run("wait 0.5");
		Assert.True(g.Active("Player/hand_full_anim/anim_1"));
		// No item reached a patient, so nothing counts as served.
		Assert.Equal(0, g.IntPref("Hospital_Served_Medicins"));
	}

	[Fact]
	public void PatientsWhosePatienceRunsOutLeaveAndAllLostFailsTheLevel()
	{
		var g = Play2.Level(1);
		g.Run("wait 40");
		Assert.False(g.Active("cust1"));
		// By 40 s at least cust1's patience has run out; by 55 s all three have.
		Assert.True((int)g.Static("Hospital2_customer_manager", "customer_lost") >= 1);
		g.Run("wait 15");
		Assert.Equal(3, (int)g.Static("Hospital2_customer_manager", "customer_lost"));
		Assert.Equal(3, g.IntPref("Hospital_Lost_Patients"));
		Assert.True(g.Active("UI Root/level_fail_panel"));
		Assert.Equal("3", g.Label("UI Root/level_fail_panel/Panel/lost_value"));
		Assert.Contains("sprite=brown_star1", g.Run("show UI Root/level_fail_panel/Panel/star1"));
		// Stays at the starting 1300; a failed level pays nothing.
		Assert.Equal(1300, g.IntPref("Total_money"));
		// A fail leaves level 1 with no stars and the current level at 1.
		Assert.StartsWith("0,0", g.Pref("mode4_level_star_key"));
		Assert.Equal(1, g.IntPref("current_level_mode4"));
		g.Tap("UI Root/level_fail_panel/Panel/home");
		Assert.Contains("scene loaded: home", g.Run("wait 3"));
	}

	// Three patients, 40 coins each (tablet 35 + fee 5): 120 reaches 3 stars (0.7 x 120).
	[Fact]
	public void ServingEveryPatientGivesThreeStarsTheCoinsAndTheNextLevel()
	{
		var g = Play2.Level(1);
		// Each served entry names the patient, its item and where it took it.
		Assert.All(g.PlayOut(), s => Assert.Contains(" Food3 room", s));
		Assert.Equal("120", g.Label(Done + "earning_value"));
		Assert.Equal("3", g.Label(Done + "served_value"));
		Assert.Equal("0", g.Label(Done + "lost_value"));
		Assert.Contains("sprite=yellow_star1", g.Run("show \"" + Done + "star3\""));
		Assert.StartsWith("3,0", g.Pref("mode4_level_star_key"));
		// Level 2 is unlocked.
		Assert.StartsWith("1,1,0", g.Pref("mode4_level_unlock_key"));
		Assert.Equal(2, g.IntPref("current_level_mode4"));
		Assert.Equal(1420, g.IntPref("Total_money"));
		Assert.Equal(120, g.IntPref("Hospital_Total_Earn_Coin"));
		Assert.Equal(120, g.IntPref("submit_score_key"));
		g.Tap(Done + "next_level");
		Assert.Contains("scene loaded: hospital2_store", g.Run("wait 3"));
		Assert.Equal("2", g.Label("UI Root/briefing_panel/Panel/level_no"));
	}

	[Fact]
	public void AWonLevelAsksToRateUs()
	{
		var g = Play2.Level(1, Play1.RateUsDue + Stores.Str("language_select", "spanish"));
		g.PlayOut();
		Assert.True(g.Active("UI Root/level_comp_prompt"));
		Assert.Equal("Califica tu experiencia", g.Label("UI Root/rate_us_prompt_new/Panel/rate_us_text"));
		g.RateTwoThenFiveStars();
	}

	// One patient served (40 >= target 30, below 60 for two stars), two lost: one star; the two
	// stars won before stay.
	[Fact]
	public void OneStarWithLostPatientsStillPassesAndKeepsTheBestStars()
	{
		// Level 1 was already won with two stars.
		var g = Play2.Level(1, Play2.Stars(2));
		g.Run("wait 5");
		var room = "rooms/room" + g.Asks("cust1");
		g.Tap("cust1", room);
		g.Run("wait 1");
		g.Bring("cust1", room);
		g.Run("wait 2.5");
		g.Tap("floor_Counters/Exit_reception");
		// Long enough for the other two patients to run out of patience.
		g.Run("wait 50");
		Assert.True(g.Active("UI Root/level_comp_prompt"));
		Assert.Equal("40", g.Label(Done + "earning_value"));
		Assert.Equal("2", g.Label(Done + "lost_value"));
		Assert.Contains("sprite=brown_star1", g.Run("show \"" + Done + "star2\""));
		// Keeps the 2 stars won before, not the 1 star earned now.
		Assert.StartsWith("2,0", g.Pref("mode4_level_star_key"));
		Assert.Equal(2, g.IntPref("current_level_mode4"));
		// 1300 + 40 = 1340.
		Assert.Equal(1340, g.IntPref("Total_money"));
	}

	// From level 2 one star is half the level's most money (target 60 of 120) and two stars 70%:
	// two patients served (80), one lost, is one star.
	[Fact]
	public void FromLevel2TwoStarsTakeSeventyPercentOfTheLevelsMostMoney()
	{
		var g = Play2.Level(2);
		g.PlayUntil(() => (int)g.Static("Hospital2_customer_manager", "customer_served") == 2, new Dictionary<string, string>());
		// Up to 120 seconds for the level to end.
		for (int i = 0; i < 120 && !g.Result(); i++) g.Run("wait 1");
		g.Run("wait 5.5");
		Assert.Equal("80", g.Label(Done + "earning_value"));
		Assert.Contains("sprite=yellow_star1", g.Run("show \"" + Done + "star1\""));
		Assert.Contains("sprite=brown_star1", g.Run("show \"" + Done + "star2\""));
	}

	[Fact]
	public void PauseStopsTheClockResumeGoesOnRestartReturnsToTheStoreOfTheSameLevel()
	{
		var g = Play2.Level(1);
		g.Run("wait 2");
		g.Tap("UI Root/pause_btn");
		Assert.True(g.Active("UI Root/pause_pmpt"));
		var clock = g.Label("UI Root/time_label");
		g.Run("wait 5");
		Assert.Equal(clock, g.Label("UI Root/time_label"));
		// Without the pause, cust1 would have come by 5 seconds.
		Assert.False(g.Active("cust1"));
		g.Tap("UI Root/pause_pmpt/Panel/resume");
		g.Run("wait 2");
		Assert.NotEqual(clock, g.Label("UI Root/time_label"));
		g.SentToBackgroundPausesBackResumes();
		g.Tap("UI Root/pause_btn", "UI Root/pause_pmpt/Panel/restart");
		Assert.Contains("scene loaded: hospital2_store", g.Run("wait 3"));
		// Restarting keeps level 1 as the current level.
		Assert.Equal(1, g.IntPref("current_level_mode4"));
		Assert.Equal("1", g.Label("UI Root/briefing_panel/Panel/level_no"));
	}

	// Level 4: two walk-ins and a sofa patient (two tablets, the second on the sofa); level 5
	// (kidney room bought): three walk-ins and a couple whose child reads the newspaper (Food5) on
	// the sofa while the parent takes its two tablets in the room; the couple pays once.
	[Theory]
	[InlineData(4, "", " Food3 sofa", "155")]
	[InlineData(5, "Hospital2room14_buy", "_child Food5 sofa", "205")]
	public void SofaAndCouplePatientsAreServedOnTheSofaAndTheLevelEnds(int level, string room, string sofa, string earned)
	{
		var g = Play2.Level(level, room == "" ? "" : Stores.Int(room, 1));
		var served = g.PlayOut();
		// Exactly one patient is served on the sofa.
		Assert.Single(served, s => s.EndsWith(sofa));
		Assert.Equal(earned, g.Label(Done + "earning_value"));
		Assert.Equal("0", g.Label(Done + "lost_value"));
	}

	// Level 19 (X-ray room bought): the X-ray patient's 5-second scan behind the closed door; the
	// X-ray (100) and the room's fee (5) are on its bill.
	[Fact]
	public void XRayPatientIsScannedForFiveSecondsAndPaysForTheXRay()
	{
		var g = Play2.Level(19, Stores.Int("Hospital2room14_buy", 1) + Stores.Int("Hospital2room18_buy", 1) + Stores.Int("Hospital2room19_buy", 1));
		var patient = g.WaitFor("19");
		g.Tap(patient, "rooms/room19");
		g.Run("wait 1");
		Assert.True(g.Active("rooms/room19/Xray_Bar"));
		Assert.Contains("animation=Xray_Door_Close", g.Run("show rooms/room19/upgrade1/door"));
		g.Run("wait 5");
		Assert.False(g.Active("rooms/room19/Xray_Bar"));
		Assert.Equal("invoice_img", g.Asks(patient));
		// A failed parse leaves cash at 0. The loop below taps until the bill is collected.
		int.TryParse(g.Label("UI Root/cash_amount_label"), out int cash);
		while (g.Asks(patient) == "invoice_img") g.Tap("floor_Counters/Exit_reception");
		// X-ray 100 + fee 5 = 105.
		Assert.Equal(cash + 105, int.Parse(g.Label("UI Root/cash_amount_label")));
	}

	// Level 25 (its rooms bought): the old patient waits for the wheelchair; the nurse brings it,
	// wheels the patient to the room of its disease, and after its item back out to pay.
	[Fact]
	public void OldPatientRidesTheWheelchairToItsRoomAndBackOut()
	{
		var g = Play2.Level(25, string.Concat(new[] { 14, 16, 18, 19 }.Select(r => Stores.Int("Hospital2room" + r + "_buy", 1))));
		// Room 7 is the wheelchair stand.
		var patient = g.WaitFor("7");
		g.Tap(patient);
		// Only the wheelchair stand is open to the old patient; the other rooms are greyed.
		Assert.False(Play1.On(g.Child("rooms/room7", "not_empty_screen")));
		Assert.True(Play1.On(g.Child("rooms/room11", "not_empty_screen")));
		g.Tap("rooms/room7");
		g.Run("wait 1");
		// The wheelchair waits at the stand until the second tap on room 7.
		Assert.True(Play1.On(g.Child("rooms/room7", "wheel_chair")));
		g.Tap("rooms/room7");
		g.Run("wait 0.5");
		Assert.False(Play1.On(g.Child("rooms/room7", "wheel_chair")));
		Assert.Contains(patient, g.Run("show Player/Wheel_chair_back"));
		// Single fails unless exactly one room is lit for the rider.
		var room = new[] { "11", "12", "14", "16", "18" }.Single(r => Play1.On(g.Child("rooms/room" + r, "entry_arrow")));
		g.Tap("rooms/room" + room);
		g.Run("wait 1");
		Assert.DoesNotContain(patient, g.Run("show Player"));
		// Leaving the patient in its room returns the wheelchair to the stand.
		Assert.True(Play1.On(g.Child("rooms/room7", "wheel_chair")));
		g.Bring(patient, "rooms/room" + room);
		// After its item, the patient asks for the wheelchair to go back out.
		Assert.Equal("wheel_chair", g.Asks(patient));
		Assert.True(g.Active("room_black_screen"));
		g.Tap("rooms/room7");
		g.Run("wait 1");
		Assert.True(Play1.On(g.Child("rooms/room7", "wheel_chair")));
		Assert.Equal("invoice_img", g.Asks(patient));
	}

	// Level 25: while the old patient rides, another waiting patient is given its room and the
	// nurse fetches its item with the wheelchair: the ride keeps its own room (18), the patient
	// stays seated, and a tap on it lights room 18 again; it is wheeled there and the level ends.
	[Fact]
	public void OldPatientRidingKeepsItsRoomWhileAnotherIsGivenOneAndIsPickedAgainOnTheWheelchair()
	{
		var g = Play2.Level(25, string.Concat(new[] { 14, 16, 18, 19 }.Select(r => Stores.Int("Hospital2room" + r + "_buy", 1))));
		var patient = g.WaitFor("7");
		g.Tap(patient, "rooms/room7");
		g.Run("wait 1");
		g.Tap("rooms/room7");
		g.Run("wait 0.5");
		Assert.False(Play1.On(g.Child("rooms/room7", "room_grey")));
		// Room 18 is the ride's own room and stays lit.
		Assert.True(Play1.On(g.Child("rooms/room18", "entry_arrow")));
		string other = null, room = null;
		// Skips anyone asking for 18, the ride's room, or 19; up to 200 waits of 0.5 s.
		for (int i = 0; i < 200 && other == null; i++, g.Run("wait 0.5"))
			other = g.Waiting().FirstOrDefault(p => g.Asks(p) != "18" && g.Asks(p) != "19");
		room = g.Asks(other);
		g.Tap(other, "rooms/room" + room);
		g.Run("wait 4");
		g.Bring(other, "rooms/room" + room);
		g.Run("wait 4");
		Assert.Contains(patient, g.Run("show Player/Wheel_chair_back"));
		g.Tap(patient);
		Assert.True(Play1.On(g.Child("rooms/room18", "entry_arrow")));
		g.Tap("rooms/room18");
		g.Run("wait 1");
		Assert.DoesNotContain(patient, g.Run("show Player"));
		// The two patients are pinned to these rooms while the level is played out.
		g.PlayOut(other + ":" + room, patient + ":18");
		Assert.True(g.Result());
		Assert.DoesNotContain("exception", g.Output);
	}

	// Level 26 without room 18 (the old patient's room): the nurse leaves the wheelchair at the
	// stand, the old patient waits there on its patience while she serves the others, then it
	// leaves, and the level ends.
	[Fact]
	public void OldPatientWhoseRoomIsNotBoughtWaitsAtTheStandWhileTheNurseServesOnThenLeaves()
	{
		// Room 18 is not bought here.
		var g = Play2.Level(26, string.Concat(new[] { 14, 16, 19 }.Select(r => Stores.Int("Hospital2room" + r + "_buy", 1))));
		var patient = g.WaitFor("7");
		g.Tap(patient, "rooms/room7");
		g.Run("wait 1");
		g.Tap("rooms/room7");
		g.Run("wait 3");
		Assert.True(Play1.On(g.Child("rooms/room7", "wheel_chair")));
		Assert.DoesNotContain(patient, g.Run("show Player"));
		// The patient's patience bar keeps running while it waits at the stand.
		Assert.True(Play1.On(g.Child(patient, "CustomerBar(Clone)")));
		var rooms = new Dictionary<string, string>();
		// The same room map is passed to both calls.
		var served = g.PlayUntil(() => !g.Active(patient), rooms);
		Assert.NotEmpty(served);
		g.PlayUntil(g.Result, rooms);
		Assert.True(g.Result());
		Assert.DoesNotContain("exception", g.Output);
	}
}
