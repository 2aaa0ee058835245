using UnityEngine;

/**
 * Class representing the popup that is used to display information about location upgrades
 */
public class PopupLocationUpgrade : CCMonoBehaviour, IPopupController
{
	public UIButton upgradeButton;
	public UILabel upgradeLabel;

	protected LocationController locationController;

	/**
	 * Initialize the view with data of the curren location
	 */
	public virtual void Initialize(LocationController locationController)
	{
		this.locationController = locationController;
		this.upgradeLabel.text = Singleton<LanguageManager>.Instance.GetText("Misc:Upgrade") + " (" + this.locationController.GetFormatedUpgradeCosts() + ")";
		// Initialize sets the button state once by hand. After that it follows each dollar change
		// through the OnDollarChange subscription.
		SetUpgradeButtonStatus(0);
	}

	/**
	 * Get the manual event listeners
	 */
	void OnEnable()
	{
		// Subscribing in OnEnable and removing in OnDisable ensures a hidden popup never reacts to
		// dollar changes.
		ProgressStorage.OnDollarChange += SetUpgradeButtonStatus;
	}

	/**
	 * Free the manual event listeners
	 */
	void OnDisable()
	{
		ProgressStorage.OnDollarChange -= SetUpgradeButtonStatus;
	}

	/**
	 * Set the sprite and clickable status of upgrade button
	 */
	protected void SetUpgradeButtonStatus(int dollar = 0)
	{
		// The dollar argument is ignored, because upgradeability is queried from the controller.
		// The button is only toggled when its state actually changes.
		if (!this.locationController.IsUpgradeable() && this.upgradeButton.enabled)
		{
			this.upgradeButton.enabled = false;
		}
		else if (this.locationController.IsUpgradeable() && !this.upgradeButton.enabled)
		{
			this.upgradeButton.enabled = true;
		}
	}

	public void Reset()
	{
		this.gameObject.SetActive(false);
	}

	public void Close()
	{
	}

	/**
	 * Upgrade the location
	 */
	public void UpgradeButtonClicked()
	{
		this.locationController.Upgrade();
		this.locationController.SaveStorage();
		// After saving, the location is re-initialized so the scene reflects the new level before
		// the popup closes.
		Singleton<StorageManager>.Instance.GetLocationStorage(this.locationController.uuid).InitializeLocation();
		Singleton<PopupManager>.Instance.Close(true);
	}

	/**
	 * Do nothing since our confirm is dynamic thus needs no calling
	 */
	public void AcceptConfirm()
	{
	}
}
