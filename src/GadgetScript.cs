/*
 * Runs one gadget slot in the classroom HUD: greyed out or active, amount label, cooldown
 * countdown. Initialze binds the storage. Detection gadgets start disabled and are enabled by
 * detention-point events once points exist. Clicking an enabled slot either starts a cooldown,
 * freezing mission time for time gadgets, or subtracts detention points. Each click then uses up
 * one gadget and saves the storage.
 */
using UnityEngine;

public class GadgetScript : MonoBehaviour {
	public UILabel amount;
	public UILabel cooldown;
	public UISprite icon;

	private GadgetStorage gadgetStorage;
	private bool disabled = false;
	private bool onCooldown = false;

	private void Start() {
		// During the tutorial the slot exists only from step 5_1_1 on.
		if(Singleton<TutorialManager>.Instance.IsInTutorial() && !Singleton<TutorialManager>.Instance.IsStep("5_1_1")) {
			gameObject.SetActive(false);
		}
	}

	private void OnDestroy() {
		DetentionPointsManager.OnDetentionPointAdded -= DetentionPointAdded;
	}

	private void Update() {
		if(!Singleton<GameManager>.Instance.IsPaused()) {
			if(gadgetStorage != null) {
				if(gadgetStorage.HasCooldown() && onCooldown) {
					// Shows whole seconds rounded up, e.g. 2.3 remaining shows 3. The slot reopens
					// only when the remaining cooldown is exactly 0 and gadgets are left.
					if(gadgetStorage.GetRemainingCooldown() != 0f) {
						cooldown.text = Mathf.CeilToInt(gadgetStorage.GetRemainingCooldown()).ToString();
					}
					else {
						if(onCooldown) {
							onCooldown = false;
							cooldown.gameObject.SetActive(false);
							if(gadgetStorage.GetAmount() > 0) {
								EnableGadgetSlot();
							}
						}
					}	
				}
			}
		}
	}

	/// <summary>
	/// Re-enables a disabled detection gadget once there are points to reduce and gadgets remain.
	/// </summary>
	private void DetentionPointAdded() {
		if(Singleton<DetentionPointsManager>.Instance.GetDetentionPoints() > 0 && disabled && gadgetStorage.GetAmount() > 0 && gadgetStorage.HasAttributeFactor(Config.Gadget.attribute.Detection)) {
			EnableGadgetSlot();
		}
	}

	public void Initialze(GadgetStorage gadgetStorage) {
		this.gadgetStorage = gadgetStorage;

		if(this.gadgetStorage.HasAttributeFactor(Config.Gadget.attribute.Detection)) {
			DetentionPointsManager.OnDetentionPointAdded += DetentionPointAdded;
			DisabledGadgetSlot();
		}
		else {
			if(this.gadgetStorage.GetAmount() == 0) {
				DisabledGadgetSlot();
			}
			else {
				EnableGadgetSlot();
			}
		}

		amount.text = this.gadgetStorage.GetAmount().ToString();
		icon.spriteName = "ClassroomUIGadget" + this.gadgetStorage.GetUuid();

		amount.gameObject.SetActive(true);
	}

	public void DisabledGadgetSlot() {
		disabled = true;
		icon.color = Color.gray;
		amount.color = Color.gray;
	}

	public void EnableGadgetSlot() {
		disabled = false;
		icon.color = Color.white;
		amount.color = Color.black;
	}

	public void OnClick() {
		if(!Singleton<GameManager>.Instance.IsPaused() && !disabled) {
			if(gadgetStorage.HasCooldown()) {
				gadgetStorage.Activate();
				cooldown.gameObject.SetActive(true);
				onCooldown = true;

				DisabledGadgetSlot();

				if(gadgetStorage.HasAttributeFactor(Config.Gadget.attribute.MissionTime)) {
					Singleton<ClassroomManager>.Instance.timerScript.FreezeTime(gadgetStorage.GetAttributeFactorDictionary()[Config.Gadget.attribute.MissionTime]);
				}
			}
			else {
				if(gadgetStorage.HasAttributeFactor(Config.Gadget.attribute.Detection)) {
					// The factor is truncated to an int before subtracting; the slot greys out
					// when no detention points remain, and the next added point can enable it
					// again.
					int totalReduceDetection = (int) gadgetStorage.GetAttributeFactorDictionary()[Config.Gadget.attribute.Detection];
					Singleton<DetentionPointsManager>.Instance.SubstractDetentionPoints(totalReduceDetection);
					if(Singleton<DetentionPointsManager>.Instance.GetDetentionPoints() == 0) {
						DisabledGadgetSlot();
					}
				}
			}	

			gadgetStorage.RemoveAmount();
			amount.text = gadgetStorage.GetAmount().ToString();

			// Greys out the slot when the last gadget is used, whichever branch ran.
			if(gadgetStorage.GetAmount() == 0) {
				DisabledGadgetSlot();
			}

			MasterAudio.FireCustomEvent("Activate");
			gadgetStorage.SaveStorage();
		}
		else if(disabled) {
			MasterAudio.FireCustomEvent("Denied");
		}
	}
}
