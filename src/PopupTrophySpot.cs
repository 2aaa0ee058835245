using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Popup that lists unlocked trophies for one spot and assigns one of them to it.
/// </summary>
public class PopupTrophySpot : CCMonoBehaviour, IPopupController
{

    #region objects

    public GameObject itemBlueprint;
    public GameObject itemContainer;

    public UISprite arrowTop;
    public UISprite arrowBottom;

    private TrophySpotScript trophySpotScript;

    private PopupTrophySpotItem activePopupTrophySpotItem;

    #endregion

    #region management lists

    private List<PopupTrophySpotItem> popupTrophySpotItemList = new List<PopupTrophySpotItem>();

    private List<TrophySpotScript> trophySpotList = new List<TrophySpotScript>();

    #endregion

    #region methods

    /// <summary>
    ///     Initialize the Trophy Spot popup
    /// </summary>
    /// <param name="trophySpotScript">The specific trophy spot</param>
    public void Initialize(TrophySpotScript trophySpotScript)
    {
        this.trophySpotScript = trophySpotScript;

        // Fill the list
        Dictionary<Config.Achievements.trophyUUIDs, TrophyStorage> trophyDictionary = Singleton<StorageManager>.Instance.GetTrophyStorageDictionary();

        // Offset for the upper container
        int offset = 0;

        // Runs before the items are built; it also fills the spot cache used by Deselect and
        // ResetAllTropySpotsConfirmed.
        SelectTrophySpot();

        foreach (KeyValuePair<Config.Achievements.trophyUUIDs, TrophyStorage> trophyData in trophyDictionary)
        {
            // Check if the Trophy is unlocked
            if (trophyData.Value.IsActivated())
            {
                // Instantiate a container
                GameObject itemGameObject = Instantiate(itemBlueprint) as GameObject;

                // Add the TrophyItem script
                PopupTrophySpotItem popupTrophySpotItem = itemGameObject.GetComponent<PopupTrophySpotItem>();

                // Set parent container and local position in it
                // Caution: You need to refresh it for every time you open the popup!
                Vector3 originalScale = popupTrophySpotItem.transform.localScale;
                popupTrophySpotItem.name = "Item-" + trophyData.Value.GetUuid();
                popupTrophySpotItem.transform.parent = itemContainer.transform;
                // The position is set after parenting and then offset by row below.
                popupTrophySpotItem.transform.localPosition = new Vector3(0, 0, 0);

                // Scaling stuff for the ItemContainer
                originalScale.x = originalScale.x * itemContainer.transform.localScale.x;
                originalScale.y = originalScale.y * itemContainer.transform.localScale.y;
                originalScale.z = originalScale.z * itemContainer.transform.localScale.z;

                popupTrophySpotItem.transform.localScale = originalScale;
                // Rows are stacked 140 units apart going down; for example, the third item sits at
                // y = -280.
                popupTrophySpotItem.transform.localPosition = new Vector3(popupTrophySpotItem.transform.localPosition.x,
                    popupTrophySpotItem.transform.localPosition.y - offset * 140,
                    popupTrophySpotItem.transform.localPosition.z);

                // Initialize item
                popupTrophySpotItem.Initialize(trophyData.Value);

                // Check is Trophy is already placed
                if (popupTrophySpotItem.GetTrophyStorage().IsPlaced())
                {
                    popupTrophySpotItem.check.gameObject.SetActive(true);
                }

                // Disable items which are placed somewhere else
                if (popupTrophySpotItem.GetTrophyStorage().IsPlaced() &&
                    popupTrophySpotItem.GetTrophyStorage().GetSpotId() != this.trophySpotScript.GetSpotId())
                {
                    // A trophy placed on another spot is shown but can't be selected.
                    popupTrophySpotItem.Disable();
                }

                // Marks the trophy on this spot as the current choice.
                if (popupTrophySpotItem.GetTrophyStorage().GetSpotId() == this.trophySpotScript.GetSpotId())
                {
                    activePopupTrophySpotItem = popupTrophySpotItem;
                }

                popupTrophySpotItemList.Add(popupTrophySpotItem);

                offset++;
            }
        }

        // Place arrows if list is bigger than 4 elements
        if (offset >= 4)
        {
            arrowTop.gameObject.SetActive(true);
            arrowBottom.gameObject.SetActive(true);
        }

        gameObject.SetActive(true);
    }

    /// <summary>
    ///     Fill all TropySpots in a cache list
    /// </summary>
    private void FillTropySpotList()
    {
        // Safe measure you shouldn't initialize it more than once
        if (trophySpotList.Count == 0)
        {
            foreach (GameObject gameObect in GameObject.FindGameObjectsWithTag("TrophySpot"))
            {
                trophySpotList.Add(gameObect.GetComponent<TrophySpotScript>());
            }
        }
    }

