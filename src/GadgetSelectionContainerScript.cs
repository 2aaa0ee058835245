/*
 * On Start, fills the gadget panels with every MissionInstant gadget and disables the gadget card
 * until the first mission gadget has been crafted. It also relays requests from elsewhere: slots
 * call RefreshInUse after a gadget change, and closing is handed on to the card container.
 */
using UnityEngine;
using System.Collections.Generic;

public class GadgetSelectionContainerScript : CCMonoBehaviour
{
    public CardContainerScript containerScript;
    public List<GadgetPanelScript> gadgetPanelList;
    public GadgetSelectionCardScript gadgetCardScript;

    void Start()
    {
        int gadgetPanelListIndex = 0;

        List<GadgetStorage> missionGadgetStorageList = Singleton<GadgetManager>.Instance.GetGadgetsByGadgetType(Config.Gadget.types.MissionInstant);
        // Gadgets go to panels in list order, so gadgetPanelList needs at least as many entries as
        // there are MissionInstant gadgets. Panels past that count are left untouched.
        foreach(GadgetStorage gadgetStorage in missionGadgetStorageList)
        {
            gadgetPanelList[gadgetPanelListIndex].SetGadgetToPanel(gadgetStorage);
            gadgetPanelListIndex ++;
        }

        if (!ProgressStorage.Instance.HasCraftedTheFirstMissionGadgetCrafted())
        {
            gadgetCardScript.SetCardStatus(false);
        }
    }

    public void RefreshInUse()
    {
        foreach(GadgetPanelScript gadgetPanelScript in gadgetPanelList)
        {
            gadgetPanelScript.RefreshInUse();
        }
    }

    public void CloseGadgetSelection()
    {
        containerScript.CloseGadgetSelection(true);
    }

    public GadgetSelectionCardScript GetCurrentGadgetCardScript()
    {
        return gadgetCardScript;
    }
}
