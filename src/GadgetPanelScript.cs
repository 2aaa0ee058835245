/*
 * Shows one gadget in a panel with its icon, ghost icon, localized name and amount, and marks it
 * as in use when installed. SetGadgetToPanel fills the panel; RefreshInUse updates only the in-use
 * marker.
 */
using UnityEngine;

public class GadgetPanelScript : CCMonoBehaviour {
	public UISprite gadgetIcon;
	public UISprite gadgetIconGhost;
	public UILabel gadgetLabel;
	public UILabel gadgetAmount;
	public GameObject gadgetAlreadyInUse;

	private GadgetStorage gadget;

	private void Start() {
		// Replaces whatever icon was assigned in the inspector with the UISprite on this object.
		gadgetIcon = gameObject.GetComponent<UISprite>();
	}

	public void SetGadgetToPanel(GadgetStorage gadget) {
		this.gadget = gadget;
		gadgetIcon.spriteName = "ClassroomUIGadget" + this.gadget.GetUuid();
		gadgetIconGhost.spriteName = "ClassroomUIGadget" + this.gadget.GetUuid();
		gadgetAmount.text = this.gadget.GetAmount().ToString();
		gadgetLabel.text = Singleton<LanguageManager>.Instance.GetText("Gadgets:" + this.gadget.GetUuid() + "Name");

		gadgetLabel.gameObject.SetActive(true);
		gadgetAmount.gameObject.SetActive(true);
	
		// At setup the in-use marker also needs a positive amount, whereas RefreshInUse checks
		// only installation.
		gadgetAlreadyInUse.SetActive(gadget.IsInstalled() && gadget.GetAmount() > 0);
	}

	public void RefreshInUse() {
		if(gadget != null) {
			gadgetAlreadyInUse.SetActive(gadget.IsInstalled());
		}
	}

	public GadgetStorage GetGadgetStorage() {
		return gadget;
	}
}
