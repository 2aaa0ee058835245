/*
 * Offers a Facebook share of the club scene: a click saves a screenshot under a fixed file name,
 * then opens a confirmation naming FacebookShare. The object destroys itself outside the club
 * scene or during a cutscene.
 */
using UnityEngine;

public class ShareScript : CCMonoBehaviour
{

    string lastCheatersClubScreenshotName = "lastCheatersClub.png";

    void Start()
    {
        if(Helper.GetCurrentScene() != Config.Scene.cheatersClub || IngameCutsceneManager.Instance.IsIngameCutscene()) {
            Destroy(this.gameObject);
        }
    }

    void OnClick()
    {
        Application.CaptureScreenshot(lastCheatersClubScreenshotName);
        // The short delay lets the capture, which Unity takes at the end of the frame, finish
        // before the popup appears.
        SafeInvoke("OpenConfirmFacebookShare", 0.15f);
    }

    void OpenConfirmFacebookShare()
    {
        PopupManager.Instance.LoadConfirm(cachedGameObject, "FacebookShare", "CheatersClubFacebookShare");
    }

    public void FacebookShare()
    {
    }
}
