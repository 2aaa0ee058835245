/*
 * One row in the gadget selection list. It shows a gadget's name with the owned amount, its
 * description, a coin icon, and a check mark while the gadget is chosen. A click calls back to the
 * selection script, which updates storage, and then toggles the check. Disabled rows are drawn at
 * half alpha and ignore clicks and deselection. Reset re-enables the row, clears its check and
 * uninstalls its gadget in storage.
 */
using UnityEngine;

/*
 *   Script for spot item
 *   
 */

public class PopupJanitorsDiaryGadgetSpotItem : CCMonoBehaviour
{
    //Configuration
    public UILabel title;
    public UILabel description;
    public UISprite gadget;
    public UISprite check;
    public PopupJanitorsDiaryGadgetSelection gadgetManager;
    private GadgetStorage gadgetStorage;
    private UISprite background;
    private bool isDisabled = false;

    public void Initialize(GadgetStorage gadgetStorage)
    {
        this.gadgetStorage = gadgetStorage;
        this.title.text = Singleton<LanguageManager>.Instance.GetText("Gadgets:" + gadgetStorage.GetUuid() + "Name") + " (" + gadgetStorage.GetAmount() + ")";
        this.description.text = Singleton<LanguageManager>.Instance.GetText("Gadgets:" + gadgetStorage.GetUuid() + "Text");


        // The background is this object's own sprite. Disable and Enable fade it, so Initialize
        // must run before either of them.
        this.background = GetComponent<UISprite>();

        //sprite name
        string spriteName = "PopupWorkbenchGadgetCoin" + Config.Gadget.typeList[gadgetStorage.GetUuid()].ToString();
        this.gadget.spriteName = spriteName;

        this.gameObject.SetActive(true);
    }

    public void Disable()
    {
        this.isDisabled = true;
        this.title.alpha = 0.5f;
        this.description.alpha = 0.5f;
        this.gadget.alpha = 0.5f;
        this.check.alpha = 0.5f;
        this.background.alpha = 0.5f;


    }
    public void Enable()
    {
        this.isDisabled = false;

        this.title.alpha = 1.0f;
        this.description.alpha = 1.0f;
        this.gadget.alpha = 1.0f;
        this.check.alpha = 1.0f;
        this.background.alpha = 1.0f;
    }

    public void Select()
    {
        if (!this.isDisabled)
        {
            this.gadgetManager.SelectItem(this);

            // The check toggles after SelectItem has updated storage: a checked row becomes
            // unchecked when its gadget is removed, and an unchecked row becomes checked.
            // SelectItem has already unchecked the previous row, so only one check stays on.
            if (this.check.gameObject.activeSelf)
            {
                this.DeSelect();
            }
            else
            {
                this.check.gameObject.SetActive(true);
            }
        }
    }

    void OnClick()
    {
        this.Select();
    }

    public void DeSelect()
    {
        // Disabled rows keep their check, so a gadget installed elsewhere still shows as
        // installed.
        if (!this.isDisabled)
        {
            this.check.gameObject.SetActive(false);
        }
    }

    public void Reset()
    {
        // Enable runs first so that DeSelect, which skips disabled rows, can hide the check.
        this.Enable();
        if (this.check.gameObject.activeSelf)
        {
            this.DeSelect();
        }
        if (this.gadgetStorage != null)
        {
            this.gadgetStorage.SetSpotID(-1);
            this.gadgetStorage.SetInstalled(false);
            this.gadgetStorage.SaveStorage();
        }
    }

    public GadgetStorage GetGadgetStorage()
    {
        return this.gadgetStorage;
    }
}
