/*
 * Opens and closes the help popup. Opening hides the high school map banner and shows the first
 * help tab. In a classroom scene it also hides the skill selection and pauses the game, unless the
 * player is placing a cheater or choosing a skill or gadget. Close reverses this: it unpauses if
 * the popup paused, or shows the skill selection again in those selection states. It then restores
 * the banner on the high school map unless the player is in tutorial mission 1 or earlier.
 */
using UnityEngine;
using System.Collections;

public class PopupHelp : CCMonoBehaviour, IPopupController
{
    /// <summary>
    /// Values assigned to the help tabs.
    /// </summary>
    public enum category { First, Second, Third, Fourth, Fifth }

    public PopupHelpTab firstPopupHelpTab;

    /// <summary>
    /// Initialize the Popup
    /// </summary>
    public void Initialize()
    {
		// Hidden on every opening; Close shows it again only under its own conditions.
		Singleton<AATKitManager>.Instance.DisableBanner(Config.App.AATKitPlacement.HighschoolMap);

        // Runs only in scenes that contain a ClassroomRendererManager, so the pause logic does not
        // apply elsewhere.
        if (FindObjectOfType(typeof(ClassroomRendererManager))) {
            if (Singleton<ClassroomRendererManager>.Instance.skillSelectionContainer != null) {
                Singleton<ClassroomRendererManager>.Instance.skillSelectionContainer.SetActive(false);
            }

            // In placement or selection states the game is not paused, and Close instead shows the
            // skill selection again.
            if (!Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.CheaterPlacement) &&
                !Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillSelection) &&
                !Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.GadgetSelection)) {
                Singleton<GameManager>.Instance.EnablePause();
                Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.PauseGame);
            }
        }

        // Clicking the first tab on every opening shows its content and hides whatever tab was
        // active before.
        this.firstPopupHelpTab.OnClick();
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// Resets this instance.
    /// </summary>
    public void Reset()
    {
        StartCoroutine("ResetPopupContent");
    }

    /// <summary>
    /// Resets the popup content.
    /// </summary>
    /// <returns>The reset popup.</returns>
    IEnumerator ResetPopupContent()
    {
        yield return new WaitForEndOfFrame();

        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Close this instance.
    /// </summary>
    public void Close()
    {
        if (FindObjectOfType(typeof(ClassroomRendererManager))) {
            // Only a pause in the PauseGame state is undone, matching the state Initialize set.
            if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.PauseGame)) {
                Singleton<GameManager>.Instance.DisablePause();
                Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.PauseGame);
            } else if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.CheaterPlacement) ||
                Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillSelection) ||
                Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.GadgetSelection)) {
                // Reactivate the skill selection
                Singleton<ClassroomRendererManager>.Instance.skillSelectionContainer.SetActive(true);
            }
        }

		// Example: during the tutorial at mission 1 no banner appears; at mission 2 or later, or
		// outside the tutorial, it does.
		if(ProgressStorage.Instance.IsGameStarted() && Helper.GetCurrentScene() == Config.Scene.uuids.HighschoolMap)
		{
			if(!Singleton<TutorialManager>.Instance.IsInTutorial() || 
			(Singleton<TutorialManager>.Instance.IsInTutorial() && TutorialStorage.Instance.GetMissionNumber() > 1))
			{
				Singleton<AATKitManager>.Instance.EnableBanner(Config.App.AATKitPlacement.HighschoolMap, AATKitBinding.BannerAlignment.TopCenter);
			}
		}
    }
}
