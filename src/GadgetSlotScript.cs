/*
 * Shows the gadget installed in a slot, and on Start restores any MissionInstant gadget that is
 * marked installed. SetGadgetToSlot uninstalls and saves the previous gadget, then installs and
 * saves the new one. It then asks the selection container to refresh the panels' in-use state,
 * initialises the gadget script, and updates the icon and amount label.
 */
using UnityEngine;
using System.Collections.Generic;

public class GadgetSlotScript : CCMonoBehaviour
{
    public UISprite gadgetIcon;
    public UILabel gadgetAmount;
    public UISprite gadgetSlotSprite;
    public GadgetSelectionContainerScript gadgetSelectionContainerScript;
    public GadgetScript gadgetScript;
    
    private GadgetStorage gadgetStorage;

    void Start()
    {
        List<GadgetStorage> missionGadgetStorageList = Singleton<GadgetManager>.Instance.GetGadgetsByGadgetType(Config.Gadget.types.MissionInstant);
        // If several gadgets are marked installed, each later one replaces the earlier one and
        // marks it uninstalled and saved. Only the last in list order stays in the slot.
        foreach (GadgetStorage gadgetStorage in missionGadgetStorageList)
        {
            if (gadgetStorage.IsInstalled())
            {
                SetGadgetToSlot(gadgetStorage, false);
            }
        }
    }

    public void SetGadgetToSlot(GadgetStorage gadgetStorage, bool saveStorage = true)
    {
        if (this.gadgetStorage != null)
        {
            this.gadgetStorage.SetInstalled(false);
            this.gadgetStorage.SaveStorage();
        }

        this.gadgetStorage = gadgetStorage;
        // Start passes false because the gadget is already flagged installed. The previous gadget
        // is uninstalled and saved either way.
        if (saveStorage)
        {
            this.gadgetStorage.SetInstalled(true);
            this.gadgetStorage.SaveStorage();
        }

        gadgetSelectionContainerScript.RefreshInUse();
        gadgetScript.Initialze(this.gadgetStorage);

        // The icon sprite name is built from the gadget's uuid.
        gadgetIcon.spriteName = "ClassroomUIGadget" + this.gadgetStorage.GetUuid();
        gadgetAmount.text = this.gadgetStorage.GetAmount().ToString();
        gadgetAmount.gameObject.SetActive(true);

    }

    public void HighlightSlot(bool status)
    {
        if (status)
        {
            gadgetSlotSprite.color = new Color(1f, 1f, 0.65f);
        }
        else
        {
            gadgetSlotSprite.color = Color.white;
        }
    }
}
