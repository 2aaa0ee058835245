/*
 * Manages the gadget desk in the diary. On Start, InitializeGadgets activates as many spots as the
 * club room's level allows, numbers them from 0, and fills each with any stored gadget whose spot
 * id matches. CheckAllSlotsUsed counts installed gadgets on active spots and grants an achievement
 * when exactly four spots exist and all are filled. Opening a spot passes it and the main popup's
 * animator to the selection script. Resetting all spots asks for confirmation first, then empties
 * each visible spot and resets the selection rows.
 */
using System.Collections.Generic;
using UnityEngine;

//Section managing the Gadgets section in the diary
public class PopupJanitorsDiaryGadgets : CCMonoBehaviour
{
    //Configuration
    public List<PopupJanitorsDiaryGadgetSpot> spotList;
    public PopupJanitorsDiaryGadgetSelection gadgetSelectionScript;
    private PopupJanitorsDiaryGadgetSpot currentSelectedSpot;
    private Dictionary<int, PopupJanitorsDiaryGadgetSpot> gadgetSpotDictionary = new Dictionary<int, PopupJanitorsDiaryGadgetSpot>();
    public PopupJanitorsDiary mainPopupScript;


    //Data
    void Start()
    {
        InitializeGadgets();
    }

    //Initialize gadgets in spots
    public void InitializeGadgets()
    {

        // Cleared first because Add below throws on an existing key when this method runs again.
        this.gadgetSpotDictionary.Clear();

        //go trough all gadgetstorage
        LocationStorage locationStorage = Singleton<StorageManager>.Instance.GetLocationStorage(Config.Location.uuids.CheatersClub);
        // spotList needs at least this many entries; spots beyond the count are left as they are.
        int spots = Config.Gadget.gadgetSpotsByRoomLevel[locationStorage.GetLevel()];

        Dictionary<Config.Gadget.uuids, GadgetStorage> fullGadgetList = Singleton<StorageManager>.Instance.GetGadgetStorageDictionary();

        for (int i = 0; i < spots; i++)
        {


            this.spotList[i].ActivateSpot();
            this.spotList[i].SetSpotId(i);
            this.gadgetSpotDictionary.Add(i, this.spotList[i]);

            foreach (KeyValuePair<Config.Gadget.uuids, GadgetStorage> gadget in fullGadgetList)
            {
                if (gadget.Value.GetSpotId() == i)
                {
                    this.spotList[i].SetGadgetSprite(gadget.Value);
                }
            }
        }
    }

    public void CheckAllSlotsUsed()
    {
        //go trough all gadgetstorage
        LocationStorage locationStorage = Singleton<StorageManager>.Instance.GetLocationStorage(Config.Location.uuids.CheatersClub);

        int spots = Config.Gadget.gadgetSpotsByRoomLevel[locationStorage.GetLevel()];

        Dictionary<Config.Gadget.uuids, GadgetStorage> fullGadgetList = Singleton<StorageManager>.Instance.GetGadgetStorageDictionary();

        int filledSlot = 0;

        for (int i = 0; i < spots; i++)
        {
            foreach (KeyValuePair<Config.Gadget.uuids, GadgetStorage> gadget in fullGadgetList)
            {
                // Only gadgets on spots within the active range count, and only if they are also
                // marked installed.
                if (gadget.Value.GetSpotId() == i)
                {
                    if (gadget.Value.IsInstalled())
                    {
                        ++filledSlot;
                    }
                }
            }
        }

        //check if filled is as many as possible and 4
        if (filledSlot == spots && spots == 4)
        {
            // Both conditions must hold: for example, filling 3 of 3 spots at a lower room level
            // does not grant the achievement.
            Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.CheatersClubFilledEverySlotWithAGadget, true);
        }
    }

    //Open gadget selection screen
    public void OpenGadgetSelection(PopupJanitorsDiaryGadgetSpot selectedSpot)
    {
        this.currentSelectedSpot = selectedSpot;
        gadgetSelectionScript.Initialize(this.currentSelectedSpot, mainPopupScript.GetAnimator());
    }

    //Reset all gadget slots when pressed
    public void ResetAllGadgetSpots()
    {
        // The confirm popup calls back by method name, so ResetAllGadgetSpotsConfirmed must keep
        // that exact name.
        Singleton<PopupManager>.Instance.LoadConfirm(this.gameObject, "ResetAllGadgetSpotsConfirmed", "ResetAllGadgetSpots");

    }

    public void ResetAllGadgetSpotsConfirmed()
    {
        foreach (PopupJanitorsDiaryGadgetSpot spot in spotList)
        {
            // Inactive spots are skipped.
            if (spot.cachedGameObject.activeSelf)
            {
                spot.ResetSpot(true);

            }
        }
        // Also clears the row check marks and the active row of the selection list.
        gadgetSelectionScript.ResetItems();

    }

}
