/*
 * Handles Google Play in-app billing through Prime31's GoogleIAB. Handlers attach in OnEnable and
 * detach in OnDisable; Start initialises billing, and billing support triggers an inventory query
 * whose prices fill GooglePrice. Each completed purchase ends in Purchased, which grants by the
 * product's position in skus and raises static flags that other code reads.
 */
using System.Collections.Generic;
using UnityEngine;
using Prime31;

public class StoreManagerScript : MonoBehaviour {
	/// <summary>
	/// Indexed like skus; an entry stays null when no price came back for that product.
	/// </summary>
	public static string[] GooglePrice = new string[15];
	public static int isInApp;
	public static bool isInterestialAds, isRemoveAds, isUnlimited_energy, isOnceUpdateValue, isOnceUpdateModeValue;

	public int[] gems_pack_amount;
	public int newyear_coins;
	public int newyear_gems;

	/// <summary>
	/// Position gives the meaning: 0–5 are gem packs paid from gems_pack_amount[i], 6–11 coin
	/// packs, 12 the mode unlock, 13 unlimited energy, 14 the new-year pack.
	/// </summary>
	string[] skus = { "crazygames.games.hr.pack1", "crazygames.games.hr.pack2", "crazygames.games.hr.pack3", "crazygames.games.hr.pack4", "crazygames.games.hr.pack5", "crazygames.games.hr.pack6", "crazygames.games.hr.1500coins", "crazygames.games.hr.4000coins", "crazygames.games.hr.12000coins", "crazygames.games.hr.28000coins", "crazygames.games.hr.50000coins", "crazygames.games.hr.120000coins", "crazygames.games.hr.hospitalpurchase_2", "crazygames.games.hr.unlimitedenergy", "crazygames.games.hr.newyearpack1" };

	void OnEnable () {
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
	}

	void OnDisable () {
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
	}

	void Start () {
		isUnlimited_energy = PlayerPrefsX.GetBool ("isUnlimited_energy");
		GoogleIAB.init ("your public key");
	}

	void billingSupportedEvent () {
		GoogleIAB.queryInventory (skus);
	}

	void queryInventorySucceededEvent (List<GooglePurchase> purchases, List<GoogleSkuInfo> skuInfos) {
		foreach (GoogleSkuInfo info in skuInfos) {
			int i = System.Array.IndexOf (skus, info.productId);
			if (i >= 0) {
				GooglePrice [i] = info.price;
			}
		}
	}

	// the packs (gems and coins) are consumed and granted once consumed; the rest stay owned
	void purchaseSucceededEvent (GooglePurchase purchase) {
		// Products before index 12 are consumed so they can be bought again and are granted only
		// once consumption succeeds; the rest are granted at once.
		if (System.Array.IndexOf (skus, purchase.productId) < 12) {
			GoogleIAB.consumeProduct (purchase.productId);
		} else {
			Purchased (purchase.productId);
		}
	}

	void consumePurchaseSucceededEvent (GooglePurchase purchase) {
		Purchased (purchase.productId);
	}

	void Purchased (string productId) {
		int i = System.Array.IndexOf (skus, productId);
		if (i < 0) {
			return;
		}
		if (i < 6) {
			PlayerPrefs.SetInt ("Total_gem", PlayerPrefs.GetInt ("Total_gem") + gems_pack_amount [i]);
		} else if (i < 12) {
			// The coin amount comes from the id: a suffix of 1500coins loses the prefix and the
			// word coins, leaving 1500.
			int coins = int.Parse (productId.Substring ("crazygames.games.hr.".Length).Replace ("coins", string.Empty));
			PlayerPrefs.SetInt ("Total_money", PlayerPrefs.GetInt ("Total_money") + coins);
		} else if (i == 12) {
			PlayerPrefsX.SetBool ("isModeUnlock_byInapp", true);
			isOnceUpdateModeValue = true;
		} else if (i == 13) {
			PlayerPrefsX.SetBool ("isUnlimited_energy", true);
			isUnlimited_energy = true;
		} else {
			PlayerPrefs.SetInt ("Total_money", PlayerPrefs.GetInt ("Total_money") + newyear_coins);
			PlayerPrefs.SetInt ("Total_gem", PlayerPrefs.GetInt ("Total_gem") + newyear_gems);
		}
		// Any grant marks the player as a buyer and sets isOnceUpdateValue so other code refreshes
		// its shown values.
		isInApp = 1;
		PlayerPrefs.SetInt ("isInApp", isInApp);
		isOnceUpdateValue = true;
	}
}
