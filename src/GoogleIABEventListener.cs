/*
 * Listens to the billing plugin for AndrObsluga: JestOk when billing is there, kupioneRekl when the
 * inventory holds the remove-ads purchase or it is just made, and for a purchase made sprawdz with
 * zakup1-4 by its SKU.
 */
using UnityEngine;
using System.Collections.Generic;

public class GoogleIABEventListener : MonoBehaviour {
	public bool JestOk;
	public bool kupioneRekl;
	public bool sprawdz;
	public bool zakup1;
	public bool zakup2;
	public bool zakup3;
	public bool zakup4;

	string[] skus = {"small_coin_pack_cr", "large_coin_pack_cr", "mega_coin_pack_rc", "remove_ads_rc"};

	void OnEnable (){
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
	}

	void OnDisable (){
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
	}

	public void billingSupportedEvent (){
		JestOk = true;
	}

	public void billingNotSupportedEvent (string error){
		JestOk = false;
	}

	public void queryInventorySucceededEvent (List<GooglePurchase> purchases, List<GoogleSkuInfo> skuInfo){
		foreach (GooglePurchase p in purchases) if (p.productId == skus[3]) kupioneRekl = true;
	}

	public void purchaseSucceededEvent (GooglePurchase purchase){
		zakup1 = purchase.productId == skus[0];
		zakup2 = purchase.productId == skus[1];
		zakup3 = purchase.productId == skus[2];
		zakup4 = purchase.productId == skus[3];
		if (zakup4) kupioneRekl = true;
		sprawdz = true;
	}
}
