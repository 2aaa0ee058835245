/*
 * Connects the shop popup to the Google in-app billing plugin. In production, Awake subscribes to
 * the plugin's events and Init starts billing. The billing-supported callback then queries
 * inventory for every configured product id, and a successful query stores the SKUs and owned
 * purchases before the chapter page is built. Chapter products unlock as soon as the purchase
 * succeeds; other products are consumed first and unlock when the consume succeeds. Outside
 * production the checks return true, purchases unlock at once and products come from the
 * configured test list. A PopupShop must be registered through RegisterShop before Init, purchases
 * or callbacks, because nearly every path calls into it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/**
* @link Singleton
* @brief Unlock products for Google IAB
*/
public class IAPManager : Singleton<IAPManager>
{
	public enum shopType {PlayStore, ITunes, None};

	/// <summary>
	/// Set true only by billingSupportedEvent and false by billingNotSupportedEvent;
	/// CheckForShopConnection reads it in production.
	/// </summary>
	private bool connectionAndroid;
	/// <summary>
	/// Stays null until an inventory query succeeds, and CheckForInventoryRequest treats null as
	/// not loaded yet.
	/// </summary>
	private List<GoogleSkuInfo> productsAndroid;
	/// <summary>
	/// Replaced whole by each inventory result and appended to on a chapter purchase;
	/// RestoreCompletedTransactions walks this list.
	/// </summary>
	private List<GooglePurchase> purchasesAndroid = new List<GooglePurchase>();
	private PopupShop shopController;
	private string errorMessage = string.Empty;
	/// <summary>
	/// Selects which per-store dictionaries in Config.InAppPurchases are indexed; Awake sets
	/// PlayStore in every environment.
	/// </summary>
	private shopType currentShopType = shopType.None;

	private void Awake()
	{
		// Keeps the object across scene loads so the event subscriptions and cached inventory
		// survive.
		DontDestroyOnLoad(gameObject);
		currentShopType = shopType.PlayStore;
		// Only production subscribes to the plugin events; elsewhere no callbacks arrive and the
		// methods below take their non-production branches.
		if (AppManager.Instance.GetEnvironment () == Config.General.environments.Production) {
			//Event Handlers
			GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
			GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
			GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
			GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
			GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
			GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
			GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
			GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
			currentShopType = shopType.PlayStore;
		}
	}

	/**
	* @brief Unlock products
	* @param[in] productUuid
	*/
	private void UnlockProduct (string productUuid) {
		// Any product id that is not in chapterProducts for the current shop is treated as a
		// resource pack.
		Config.InAppPurchases.productCategorys productCategory = Config.InAppPurchases.productCategorys.Resource;
		if (Config.InAppPurchases.chapterProducts [currentShopType].ContainsKey (productUuid)) {
			productCategory = Config.InAppPurchases.productCategorys.Chapter;
		}
		// KONTAGENT TRACKING
		string[] splitName = productUuid.Split ('.');
		// The event name uses the last dot-separated segment of the id, so "a.b.chapter2" becomes
		// "Product_chapter2".
		Singleton<KontagentManager>.Instance.FireEvent ("Product_" + splitName [splitName.Length - 1], "monetization", "shop", "purchased");
		if (productCategory == Config.InAppPurchases.productCategorys.Chapter) {
			// chapterProducts maps the product id to the chapter value passed to UnlockChapter;
			// progress is saved at once and the chapter page is rebuilt.
			ProgressStorage.Instance.UnlockChapter (Config.InAppPurchases.chapterProducts [Singleton<IAPManager>.Instance.GetShopId()] [productUuid]);
			ProgressStorage.Instance.SaveStorage ();
			shopController.InitializeChapterPage ();
		} else {
			// Every storage listed for the standard resource type gets the same amount configured
			// for this product under standard, and each one is saved right after.
			for (int cnt = 0; cnt < Config.Resource.typeToResource[Config.Resource.resourceType.standard].Count; cnt++) {
				ResourceStorage storage = Singleton<StorageManager>.Instance.GetResourceStorage (Config.Resource.typeToResource [Config.Resource.resourceType.standard] [cnt]);
			storage.AddAmount (Config.InAppPurchases.resourceProducts [Singleton<IAPManager>.Instance.GetShopId()] [productUuid] [Config.Resource.resourceType.standard], true);
			storage.SaveStorage ();
			}
		
			// Same as above for the special resource type, using the product's special amount.
			for (int cnt = 0; cnt < Config.Resource.typeToResource[Config.Resource.resourceType.speacial].Count; cnt++) {
				ResourceStorage storage = Singleton<StorageManager>.Instance.GetResourceStorage (Config.Resource.typeToResource [Config.Resource.resourceType.speacial] [cnt]);
			storage.AddAmount (Config.InAppPurchases.resourceProducts [Singleton<IAPManager>.Instance.GetShopId()] [productUuid] [Config.Resource.resourceType.speacial], true);
			storage.SaveStorage ();	
			}
			shopController.InitializeResourcesPage ();
		}
	}

