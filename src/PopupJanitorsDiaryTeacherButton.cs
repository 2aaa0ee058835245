using UnityEngine;

/**
* Class representing a teacher button on the janitors diary teacher page
*/
public class PopupJanitorsDiaryTeacherButton : CCMonoBehaviour
{
	public UISprite buttonSprite;
	public Color activeColor;
	public Config.MapEditor.teacherTypes uuid;
	public PopupJanitorsDiaryTeacherPage teacherPageScript;

	private bool isActive;
	private bool isEnabled;
	private UISprite icon;

	/**
	 * Get the sprite of chosen teacher
	 */
	void Awake()
	{
		// The icon is the sprite on this same object, separate from buttonSprite.
		icon = GetComponent<UISprite>();
	}

	/**
	 * Set the status of the sprite in/active
	 *
	 * @param status
	 */
	public void SetActive(bool status)
	{
		if (status)
		{
			this.buttonSprite.color = this.activeColor;
		}
		else
		{
			this.buttonSprite.color = Color.white;
		}

		this.isActive = status;
	}

	/**
	 * Set the status of the button enabled/disabled
	 *
	 * @param status
	 */
	public void EnableButton(bool status)
	{
		// Disabling greys out both sprites. This overrides any active highlight colour until
		// SetActive is called again.
		if (status)
		{
			this.icon.color = Color.white;
			this.buttonSprite.color = Color.white;
		}
		else
		{
			this.icon.color = Color.gray;
			this.buttonSprite.color = Color.gray;
		}

		this.isEnabled = status;
	}

	/**
	 * Get the uuid of an teacher
	 *
	 * @return Config.MapEditor.teacherTypes
	 */
	public Config.MapEditor.teacherTypes GetUuid()
	{
		return this.uuid;
	}

	/**
	 * Handle the click event on a button
	 */
	public void OnClick()
	{
		// Clicks on the shown teacher or on teachers not yet met are ignored.
		if (!this.isActive && this.isEnabled)
		{
			this.teacherPageScript.ShowTeacherInfo(this);
		}
	}
}
