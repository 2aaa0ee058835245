/*
 * Drives the slide-in list where the player chooses a gadget for one desk spot. Initialize runs
 * only while the slide is closed: it stores the spot and animator, plays the slide-in, and builds
 * one row for each owned gadget that is not mission-instant. Installed gadgets are marked, and
 * gadgets installed at other spots are disabled. SelectItem installs, swaps or removes the spot's
 * gadget in storage, then refreshes the spot, the all-slots achievement check and the index page.
 * CloseGadgetSelection slides the list out and destroys the rows, so the next open rebuilds them
 * from storage.
 */
using System.Collections.Generic;
using UnityEngine;

public class PopupJanitorsDiaryGadgetSelection : CCMonoBehaviour
{
    //Variables
    public GameObject itemBlueprint;
    public GameObject itemContainer;
    public UISprite arrowTop;
    public UISprite arrowBottom;

    //List
    private List<PopupJanitorsDiaryGadgetSpotItem> gadgetSpotItemList = new List<PopupJanitorsDiaryGadgetSpotItem>();

    //Objects
    private PopupJanitorsDiaryGadgetSpot gadgetSpot;
    public PopupJanitorsDiaryGadgets gadgetManager;
    public PopupJanitorsDiaryIndexPage indexPage;
    /// <summary>
    /// Stops a second set of rows from being built while the slide is open, and stops the slide-out
    /// and row destruction from running when it is already closed.
    /// </summary>
    private bool gadgetSlideOpen = false;
    /// <summary>
    /// The row whose gadget sits on the current spot, or null if the spot is empty.
    /// </summary>
    private PopupJanitorsDiaryGadgetSpotItem activeGadgetSpotItem;
    private Animator animator;

    public void Initialize(PopupJanitorsDiaryGadgetSpot gadgetSpot, Animator animator)
    {
        if (!this.gadgetSlideOpen)
        {
            this.gadgetSpot = gadgetSpot;
            this.animator = animator;
            this.gadgetSlideOpen = true;

            this.animator.SetTrigger("slideIn");
            //create gadget list
            int amount = 0;
            // Walks every value of the gadget enum and asks storage for each one.
            foreach (Config.Gadget.uuids gadgetType in (Config.Gadget.uuids[])System.Enum.GetValues(typeof(Config.Gadget.uuids)))
            {
                    GadgetStorage gadget = Singleton<StorageManager>.Instance.GetGadgetStorage(gadgetType);

                    // Only owned gadgets that are installed at the desk (not those used during exams)
                    // get a row.
                    if (gadget.GetAmount() > 0 && gadget.GetGadgetType() != Config.Gadget.types.MissionInstant)
                    {
                        GameObject listItem = Instantiate(this.itemBlueprint) as GameObject;
                        PopupJanitorsDiaryGadgetSpotItem popupGadgetSpotItem = listItem.GetComponent<PopupJanitorsDiaryGadgetSpotItem>();

                        Vector3 originalTempScaleValues = popupGadgetSpotItem.transform.localScale;

                        popupGadgetSpotItem.name = "Item-" + gadget.GetUuid();
                        popupGadgetSpotItem.transform.parent = this.itemContainer.transform;
                        popupGadgetSpotItem.transform.localPosition = new Vector3(0, 0, 0);

                        originalTempScaleValues.x = originalTempScaleValues.x * this.itemContainer.transform.localScale.x;
                        originalTempScaleValues.y = originalTempScaleValues.y * this.itemContainer.transform.localScale.y;
                        originalTempScaleValues.z = originalTempScaleValues.z * this.itemContainer.transform.localScale.z;
                        popupGadgetSpotItem.transform.localScale = originalTempScaleValues;

                        // Rows are placed 140 units apart; for example, the third row built
                        // (amount = 2) sits at y = -280.
                        popupGadgetSpotItem.transform.localPosition = new Vector3(popupGadgetSpotItem.transform.localPosition.x, popupGadgetSpotItem.transform.localPosition.y - (amount * 140), popupGadgetSpotItem.transform.localPosition.z);

                        popupGadgetSpotItem.Initialize(gadget);

                        if (popupGadgetSpotItem.GetGadgetStorage().IsInstalled())
                        {
                            popupGadgetSpotItem.check.gameObject.SetActive(true);
                        }
                        // A gadget already installed on another spot cannot be chosen here,
                        // because Disable makes the row ignore clicks.
                        if (popupGadgetSpotItem.GetGadgetStorage().IsInstalled() && popupGadgetSpotItem.GetGadgetStorage().GetSpotId() != this.gadgetSpot.GetSpotId())
                        {
                            popupGadgetSpotItem.Disable();
                        }
                        // Uninstalled gadgets carry spot id -1 after a reset, while spots are
                        // numbered from 0, so only a gadget placed on this spot becomes the active
                        // row.
                        if (popupGadgetSpotItem.GetGadgetStorage().GetSpotId() == this.gadgetSpot.GetSpotId())
                        {
                            this.activeGadgetSpotItem = popupGadgetSpotItem;
                        }

                        this.gadgetSpotItemList.Add(popupGadgetSpotItem);

                        amount++;
                    }
            }

            // The scroll arrows are switched on once there are four or more rows.
            if (amount >= 4)
            {
                this.arrowTop.gameObject.SetActive(true);
                this.arrowBottom.gameObject.SetActive(true);
            }
        }


    }