	/**
	* @brief Initializes GOOGLE IAB
	*/
	public void Init()
	{
		
		// Production shows the waiting state and starts the plugin, whose answer comes through
		// billingSupportedEvent or billingNotSupportedEvent; other environments build the chapter
		// page directly.
		if (AppManager.Instance.GetEnvironment () == Config.General.environments.Production) {
			// Show the loading info
			shopController.SetWaitingForStoreStatus (true);
			GoogleIAB.init (Config.InAppPurchases.androidKey);
		} else {
			shopController.InitializeChapterPage ();
		}
	}

    /**
	* @brief Getter for connection to google play store
	* @return connectionAndroid
	*/
	public bool CheckForShopConnection()
	{
		// In production this is true only after billing was reported as supported; in other
		// environments it is always true.
		if (AppManager.Instance.GetEnvironment () == Config.General.environments.Production) {
			if (connectionAndroid) {
				return true;
			}
		} else {
			return true;
		} 
		return false;
	}

    /**
	* @brief Getter for inventory
	* @return productsAndroid
	*/
	public bool CheckForInventoryRequest()
	{
		// In production this becomes true once an inventory query has stored the SKU list, even an
		// empty one.
		if (AppManager.Instance.GetEnvironment () == Config.General.environments.Production) {
			if (productsAndroid != null) {
				return true;
			}
		} else {
			return true;
		}
		return false;
	}

    /**
	* @brief Getter for error message
	* @return errorMessage
	*/
	public string GetErrorMessage()
	{
		// Holds the last message from a failing callback; it stays empty until one fails.
		return errorMessage;
	}

    /**
	* @brief Purchase producct in google play store
	* @param[in] productName Identifier for the product
	*/
	public void purchaseProduct(string productName)
	{	
		// The waiting state is set before branching. In production the purchase or consume
		// callbacks clear it; in other environments it is cleared right after the unlock.
		shopController.SetWaitingForStoreStatus(true);
		if (AppManager.Instance.GetEnvironment () == Config.General.environments.Production) {
			// The result arrives through purchaseSucceededEvent or purchaseFailedEvent.
			GoogleIAB.purchaseProduct (productName);
		} else {
			UnlockProduct (productName);
			shopController.SetWaitingForStoreStatus(false);
		}
	}

	/**
	* @brief Shop instance for callback messages
	* @param[in] shop
	*/
	public void RegisterShop(PopupShop shop)
	{
		// Must run before any method or callback that uses shopController.
		shopController = shop;
	}

	/**
	* @brief Getting a list of products, sorted by availibility in google play store and priority
	* @return sortedList
	*/
	public Dictionary<int, Dictionary<string,string>> GetProducts()
	{
		// Entries are first keyed by uuid, then re-keyed by 0-based position in the configured
		// product order, dropping ids the source lacks. For example, config order [a, b, c] with
		// inventory {c, a} gives {0: a, 1: c}.
		Dictionary<int, Dictionary<string,string>> sortedList = new Dictionary<int, Dictionary<string,string>>();
		Dictionary<string, Dictionary<string,string>> unsortedList = new Dictionary<string, Dictionary<string,string>>();
		
		if (AppManager.Instance.GetEnvironment () == Config.General.environments.Production) {
			for (int cnt = 0; cnt < productsAndroid.Count; cnt++) {
				Dictionary<string,string> ele = new Dictionary<string, string>();
				ele.Add ("uuid", productsAndroid [cnt].productId);
				// Price and currency code are joined with one space.
				ele.Add ("price", productsAndroid [cnt].price + " " + productsAndroid [cnt].priceCurrencyCode);
				ele.Add ("description", productsAndroid [cnt].description);
				// A fixed text is removed from each store title before display.
				string title = productsAndroid [cnt].title.Replace ("(Cheats 4 Hire)", string.Empty);
				ele.Add ("title", title);
				// Dictionary.Add throws if two SKUs share a productId.
				unsortedList.Add (ele ["uuid"], ele);
			}
		} else {
			// Test products already hold complete dictionaries, which are keyed here by their
			// "uuid" entry.
			foreach (KeyValuePair<int, Dictionary<string,string>> ele in Config.InAppPurchases.testProducts) {
				unsortedList.Add (ele.Value ["uuid"], ele.Value);
			}
		}
		int count = 0;
		// Walks the configured order so the result follows the config, not the store's order.
		foreach (string uuid in Config.InAppPurchases.products[currentShopType]) {
			if (unsortedList.ContainsKey(uuid)) {
				sortedList.Add (count, unsortedList [uuid]);
				count++;
			}
		}

		return sortedList;
	}

    /**
	* @brief Start recovery if a purchase failed
	*/
	public void RestorePurchaseData()
	{
		// Works only from purchasesAndroid as cached by the last inventory query or purchase; it
		// does not query the store again.
		shopController.SetWaitingForStoreStatus(true);
		RestoreCompletedTransactions ();
	}

    /**
	* @brief Getter for store type
	* @return currentShopType
	*/
	public shopType GetShopId()
	{
		return currentShopType;
	}

