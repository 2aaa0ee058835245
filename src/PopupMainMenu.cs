using UnityEngine;

/**
 * Class representing the popup that is being used to show the main menu and its buttons
 */
public class PopupMainMenu : CCMonoBehaviour, IPopupController
{
	public UILabel continueButton;
	public UILabel nextChapterButton;

	/**
	 * Initialize the main menu
	 */
	public void Initialize()
	{
		if (Singleton<TutorialManager>.Instance.IsInTutorial())
		{
			Singleton<AATKitManager>.Instance.EnableBanner(Config.App.AATKitPlacement.HighschoolMap, AATKitBinding.BannerAlignment.TopCenter);
		}

		if (!ProgressStorage.Instance.IsGameStarted())
		{
			this.continueButton.alpha = 0.5f;
		}
		else
		{
			this.continueButton.alpha = 1f;
		}

		// Next chapter is offered only once the chapter preview has finished and a higher chapter
		// is unlocked. The same test guards NextChapter.
		if (ProgressStorage.Instance.GetCurrentProgressEvent() == Config.Progress.progressSteps.ChapterPreviewFinished.ToString() && ProgressStorage.Instance.GetChapter() < ProgressStorage.Instance.GetUnlockedChapter())
		{
			this.nextChapterButton.alpha = 1f;
		}
		else
		{
			this.nextChapterButton.alpha = 0.5f;
		}

		// The main menu cannot be dismissed by the usual close action. It is left only through its
		// buttons.
		Singleton<PopupManager>.Instance.SetIsCloseable(false);
		Singleton<TutorialManager>.Instance.HideSpeechBubble();
		base.gameObject.SetActive(true);
	}

	/**
	 * Start a new game
	 */
	public void StartNewGame()
	{
		if (ProgressStorage.Instance.IsGameStarted())
		{
			// An existing game is overwritten only after confirmation. A fresh install starts
			// right away.
			Singleton<PopupManager>.Instance.LoadConfirm(base.gameObject, "ExecuteStartNewGame", "StartNewGame");
		}
		else
		{
			this.ExecuteStartNewGame();
		}
	}

	/**
	 * Performs the start game actions
	 */
	public void ExecuteStartNewGame()
	{
		Singleton<PopupManager>.Instance.Reset();
		// Popups are reset before the app is re-initialized and the game started.
		AppManager.Instance.InitializeApp();
		Singleton<ProgressManager>.Instance.StartGame();
	}

	/**
	 * Continue a current saved game
	 */
	public void ContinueGame()
	{
		// The popup closes only when a game exists and no pending progress step took over.
		if (ProgressStorage.Instance.IsGameStarted() && !Singleton<ProgressManager>.Instance.CheckForCurrentProgressStep())
		{
			Singleton<PopupManager>.Instance.Close(true);
		}
	}

	/**
	 * Jump to the next chapter if possible
	 */
	public void NextChapter()
	{
		if (ProgressStorage.Instance.GetCurrentProgressEvent() == Config.Progress.progressSteps.ChapterPreviewFinished.ToString() && ProgressStorage.Instance.GetChapter() < ProgressStorage.Instance.GetUnlockedChapter())
		{
			Singleton<PopupManager>.Instance.LoadConfirm(base.gameObject, "ExecuteNextChapter", "StartNextChapter");
		}
	}

	/**
	 * Start the new chapter
	 */
	public void ExecuteNextChapter()
	{
		Singleton<PopupManager>.Instance.Reset();
		Singleton<ProgressManager>.Instance.GoToNextChapter(ProgressStorage.Instance.GetChapter() + 1);
	}

	/**
	 * Open the shop
	 */
	public void OpenShop()
	{
		Singleton<PopupManager>.Instance.Close(true);
		// The shop opens after a delay of 0.7 seconds, after the menu has been closed.
		SafeInvoke("ExecuteOpenShop", 0.7f);
	}

	/**
	 * Open the shop
	 */
	public void ExecuteOpenShop()
	{
		Singleton<PopupManager>.Instance.OpenShop();
	}

	/**
	 * Go to Facebook using the url link that was set in XML
	 */
	public void GoToFacebook()
	{
		Application.OpenURL(AppManager.Instance.GetXmlAppLoader().GetFacebookURL());
	}

	/**
	 * Reset the popup and prepare it for next use
	 */
	public void Reset()
	{
		base.gameObject.SetActive(false);
	}

	/**
	 * Close the popup and disable the banner if we are inside a tutorial
	 */
	public void Close()
	{
		if (Singleton<TutorialManager>.Instance.IsInTutorial())
		{
			Singleton<AATKitManager>.Instance.DisableBanner(Config.App.AATKitPlacement.HighschoolMap);
		}
	}
}
