/*
 * One row in the tube mail list. Initialize binds the row to a TubeMailStorage and shows its
 * title, type icon and new marker. Select, which also runs on click, highlights the row, clears
 * and saves the new flag, and asks the owning PopupTubeMail to show its details.
 */
using UnityEngine;

/// <summary>
/// Popup tube mail item.
/// </summary>
public class PopupTubeMailItem : CCMonoBehaviour
{
	public UILabel title;
	public UISprite type;
	public PopupTubeMail popupTubeMail;
	public GameObject activeOverlay;
	public GameObject newSign;

	private TubeMailStorage tubeMailStorage;

	/// <summary>
	/// Initialize the specified tubeMailStorage.
	/// </summary>
	/// <param name="tubeMailStorage">Tube mail storage.</param>
	public void Initialize(TubeMailStorage tubeMailStorage)
	{
		this.tubeMailStorage = tubeMailStorage;
		title.text = Singleton<LanguageManager>.Instance.GetText("TubeMail:" + tubeMailStorage.GetUuid() + "Title");
		type.spriteName = "PopupTubeMail" + tubeMailStorage.GetTubeMailType();

		if (this.tubeMailStorage.IsNew())
		{
			newSign.SetActive(true);
		}
		else
		{
			newSign.SetActive(false);
		}

		gameObject.SetActive(true);
	}

	/// <summary>
	/// Gets the tube mail storage.
	/// </summary>
	/// <returns>TubeMailStorage.</returns>
	public TubeMailStorage GetTubeMailStorage()
	{
		return tubeMailStorage;
	}

	/// <summary>
	/// Select this instance.
	/// </summary>
	public void Select()
	{
		// Rows are compared by uuid, so clicking the row that is already shown does nothing.
		if(popupTubeMail.GetActiveItem() == null || popupTubeMail.GetActiveItem().GetTubeMailStorage().GetUuid() != GetTubeMailStorage().GetUuid())
		{
			activeOverlay.SetActive(true);
			// The new flag is cleared and saved on first selection, so the marker stays off when
			// the popup opens again.
			if(tubeMailStorage.IsNew())
			{
				tubeMailStorage.SetNew(false);
				tubeMailStorage.SaveStorage();
				newSign.SetActive(false);
			}
			popupTubeMail.ShowDetails(this);
		}
	}

	public void DeSelect()
	{
		activeOverlay.SetActive(false);
	}

	void OnClick()
	{
		Select();
	}
}
