/*
 * Drives the home screen's shop and its confirmation prompt, and checks each purchase in two
 * places: the stored prefs read by IntPref and Pref, and the labels the player sees, which can lag
 * while they count up. Trades paid in gems settle at once. Real-money products go through the
 * billing type that Pay switches to paid; without Pay, those taps only log "not paid" and grant
 * nothing. Each test begins its own game with Home.Start, optionally seeded with key and value
 * pairs.
 */
using System.Linq;
using Xunit;

public class ShopTests
{
	/// <summary>
	/// Path prefixes from Home for the scene root, the shop and the confirmation prompt; every path
	/// below is appended to one of them.
	/// </summary>
	const string R = Home.Root, S = Home.Shop, C = Home.Confirm;
	const string Coins = R + "base_ui/money_bg/bg/coin_label", Gems = R + "base_ui/diamond_bg/bg/gem_label", Energy = R + "base_ui/energy_bg/bg/energy_label";

	/// <summary>
	/// Calls the static payPurchases of the billing type with true, through reflection, so later
	/// real-money taps report "consumed" or "already owned" instead of "not paid".
	/// </summary>
	static void Pay(Game g) { g.Type("Prime31.GoogleIAB").GetMethod("payPurchases").Invoke(null, new object[] { true }); }

	[Fact]
	public void EnergyForGemsChecksThePackFitsAndTheGemsSuffice()
	{
		// The first pack adds 5 energy (8 becomes 13 below), and 12 + 5 = 17 is over the 15 cap,
		// so no confirmation opens and the shop shows a warning instead.
		var g = Home.Start(Home.Energy(12, 3 * 1800));
		g.Tap(R + "base_ui/energy_bg/bg/buy_energy");
		Assert.True(g.Active(S + "Energy_purchase"));
		g.Tap(S + "Energy_purchase/Energy1/buy_btn");
		Assert.False(g.Active(R + "In_appConfirmationPrompt"));
		Assert.Equal("Purchase lower energy pack !!", g.Label(S + "puchase_low_energypack"));

		// With 8 energy the pack fits: energy becomes 13, gems 6, and the refill pref 10001 is
		// recomputed as the 2 missing points times 1800, giving 3600.
		g = Home.Start(Home.Energy(8, 7 * 1800));
		g.Tap(R + "base_ui/energy_bg/bg/buy_energy");
		g.Tap(S + "Energy_purchase/Energy1/buy_btn");
		Assert.Equal("5", g.Label(C + "Coin/coin_amount"));
		g.Tap(C + "Coin/buy_btn_coin");
		Assert.Equal(13, g.IntPref("Total_energy"));
		Assert.Equal(6, g.IntPref("Total_gem"));
		Assert.Equal("6", g.Label(Gems));
		Assert.Equal("3600", g.Pref("10001"));
		Assert.True(g.Active(C + "Energy_Anim"));
		// The bar label is read only after 2.1 s, once Energy_Anim has run; by then the shop
		// prompt has closed.
		g.Run("wait 2.1");
		Assert.Equal("13/15", g.Label(Energy));
		Assert.False(g.Active(R + "In_appPrompt"));

		// At 13 energy the third pack does not fit either, so again no confirmation opens.
		g.Tap(R + "base_ui/energy_bg/bg/buy_energy");
		g.Tap(S + "Energy_purchase/Energy3/buy_btn");
		Assert.False(g.Active(R + "In_appConfirmationPrompt"));
		// A fresh game with 2 energy and 7 gems: the third pack fits but costs more than 7 gems,
		// so buying shows notGemsLbl, energy stays 2, and 0.6 s later the gem tab replaces the
		// prompt.
		g = Home.Start(Home.Energy(2, 13 * 1800).Concat(new object[] { "Total_gem", 7 }).ToArray());
		g.Tap(R + "base_ui/energy_bg/bg/buy_energy");
		g.Tap(S + "Energy_purchase/Energy3/buy_btn");
		g.Tap(C + "Coin/buy_btn_coin");
		Assert.True(g.Active(C + "notGemsLbl"));
		Assert.Equal(2, g.IntPref("Total_energy"));
		g.Run("wait 0.6");
		Assert.False(g.Active(R + "In_appConfirmationPrompt"));
		Assert.True(g.Active(S + "GemsInApp"));
	}

	[Fact]
	public void CoinsForGems()
	{
		// Starting from 1300 coins and 10 gems, one GemCoins tap costs 5 gems and adds 2000 coins,
		// giving 3300 and 5.
		var g = Home.Start();
		g.Tap(R + "base_ui/money_bg/bg/buy_coin");
		g.Tap(S + "CoinInApp/GemCoins/buy_btn");
		Assert.Equal(3300, g.IntPref("Total_money"));
		Assert.Equal(5, g.IntPref("Total_gem"));
		Assert.Equal("3300", g.Label(Coins));
		// The second tap spends the last 5 gems (5300 coins, 0 gems); the third tap changes
		// nothing, shows notGemsLbl and then opens the gem tab.
		g.Tap(S + "CoinInApp/GemCoins/buy_btn");
		g.Tap(S + "CoinInApp/GemCoins/buy_btn");
		Assert.Equal(0, g.IntPref("Total_gem"));
		Assert.Equal(5300, g.IntPref("Total_money"));
		Assert.True(g.Active(C + "notGemsLbl"));
		g.Run("wait 0.6");
		Assert.True(g.Active(S + "GemsInApp"));
	}

