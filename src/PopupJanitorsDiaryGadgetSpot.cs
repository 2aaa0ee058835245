/*
 * One desk spot that can hold a gadget. Clicking it opens the gadget selection if any owned gadget
 * that is not mission-instant exists; otherwise it shows an info popup. SetGadgetSprite shows the
 * gadget's coin and a name label with the owned amount, and remembers the gadget. ResetSpot shows
 * the empty coin, hides the label and, when asked, uninstalls the remembered gadget in storage.
 * The spot id is assigned from outside and is the value gadget storage refers to.
 */
using UnityEngine;

/* 
 *  Script attached to gadget spot item
 */

public class PopupJanitorsDiaryGadgetSpot : CCMonoBehaviour
{
    //Configuration
    public PopupJanitorsDiaryGadgets gadgetScript;
    public UISprite uiSprite;
    public UILabel nameLabel;
    private GadgetStorage gadget;
    private int spotId;

    public void ActivateSpot()
    {
        this.cachedGameObject.SetActive(true);
        // Passes false so that activating a spot does not uninstall anything; InitializeGadgets
        // then puts the stored gadget back on the spot.
        this.ResetSpot(false);
    }

    public int GetSpotId()
    {
        return this.spotId;
    }

    public void SetSpotId(int id)
    {
        this.spotId = id;
    }

    public void OnClick()
    {
        bool hasGadgets = false;
        // Uses the same filter as the selection list's rows, so the selection is only opened when
        // it will contain at least one row.
        foreach (Config.Gadget.uuids gadgetType in (Config.Gadget.uuids[])System.Enum.GetValues(typeof(Config.Gadget.uuids)))
        {
                GadgetStorage gadget = Singleton<StorageManager>.Instance.GetGadgetStorage(gadgetType);

                if (gadget.GetAmount() > 0 && gadget.GetGadgetType() != Config.Gadget.types.MissionInstant)
                {
                    hasGadgets = true;
                    break;
                }
        }

        if (hasGadgets)
        {
            this.gadgetScript.OpenGadgetSelection(this);
        }
        else
        {
            Singleton<PopupManager>.Instance.LoadInfo("NoGadgetsAvailable");
        }

    }


    public void SetGadgetSprite(GadgetStorage gadget)
    {
        uiSprite.gameObject.SetActive(true);

        // set the uuid as name of the sprite
        string spriteName = "PopupDiaryGadgetCoin" + gadget.GetUuid();

        this.uiSprite.spriteName = spriteName;
        // The size comes from the atlas sprite times the resolution scale, truncated to an
        // integer; for example, 101 at a scale of 1.25 gives 126.
        this.uiSprite.width = (int)(uiSprite.GetAtlasSprite().width * AppManager.Instance.GetResolutionScale());
        this.uiSprite.height = (int)(uiSprite.GetAtlasSprite().height * AppManager.Instance.GetResolutionScale());

        this.gadget = gadget;
        this.nameLabel.transform.parent.gameObject.SetActive(true);

        this.nameLabel.text = Singleton<LanguageManager>.Instance.GetText("Gadgets:" + gadget.GetUuid() + "Name") + " (" + gadget.GetAmount() + ")"; 
    }

    public void ResetSpot(bool gadgetReset = true)
    {
        string spriteName = "PopupDiaryGadgetCoinEmpty";

        this.uiSprite.spriteName = spriteName;
        this.uiSprite.width = (int)(uiSprite.GetAtlasSprite().width * AppManager.Instance.GetResolutionScale());
        this.uiSprite.height = (int)(uiSprite.GetAtlasSprite().height * AppManager.Instance.GetResolutionScale());

        this.nameLabel.transform.parent.gameObject.SetActive(false);

        // The storage is touched only when a gadget is remembered and gadgetReset is true; the
        // remembered gadget is cleared in every case.
        if (gadgetReset && this.gadget != null)
        {
            this.gadget.SetSpotID(-1);
            this.gadget.SetInstalled(false);
            this.gadget.SaveStorage();
        }

        this.gadget = null;
    }

    public GadgetStorage GetGadgetStorage()
    {
        return this.gadget;
    }

}
