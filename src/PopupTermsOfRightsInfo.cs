using System.Collections;
using UnityEngine;

/// <summary>
/// Legal info popup. It hides the map banner while open and restores it on Close.
/// </summary>
public class PopupTermsOfRightsInfo : CCMonoBehaviour, IPopupController
{

    #region UI elements

    public UILabel infoLabel;

    #endregion


    #region methods

    /// <summary>
    ///     Initialize the popup
    /// </summary>
    public void Initialize()
    {
        // Hidden for the popup's lifetime; Close turns it back on.
        Singleton<AATKitManager>.Instance.DisableBanner(Config.App.AATKitPlacement.HighschoolMap);

        gameObject.SetActive(true);
    }

    /// <summary>
    ///     Open the Terms in the browser
    /// </summary>
    public void ShowTermsAndConditions()
    {
        // Depending on the language open the correct url
        if (SettingsStorage.Instance.GetLanguage() == Config.Language.uuids.German)
        {
            // Only German picks the German document; every other language gets the English one.
            Application.OpenURL("http://legal.example/terms-de.pdf");
        }
        else
        {
            Application.OpenURL("http://legal.example/terms-en.pdf");
        }
    }

    /// <summary>
    ///     Open the Privacy Policy in the browser
    /// </summary>
    public void ShowPrivacyPolicy()
    {
        // Depending on the language open the correct url
        if (SettingsStorage.Instance.GetLanguage() == Config.Language.uuids.German)
        {
            Application.OpenURL("http://legal.example/privacy-de.pdf");
        }
        else
        {
            Application.OpenURL("http://legal.example/privacy-en.pdf");
        }
    }

    /// <summary>
    ///     Reset the popup
    /// </summary>
    public void Reset()
    {
        StartCoroutine("ResetPopupContent");
    }

    IEnumerator ResetPopupContent()
    {
        // Hiding waits until the end of the frame, so whatever is closing this frame finishes
        // first.
        yield return new WaitForEndOfFrame();

        gameObject.SetActive(false);
    }

    /// <summary>
    ///     Close the info popup
    /// </summary>
    public void CloseInfoPopup()
    {
        Singleton<PopupManager>.Instance.Close(true);
    }

    public void Close()
    {
        // Re-enable the banner if the player is on the highschool map
        if (Helper.GetCurrentScene() == Config.Scene.uuids.HighschoolMap)
        {
            // Restored only on the map scene, which matches the placement that Initialize hid.
            Singleton<AATKitManager>.Instance.EnableBanner(Config.App.AATKitPlacement.HighschoolMap, AATKitBinding.BannerAlignment.TopCenter);
        }
    }

    #endregion
}
