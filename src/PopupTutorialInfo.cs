using UnityEngine;

/// <summary>
/// Popup tutorial info.
/// </summary>
public class PopupTutorialInfo : CCMonoBehaviour, IPopupController
{
	public UILabel infoLabel;
	public UILabel infoTitle;
	public UISprite picture;
	public UILabel pictureLabel;

	private Config.Tutorial.actionNames actionName;

	/// <summary>
	/// Initializes the specified infoKey and actionCall.
	/// </summary>
	/// <param name="infoKey">Info key.</param>
	/// <param name="actionCall">Action call.</param>
	public void Initialize(string infoKey, Config.Tutorial.actionNames actionCall)
	{
		// The action is stored now and reported as done only when the player closes the popup.
		actionName = actionCall;
		// infoKey picks the sprite and all three text keys, so each key needs a matching sprite
		// and three language entries.
		picture.spriteName = "PopupTutorialInfo" + infoKey;
		infoTitle.text = Singleton<LanguageManager>.Instance.GetText("UIPopupTutorialInfo:Title" + infoKey);
		infoLabel.text = Singleton<LanguageManager>.Instance.GetText("UIPopupTutorialInfo:" + infoKey);
		pictureLabel.text = Singleton<LanguageManager>.Instance.GetText("UIPopupTutorialInfo:PictureLabel" + infoKey);
		gameObject.SetActive(true);
	}

	/// <summary>
	/// Reset this instance.
	/// </summary>
	public void Reset()
	{
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Closes the info popup.
	/// </summary>
	public void CloseInfoPopup()
	{
		// The tutorial action is marked done before the popups are reset.
		Singleton<TutorialManager>.Instance.SetActionDone(actionName);
		Singleton<PopupManager>.Instance.Reset();
	}

	public void Close()
	{
	}
}