	private void RestoreCompletedTransactions() 
	{
		// A chapter purchase unlocks only if the stored unlocked chapter is lower, so progress
		// never goes down. Owned resource purchases are consumed, and
		// consumePurchaseSucceededEvent then grants them.
		foreach (GooglePurchase purchase in purchasesAndroid) {
			if (Config.InAppPurchases.chapterProducts [currentShopType].ContainsKey (purchase.productId) && ProgressStorage.Instance.GetUnlockedChapter () < Config.InAppPurchases.chapterProducts [currentShopType] [purchase.productId]) {
				ProgressStorage.Instance.UnlockChapter (Config.InAppPurchases.chapterProducts [currentShopType] [purchase.productId]);
            } else if (Config.InAppPurchases.resourceProducts[currentShopType].ContainsKey(purchase.productId)) {
				GoogleIAB.consumeProduct (purchase.productId);
			}
		}
		
		// Saves once after the loop; the waiting state is cleared and the chapter page rebuilt
		// even when the list is empty.
		ProgressStorage.Instance.SaveStorage();
		shopController.SetWaitingForStoreStatus(false);
		shopController.InitializeChapterPage();
	}
	
    /**
	* @brief Close connection to google play store
	*/
	public void Unbind()
	{
		// Releases the plugin's billing service binding.
		GoogleIAB.unbindService ();
	}

	//
	//  Event handlers	
	//  ```````````````````````````````````	
	private void billingSupportedEvent()
	{
		// Copies the configured product ids of the current shop into an array for the inventory
		// query.
		connectionAndroid = true;

		// Get the inventory for all products of the current shop
		string[] productIds = new string[Config.InAppPurchases.products[currentShopType].Count];
		for (int cnt = 0; cnt < Config.InAppPurchases.products[currentShopType].Count; cnt++) {
			productIds[cnt] = Config.InAppPurchases.products[currentShopType][cnt];
		}
		// The answer comes through queryInventorySucceededEvent or queryInventoryFailedEvent.
		GoogleIAB.queryInventory(productIds);		
		
	}
	
	
	private void billingNotSupportedEvent(string message)
	{
		// Keeps CheckForShopConnection false and stores the reason for GetErrorMessage.
		connectionAndroid = false;
		errorMessage = message;
	}
	
	
	private void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		
		// Storing the SKUs makes CheckForInventoryRequest true and supplies GetProducts.
		productsAndroid = skus;
		purchasesAndroid = purchases;
		
		shopController.SetWaitingForStoreStatus (false);
		shopController.InitializeChapterPage ();
	}
	
	
	private void queryInventoryFailedEvent(string error)
	{
		
		// productsAndroid stays unchanged, so the inventory check still reports not loaded if it
		// was before.
		errorMessage = error;
		
		shopController.SetWaitingForStoreStatus (false);
		shopController.ShowErrorMessage ("ProductListFailed");
	}



	private void purchaseSucceededEvent( GooglePurchase purchase )
	{
		// Revenue is tracked for any id with a configured price value, before the purchase state
		// is checked.
		if (Config.InAppPurchases.productPriceValues [currentShopType].ContainsKey (purchase.productId)) {
			float revenue = Config.InAppPurchases.productPriceValues [currentShopType] [purchase.productId];
			Singleton<KontagentManager>.Instance.TrackRevenue (revenue);
		}
		// Chapter products are not consumed: they are recorded and unlocked when the state is
		// Purchased. Other products are consumed, and the waiting state stays on until a consume
		// callback.
		if (Config.InAppPurchases.chapterProducts [currentShopType].ContainsKey (purchase.productId)) {
			shopController.SetWaitingForStoreStatus(false);
			if( purchase.purchaseState == GooglePurchase.GooglePurchaseState.Purchased )
			{
				purchasesAndroid.Add (purchase);
				UnlockProduct(purchase.productId);
				
			}
			else
			{
				shopController.ShowErrorMessage ("PurchaseFailed");
			}
		} else {
			GoogleIAB.consumeProduct(purchase.productId);
		}
	}
	
	
	private void purchaseFailedEvent( string error, int response )
	{
		// Clears the waiting state and shows the generic purchase error; the plugin's message is
		// kept in errorMessage.
		shopController.SetWaitingForStoreStatus(false);
		errorMessage = error;
		shopController.ShowErrorMessage ("PurchaseFailed");
	}

	/// <summary>
	/// A resource pack is granted only here, once per successful consume, and only when the
	/// purchase state is Purchased.
	/// </summary>
	public void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
		shopController.SetWaitingForStoreStatus(false);
		if( purchase.purchaseState == GooglePurchase.GooglePurchaseState.Purchased )
		{
			UnlockProduct(purchase.productId);
			
		}
		else
		{
			shopController.ShowErrorMessage ("PurchaseFailed");
		}
	}
	
	
	/// <summary>
	/// Nothing is granted; the waiting state is cleared and the error is shown.
	/// </summary>
	public void consumePurchaseFailedEvent( string error )
	{
		shopController.SetWaitingForStoreStatus(false);
		shopController.ShowErrorMessage ("PurchaseFailed");
		errorMessage = error;
	}
	
}
