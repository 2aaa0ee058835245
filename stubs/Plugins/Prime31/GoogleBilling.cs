// Stand-in for the Prime31 Google billing plug-in (GoogleIAB calls, GoogleIABManager events,
// GooglePurchase, GoogleSkuInfo). It answers unpaid: billing is supported and the products are
// listed, but every purchase fails, unless a test's own call has set GoogleIAB.purchasesPaid.
// The events are raised synchronously, inside the call that causes them. No store is reached.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: InternalsVisibleTo("Game.Tests")]

public static class GoogleIAB
{
	/// <summary>Test switch: while true, purchaseProduct succeeds as if paid. Only a test sets it.</summary>
	internal static bool purchasesPaid;

	/// <summary>Products bought (with the switch on) and not yet consumed.</summary>
	internal static readonly List<GooglePurchase> owned = new List<GooglePurchase>();

	public static void init(string publicKey) {
		Debug.Log("GoogleIAB.init");
		GoogleIABManager.BillingSupported();
	}

	/// <summary>Lists the asked products, and the purchases owned (none, unless a test paid).</summary>
	public static void queryInventory(string[] skus) {
		Debug.Log("GoogleIAB.queryInventory " + string.Join(", ", skus));
		List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
		foreach (string sku in skus) {
			infos.Add(new GoogleSkuInfo { productId = sku, title = sku, description = "", price = "", priceCurrencyCode = "" });
		}
		GoogleIABManager.QueryInventorySucceeded(new List<GooglePurchase>(owned), infos);
	}

	public static void purchaseProduct(string sku) {
		Debug.Log("GoogleIAB.purchaseProduct " + sku + (purchasesPaid ? " (paid by a test)" : " (not paid)"));
		if (!purchasesPaid) {
			GoogleIABManager.PurchaseFailed("The purchase of " + sku + " was not paid", 1);
			return;
		}
		GooglePurchase purchase = new GooglePurchase { productId = sku, purchaseState = GooglePurchase.GooglePurchaseState.Purchased };
		owned.Add(purchase);
		GoogleIABManager.PurchaseSucceeded(purchase);
	}

	/// <summary>Succeeds for an owned purchase (and uses it up), fails otherwise.</summary>
	public static void consumeProduct(string sku) {
		Debug.Log("GoogleIAB.consumeProduct " + sku);
		GooglePurchase purchase = owned.Find(p => p.productId == sku);
		if (purchase == null) {
			GoogleIABManager.ConsumePurchaseFailed(sku + " is not owned");
			return;
		}
		owned.Remove(purchase);
		GoogleIABManager.ConsumePurchaseSucceeded(purchase);
	}

	public static void unbindService() {
		Debug.Log("GoogleIAB.unbindService");
	}

	/// <summary>Switch off, nothing owned, no event handlers: for a test that starts anew.</summary>
	internal static void Reset() {
		purchasesPaid = false;
		owned.Clear();
		GoogleIABManager.ClearHandlers();
	}
}

public static class GoogleIABManager
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	internal static void BillingSupported() {
		billingSupportedEvent?.Invoke();
	}

	internal static void QueryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) {
		queryInventorySucceededEvent?.Invoke(purchases, skus);
	}

	internal static void PurchaseSucceeded(GooglePurchase purchase) {
		purchaseSucceededEvent?.Invoke(purchase);
	}

	internal static void PurchaseFailed(string error, int response) {
		purchaseFailedEvent?.Invoke(error, response);
	}

	internal static void ConsumePurchaseSucceeded(GooglePurchase purchase) {
		consumePurchaseSucceededEvent?.Invoke(purchase);
	}

	internal static void ConsumePurchaseFailed(string error) {
		consumePurchaseFailedEvent?.Invoke(error);
	}

	internal static void ClearHandlers() {
		billingSupportedEvent = null;
		billingNotSupportedEvent = null;
		queryInventorySucceededEvent = null;
		queryInventoryFailedEvent = null;
		purchaseSucceededEvent = null;
		purchaseFailedEvent = null;
		consumePurchaseSucceededEvent = null;
		consumePurchaseFailedEvent = null;
	}
}

public class GooglePurchase
{
	public enum GooglePurchaseState {
		Purchased
	}

	public string productId;
	public GooglePurchaseState purchaseState;
}

public class GoogleSkuInfo
{
	public string productId;
	public string title;
	public string description;
	public string price;
	public string priceCurrencyCode;
}
