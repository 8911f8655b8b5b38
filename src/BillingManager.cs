/*
 * Wraps Unity IAP in a lazily created singleton. Init registers the ad-removal product and four
 * coin packs under their platform ids and starts initialization. OnInitialized keeps the store
 * controller and replaces the fallback prices with the store's localized strings. BuyItem starts a
 * purchase and stores the caller's callback by id for ProcessPurchase to run. Buying and restoring
 * do nothing until OnInitialized has run.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing;
using UnityEngine;

public class BillingManager : IStoreListener
{
	public void Init()
	{
		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

		builder.AddProduct(GetPlatformID("remove_ads"), ProductType.NonConsumable);

		builder.AddProduct(GetPlatformID("coins_pack_1"), ProductType.Consumable);
		builder.AddProduct(GetPlatformID("coins_pack_2"), ProductType.Consumable);

		builder.AddProduct(GetPlatformID("coins_pack_3"), ProductType.Consumable);
		builder.AddProduct(GetPlatformID("coins_pack_4"), ProductType.Consumable);
		
		

		UnityPurchasing.Initialize(this, builder);
	}


	private bool IsInitialized()
	{
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}
	/// <summary>
	/// Nothing happens before initialization or when the product is unknown or not purchasable. If
	/// a callback for this id is already stored, the new one is dropped.
	/// </summary>
	public void BuyItem(string product_id_common, Action on_success)
	{
		if (IsInitialized()) {
			string product_id = GetPlatformID(product_id_common);
			Product product = m_StoreController.products.WithID(product_id);
			
			if ((product != null) && (product.availableToPurchase)) {
				m_StoreController.InitiatePurchase (product);
				
				if(!productToAction.ContainsKey(product_id)) {
					productToAction.Add(product_id, on_success);
				}
			}
		}
	}
	/// <summary>
	/// Before the store answers, this returns the hard-coded dollar fallbacks. An id unknown to
	/// GetPlatformID becomes a null key, which the dictionary indexer rejects with an exception.
	/// </summary>
	public string GetProductPrice(string product_id_common)
	{
		return localizedPrices[GetPlatformID(product_id_common)];
	}
	
	public void RestorePurchases()
	{
		if (!IsInitialized())
		{
			return;
		}
		
		// Fetch the Apple store-specific subsystem.
		if (Application.platform == RuntimePlatform.IPhonePlayer || 
			Application.platform == RuntimePlatform.OSXPlayer)
		{
			var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
			
			// Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
			// the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
			apple.RestoreTransactions((result) =>
			{
			});
		}
	}
	
	
	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		m_StoreController = controller;
		m_StoreExtensionProvider = extensions;

		foreach(Product item in m_StoreController.products.all)
		{
			localizedPrices[item.definition.id] = item.metadata.localizedPriceString;
		}
	}
	public void OnInitializeFailed(InitializationFailureReason error)
	{
	}

	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
	{
		// Any id with a stored callback runs that callback and also calls RemoveAds. An ad-removal
		// purchase without a callback, such as a restored one, still removes ads.
		if(productToAction.ContainsKey(args.purchasedProduct.definition.id)) {
			productToAction[args.purchasedProduct.definition.id].Invoke();
			GameData.GetInstance().RemoveAds();
		}
		else if(args.purchasedProduct.definition.id == GetPlatformID("remove_ads")) {
			GameData.GetInstance().RemoveAds();
		}

		// Complete finishes the transaction at once instead of leaving it pending.
		return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
	}

	/// <summary>
	/// Maps the shared product names to store ids; any other name gives null.
	/// </summary>
	public static string GetPlatformID(string id)
	{
		switch(id)
		{
			case "coins_pack_1": return "com.talrinix.game.free.gibbets3.stars1";
			case "coins_pack_2": return "com.talrinix.game.free.gibbets3.stars2";
			case "coins_pack_3": return "com.talrinix.game.free.gibbets3.stars3";
			case "coins_pack_4": return "com.talrinix.game.free.gibbets3.stars4";
			case "remove_ads": return "com.talrinix.game.free.gibbets3.remove_ads";
		}

		return null;
	}

	public static BillingManager GetInstance()
	{
		if(g_instance == null)
		{
			g_instance = new BillingManager();
		}
		return g_instance;
	}
	
	private static BillingManager g_instance;
	
	private IStoreController m_StoreController;
	private IExtensionProvider m_StoreExtensionProvider;
	private Dictionary<string, string> localizedPrices;
	private Dictionary<string, Action> productToAction;

	public BillingManager()
	{
		localizedPrices = new Dictionary<string, string>();

		localizedPrices.Add(GetPlatformID("remove_ads"), "$1.99");
		localizedPrices.Add(GetPlatformID("coins_pack_1"), "$0.99");
		localizedPrices.Add(GetPlatformID("coins_pack_2"), "$1.99");
		localizedPrices.Add(GetPlatformID("coins_pack_3"), "$4.99");
		localizedPrices.Add(GetPlatformID("coins_pack_4"), "$9.99");

		productToAction = new Dictionary<string, Action>();
	}
}