    public void ResetItems()
    {
        foreach (PopupJanitorsDiaryGadgetSpotItem item in gadgetSpotItemList)
        {
            item.Reset();
        }
        this.activeGadgetSpotItem = null;
    }

    public void SelectItem(PopupJanitorsDiaryGadgetSpotItem gadgetSpotItem)
    {
        GadgetStorage gadget = gadgetSpotItem.GetGadgetStorage();

        // Choosing a different gadget from the one on this spot first uninstalls the old gadget
        // and saves it.
        if (this.activeGadgetSpotItem != null && this.activeGadgetSpotItem.GetGadgetStorage().GetUuid() != gadget.GetUuid())
        {
            // delete previous install from storage
            this.activeGadgetSpotItem.DeSelect();
            this.activeGadgetSpotItem.GetGadgetStorage().SetSpotID(-1);
            this.activeGadgetSpotItem.GetGadgetStorage().SetInstalled(false);
            this.activeGadgetSpotItem.GetGadgetStorage().SaveStorage();
        }

        // Choosing the gadget that is already on this spot toggles it off: its storage is cleared
        // and the spot shows as empty again.
        if (this.activeGadgetSpotItem != null && this.activeGadgetSpotItem.GetGadgetStorage().GetUuid() == gadget.GetUuid())
        {
            gadget.SetSpotID(-1);
            gadget.SetInstalled(false);
            gadgetSpot.ResetSpot(true);
            this.activeGadgetSpotItem = null;
        }
        else
        {
            // Otherwise the chosen gadget is installed on this spot and its coin is shown there.
            gadget.SetSpotID(gadgetSpot.GetSpotId());
            gadget.SetInstalled(true);
            gadgetSpot.SetGadgetSprite(gadget);
            this.activeGadgetSpotItem = gadgetSpotItem;
        }

        // The saved state feeds the all-slots achievement check that follows. The index page is
        // refreshed only when it is visible.
        gadget.SaveStorage();
        gadget.InitializeGadget();
        gadgetManager.CheckAllSlotsUsed();

        if (indexPage.cachedGameObject.activeSelf)
        {
            indexPage.Initialize();
        }
    }

    public void CloseGadgetSelection()
    {
        if (this.gadgetSlideOpen)
        {
            // Rows are destroyed as the slide-out starts, and the open flag is cleared so
            // Initialize can build them again.
            this.animator.SetTrigger("slideOut");

            //Destroy previous list items
            for (int i = 0; i < this.gadgetSpotItemList.Count; i++)
            {
                Destroy(this.gadgetSpotItemList[i].gameObject);
            }
            this.gadgetSpotItemList.Clear();

            this.gadgetSlideOpen = false;
        }



    }

}
