using System;
using UnityEngine;

/// <summary>
/// Controls the chapter preview popup.
/// </summary>
public class PopupChapterPreview : CCMonoBehaviour, IPopupController
{
    public UILabel chapter;
    public UILabel chapterTitle;
    public UILabel chapterContent;
    public HDSDTextureSwitch chapterImage;
    public UILabel buyNowButton;
	public UILabel goButton;

	
	/// <summary>
    /// Initializes this popup.
	/// </summary>
    public void Initialize()
    {
		// The banner stays off until Close turns it back on, and that only happens on the
		// HighschoolMap scene.
		Singleton<AATKitManager>.Instance.DisableBanner(Config.App.AATKitPlacement.HighschoolMap); //We dont want to show banner in this popup

		//Prevents to close the popup until the user has quit
		Singleton<PopupManager>.Instance.SetIsCloseable(false);
		
        // The preview always shows the chapter after the current one; for example, current chapter
        // 2 gives 3.
        int chapterNr = ProgressStorage.Instance.GetChapter() + 1;
        this.chapter.text = Singleton<LanguageManager>.Instance.GetText("UIPopupChapterPreview:Chapter") + " " + chapterNr; //Chapter #
        this.chapterTitle.text = Singleton<LanguageManager>.Instance.GetText("Story:Chapter" + chapterNr + "HeadlineOnly"); //Chapter headline
        this.chapterContent.text = Singleton<LanguageManager>.Instance.GetText("UIPopupChapterPreview:Chapter" + chapterNr + "Preview"); //Chapter preview text
        this.chapterImage.textureName = "Chapter" + chapterNr +"Preview"; //Chapter image
        
        //Show the "Go!" button if the chapter is unlocked
        //Show "Buy now!" button if the chapter is a paid chapter and unlockable for the user
        if(chapterNr <= ProgressStorage.Instance.GetUnlockedChapter()) 
        {
			this.goButton.gameObject.SetActive(true);
			this.buyNowButton.gameObject.SetActive(false);
        }
		else if((Config.InAppPurchases.productsByCategory[Singleton<IAPManager>.Instance.GetShopId()][Config.InAppPurchases.productCategorys.Chapter].Count + 1) >= chapterNr)
		{
			this.goButton.gameObject.SetActive(false);
			this.buyNowButton.gameObject.SetActive(true);
		}
		else
		{
			this.goButton.gameObject.SetActive(false);
			this.buyNowButton.gameObject.SetActive(false);	// chapter not unlockable
		}
        
        base.gameObject.SetActive(true);
    }



	/// <summary>
	/// Resets this popup.
	/// </summary>
    public void Reset()
    {
        this.gameObject.SetActive(false);
    }



	/// <summary>
	/// Opens the shop if the user clicks the "Buy now!" button.
	/// </summary>
	public void OpenShop()
	{
		// Close(false) is used instead of Close(true); the flag's effect lies in PopupManager.
		Singleton<PopupManager>.Instance.Close(false); //close popup and mask them off

        //We have to execute the next instruction as delayed instruction. Otherwise the popup close function will override settings of the next popup.

        base.SafeInvoke("ExecuteOpenShop", 0.7f);
	}



    private void ExecuteOpenShop()
    {
        Singleton<PopupManager>.Instance.OpenShop(); //Open shop
        
    }



    /// <summary>
	/// Closes the popup if the user clicks the "No, thanks!" button.
	/// </summary>
    public void OpenMainMenu()
    {
        Singleton<PopupManager>.Instance.Close(false); //close popup and mask them off
    }


   
    /// <summary>
    /// Push the "Go!" button.
    /// Marks the chapter preview progress step as done.
    /// </summary>
    public void FinishChapterPreview()
    {
        // This only records progress; closing the popup and starting the chapter are left to what
        // reacts to the step.
        Singleton<ProgressManager>.Instance.SetProgressStepDone(Config.Progress.progressSteps.ChapterPreviewFinished);
    }



    private void ExecuteOpenMainMenu()
    {
        Singleton<PopupManager>.Instance.OpenMainMenu("FadeIn");
    }



	/// <summary>
	/// Restore banner display if player exits popup.
	/// </summary>
    public void Close()
    {
        if (Helper.GetCurrentScene() == Config.Scene.uuids.HighschoolMap)
        {
			// return to HighschoolMap - show banner
			Singleton<AATKitManager>.Instance.EnableBanner(Config.App.AATKitPlacement.HighschoolMap,  AATKitBinding.BannerAlignment.TopCenter);
        }
    }
}