	[Fact]
	public void RealMoneyProductsShowStorePricesAndUnpaidGrantNothing()
	{
		// No Pay here: the buttons show the billing prices, and each real-money tap below only
		// logs "not paid".
		var g = Home.Start();
		g.Tap(R + "base_ui/money_bg/bg/buy_coin");
		Assert.Equal("$4.99", g.Label(S + "CoinInApp/Coin3/buy_btn/amount"));
		Assert.True(g.Active(S + "CoinInApp/RemoveAds_Text"));
		g.Tap(S + "CoinInApp/Coin3/buy_btn");
		Assert.Equal("12000", g.Label(C + "Coin/coin_amount"));
		// Tap returns the log that the tap produced, so the billing message is checked from it.
		Assert.Contains("billing: crazygames.games.hr.12000coins not paid", g.Tap(C + "Coin/buy_btn_coin"));
		g.Tap(S + "gem_tab");
		g.Tap(S + "GemsInApp/Gems6/buy_btn");
		Assert.Contains("pack6 not paid", g.Tap(C + "Coin/buy_btn"));
		g.Tap(R + "base_ui/Energy_purchase_btn");
		Assert.Equal("$3.99", g.Label(R + "Energy_purchased_Prompt/Panel/buy_btn/amount"));
		Assert.Contains("unlimitedenergy not paid", g.Tap(R + "Energy_purchased_Prompt/Panel/buy_btn"));
		g.Tap(R + "level_screen_scroll/mode4_go");
		Assert.Contains("hospitalpurchase_2 not paid", g.Tap(R + "mode_4_purchase_prompt/Panel/bg2/ok_Btn"));
		Assert.Contains("newyearpack1 not paid", g.Tap(R + "newYearIn_appPrompt/buy_btn"));
		// After every unpaid tap, coins, gems, mode4_unlock and isInApp keep their starting
		// values, and the unlimited-energy button is still there.
		g.Run("wait 1.1");
		Assert.Equal(1300, g.IntPref("Total_money"));
		Assert.Equal(10, g.IntPref("Total_gem"));
		Assert.Equal("0", g.Pref("mode4_unlock"));
		Assert.Equal("(none)", g.Pref("isInApp"));
		Assert.Equal("1300", g.Label(Coins));
		Assert.True(g.Active(R + "base_ui/Energy_purchase_btn"));
	}

	[Fact]
	public void PaidPacksGrantTheirGoodsAndTheLabelsRoll()
	{
		var g = Home.Start();
		Pay(g);
		// The New Year pack adds 5000 coins and 50 gems (1300 → 6300, 10 → 60), sets isInApp to 1
		// and closes its prompt.
		g.Tap(R + "newYearIn_appPrompt/buy_btn");
		g.Run("wait 1.1");
		Assert.Equal("6300", g.Label(Coins));
		Assert.Equal("60", g.Label(Gems));
		Assert.False(g.Active(R + "newYearIn_appPrompt"));
		Assert.Equal("1", g.Pref("isInApp"));
		g.Tap(R + "base_ui/newyear_btn");
		// A second purchase logs "already owned", opens item_ownedPrompt and leaves coins at 6300.
		Assert.Contains("newyearpack1 item already owned", g.Tap(R + "newYearIn_appPrompt/buy_btn"));
		g.Run("wait 0.1");
		Assert.Equal("Item Already Owned!", g.Label(R + "item_ownedPrompt/Panel/Label"));
		Assert.True(g.Active(R + "item_ownedPrompt"));
		Assert.Equal(6300, g.IntPref("Total_money"));

		g.Tap(R + "base_ui/money_bg/bg/buy_coin");
		Assert.False(g.Active(S + "CoinInApp/RemoveAds_Text"));
		g.Tap(S + "CoinInApp/Coin3/buy_btn");
		// 6300 + 12000 = 18300 is stored at once, but the coin label counts up: midway it is
		// strictly between the two totals, and by 1.1 s it reads 18300.
		Assert.Contains("12000coins consumed", g.Tap(C + "Coin/buy_btn_coin"));
		Assert.Equal(18300, g.IntPref("Total_money"));
		g.Run("wait 0.5");
		Assert.InRange(int.Parse(g.Label(Coins)), 6301, 18299);
		g.Run("wait 0.6");
		Assert.Equal("18300", g.Label(Coins));
		Assert.False(g.Active(R + "In_appPrompt"));

		// Two Gems3 purchases, made with no wait between them, add 75 gems each: 60 + 150 = 210
		// once the label settles.
		for (int i = 0; i < 2; i++)
		{
			g.Tap(R + "base_ui/diamond_bg/bg/buy_gems");
			g.Tap(S + "GemsInApp/Gems3/buy_btn");
			g.Tap(C + "Coin/buy_btn");
		}
		g.Run("wait 1.1");
		Assert.Equal("210", g.Label(Gems));
		// After a paid pack, a restart shows no banner ad.
		Assert.DoesNotContain("ad: banner shown", Home.Restart(g).Output);
	}

