// Stand-in of the Prime31 Google in-app billing plugin (not the plugin itself): billing is there, the inventory
// holds no purchase and no purchase is made. Its events fire at once from the call.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
}

public class GoogleSkuInfo
{
}

public static class GoogleIAB
{
	public static void init(string publicKey) { GoogleIABManager.BillingSupported(); }

	/// <summary>Answers with no purchase.</summary>
	public static void queryInventory(string[] skus)
	{
		GoogleIABManager.InventoryQueried(new List<GooglePurchase>(), new List<GoogleSkuInfo>());
	}

	public static void purchaseProduct(string sku, string developerPayload)
	{
		Debug.Log("Purchase of " + sku + ": not available here");
	}
}

/// <summary>The events the plugin reports through; only this stand-in raises them.</summary>
public static class GoogleIABManager
{
	public static event Action billingSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
#pragma warning disable 67 // the listener subscribes; this stand-in never has cause to raise them
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
#pragma warning restore 67

	internal static void BillingSupported() { if (billingSupportedEvent != null) billingSupportedEvent(); }
	internal static void InventoryQueried(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(purchases, skus);
	}
}
