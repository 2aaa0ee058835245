using UnityEngine;

/// <summary>
/// A single row of the workbench gadget list. It shows the gadget's category colour, a lock state
/// and the owned amount, and forwards clicks to the workbench.
/// </summary>
public class PopupGadgetWorkBenchGadgetListItem : CCMonoBehaviour
{
    public UISprite background;
    public UISprite categoryIcon;
    public UISprite stateIcon;
    public UILabel nameLabel;
    public GameObject activeHighlight;
    public Color categoryMissionColor;
    public Color categoryMissionInstantColor;
    public Color categoryClubColor;

    private Config.Gadget.uuids uuid;
    private Config.Gadget.types category;
    private GadgetStorage storage;
    private PopupGadgetWorkBench workBenchScript;
    private Color currentColor;

    /// <summary>
    /// Initializes the item.
    /// </summary>
    /// <param name="uuid">Uuid.</param>
    /// <param name="workBenchScript">Parent script.</param>
    /// <param name="workBenchStorage">Workbench storage.</param>
    public void InitializeItem(Config.Gadget.uuids uuid, PopupGadgetWorkBench workBenchScript, LocationStorage workBenchStorage)
    {
        this.uuid = uuid;
        this.nameLabel.text = Singleton<LanguageManager>.Instance.GetText("Gadgets:" + uuid.ToString() + "Name");
        this.storage = Singleton<StorageManager>.Instance.GetGadgetStorage(this.uuid);
        // The lookup throws if a gadget uuid has no entry in typeList.
        this.category = Config.Gadget.typeList[this.uuid];
        this.workBenchScript = workBenchScript;

        SetCategoryAttributes();
        SetStateAttributes(workBenchStorage);
    }

    /// <summary>
    /// Sets the category player attributes.
    /// </summary>
    public void SetCategoryAttributes()
    {
        // Set the background color
        if (this.category == Config.Gadget.types.Mission) {
            background.color = categoryMissionColor;
            this.currentColor = categoryMissionColor;
        } else if (this.category == Config.Gadget.types.MissionInstant) {
            background.color = categoryMissionInstantColor;
            this.currentColor = categoryMissionInstantColor;
        } else {
            background.color = categoryClubColor;
            this.currentColor = categoryClubColor;
        }

        // Set the category icon
        categoryIcon.spriteName = "PopupWorkbenchIconList" + this.category.ToString();
    }

    /// <summary>
    /// Sets the state player attributes.
    /// </summary>
    public void SetStateAttributes(LocationStorage workBenchStorage)
    {
        // The lock sprite is sized in code because the atlas size depends on the resolution scale.
        if (!storage.IsAvailable(workBenchStorage)) {
            stateIcon.gameObject.SetActive(true);
            stateIcon.spriteName = "PopupWorkbenchListLock";

            // Resize stateIcon for HD version
            stateIcon.width = (int)(stateIcon.GetAtlasSprite().width * AppManager.Instance.GetResolutionScale());
            stateIcon.height = (int)(stateIcon.GetAtlasSprite().height * AppManager.Instance.GetResolutionScale());
        } else {
            // A gadget with a positive amount shows the count after its name, for example "Name
            // (2)". The state icon is left as the prefab set it.
            if (storage.GetAmount() > 0) {
                this.nameLabel.text = Singleton<LanguageManager>.Instance.GetText("Gadgets:" + this.uuid.ToString() + "Name") + " (" + storage.GetAmount() + ")";
            } else {
                stateIcon.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Selects the list item.
    /// </summary>
    /// <param name="state">If set to <c>true</c> state.</param>
    public void SelectListItem(bool state)
    {
        activeHighlight.SetActive(state);
    }

    /// <summary>
    /// Raises the click event. Sends the related data to the workBench parent
    /// </summary>
    public void OnClick()
    {
        // The row passes itself along so the workbench can move the selection highlight.
        workBenchScript.LoadGadgetData(storage, this);
    }

    /// <summary>
    /// Gets the gadget item's uuid.
    /// </summary>
    /// <returns>The uuid.</returns>
    public Config.Gadget.uuids GetUuid()
    {
        return this.uuid;
    }

    /// <summary>
    /// Gets the gadget's category.
    /// </summary>
    /// <returns>The category.</returns>
    public Config.Gadget.types GetCategory()
    {
        return this.category;
    }

    /// <summary>
    /// Gets the current color.
    /// </summary>
    /// <returns>The color.</returns>
    public Color GetColor()
    {
        return this.currentColor;
    }

    /// <summary>
    /// Gets the gadget storage.
    /// </summary>
    /// <returns>The storage.</returns>
    public GadgetStorage GetStorage()
    {
        return this.storage;
    }
}
