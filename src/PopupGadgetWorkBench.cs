/*
 * Drives the gadget workbench popup: it creates one list entry per gadget enum value, shows the
 * player's resource counts, money, workbench level and upgrade button, and fills a detail panel
 * for the selected gadget. Initialize destroys the old entries and rebuilds everything. It runs
 * again after crafting or after an upgrade is confirmed, so every view shows the saved storage.
 * Selection state in currentGadgetStorage, firstGadgetListItem and firstLoad survives those
 * rebuilds, so the chosen gadget is selected again; Close clears it, so the next opening
 * auto-selects the first available gadget. List entries call back into LoadGadgetData when
 * clicked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Implements the gadget workbench popup
/// </summary>
public class PopupGadgetWorkBench : CCMonoBehaviour, IPopupController
{

    /// <summary>
    /// Template object cloned once for every gadget enum value in InitializeGadgetList.
    /// </summary>
    public GameObject gadgetListItem;
    /// <summary>
    /// Parent of the cloned entries; its local scale is multiplied into each entry's scale.
    /// </summary>
    public Transform gadgetListContainer;
    public UILabel money;
    public UILabel level;
	/// <summary>
	/// Level indicator objects; for workbench level N the first N are shown and the rest hidden.
	/// </summary>
	public List<GameObject> levelVisualList;
    public UISprite upgradeButton;
    public UILabel upgrade;
    /// <summary>
    /// Resource counters whose labels InitializeResources refreshes from storage.
    /// </summary>
    public List<PopupGadgetWorkBenchResource> resourceList;
    public UISprite headlineBackground;
    public UISprite headlineCategoryIcon;
    public UILabel headlineGadgetName;
    public UILabel headlineGadgetCategory;
    public UILabel gadgetInfoText;
    /// <summary>
    /// Needed-resource panels; LoadGadgetData activates exactly one of the three, chosen by the
    /// gadget's number of resource cost entries.
    /// </summary>
    public PopupGadgetWorkBenchNeededResources threeResources;
    public PopupGadgetWorkBenchNeededResources fourResources;
    public PopupGadgetWorkBenchNeededResources fiveResources;
    public UILabel neededResourcesText;
    /// <summary>
    /// The disabled label's parent object and craftButton are toggled against each other in
    /// LoadGadgetData.
    /// </summary>
    public GameObject craftButton;
    public UILabel disabledCraftButton;
    public GameObject alreadyCraftedBox;

    /// <summary>
    /// Entries from the current build; Initialize destroys and clears them before creating new
    /// ones.
    /// </summary>
    private List<PopupGadgetWorkBenchGadgetListItem> gadgetItemList = new List<PopupGadgetWorkBenchGadgetListItem>();
    /// <summary>
    /// Entry whose highlight is on; LoadGadgetData turns it off before highlighting the next one.
    /// </summary>
    private PopupGadgetWorkBenchGadgetListItem currentGadgetListItem;
    /// <summary>
    /// Gadget shown in the detail panel. It is kept across rebuilds so it can be selected again,
    /// CraftGadget builds it, and Close clears it.
    /// </summary>
    private GadgetStorage currentGadgetStorage;
    /// <summary>
    /// Entry chosen during a list build; while set, no later entry is auto-selected.
    /// </summary>
    private PopupGadgetWorkBenchGadgetListItem firstGadgetListItem;
    /// <summary>
    /// Stays true until some gadget is selected; Close sets it back to true.
    /// </summary>
    private bool firstLoad = true;

    /// <summary>
    /// Initializes this instance.
    /// </summary>
    public void Initialize()
    {
        // Without this teardown each rebuild would stack a second set of entries in the container.
        if (gadgetItemList.Count > 0) {
            for (int i = 0; i < gadgetItemList.Count; i++) {
                Destroy(gadgetItemList[i].gameObject);
            }

            gadgetItemList.Clear();
        }

        // The list is built first because it may call LoadGadgetData to fill the detail panel;
        // resources and labels follow.
        InitializeGadgetList();
        InitializeResources();
        IntializeLabels();

        // Enable the popup content
        this.cachedGameObject.SetActive(true);
    }

    /// <summary>
    /// Initializes the gadget list items.
    /// </summary>
    public void InitializeGadgetList()
    {
        // Fetched once and passed to every entry, so all entries test availability against the
        // same workbench level.
        LocationStorage workBenchStorage = Singleton<StorageManager>.Instance.GetLocationStorage(Config.Location.uuids.GadgetWorkBench);
        int index = 0;

        // Walks every gadget enum value in declared order; index is the entry's slot in the
        // vertical list.
        foreach (Config.Gadget.uuids gadgetUuid in (Config.Gadget.uuids[])Enum.GetValues(typeof(Config.Gadget.uuids))) {
            GameObject gObject = Instantiate(gadgetListItem) as GameObject;
            PopupGadgetWorkBenchGadgetListItem listItem = gObject.GetComponent<PopupGadgetWorkBenchGadgetListItem>();
            listItem.name = "Item-" + gadgetUuid.ToString();

            // Reparents the entry, resets it to the container origin, then moves it down 80 local
            // units per slot: index 3 lands at y = -240.
            SetGadgetItemPositionData(index, listItem);

            // The entry reads its own name, category and gadget storage and shows a lock icon when
            // the gadget is unavailable.
            listItem.InitializeItem(gadgetUuid, this, workBenchStorage);

            if (!gadgetItemList.Contains(listItem)) {
                gadgetItemList.Add(listItem);
            }

            // Load back the recently selected gadget
            if (currentGadgetStorage != null && currentGadgetStorage.GetUuid() == gadgetUuid && currentGadgetStorage.IsAvailable(workBenchStorage)) {
                firstLoad = false;
                LoadGadgetData(currentGadgetStorage, listItem);
                firstGadgetListItem = listItem;

            }

            // On a fresh opening, the first gadget in enum order that is available gets loaded,
            // and the block is skipped for all later entries. If no gadget is available,
            // LoadGadgetData is never called and firstLoad stays true.
            if (firstLoad && firstGadgetListItem == null) {
                GadgetStorage gadgetStorage = Singleton<StorageManager>.Instance.GetGadgetStorage(gadgetUuid);
                if (gadgetStorage.IsAvailable(workBenchStorage)) {
                    firstLoad = false;
                    LoadGadgetData(gadgetStorage, listItem);
                    firstGadgetListItem = listItem;
                }
            }

            index++;
        }
    }

    /// <summary>
    /// Sets the position for a gadget list item.
    /// </summary>
    /// <param name="index">Position index.</param>
    /// <param name="popupGadgetListItem">Popup gadget list item.</param>
    private void SetGadgetItemPositionData(int index, PopupGadgetWorkBenchGadgetListItem popupGadgetListItem)
    {
        // Remember the currentscale
        Vector3 currentScale = popupGadgetListItem.cachedTransform.localScale;

        // Enable the object
        popupGadgetListItem.cachedGameObject.SetActive(true);

        // Set Parent
        popupGadgetListItem.cachedTransform.parent = gadgetListContainer;

        // Set initial Position
        popupGadgetListItem.transform.localPosition = new Vector3(0f, 0f, 0f);

        // Set scale
        currentScale.x = currentScale.x * gadgetListContainer.localScale.x;
        // Scale captured before reparenting times the container scale: a (1,1,1) entry under a
        // (0.5,0.5,1) container ends at (0.5,0.5,1).
        currentScale.y = currentScale.y * gadgetListContainer.localScale.y;
        currentScale.z = currentScale.z * gadgetListContainer.localScale.z;
        popupGadgetListItem.transform.localScale = currentScale;

        // Get the new position
        popupGadgetListItem.transform.localPosition = new Vector3(
            popupGadgetListItem.cachedTransform.localPosition.x,
            popupGadgetListItem.cachedTransform.localPosition.y - (index * 80),
            popupGadgetListItem.cachedTransform.localPosition.z
        );
    }

    /// <summary>
    /// Initializes the dynamic labels.
    /// </summary>
    public void IntializeLabels()
    {
        // Set the money status
        money.text = ProgressStorage.Instance.GetDollar().ToString();

        // Get the workbench storage
        LocationStorage workBenchStorage = Singleton<StorageManager>.Instance.GetLocationStorage(Config.Location.uuids.GadgetWorkBench);

        // Set the upgrade button
        upgrade.text = Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupWorkbench:Upgrade", "{costs}", (workBenchStorage.GetUpgradeCosts()).ToString() + " $");

        // Change on max level, and if player has not enough money for upgrading
        if (workBenchStorage.GetLevel() == workBenchStorage.GetMaxLevel() || (workBenchStorage.GetUpgradeCosts() > ProgressStorage.Instance.GetDollar())) {
            // The button is only greyed out here, not blocked; UpgradeWorkbench checks the same
            // conditions again and shows an error instead.
            upgradeButton.color = Color.gray;
            upgrade.color = Color.gray;

            // When workbench is on max level
            if (workBenchStorage.GetLevel() == workBenchStorage.GetMaxLevel()) {
                // At max level the cost text is replaced, while a shortage of money keeps the cost
                // text.
                upgrade.text = Singleton<LanguageManager>.Instance.GetText("UIPopupWorkbench:MaxLevel");
            }
        } else {
            upgradeButton.color = Color.white;
            upgrade.color = Color.white;
        }

        // Set the current level
        level.text = Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupWorkbench:Level", "{level}", workBenchStorage.GetLevel().ToString());

		// Example: at level 2 with five visuals, indices 0 and 1 are shown and indices 2 to 4 are
		// hidden.
		for(int i = 0; i < levelVisualList.Count; i++)
		{
			if(i < workBenchStorage.GetLevel())
			{
				levelVisualList[i].SetActive(true);
			}
			else
			{
				levelVisualList[i].SetActive(false);
			}
		}
    }

    /// <summary>
    /// Initializes the resources.
    /// </summary>
    public void InitializeResources()
    {
        // Each counter is matched to storage by its own uuid, so the list order does not matter.
        for (int i = 0; i < resourceList.Count; i++) {
            ResourceStorage resourceStorage = Singleton<StorageManager>.Instance.GetResourceStorage(resourceList[i].uuid);
            resourceList[i].SetResourceValue(resourceStorage.GetAmount());
        }
    }

    /// <summary>
    /// Loads the gadget data.
    /// </summary>
    /// <param name="gadget">Gadget storage.</param>
    /// <param name="gadgetListItem">Gadget list item.</param>
    public void LoadGadgetData(GadgetStorage gadget, PopupGadgetWorkBenchGadgetListItem gadgetListItem)
    {
        // Read fresh on each call, because the workbench level decides availability and can change
        // after an upgrade.
        LocationStorage workBenchStorage = Singleton<StorageManager>.Instance.GetLocationStorage(Config.Location.uuids.GadgetWorkBench);

        // Needed for redraw
        currentGadgetStorage = gadget;

        // Deactivate current selection
        if (currentGadgetListItem != null) {
            // Clears the highlight of the previously selected entry, so only one entry is
            // highlighted at a time.
            currentGadgetListItem.SelectListItem(false);
        }

        // Activate current selection
        currentGadgetListItem = gadgetListItem;
        currentGadgetListItem.SelectListItem(true);

        // Set headline
        SetGadgetHeadline();

        // Set neededResources labels
        neededResourcesText.text = Singleton<LanguageManager>.Instance.GetText("UIPopupWorkbench:NeededResources");

        // Set the needed resources
        if (Config.Gadget.resourceCosts[currentGadgetListItem.GetUuid()].Count == 3) {
            // Chosen by the number of cost entries: 3 shows threeResources, 4 shows fourResources,
            // and any other count shows fiveResources.
            threeResources.cachedGameObject.SetActive(true);
            fourResources.cachedGameObject.SetActive(false);
            fiveResources.cachedGameObject.SetActive(false);

            threeResources.SetResourceItems(gadget);
        } else if (Config.Gadget.resourceCosts[currentGadgetListItem.GetUuid()].Count == 4) {
            threeResources.cachedGameObject.SetActive(false);
            fourResources.cachedGameObject.SetActive(true);
            fiveResources.cachedGameObject.SetActive(false);

            fourResources.SetResourceItems(gadget);
        } else {
            threeResources.cachedGameObject.SetActive(false);
            fourResources.cachedGameObject.SetActive(false);
            fiveResources.cachedGameObject.SetActive(true);

            fiveResources.SetResourceItems(gadget);
        }

        // Level requirement
        if ((!gadget.IsAvailable(workBenchStorage) && gadget.IsBuildable()) || (!gadget.IsAvailable(workBenchStorage) && !gadget.IsBuildable())) {
            // Both halves of the condition reduce to the gadget being unavailable, so this runs
            // for every locked gadget and shows the workbench level it needs.
            disabledCraftButton.transform.parent.gameObject.SetActive(true);
            craftButton.SetActive(false);
            alreadyCraftedBox.SetActive(false);

            disabledCraftButton.text = Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupWorkbench:RequirementLevel", "{level}", gadget.GetRequiredWorkbenchLevel(workBenchStorage).ToString());
        }

        // Not enough resources
        if (!gadget.IsBuildable() && gadget.IsAvailable(workBenchStorage)) {
            // Available but not buildable: the disabled label reports missing resources instead of
            // a level.
            disabledCraftButton.transform.parent.gameObject.SetActive(true);
            craftButton.SetActive(false);
            alreadyCraftedBox.SetActive(false);

            disabledCraftButton.text = Singleton<LanguageManager>.Instance.GetText("UIPopupWorkbench:NotEnoughResources");
        }

        // Can craft
        if (gadget.IsBuildable() && gadget.IsAvailable(workBenchStorage)) {
            // The three conditions exclude one another and cover every availability and
            // buildability combination, so exactly one branch runs.
            craftButton.SetActive(true);
            alreadyCraftedBox.SetActive(false);

            disabledCraftButton.transform.parent.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Sets the gadget headline.
    /// </summary>
    private void SetGadgetHeadline()
    {
        // Colour, category and the entry's uuid are taken from the selected list entry, so
        // currentGadgetListItem must be set first.
        headlineBackground.color = currentGadgetListItem.GetColor();
        headlineCategoryIcon.spriteName = "PopupWorkbenchGadgetCoin" + currentGadgetListItem.GetCategory().ToString();
        headlineGadgetCategory.text = Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupWorkbench:GadgetCategory", "{category}", currentGadgetListItem.GetCategory().ToString());
        // Localisation keys are formed as "Gadgets:" plus the uuid name plus "Name" or "Text", the
        // same scheme the list entries use.
        headlineGadgetName.text = Singleton<LanguageManager>.Instance.GetText("Gadgets:" + currentGadgetListItem.GetUuid().ToString() + "Name");
        gadgetInfoText.text = Singleton<LanguageManager>.Instance.GetText("Gadgets:" + currentGadgetListItem.GetUuid().ToString() + "Text");
    }

    /// <summary>
    /// Crafts the gadget.
    /// </summary>
    public void CraftGadget()
    {
        LocationStorage workBenchStorage = Singleton<StorageManager>.Instance.GetLocationStorage(Config.Location.uuids.GadgetWorkBench);

        // Only availability is tested before building; the save happens before the rebuild, so the
        // rebuilt views read stored values.
        if (currentGadgetStorage.IsAvailable(workBenchStorage)) {
            currentGadgetStorage.Build();
            currentGadgetStorage.SaveStorage();
            // A full rebuild refreshes amounts and list labels; currentGadgetStorage is kept, so
            // the same gadget stays selected.
            Initialize();
        }
    }

    /// <summary>
    /// Upgrades the workbench.
    /// </summary>
    public void UpgradeWorkbench()
    {
        LocationStorage workBenchStorage = Singleton<StorageManager>.Instance.GetLocationStorage(Config.Location.uuids.GadgetWorkBench);

        // Check for max level
        if (workBenchStorage.GetMaxLevel() > workBenchStorage.GetLevel()) {
            // check for enough dollar
            if (workBenchStorage.GetUpgradeCosts() > ProgressStorage.Instance.GetDollar()) {
                // The money check comes first, so a player short of both money and club level sees
                // the money error.
                Singleton<PopupManager>.Instance.LoadInfo("GadgetWorkBenchMoneyError");
            } else if (Singleton<StorageManager>.Instance.GetLocationStorage(Config.Location.uuids.CheatersClub).GetLevel() <= workBenchStorage.GetLevel()) {
                // The workbench level must stay below the CheatersClub location's level: with club
                // 3 and workbench 3 this error shows, with club 4 it does not.
                Singleton<PopupManager>.Instance.LoadInfo("GadgetWorkBenchCheatersClubLevelError");
            } else if (workBenchStorage.GetMaxLevel() > workBenchStorage.GetLevel()) {
                // The upgrade is applied only when the confirm popup calls AcceptConfirm on this
                // object.
                Singleton<PopupManager>.Instance.LoadConfirm(gameObject, "AcceptConfirm", "WorkbenchUpgrade");
            }
        }
    }

    /// <summary>
    /// Links to diary.
    /// </summary>
    public void LinkToDiary()
    {
        Singleton<PopupManager>.Instance.OpenJanitorsDiary(false, false);
    }

    /// <summary>
    /// Accept the confirm popup.
    /// </summary>
    public void AcceptConfirm()
    {
        LocationStorage workBenchStorage = Singleton<StorageManager>.Instance.GetLocationStorage(Config.Location.uuids.GadgetWorkBench);
        // The upgrade is saved before Initialize, so the rebuilt labels show the new level and
        // costs.
        workBenchStorage.Upgrade();
        workBenchStorage.SaveStorage();

        Initialize();
    }

    /// <summary>
    /// Resets this instance.
    /// </summary>
    public void Reset()
    {
        // The coroutine is started by name, so its name must stay ResetPopupContent.
        StartCoroutine("ResetPopupContent");
    }

    /// <summary>
    /// Resets the popup content.
    /// </summary>
    /// <returns>The reset popup.</returns>
    IEnumerator ResetPopupContent()
    {
        // Deactivation waits until the end of the frame instead of hiding the popup at once.
        yield return new WaitForEndOfFrame();

        this.cachedGameObject.SetActive(false);
    }

    /// <summary>
    /// Opens the shop.
    /// </summary>
    public void OpenShop()
    {
        // Closes with false, unlike TriggerClose, then ExecuteOpenShop runs after the 0.7 delay
        // passed to SafeInvoke.
        Singleton<PopupManager>.Instance.Close(false);

        SafeInvoke("ExecuteOpenShop", 0.7f);
    }

    /// <summary>
    /// Executes the open shop.
    /// </summary>
    private void ExecuteOpenShop()
    {
        Singleton<PopupManager>.Instance.Reset();
        // Loads the high school map and passes "OpenShop" with the load request.
        Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.uuids.HighschoolMap, "OpenShop");
    }

    /// <summary>
    /// Triggers the close.
    /// </summary>
    public void TriggerClose()
    {
        Singleton<PopupManager>.Instance.Close(true);
    }

    /// <summary>
    /// Close this instance.
    /// </summary>
    public void Close()
    {
        // Clears the remembered selection, so the next Initialize auto-selects the first available
        // gadget.
        firstLoad = true;
        firstGadgetListItem = null;
        currentGadgetStorage = null;
    }
}
