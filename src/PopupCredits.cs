using UnityEngine;

public class PopupCredits : CCMonoBehaviour, IPopupController
{
    public GameObject lorberixActive;
    public GameObject lorberixContent;
    public GameObject brisaVoActive;
    public GameObject brisaVoContent;
	public GameObject plusActive;
    public GameObject plusContent;


    public void Initialize()
    {
		Singleton<AATKitManager>.Instance.DisableBanner(Config.App.AATKitPlacement.HighschoolMap); //We dont want to show banner in this popup

        // Reset selects the first tab and then deactivates the popup, so it has to run before the
        // SetActive(true) below.
        this.Reset();
        base.gameObject.SetActive(true);

        //Achievement
        Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.OtherWatchedTheCredits, true);
    }

    /// <summary>
    /// Exactly one tab's icon and content are active at a time; each Open method switches off the
    /// other two.
    /// </summary>
    public void OpenLorberix()
	{		
		MasterAudio.FireCustomEvent("MissionPreparationCharacterSelection");

        this.lorberixActive.SetActive(true);     //Active state icon
        this.lorberixContent.SetActive(true);    //Visble credit list

        this.brisaVoActive.SetActive(false); //Deactivate other states
        this.brisaVoContent.SetActive(false);

        this.plusActive.SetActive(false);
        this.plusContent.SetActive(false);
    }

    public void OpenBrisaVo()
    {
		MasterAudio.FireCustomEvent("MissionPreparationCharacterSelection");
        
        this.lorberixActive.SetActive(false);     //Deactivate other states
        this.lorberixContent.SetActive(false);

        this.brisaVoActive.SetActive(true); //Active state icon
        this.brisaVoContent.SetActive(true); //Visble credit list

        this.plusActive.SetActive(false);
        this.plusContent.SetActive(false);
    }

     public void OpenPlus()
    {
		MasterAudio.FireCustomEvent("MissionPreparationCharacterSelection");
        
        this.lorberixActive.SetActive(false);     //Deactivate other states
        this.lorberixContent.SetActive(false);

        this.brisaVoActive.SetActive(false);
        this.brisaVoContent.SetActive(false);

        this.plusActive.SetActive(true); //Active state icon
        this.plusContent.SetActive(true); //Visble credit list
    }

    public void Reset()
    {
        this.lorberixActive.SetActive(true);     //Active state icon
        this.lorberixContent.SetActive(true);    //Visble credit list
        
        this.brisaVoActive.SetActive(false); //Deactivate other states
        this.brisaVoContent.SetActive(false);

        this.plusActive.SetActive(false);
        this.plusContent.SetActive(false);

        // Reset also hides the popup itself, so Initialize has to reactivate it afterwards.
        base.gameObject.SetActive(false);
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
