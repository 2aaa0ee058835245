/*
 * Sets up the janitor's desk upgrade popup on the location-upgrade base, with the default
 * background, a localised title and a level subtitle.
 */
using UnityEngine;

public class PopupJanitorsDesk : PopupLocationUpgrade
{

    /// <summary>
    /// Initialize the specified locationController.
    /// </summary>
    /// <param name="locationController">Location controller.</param>
    public override void Initialize(LocationController locationController)
    {
        // The base runs first, because the subtitle below reads this.locationController.
        base.Initialize(locationController);
        Singleton<PopupManager>.Instance.ShowDefaultBackground();

        Singleton<PopupManager>.Instance.SetTitle(Singleton<LanguageManager>.Instance.GetText("UIPopupJanitorsDesk:Title"));
        // The subtitle reads as the localised level word, then current/max, for example "2/5".
        Singleton<PopupManager>.Instance.SetSubTitle(Singleton<LanguageManager>.Instance.GetText("Misc:Level") + " " + this.locationController.GetLevel() + "/" + this.locationController.GetMaxLevel());

        this.gameObject.SetActive(true);
    }
}