    /// <summary>
    ///     Marking place where user can put the Trophy.
    ///     Just pre trigger the animation without uncovering all places and needed code here.
    /// </summary>
    public void SelectTrophySpot()
    {
        FillTropySpotList();

        foreach (TrophySpotScript script in trophySpotList)
        {
            // Highlights only active, empty spots other than the one being edited.
            if ((script.gameObject.activeSelf) &&
                (script.gameObject.GetInstanceID() != trophySpotScript.gameObject.GetInstanceID()) &&
                (script.GetTrophyStorage() == null))
            {
                script.visualEffectScript.GetEffectAnimationMarker().GetAnimator().SetTrigger("hoverToVisible");
            }
        }
    }

    /// <summary>
    ///     Revert all changes made by SelectTrophySpot
    /// </summary>
    public void DeselectTrophySpot()
    {
        foreach (TrophySpotScript script in trophySpotList)
        {
            // Here the instance ID of the script is compared, not that of the game object as in
            // SelectTrophySpot.
            if ((script.gameObject.activeSelf) &&
                (script.GetInstanceID() != trophySpotScript.GetInstanceID()) &&
                (script.GetTrophyStorage() == null))
            {
                script.visualEffectScript.GetEffectAnimationMarker().GetAnimator().SetTrigger("visibleToHover");
            }
        }
    }

    public void SelectItem(PopupTrophySpotItem popupTrophySpotItem)
    {
        TrophyStorage trophyStorage = popupTrophySpotItem.GetTrophyStorage();

        // Check if the item was already selected
        if ((activePopupTrophySpotItem != null) &&
            (activePopupTrophySpotItem.GetTrophyStorage().GetUuid() != trophyStorage.GetUuid()))
        {
            activePopupTrophySpotItem.DeSelect();
            activePopupTrophySpotItem.GetTrophyStorage().SetSpotID(-1);
            activePopupTrophySpotItem.GetTrophyStorage().SaveStorage();
        }

        // Picking the current trophy again clears it from the spot.
        if ((activePopupTrophySpotItem != null) &&
            (activePopupTrophySpotItem.GetTrophyStorage().GetUuid() == trophyStorage.GetUuid()))
        {
            trophyStorage.SetSpotID(-1);

            trophySpotScript.ResetSpot();

            activePopupTrophySpotItem = null;
        }
        else
        {
            trophyStorage.SetSpotID(trophySpotScript.GetSpotId());
            activePopupTrophySpotItem = popupTrophySpotItem;
        }

        trophyStorage.SaveStorage();

        // Rebuilds the trophies in the scene from the saved storages.
        Singleton<TrophyManager>.Instance.InitializeTrophys();
    }

    /// <summary>
    ///     Reset the popup
    /// </summary>
    public void Reset()
    {
        StartCoroutine("ResetPopupContent");
    }

    /// <summary>
    /// Items are destroyed after the frame ends, so handlers still running this frame can finish.
    /// </summary>
    IEnumerator ResetPopupContent()
    {
        yield return new WaitForEndOfFrame();

        // Destroy the items with the next frame
        for (int index = 0; index < popupTrophySpotItemList.Count; index++)
        {
            Destroy(popupTrophySpotItemList[index].gameObject);
        }
        popupTrophySpotItemList.Clear();

        // Deselect all TrophySpots
        DeselectTrophySpot();

        gameObject.SetActive(false);
    }


    public void Close()
    {
    }

    #endregion

    /// <summary>
    ///     Reset all TrophySpot objects
    /// </summary>
    public void ResetAllTropySpots()
    {
        // The confirm popup calls back ResetAllTropySpotsConfirmed by name on this object.
        Singleton<PopupManager>.Instance.LoadConfirm(gameObject, "ResetAllTropySpotsConfirmed", "ResetAllTropySpots");
    }

    /// <summary>
    ///     Reset all TrophySpot objects if the user confirmed the confirm popup
    /// </summary>
    public void ResetAllTropySpotsConfirmed()
    {
        // Reset the visible tropy places
        foreach (TrophySpotScript script in trophySpotList)
        {
            // Only active spots are reset.
            if ((script.gameObject.activeSelf))
            {
                script.ResetSpot();
            }
        }

        // Reset the popup content
        foreach (PopupTrophySpotItem script in popupTrophySpotItemList)
        {
            // Resetting the items only clears their look; their storage is left unchanged.
            script.Reset();
        }
    }
}
