/*
 * Shop popup that lists in-app products from IAPManager in two tabs, chapters and resources, and
 * passes purchases and restores back to IAPManager. Initialize registers this shop with IAPManager
 * and turns off closing through PopupManager. Each tab rebuilds its rows from the product list,
 * and the first selectable row becomes the selection whose id and price feed the buy button. While
 * waitingForStore is set, an overlay is shown and buy, restore and close requests are ignored;
 * Update ends the wait with an error once the timeout passes. TriggerClose chooses where to go
 * next from progress and tutorial state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


public class PopupShop : CCMonoBehaviour, IPopupController
{
    public UnityEngine.GameObject productItemBlueprint;
    public UnityEngine.Transform scrollContainer;
    public UILabel shopErrorMessage;
    public UILabel priceLabel;
    public UISprite chapterButton;
    public UISprite resourceButton;
    public UnityEngine.GameObject overlay;
    public UnityEngine.GameObject waitingLabel;
    public UnityEngine.GameObject errorBox;
    public UIDraggablePanel uiDraggablePanel;

    /// <summary>
    /// Rows created for each tab; ResetProdcuts destroys and empties both lists before a tab is
    /// rebuilt.
    /// </summary>
    List<PopupShopProductItem> chapterItemList = new List<PopupShopProductItem>();
    List<PopupShopProductItem> resourceItemList = new List<PopupShopProductItem>();
    /// <summary>
    /// The currently highlighted row. It is null after a reset, which lets the next created row
    /// select itself.
    /// </summary>
    PopupShopProductItem selectedItem;

    string selectedItemUuid = String.Empty;

    //wenn in waitingForStore zu lange gewartet hat freischalten
    bool waitingForStore = false;
    /// <summary>
    /// Deadline on TimeManager's clock; 0 means no deadline is running.
    /// </summary>
    float waitingForStoreTimer = 0f;

    public void Initialize()
    {
        AATKitManager.Instance.DisableBanner(Config.App.AATKitPlacement.HighschoolMap);
        KontagentManager.Instance.FireEvent("opened", "monetization", "shop");
        IAPManager.Instance.RegisterShop(this);
        IAPManager.Instance.Init();
        PopupManager.Instance.SetIsCloseable(false);

        cachedGameObject.SetActive(true);
    }

    void Update()
    {
        // The timer > 0 check keeps a cleared deadline from firing. Once TimeManager time reaches
        // the deadline, the wait ends and the product-list error is shown.
        if (waitingForStore && waitingForStoreTimer > 0 && waitingForStoreTimer <= TimeManager.Instance.GetTime())
        {
            SetWaitingForStoreStatus(false);
            ShowErrorMessage("ProductListFailed");
        }
    }

    public void ShowErrorMessage(string message)
    {
        // The message is a key suffix under UIPopupShop, e.g. ProductListFailed becomes
        // UIPopupShop:ProductListFailed.
        shopErrorMessage.text = LanguageManager.Instance.GetText("UIPopupShop:" + message);
        errorBox.SetActive(true);
        overlay.SetActive(true);
    }

    public void CloseErrorMessage()
    {
        shopErrorMessage.text = string.Empty;
        errorBox.SetActive(false);
        overlay.SetActive(false);
    }

    public void SetWaitingForStoreStatus(bool status)
    {
        waitingForStore = status;
        overlay.SetActive(status);
        waitingLabel.SetActive(status);

        if (status)
        {
            // The deadline is now plus the configured timeout, e.g. time 100 and timeout 30 give
            // 130.
            waitingForStoreTimer = TimeManager.Instance.GetTime() + Config.InAppPurchases.timeOutTimer;
        }
        else
        {
            waitingForStoreTimer = 0f;
        }
    }

    public void InitializeChapterPage()
    {
        KontagentManager.Instance.FireEvent("episodes_tab", "monetization", "shop", "category_tab");
        ResetProdcuts();
        BuildProductPage(Config.InAppPurchases.productCategorys.Chapter);

        chapterButton.color = UnityEngine.Color.yellow;
        resourceButton.color = UnityEngine.Color.white;
    }

    public void InitializeResourcesPage()
    {
        KontagentManager.Instance.FireEvent("resource_tab", "monetization", "shop", "category_tab");
        ResetProdcuts();
        BuildProductPage(Config.InAppPurchases.productCategorys.Resource);

        chapterButton.color = UnityEngine.Color.white;
        resourceButton.color = UnityEngine.Color.yellow;
    }

    private void BuildProductPage(Config.InAppPurchases.productCategorys category)
    {
        // Rows are built only when both the shop connection check and the inventory request check
        // pass. Otherwise the list is hidden and an error is shown, chosen by the first check that
        // failed.
        if (IAPManager.Instance.CheckForShopConnection() && IAPManager.Instance.CheckForInventoryRequest())
        {
            scrollContainer.parent.gameObject.SetActive(true);
            Dictionary<int, Dictionary<string, string>> products = IAPManager.Instance.GetProducts();
            int j = 0;
            // Products are looked up by i from 0 to Count - 1, so the keys must run from 0 without
            // gaps. j counts only the rows actually shown and sets their position.
            for (int i = 0; i < products.Count; i++)
            {
				if (category == Config.InAppPurchases.productCategorys.Chapter && Config.InAppPurchases.productsByCategory[IAPManager.Instance.GetShopId()][category].Contains(products[i]["uuid"]))
                {
                    bool disable = false;
                    bool isAlreadyBuyed = false;
                    // A chapter more than one past the unlocked chapter is disabled unless it is
                    // the season pass product. With chapter 3 unlocked, chapter 4 stays buyable,
                    // chapter 5 is greyed, and chapters up to 3 are marked bought.
                    if (Config.InAppPurchases.chapterProducts[IAPManager.Instance.GetShopId()][products[i]["uuid"]] > (ProgressStorage.Instance.GetUnlockedChapter() + 1) && products[i]["uuid"].ToLower() != "com.sybemex.cheats4hire.seasonpass") disable = true;
                    if (Config.InAppPurchases.chapterProducts[IAPManager.Instance.GetShopId()][products[i]["uuid"]] <= ProgressStorage.Instance.GetUnlockedChapter()) isAlreadyBuyed = true;
                    CreateProductItem(products[i], j, category, disable, isAlreadyBuyed);
                    j++;
                }
                else // ressources
                {
                    // Chapter-tab products that fail the chapter list check also land in this
                    // branch; the resource test then skips them.
                    if (category == Config.InAppPurchases.productCategorys.Resource && Config.InAppPurchases.productsByCategory[IAPManager.Instance.GetShopId()][category].Contains(products[i]["uuid"]))
                    {
                        CreateProductItem(products[i], j, category);
                        j++;
                    }
                }
            }
        }
        else
        {
            shopErrorMessage.transform.parent.gameObject.SetActive(true);
            scrollContainer.parent.gameObject.SetActive(false);
            // (No-) Connection
            if (!IAPManager.Instance.CheckForShopConnection())
            {
                KontagentManager.Instance.FireEvent("error_connection", "monetization", "shop");
                shopErrorMessage.text = LanguageManager.Instance.GetText("IAPShop:ErrorConnection");
            }
            else if (!IAPManager.Instance.CheckForInventoryRequest())
            {
                KontagentManager.Instance.FireEvent("error_productlist", "monetization", "shop");
                shopErrorMessage.text = LanguageManager.Instance.GetText("IAPShop:ErrorInventory");
            }
        }

        // force panel to calc scroll limits, so he snaps back, if he has been dragged out of scroll area
        uiDraggablePanel.ResetPosition();
    }

    private void CreateProductItem(Dictionary<string, string> productData, int index, Config.InAppPurchases.productCategorys category, bool disable = false, bool isAlreadyBuyed = false)
    {
        // Each row is a clone of the blueprint, activated and parented under the scroll container.
        UnityEngine.GameObject instance = Instantiate(productItemBlueprint) as UnityEngine.GameObject;
        PopupShopProductItem item = instance.GetComponent<PopupShopProductItem>();
        item.name = "Item-" + productData["uuid"];
        UnityEngine.Vector3 temp = item.cachedTransform.localScale;

        item.cachedGameObject.SetActive(true);
        item.cachedTransform.parent = scrollContainer;
        item.transform.localPosition = new UnityEngine.Vector3(0f, 0f, 0f);
        // Local scale becomes the blueprint's scale times the container's scale on each axis, e.g.
        // 1 and 0.5 give 0.5.
        temp.x *= scrollContainer.localScale.x;
        temp.y *= scrollContainer.localScale.y;
        temp.z *= scrollContainer.localScale.z;
        item.transform.localScale = temp;
        // Rows stack downward 140 units apart: index 0 sits at y 0 and index 2 at y -280.
        item.transform.localPosition = new UnityEngine.Vector3(item.cachedTransform.localPosition.x, item.cachedTransform.localPosition.y - (index * 140), item.cachedTransform.localPosition.z);

        item.SetData(productData, category);
        item.SetDisabled(disable);
        item.SetAlreadyBuyed(isAlreadyBuyed);

        if (category == Config.InAppPurchases.productCategorys.Chapter && !chapterItemList.Contains(item))
        {
            chapterItemList.Add(item);
        }
        else
        {
            if (category == Config.InAppPurchases.productCategorys.Resource && !resourceItemList.Contains(item))
            {
                resourceItemList.Add(item);
            }
        }

        // Only the first row that can be selected takes the selection. SelectItem does nothing on
        // a disabled or bought row, so selectedItem stays null until a selectable row arrives.
        if (selectedItem == null)
        {
            item.SelectItem();
        }
    }

    public void SelectItem(string uuid, string price, Config.InAppPurchases.productCategorys category, PopupShopProductItem productItem)
    {
        // Removes the previous row's highlight before switching; the price label then shows this
        // row's price string.
        selectedItemUuid = uuid;
        if (selectedItem != null) selectedItem.SetActive(false);
        selectedItem = productItem;
        priceLabel.text = price;
    }

    public void BuySelectedItem()
    {
        if (!waitingForStore)
        {
            if (selectedItemUuid != string.Empty)
            {
                // The analytics event name uses the id part after the last dot, e.g. a.b.pack
                // becomes Product_pack.
                string[] uuidSplitted = selectedItemUuid.Split(char.Parse("."));
                KontagentManager.Instance.FireEvent("Product_" + uuidSplitted[uuidSplitted.Length - 1], "monetization", "shop", "ordered");
                MasterAudio.FireCustomEvent("CharacterClick");
                IAPManager.Instance.purchaseProduct(selectedItemUuid);
            }
        }
    }

    public void ResetProdcuts()
    {
        for (int i = 0; i < chapterItemList.Count; i++)
        {
            Destroy(chapterItemList[i].cachedGameObject);
        }

        for (int i = 0; i < resourceItemList.Count; i++)
        {
            Destroy(resourceItemList[i].cachedGameObject);
        }

        chapterItemList.Clear();
        resourceItemList.Clear();
        // Clearing the selection lets the next page that is built select its first selectable row.
        selectedItem = null;
    }

    public void RestorePurchaseData()
    {
        if (!waitingForStore)
        {
            IAPManager.Instance.RestorePurchaseData();
        }
    }

    public void Reset()
    {
        StartCoroutine("ResetPopupContent");
    }

    IEnumerator ResetPopupContent()
    {
        // delay for fade
        yield return new UnityEngine.WaitForEndOfFrame();

        // The rows are destroyed and the popup hidden only after the frame has ended.
        ResetProdcuts();
        cachedGameObject.SetActive(false);
    }

    public void Close()
    {
        // The banner comes back only on HighschoolMap with the game started, and during a tutorial
        // only after mission 1.
        if (ProgressStorage.Instance.IsGameStarted() && Helper.GetCurrentScene() == Config.Scene.uuids.HighschoolMap)
        {
            if (!TutorialManager.Instance.IsInTutorial() || (TutorialManager.Instance.IsInTutorial() && TutorialStorage.Instance.GetMissionNumber() > 1))
            {
                AATKitManager.Instance.EnableBanner(Config.App.AATKitPlacement.HighschoolMap, AATKitBinding.BannerAlignment.TopCenter);
            }
        }
        KontagentManager.Instance.FireEvent("closed", "monetization", "shop");
    }

    private void ExecuteOpenChapterPreview()
    {
        PopupManager.Instance.OpenChapterPreview();
    }

    private void ExecuteOpenMainMenu()
    {
        PopupManager.Instance.OpenMainMenu("FadeIn");
    }

    public void TriggerClose()
    { 
        // Closing is refused while a store request is pending, the same guard that buy and restore
        // use.
        if (!waitingForStore)
        {
            // we came from chapter preview with shop event
            if (ProgressStorage.Instance.GetCurrentProgressEvent() == Config.Progress.progressSteps.ChapterPreviewFinished.ToString())
            {
                // Closes with false and then opens the chapter preview by method name through
                // SafeInvoke with 0.7.
                PopupManager.Instance.Close(false);
                SafeInvoke("ExecuteOpenChapterPreview", 0.7f);
            }
            else
            {
                // we came from tutorial start (load shop himself, without load highschool)
                if (TutorialStorage.Instance.GetMissionNumber() == 1)
                {
                    //reset clicked to active state of tutorial end popup
                    PopupManager.Instance.Reset();
                    PopupManager.Instance.OpenMainMenu("FadeIn");
                }
                else
                {
                    // we came from highschool start screen (cloud)
                    if (ProgressStorage.Instance.IsGameStarted())
                    {
                        // If the game is already running, it closes with true and opens nothing
                        // else. Before the game starts, it closes with false and opens the main
                        // menu afterwards.
                        PopupManager.Instance.Close(true);
                    }
                    else
                    {
                        PopupManager.Instance.Close(false);
                        SafeInvoke("ExecuteOpenMainMenu", 0.7f);
                    }
                }
            }
        }
    }
}
