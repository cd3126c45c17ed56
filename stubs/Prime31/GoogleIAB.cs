// Stand-in for Prime31's Google in-app billing plug-in (GoogleIAB, GoogleIABManager): the Play
// store's product catalogue with its prices, answered to a query; purchases and consumption
// reported through GoogleIABManager's events. Every purchase is answered as not paid, unless a
// test's own call to payPurchases(true) sets it to pay; a product paid and not consumed stays
// owned while the player runs, and buying it again is refused as already owned.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public class GoogleSkuInfo
	{
		public string productId;
		public string price;
	}

	public class GooglePurchase
	{
		public string productId;
		public string developerPayload;
	}

	public static class GoogleIABManager
	{
		public static event Action billingSupportedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<GooglePurchase> consumePurchaseSucceededEvent;

		internal static void BillingSupported() { billingSupportedEvent?.Invoke(); }
		internal static void QueryInventorySucceeded(List<GooglePurchase> p, List<GoogleSkuInfo> s) { queryInventorySucceededEvent?.Invoke(p, s); }
		internal static void PurchaseSucceeded(GooglePurchase p) { purchaseSucceededEvent?.Invoke(p); }
		internal static void PurchaseFailed(string error, int response) { purchaseFailedEvent?.Invoke(error, response); }
		internal static void ConsumePurchaseSucceeded(GooglePurchase p) { consumePurchaseSucceededEvent?.Invoke(p); }
	}

	public static class GoogleIAB
	{
		// Play billing response codes.
		const int USER_CANCELED = 1, ITEM_UNAVAILABLE = 4, ITEM_ALREADY_OWNED = 7;

		static readonly Dictionary<string, string> catalogue = new Dictionary<string, string>
		{
			{ "crazygames.games.hr.pack1", "$0.99" }, { "crazygames.games.hr.pack2", "$1.99" },
			{ "crazygames.games.hr.pack3", "$4.99" }, { "crazygames.games.hr.pack4", "$9.99" },
			{ "crazygames.games.hr.pack5", "$19.99" }, { "crazygames.games.hr.pack6", "$49.99" },
			{ "crazygames.games.hr.1500coins", "$0.99" }, { "crazygames.games.hr.4000coins", "$1.99" },
			{ "crazygames.games.hr.12000coins", "$4.99" }, { "crazygames.games.hr.28000coins", "$9.99" },
			{ "crazygames.games.hr.50000coins", "$14.99" }, { "crazygames.games.hr.120000coins", "$29.99" },
			{ "crazygames.games.hr.hospitalpurchase_2", "$2.99" }, { "crazygames.games.hr.unlimitedenergy", "$3.99" },
			{ "crazygames.games.hr.newyearpack1", "$1.99" },
		};
		static readonly Dictionary<string, GooglePurchase> owned = new Dictionary<string, GooglePurchase>();
		static bool paying;

		// For tests only: whether purchases from now on are paid.
		public static void payPurchases(bool pay) { paying = pay; }

		public static void init(string publicKey) { GoogleIABManager.BillingSupported(); }

		public static bool areSubscriptionsSupported() { return false; }

		public static void queryInventory(string[] skus)
		{
			var purchases = new List<GooglePurchase>();
			var infos = new List<GoogleSkuInfo>();
			foreach (var sku in skus)
			{
				if (catalogue.TryGetValue(sku, out var price)) infos.Add(new GoogleSkuInfo { productId = sku, price = price });
				if (owned.TryGetValue(sku, out var p)) purchases.Add(p);
			}
			GoogleIABManager.QueryInventorySucceeded(purchases, infos);
		}

		public static void purchaseProduct(string sku, string developerPayload)
		{
			if (!catalogue.ContainsKey(sku)) Fail(sku, "item unavailable", ITEM_UNAVAILABLE);
			else if (owned.ContainsKey(sku)) Fail(sku, "item already owned", ITEM_ALREADY_OWNED);
			else if (!paying) Fail(sku, "not paid", USER_CANCELED);
			else
			{
				var p = new GooglePurchase { productId = sku, developerPayload = developerPayload };
				owned[sku] = p;
				EngineLoop.Out.WriteLine("billing: " + sku + " paid " + catalogue[sku]);
				GoogleIABManager.PurchaseSucceeded(p);
			}
		}

		public static void consumeProduct(string sku)
		{
			if (!owned.TryGetValue(sku, out var p)) return;
			owned.Remove(sku);
			EngineLoop.Out.WriteLine("billing: " + sku + " consumed");
			GoogleIABManager.ConsumePurchaseSucceeded(p);
		}

		static void Fail(string sku, string error, int response)
		{
			EngineLoop.Out.WriteLine("billing: " + sku + " " + error);
			GoogleIABManager.PurchaseFailed(error, response);
		}
	}
}
