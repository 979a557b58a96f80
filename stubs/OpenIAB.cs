// Stand-in for the store's billing library (OnePF OpenIAB). No store is reached: each request is
// written to Host.Log, and the store answers unpaid. Only a test's own call may approve a purchase.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace OnePF
{
	public enum SearchStrategy { INSTALLER_THEN_BEST_FIT }
	public enum OptionsVerifyMode { VERIFY_EVERYTHING }
	public class Inventory { }

	public class Options
	{
		public SearchStrategy storeSearchStrategy;
		public int checkInventoryTimeoutMs, discoveryTimeoutMs;
		public bool checkInventory;
		public OptionsVerifyMode verifyMode;
		public Dictionary<string, string> storeKeys;
		public string[] prefferedStoreNames, availableStoreNames;
	}

	public class Purchase
	{
		public string Sku;
		public override string ToString() { return "Purchase " + Sku; }
	}

	public static class OpenIAB_Android { public const string STORE_GOOGLE = "com.google.play"; }

	public static class OpenIABEventManager
	{
		public static event Action<Purchase> purchaseSucceededEvent;
		public static event Action<int, string> purchaseFailedEvent;
		internal static void Succeeded(Purchase p) { purchaseSucceededEvent?.Invoke(p); }
		internal static void Failed(int code, string message) { purchaseFailedEvent?.Invoke(code, message); }
		internal static void Reset() { purchaseSucceededEvent = null; purchaseFailedEvent = null; }
	}

	public static class OpenIAB
	{
		static bool approveNext;

		/// <summary>For tests only: the store approves the next purchase instead of answering unpaid.</summary>
		public static void ApproveNextPurchaseInTest() { approveNext = true; }

		public static void mapSku(string sku, string storeName, string storeSku) { Host.Write("OpenIAB map " + sku); }
		public static void init(Options options) { Host.Write("OpenIAB init"); }
		public static void queryInventory(string[] skus) { Host.Write("OpenIAB query " + string.Join(",", skus)); }

		public static void purchaseProduct(string sku, string payload)
		{
			Host.Write("OpenIAB purchase " + sku);
			if (!approveNext) { OpenIABEventManager.Failed(1, "unpaid"); return; }
			approveNext = false;
			OpenIABEventManager.Succeeded(new Purchase { Sku = sku });
		}

		internal static void Reset() { approveNext = false; OpenIABEventManager.Reset(); }
	}
}
