using UnityEngine;

/**
* Class representing a tab for the janitors diary menu
*/
public class PopupJanitorsDiaryMenuTab : CCMonoBehaviour
{
	public PopupJanitorsDiaryMenu.tabTypes uuid;
	public UISprite tabSprite;
	public Color activeColor;
	public Color disableColor;
	public PopupJanitorsDiaryMenu menuScript;
	public int chapterNumber;

	private bool isActive;
	private UILabel tabLabel;
	private bool isEnabled = true;

	/**
	 * Get the label before application start
	 */
	private void Awake()
	{
		// The label is cached here, but EnableTab also fetches it lazily because it can run before
		// Awake.
		this.tabLabel = GetComponent<UILabel>();
	}

	/**
	 * Get the uuid of the tab
	 *
	 * @return PopupJanitorsDiaryMenu.tabTypes
	 */
	public PopupJanitorsDiaryMenu.tabTypes GetUuid()
	{
		return this.uuid;
	}

	/**
	 * Set the active state of the tab
	 *
	 * @param bool
	 */
	public void SetState(bool state)
	{
		if (state)
		{
			this.tabSprite.color = this.activeColor;
		}
		else
		{
			this.tabSprite.color = Color.white;
		}

		this.isActive = state;
	}

	/**
	 * Enable the clickable tab on valid chapter
	 *
	 * @param bool
	 */
	public void EnableTab(bool state)
	{
		if (this.tabLabel == null)
		{
			this.tabLabel = GetComponent<UILabel>();
		}

		if (state)
		{
			this.tabLabel.color = Color.black;
			this.isEnabled = true;
		}
		else
		{
			this.tabLabel.color = this.disableColor;
			this.isEnabled = false;
		}
	}

	/**
	 * Handle a click on a tab
	 */
	public void OnClick()
	{
		// Clicks on the already active tab or on a locked chapter tab are ignored.
		if (!this.isActive && this.isEnabled)
		{
			this.menuScript.SwitchPage(this);
		}
	}
}
