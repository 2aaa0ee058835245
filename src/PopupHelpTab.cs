/*
 * Switches help pages: each tab shows its own content, hides the previously shown content, and
 * moves the shared overlay to the tab's x position.
 */
using UnityEngine;

public class PopupHelpTab : CCMonoBehaviour
{
    public PopupHelp.category category;
    public PopupHelp popupHelp;
    public GameObject content;
    public GameObject overlay;
    public float overlayXPosition;

    /// <summary>
    /// Static, so every tab in every help popup shares a single record of the visible content.
    /// </summary>
    private static GameObject activeContent;

    /// <summary>
    /// Raises the click event.
    /// </summary>
    public void OnClick()
    {
        // Clicking the tab that is already active does nothing; contents are compared by instance
        // ID.
        if (activeContent == null || content.GetInstanceID() != activeContent.GetInstanceID()) {
            // set the overlay on the right position
            Vector3 currentOverlayScalePosition = overlay.transform.localPosition;
            currentOverlayScalePosition.x = overlayXPosition;
            overlay.transform.localPosition = currentOverlayScalePosition;

            if (activeContent != null) {
                // Hides the previous content before showing the new one, so only one page is
                // visible at a time.
                activeContent.SetActive(false);
            }

            content.SetActive(true);

            activeContent = content;
        }
    }
}
