using UnityEngine;

/**
 * Changes the standard label font. Used for the hud elements to make them look
 * differently.
 */
public class UILabelFont : CCMonoBehaviour
{		
	private void Awake ()
	{
		UILabel label = GetComponent<UILabel> ();
		// A UILabel takes precedence. A UIPopupList is only checked when there is no label.
		if (label != null) {
			label.trueTypeFont = ResourceManager.Instance.GetFont ("Bangers");
		} else {
			UIPopupList popupList = GetComponent<UIPopupList> ();
			if (popupList != null) {
				popupList.trueTypeFont = ResourceManager.Instance.GetFont ("Bangers");
			}
		}
	}
}
