using UnityEngine;

/// <summary>
/// One trophy row in the trophy spot popup.
/// </summary>
public class PopupTrophySpotItem : CCMonoBehaviour
{
    #region UI elements

    public UILabel title;
    public UILabel description;
    public UISprite trophy;

    public UISprite check;

    #endregion

    #region objects

    public PopupTrophySpot popupTrophySpot;

    private TrophyStorage trophyStorage;

    #endregion

    #region variables

    private UISprite background;
    private bool isDisabled;

    #endregion

    #region methods

    /// <summary>
    ///     Set the specific trophy storage and set title, description and trophy image
    /// </summary>
    /// <param name="trophyStorage">Trophy storage which should be displayed</param>
    public void Initialize(TrophyStorage trophyStorage)
    {
        this.trophyStorage = trophyStorage;

        title.text = Singleton<LanguageManager>.Instance.GetText("Trophy:" + trophyStorage.GetUuid() + "Title");
        description.text = Singleton<LanguageManager>.Instance.GetText("Trophy:" + trophyStorage.GetUuid() + "Description");
        trophy.spriteName = "TrophySpot" + trophyStorage.GetUuid();
        // Set the correct pixel size
        trophy.width = (int)(trophy.GetAtlasSprite().width * AppManager.Instance.GetResolutionScale());
        trophy.height = (int)(trophy.GetAtlasSprite().height * AppManager.Instance.GetResolutionScale());

        // Has to run before Disable, which sets the alpha of background.
        background = GetComponent<UISprite>();

        gameObject.SetActive(true);
    }

    public TrophyStorage GetTrophyStorage()
    {
        return trophyStorage;
    }

    /// <summary>
    ///     Disable the item by fading all UI objects
    /// </summary>
    public void Disable()
    {
        isDisabled = true;
        title.alpha = 0.5f;
        description.alpha = 0.5f;
        trophy.alpha = 0.5f;
        check.alpha = 0.5f;
        background.alpha = 0.5f;
    }

    /// <summary>
    ///     Enable the item
    /// </summary>
    public void Enable()
    {
        isDisabled = false;
        title.alpha = 1f;
        description.alpha = 1f;
        trophy.alpha = 1f;
        check.alpha = 1f;
        background.alpha = 1f;
    }

    /// <summary>
    ///     An item was selected. Trigger popupTrophySpot script to behave accordingly.
    /// </summary>
    public void Select()
    {
        if (!isDisabled)
        {
            // The check is toggled after the popup updates storage, so a second click on the same
            // item clears it.
            popupTrophySpot.SelectItem(this);

            if (check.gameObject.activeSelf)
            {
                DeSelect();
            }
            else
            {
                check.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    ///     Deselects the check label
    /// </summary>
    public void DeSelect()
    {
        // A disabled item keeps its check, which shows it is placed elsewhere.
        if (!isDisabled)
        {
            check.gameObject.SetActive(false);
        }
    }

    private void OnClick()
    {
        Select();
    }

    /// <summary>
    ///     Reset all container to the original state
    /// </summary>
    public void Reset()
    {
        Enable();
        check.gameObject.SetActive(false);
    }

    #endregion
}
