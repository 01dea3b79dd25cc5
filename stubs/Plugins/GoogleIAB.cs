// Stand-in of the Prime31 Google in-app billing plugin (not the plugin itself): billing is there, the inventory
// holds no purchase and every purchase fails. Its events fire at once from the call.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId, developerPayload;
}

public class GoogleSkuInfo
{
	public string productId;
}

public static class GoogleIAB
{
	public static void init(string publicKey) { GoogleIABManager.BillingSupported(); }

	/// <summary>Answers with no purchase and a description of each asked product.</summary>
	public static void queryInventory(string[] skus)
	{
		List<GoogleSkuInfo> infos = new List<GoogleSkuInfo>();
		foreach (string s in skus) infos.Add(new GoogleSkuInfo { productId = s });
		GoogleIABManager.InventoryQueried(new List<GooglePurchase>(), infos);
	}

	public static void purchaseProduct(string sku, string developerPayload)
	{
		Debug.Log("Purchase of " + sku + ": not available here");
		GoogleIABManager.PurchaseFailed("Purchase of " + sku + " failed: no store");
	}
}

/// <summary>The events the plugin reports through; only this stand-in raises them.</summary>
public static class GoogleIABManager
{
	public static event Action billingSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> purchaseFailedEvent;
#pragma warning disable 67 // the listener subscribes; this stand-in never has cause to raise them
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
#pragma warning restore 67

	internal static void BillingSupported() { if (billingSupportedEvent != null) billingSupportedEvent(); }
	internal static void InventoryQueried(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(purchases, skus);
	}
	internal static void PurchaseFailed(string error) { if (purchaseFailedEvent != null) purchaseFailedEvent(error); }
}