	[Fact]
	public void PaidUnlimitedEnergyAndHospitalTwoUnlock()
	{
		// Paying for unlimited energy sets isUnlimited_energy, shows 15/15 and hides both energy
		// purchase buttons.
		var g = Home.Start(Home.Energy(6, 9 * 1800));
		Pay(g);
		g.Tap(R + "base_ui/Energy_purchase_btn");
		g.Tap(R + "Energy_purchased_Prompt/Panel/buy_btn");
		g.Run("wait 0.1");
		Assert.Equal("1", g.Pref("isUnlimited_energy"));
		Assert.Equal("15/15", g.Label(Energy));
		Assert.False(g.Active(R + "base_ui/Energy_purchase_btn"));
		Assert.False(g.Active(R + "base_ui/energy_bg/bg/buy_energy"));

		// Buying hospital 2 sets mode4_unlock to 1 and opens its tutorial; the unlock prompt's ok
		// then moves the value to 2.
		g.Tap(R + "level_screen_scroll/mode4_go");
		g.Tap(R + "mode_4_purchase_prompt/Panel/bg2/ok_Btn");
		g.Run("wait 0.1");
		Assert.Equal("1", g.Pref("mode4_unlock"));
		Assert.True(g.Active(R + "Tutorial/tut_UnlockMode"));
		g.Tap(R + "level_screen_scroll/mode4_go");
		Assert.True(g.Active(R + "mode_4_unlock_prompt"));
		g.Tap(R + "mode_4_unlock_prompt/Panel/bg2/ok_Btn");
		Assert.Equal("2", g.Pref("mode4_unlock"));

		// The label follows isUnlimited_energy rather than the stored count of 2.
		g = Home.Restart(g, "Total_energy", 2);
		Assert.Equal("15/15", g.Label(Energy));
	}

	[Fact]
	public void RewardedVideosFromTheHomeOfferAndTheShopPayTheirRewards()
	{
		// The daily bonus was last taken 24 hours ago; closing both prompts leads to the home
		// video offer, worth 50 coins (1300 → 1350).
		var g = Home.Start("dailybonus_date", Home.Ago(24 * 60), "daily_bonus_day", 1);
		g.Tap(R + "newYearIn_appPrompt/cross_btn");
		g.Tap(R + "daily_bonus_panel/Panel/close_btn");
		Assert.True(g.Active(R + "watch_video_prompt"));
		Assert.Contains("ad: rewarded video played", g.Tap(R + "watch_video_prompt/Panel/videoBg/okBtn"));
		Assert.True(g.Active(R + "VideoAddCongoPrompt"));
		Assert.Equal("50", g.Label(R + "VideoAddCongoPrompt/videoBg/videoAmount"));
		g.Tap(R + "VideoAddCongoPrompt/videoBg/okBtn");
		Assert.Equal(1350, g.IntPref("Total_money"));
		Assert.Equal("1350", g.Label(Coins));
		Assert.False(g.Active(R + "VideoAddCongoPrompt"));

		// The shop's coin video pays 500 (1350 → 1850) and its gem video pays 6 (10 → 16).
		g.Tap(R + "base_ui/money_bg/bg/buy_coin");
		g.Tap(S + "CoinInApp/Coin2/buy_btn");
		Assert.Equal("500", g.Label(R + "VideoAddCongoPrompt/videoBg/videoAmount"));
		g.Tap(R + "VideoAddCongoPrompt/videoBg/okBtn");
		Assert.Equal(1850, g.IntPref("Total_money"));
		g.Tap(S + "gem_tab");
		g.Tap(S + "GemsInApp/Gems2/buy_btn");
		g.Tap(R + "VideoAddCongoPrompt/videoBg/okBtn");
		Assert.Equal(16, g.IntPref("Total_gem"));
		Assert.Equal("16", g.Label(Gems));
		// The energy video uses the video_energy sprite and leaves Total_energy at 25.
		g.Tap(S + "energy_tab");
		g.Tap(S + "Energy_purchase/Energy2/buy_btn");
		Assert.Contains("sprite=video_energy", g.Run("show \"" + R + "VideoAddCongoPrompt/videoBg/reward_img\""));
		g.Tap(R + "VideoAddCongoPrompt/videoBg/okBtn");
		Assert.Equal(25, g.IntPref("Total_energy"));
	}
}
