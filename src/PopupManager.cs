using UnityEngine;
using System;
using System.Collections.Generic;
using DarkTonic.MasterAudio;

/// <summary>
/// popup manager
/// </summary>
public class PopupManager : Singleton<PopupManager>
{
    protected PopupManager()
    {
    }

    /// <summary>
    /// container object
    /// </summary>
    public GameObject container;

    /// <summary>
    /// background area object
    /// </summary>
    public GameObject backgroundClickArea;

    /// <summary>
    /// background object
    /// </summary>
    public GameObject background;

    /// <summary>
    /// close button object
    /// </summary>
    public GameObject close;

    /// <summary>
    /// title object
    /// </summary>
    public UILabel title;

    /// <summary>
    /// subtitle object
    /// </summary>
    public UILabel subTitle;

    /// <summary>
    /// confirm container object
    /// </summary>
    public GameObject confirmContainer;

    /// <summary>
    /// confirm title object
    /// </summary>
    public UILabel confirmTitle;

    /// <summary>
    /// confirm text object
    /// </summary>
    public UILabel confirmText;

    /// <summary>
    /// info container object
    /// </summary>
    public GameObject infoContainer;

    /// <summary>
    /// info text object
    /// </summary>
    public UILabel infoText;

    /// <summary>
    /// info title object
    /// </summary>
    public UILabel infoTitle;

    /// <summary>
    /// flag to mark if the popup is open or not
    /// </summary>
    private bool isOpen = false;

    /// <summary>
    /// closeable flag
    /// </summary>
    private bool closeable = true;

    /// <summary>
    /// active popup controller holder
    /// </summary>
    private IPopupController popupController;

    /// <summary>
    /// cache popup controller instances
    /// </summary>
    private Dictionary<Config.Popup.uuids, IPopupController> popupControllerCache = new Dictionary<Config.Popup.uuids, IPopupController>();

    /// <summary>
    /// camera blur component
    /// </summary>
    private BlurEffect cameraBlurComponent;

    /// <summary>
    /// confirm register object
    /// </summary>
    private GameObject confirmRegister = null;

    /// <summary>
    /// confirm callback method
    /// </summary>
    private string confirmCallback = string.Empty;

    /// <summary>
    /// animator object
    /// </summary>
    private Animator animator;

    /// <summary>
    /// open animation trigger property
    /// </summary>
    private string openAnimationTrigger = null;

    /// <summary>
    /// Expects the main camera to carry a BlurEffect and this object to carry an Animator.
    /// </summary>
    void Start()
    {
        cameraBlurComponent = Camera.main.GetComponent<BlurEffect>();
        animator = gameObject.GetComponent<Animator>();
        // Hides the title, subtitle, background, prompts and blur, so nothing shows before the
        // first Open.
        Reset();
    }

    /// <summary>
    /// returns if popup is closeable
    /// </summary>
    /// <returns>bool</returns>
    public bool IsCloseable()
    {
        return closeable;
    }

    /// <summary>
    /// returns if the popup is open
    /// </summary>
    /// <returns>bool</returns>
    public bool IsOpen()
    {
        return isOpen;
    }

    /// <summary>
    /// marks popup as closeable
    /// </summary>
    /// <param name="closeable">closeable flag</param>
    public void SetIsCloseable(bool closeable)
    {
        // The close button's visibility always follows the flag.
        this.closeable = closeable;

        if (closeable)
        {
            this.close.SetActive(true);
        } else
        {
            this.close.SetActive(false);
        }
    }

    /// <summary>
    /// sets the title
    /// </summary>
    /// <param name="title">the title</param>
    public void SetTitle(string title)
    {
        this.title.text = title;
        this.title.gameObject.SetActive(true);
    }

    /// <summary>
    /// sets the subtitle
    /// </summary>
    /// <param name="subTitle">the subtitle</param>
    public void SetSubTitle(string subTitle)
    {
        this.subTitle.text = subTitle;
        this.subTitle.gameObject.SetActive(true);
    }

    /// <summary>
    /// opens the prefabs/popups/MissionBriefing.prefab
    /// </summary>
    /// <param name="missionStorage">mission storage object</param>
    /// <param name="replayMission">defines whether the mission is played repeatedly</param>
    public void OpenMissionBriefing(MissionStorage missionStorage, bool replayMission = false)
    {
        // In the cheaters club opening a popup pauses the game. Close and Reset lift the pause
        // there again.
        if (Helper.GetCurrentScene() == Config.Scene.cheatersClub && !GameManager.Instance.IsPaused())
        {
            GameManager.Instance.EnablePause();
        }

        // The atlas is registered before the controller is fetched and initialized.
        HDSDAtlasSwitch.Instance.RegisterAtlas(Config.ResourcePath.spriteAtlasses.PopupMissionBriefing);
        PopupMissionBriefing popup = GetPopupController(Config.Popup.uuids.MissionBriefing) as PopupMissionBriefing;
        popup.Initialize(missionStorage, replayMission);

        this.Open(false, false, "FadeIn");
    }

    /// <summary>
    /// opens the prefabs/popups/TubeMail.prefab
    /// </summary>
    /// <param name="locationController">the location controller of the classroom</param>
    public void OpenTubeMail(LocationController locationController)
    {
        bool pausedHere = false;
        if (Helper.GetCurrentScene() == Config.Scene.cheatersClub && !GameManager.Instance.IsPaused())
        {
            GameManager.Instance.EnablePause();
            pausedHere = true;
        }

        HDSDAtlasSwitch.Instance.RegisterAtlas(Config.ResourcePath.spriteAtlasses.PopupTubeMail);
        int chapter = ProgressStorage.Instance.GetChapter();

        XMLTubeMailLoader loader = new XMLTubeMailLoader();
        TubeMailDictionaryScript mailDictionary = loader.GetTubeMailDictionary(chapter);

        // With no tube mails on offer only the info prompt appears. No controller is fetched and
        // the current popup stays as it is.
        if (mailDictionary.GetAvailableTubeMails().Count > 0)
        {
            PopupTubeMail popup = GetPopupController(Config.Popup.uuids.TubeMail) as PopupTubeMail;
            popup.Initialize(locationController);
            this.Open(false, false, "FadeIn");
        }
        else
        {
            if (pausedHere)
            {
                GameManager.Instance.DisablePause();
            }
            LoadInfo("TubeMailNoOffers");
        }
    }

    /// <summary>
    /// opens the prefabs/popups/Achievements.prefab
    /// </summary>
    public void OpenAchievements()
    {
        if (Helper.GetCurrentScene() == Config.Scene.cheatersClub && !GameManager.Instance.IsPaused())
        {
            GameManager.Instance.EnablePause();
        }

        HDSDAtlasSwitch.Instance.RegisterAtlas(Config.ResourcePath.spriteAtlasses.PopupAchievement);
        PopupAchievements popup = GetPopupController(Config.Popup.uuids.Achievements) as PopupAchievements;
        popup.Initialize();
        this.Open(false, false, "FadeIn");
    }

    /// <summary>
    /// opens the prefabs/popups/GadgetWorkBench.prefab
    /// </summary>
    public void OpenGadgetWorkBench()
    {
        if (Helper.GetCurrentScene() == Config.Scene.cheatersClub && !GameManager.Instance.IsPaused())
        {
            GameManager.Instance.EnablePause();
        }

        PopupGadgetWorkBench popup = GetPopupController(Config.Popup.uuids.GadgetWorkBench) as PopupGadgetWorkBench;
        popup.Initialize();
        this.Open(false, false, "FadeIn");
    }

    /// <summary>
    /// opens the prefabs/popups/Help.prefab
    /// </summary>
    public void OpenHelp()
    {
        if (Helper.GetCurrentScene() == Config.Scene.cheatersClub && !GameManager.Instance.IsPaused())
        {
            GameManager.Instance.EnablePause();
        }

        PopupHelp popup = GetPopupController(Config.Popup.uuids.Help) as PopupHelp;
        popup.Initialize();
        this.Open(false, false, "FadeIn");
    }

   /// <summary>
   /// opens the prefabs/popups/ResearchLaboratory.prefab
   /// </summary>
   /// <param name="character">Character UUID</param>
    public void OpenResearchLaboratory(Config.Character.uuids character = Config.Character.uuids.None)
    {
        if (Helper.GetCurrentScene() == Config.Scene.cheatersClub && !GameManager.Instance.IsPaused())
        {
            GameManager.Instance.EnablePause();
        }

        HDSDAtlasSwitch.Instance.RegisterAtlas(Config.ResourcePath.spriteAtlasses.PopupResearchLaboratory);
        PopupResearchLaboratory popup = GetPopupController(Config.Popup.uuids.ResearchLaboratory) as PopupResearchLaboratory;
        popup.Initialize(character);
        this.Open(false, false, "FadeIn");
    }

    /// <summary>
    /// opens the prefabs/popups/MainMenu.prefab
    /// </summary>
    /// <param name="trigger">animation trigger</param>
    public void OpenMainMenu(string trigger = "FadeIn")
    {
        HDSDAtlasSwitch.Instance.RegisterAtlas(Config.ResourcePath.spriteAtlasses.MainMenu);
        PopupMainMenu popup = GetPopupController(Config.Popup.uuids.MainMenu) as PopupMainMenu;
        
        popup.Initialize();
        this.Open(false, false, trigger);
    }

    /// <summary>
    /// opens the prefabs/popups/Settings.prefab
    /// </summary>
    public void OpenSettings()
    {
        // Settings only open on the map. Elsewhere the map is loaded first and OpenSettings is
        // called by name after loading, which then takes this branch.
        if (Helper.GetCurrentScene() == Config.Scene.highschoolMap)
        {
            HDSDAtlasSwitch.Instance.RegisterAtlas(Config.ResourcePath.spriteAtlasses.PopupSettings);
            PopupSettings popup = GetPopupController(Config.Popup.uuids.Settings) as PopupSettings;
            popup.Initialize();
            this.Open(false, false, "FadeIn");
        } else
        {
            LoadingScreenManager.Instance.Load(Config.Scene.uuids.HighschoolMap, "OpenSettings");
        }
    }

    /// <summary>
    /// opens the prefabs/popups/Cheats.prefab
    /// </summary>
    public void OpenCheats()
    {
        // Ignored while the game is paused.
        if (!GameManager.Instance.IsPaused())
        {
            PopupCheats popup = GetPopupController(Config.Popup.uuids.Cheats) as PopupCheats;
            popup.Initialize();
            this.Open(false, false, "FadeIn");
        }
    }

    /// <summary>
    /// opens the prefabs/popups/JanitorsDiary.prefab
    /// </summary>
    /// <param name="isReplay">is this a replay</param>
    /// <param name="isReplayCutscene">is this a replay from cutscene</param>
    public void OpenJanitorsDiary(bool isReplay = false, bool isReplayCutscene = false)
    {
        if (Helper.GetCurrentScene() == Config.Scene.cheatersClub && !GameManager.Instance.IsPaused())
        {
            GameManager.Instance.EnablePause();
        }

        HDSDAtlasSwitch.Instance.RegisterAtlas(Config.ResourcePath.spriteAtlasses.PopupDiary);
        PopupJanitorsDiary popup = GetPopupController(Config.Popup.uuids.JanitorsDiary) as PopupJanitorsDiary;
        popup.Initialize(isReplay, isReplayCutscene);
        // Opens without the background click area.
        this.Open(false, true, "FadeIn");
    }

    /// <summary>
    /// opens the prefabs/popups/Shop.prefab
    /// </summary>
    public void OpenShop()
    {
        // Like settings: off the map the map is loaded, and OpenShop is called by name again
        // afterwards.
        if (Helper.GetCurrentScene() == Config.Scene.highschoolMap) 
        {
            HDSDAtlasSwitch.Instance.RegisterAtlas(Config.ResourcePath.spriteAtlasses.PopupShop);
            PopupShop popup = GetPopupController(Config.Popup.uuids.Shop) as PopupShop;
            popup.Initialize();
            this.Open(false, false, "FadeIn");
        } else
        {
            LoadingScreenManager.Instance.Load(Config.Scene.uuids.HighschoolMap, "OpenShop");
        }
    }

    /// <summary>
    /// opens the prefabs/popups/SkillSet.prefab
    /// </summary>
    /// <param name="uuid">character uuid</param>
    public void OpenSkillSet(Config.Character.uuids uuid)
    {
        if (Helper.GetCurrentScene() == Config.Scene.cheatersClub && !GameManager.Instance.IsPaused())
        {
            GameManager.Instance.EnablePause();
        }

        HDSDAtlasSwitch.Instance.RegisterAtlas(Config.ResourcePath.spriteAtlasses.PopupSkillSet);
        PopupSkillSet popup = GetPopupController(Config.Popup.uuids.SkillSet) as PopupSkillSet;
        popup.Initialize(uuid);
        this.Open(false, false, "FadeIn");
    }

    /// <summary>
    /// opens the prefabs/popups/MissionDebriefing.prefab
    /// </summary>
    /// <param name="status">classroom status</param>
    public void OpenMissionDebriefing(ClassroomManager.status status)
    {
        HDSDAtlasSwitch.Instance.RegisterAtlas(Config.ResourcePath.spriteAtlasses.PopupMissionDebriefing);
        PopupMissionDebriefing popup = GetPopupController(Config.Popup.uuids.MissionDebriefing) as PopupMissionDebriefing;
        popup.Initialize(status);
        this.Open(false, false, "FadeIn");
    }

    /// <summary>
    /// shows the prefabs/popups/Pause.prefab
    /// </summary>
    public void OpenPause()
    {
        HDSDAtlasSwitch.Instance.RegisterAtlas(Config.ResourcePath.spriteAtlasses.PopupPause);
        PopupPause popup = GetPopupController(Config.Popup.uuids.Pause) as PopupPause;
        MasterAudio.FireCustomEvent("Click");

        popup.Initialize();
        this.Open(false, false, "FadeIn");
    }

    /// <summary>
    /// opens the prefabs/popups/ChapterPreview.prefab
    /// </summary>
    public void OpenChapterPreview()
    {
        HDSDAtlasSwitch.Instance.RegisterAtlas(Config.ResourcePath.spriteAtlasses.PopupResearchLaboratory);
        PopupChapterPreview popup = GetPopupController(Config.Popup.uuids.ChapterPreview) as PopupChapterPreview;
        MasterAudio.FireCustomEvent("Click");

        popup.Initialize();
        this.Open(false, false, "FadeIn");
    }

    /// <summary>
    /// opens the prefabs/popups/ChapterSummary.prefab
    /// </summary>
    public void OpenChapterSummary()
    {
        HDSDAtlasSwitch.Instance.RegisterAtlas(Config.ResourcePath.spriteAtlasses.PopupChapterSummary);
        PopupChapterSummary popup = GetPopupController(Config.Popup.uuids.ChapterSummary) as PopupChapterSummary;
        MasterAudio.FireCustomEvent("Click");

        popup.Initialize();
        this.Open(false, false, "FadeIn");
    }

    /// <summary>
    /// opens the prefabs/popups/Credits.prefab
    /// </summary>
    public void OpenCredits()
    {
        HDSDAtlasSwitch.Instance.RegisterAtlas(Config.ResourcePath.spriteAtlasses.PopupResearchLaboratory);
        PopupCredits popup = GetPopupController(Config.Popup.uuids.Credits) as PopupCredits;
        MasterAudio.FireCustomEvent("Click");

        popup.Initialize();
        this.Open(false, false, "FadeIn");
    }

    /// <summary>
    /// opens the prefabs/popups/TrophySpot.prefab
    /// </summary>
    /// <param name="spotScript">TrophySpotScript</param>
    public void OpenTrophySpot(TrophySpotScript spotScript)
    {
        if (Helper.GetCurrentScene() == Config.Scene.cheatersClub && !GameManager.Instance.IsPaused())
        {
            GameManager.Instance.EnablePause();
        }

        PopupTrophySpot popup = GetPopupController(Config.Popup.uuids.TrophySpot) as PopupTrophySpot;
        popup.Initialize(spotScript);
        // Opens without blur and slides in. Close plays the closing trigger mapped to SlideIn.
        this.Open(true, false, "SlideIn");
    }

    /// <summary>
    /// opens the prefabs/popups/TutorialInfo.prefab
    /// </summary>
    /// <param name="infoKey">localization key of information text</param>
    /// <param name="actionCall">after popup finished, execute a command</param>
    /// <param name="withOutBlur">without background blur</param>
    public void OpenTutorialInfo(string infoKey, Config.Tutorial.actionNames actionCall = Config.Tutorial.actionNames.None, bool withOutBlur = true)
    {
        HDSDAtlasSwitch.Instance.RegisterAtlas(Config.ResourcePath.spriteAtlasses.PopupTutorialInfo);
        PopupTutorialInfo popup = GetPopupController(Config.Popup.uuids.TutorialInfo) as PopupTutorialInfo;

        popup.Initialize(infoKey, actionCall);
        // withOutBlur defaults to true, so the tutorial info shows without blur unless the caller
        // passes false. It never gets the click area.
        this.Open(withOutBlur, true, "FadeIn");
    }

    /// <summary>
    /// opens the prefabs/popups/TermsOfRightsInfo.prefab
    /// </summary>
    public void OpenTermsAndConditionsInfo()
    {
        HDSDAtlasSwitch.Instance.RegisterAtlas(Config.ResourcePath.spriteAtlasses.PopupTermsAndConditions);
        PopupTermsOfRightsInfo popup = GetPopupController(Config.Popup.uuids.TermsOfRightsInfo) as PopupTermsOfRightsInfo;

        popup.Initialize();
        this.Open(false, false, "FadeIn");
    }

    /// <summary>
    /// get popup controller
    /// </summary>
    /// <param name="popupUuid">popup uuid</param>
    /// <returns>IPopupController</returns>
    private IPopupController GetPopupController(Config.Popup.uuids popupUuid)
    {
        // reset popup container if popup is already there
        if (popupController != null)
        {
            bool wasPaused = GameManager.Instance.IsPaused();
            Reset();
            if (wasPaused && !GameManager.Instance.IsPaused())
            {
                GameManager.Instance.EnablePause();
            }
        }

        // load prefab if not allready loaded and instantiate it
        if (!popupControllerCache.ContainsKey(popupUuid))
        {
            LoadPopupController(popupUuid);
        }

        popupController = popupControllerCache[popupUuid];

        return popupController;
    }

    /// <summary>
    /// load popup controller
    /// </summary>
    /// <param name="popupUuid">popup uuid</param>
    public void LoadPopupController(Config.Popup.uuids popupUuid)
    {
        // The prefab must sit at Resources/Prefabs/Popups/<uuid> and carry a component named
        // Popup<uuid>. For example Shop needs Prefabs/Popups/Shop with a PopupShop component.
        UnityEngine.Object prefab = Resources.Load("Prefabs/Popups/" + popupUuid);

        GameObject go = (GameObject)Instantiate(prefab);
        IPopupController script = (IPopupController) go.GetComponent("Popup" + popupUuid.ToString());

        Vector3 originalScale = go.transform.localScale;

        go.name = popupUuid.ToString();
        go.transform.parent = this.container.transform;
        go.transform.localPosition = new Vector3(0f, 0f, 0f);

        // The local scale becomes the prefab scale times the container scale. For example 2 under
        // a container of 0.5 gives a local scale of 1.
        originalScale.x *= container.transform.localScale.x;
        originalScale.y *= container.transform.localScale.y;
        originalScale.z *= container.transform.localScale.z;

        go.transform.localScale = originalScale;
        // Add throws on a duplicate key. This method is only reached from GetPopupController when
        // the key is absent.
        popupControllerCache.Add(popupUuid, script);
    }

    /// <summary>
    /// opens the popup
    /// </summary>
    /// <param name="withoutBlur">open without background blur</param>
    /// <param name="withoutClickArea">open withour background click area</param>
    /// <param name="trigger">animation trigger</param>
    private void Open(bool withoutBlur = false, bool withoutClickArea = false, string trigger = "FadeIn")
    {
        if (!withoutClickArea)
        {
            backgroundClickArea.SetActive(true);
        }

        // A confirm prompt still showing is hidden when a popup opens.
        if (confirmContainer.activeSelf)
        {
            confirmContainer.SetActive(false);
        }

        if (!withoutBlur)
        {
            this.EnableBlur();
        }

        // InstantIn opens silently. Every other trigger plays the open sound.
        if (trigger != "InstantIn")
        {
            MasterAudio.FireCustomEvent("PopupOpen");
        }

        animator.SetTrigger(trigger);
        // Kept so Close can look up the matching closing trigger. Every trigger passed to Open
        // must be a key in Config.Popup.animations.
        openAnimationTrigger = trigger;
        isOpen = true;
    }

    /// <summary>
    /// closes the popup
    /// </summary>
    /// <param name="hideBackgroundClickArea">with or without hiding the click area</param>
    public void Close(bool hideBackgroundClickArea = true)
    {
        if (hideBackgroundClickArea)
        {
            backgroundClickArea.SetActive(false);
        }

        DisableBlur();

        MasterAudio.FireCustomEvent("PopupClose");

        // Close relies on an earlier Open, which sets openAnimationTrigger and popupController.
        animator.SetTrigger(Config.Popup.animations[openAnimationTrigger]);
        isOpen = false;
        popupController.Close();
        infoContainer.SetActive(false);
        confirmContainer.SetActive(false);

        // In the cheaters club the pause is lifted whenever a popup closes, whoever set it.
        if (Helper.GetCurrentScene() == Config.Scene.cheatersClub)
        {
            GameManager.Instance.DisablePause();
        }
    }

    /// <summary>
    /// show default background
    /// </summary>
    public void ShowDefaultBackground()
    {
        background.SetActive(true);
    }

    /// <summary>
    /// enables background blur
    /// </summary>
    private void EnableBlur()
    {
        cameraBlurComponent.enabled = true;
    }

    /// <summary>
    /// disables background blur
    /// </summary>
    public void DisableBlur()
    {
        cameraBlurComponent.enabled = false;
    }

    /// <summary>
    /// resets the popup
    /// </summary>
    public void Reset()
    {
        // Clears the shared frame so the next popup starts with no title, subtitle, background,
        // prompts or blur and with the close button shown.
        this.DisableBlur();
        
        title.gameObject.SetActive(false);
        subTitle.gameObject.SetActive(false);
        background.SetActive(false);

        this.SetIsCloseable(true);

        backgroundClickArea.SetActive(false);
        confirmContainer.SetActive(false);
        infoContainer.SetActive(false);

        // The controller gets its own Reset and is then dropped, so a second Reset does nothing to
        // it.
        if (popupController != null)
        {
            popupController.Reset();
            popupController = null;
        }

        // Only the cheaters club pause is lifted here, and only when one is active.
        if (Helper.GetCurrentScene() == Config.Scene.cheatersClub && GameManager.Instance.IsPaused())
        {
            GameManager.Instance.DisablePause();
        }
    }

    /// <summary>
    /// register for confirm 
    /// </summary>
    /// <param name="registerObject">register game object</param>
    private void RegisterForConfirm(GameObject registerObject)
    {
        confirmRegister = registerObject;
    }

    /// <summary>
    /// load confirm ask
    /// </summary>
    /// <param name="registerObject">register game object</param>
    /// <param name="callbackMethod">callback method</param>
    /// <param name="confirmTextKey">confirm text key</param>
    public void LoadConfirm(GameObject registerObject, string callbackMethod, string confirmTextKey)
    {
        // One container shows at a time per prompt. The latest call replaces the registered object
        // and callback.
        HDSDAtlasSwitch.Instance.RegisterAtlas(Config.ResourcePath.spriteAtlasses.PopupConfirm);
        RegisterForConfirm(registerObject);
        confirmContainer.SetActive(true);
        confirmCallback = callbackMethod;
        // Texts come from the keys Confirm:<key>Text and Confirm:<key>Title. For example the key
        // Buy reads Confirm:BuyText and Confirm:BuyTitle.
        confirmText.text = LanguageManager.Instance.GetText("Confirm:" + confirmTextKey + "Text");
        confirmTitle.text = LanguageManager.Instance.GetText("Confirm:" + confirmTextKey + "Title");
    }

    /// <summary>
    /// load informational confirm ask
    /// </summary>
    /// <param name="infoTextKey">text key for info message</param>
    public void LoadInfo(string infoTextKey)
    {
        HDSDAtlasSwitch.Instance.RegisterAtlas(Config.ResourcePath.spriteAtlasses.PopupConfirm);
        infoContainer.SetActive(true);
        // Same key scheme as the confirm prompt. For example TubeMailNoOffers reads
        // Confirm:TubeMailNoOffersText.
        infoText.text = LanguageManager.Instance.GetText("Confirm:" + infoTextKey + "Text");
        infoTitle.text = LanguageManager.Instance.GetText("Confirm:" + infoTextKey + "Title");
    }

    /// <summary>
    /// confirm accept clicked
    /// </summary>
    public void ConfirmAccept()
    {
        // With an empty callback, accept only hides the prompt and plays no sound.
        if (confirmCallback != string.Empty)
        {
            MasterAudio.FireCustomEvent("Confirm");
            // The callback is sent by name to the object registered through LoadConfirm.
            confirmRegister.SendMessage(confirmCallback);
        }
           
        confirmContainer.SetActive(false);
    }

    /// <summary>
    /// confirm decline clicked
    /// </summary>
    public void ConfirmDecline()
    {
        MasterAudio.FireCustomEvent("Decline");
        confirmContainer.SetActive(false);
    }

    /// <summary>
    /// infotext alright clicked
    /// </summary>
    public void InfoAlright()
    {
        MasterAudio.FireCustomEvent("Decline");
        infoContainer.SetActive(false);
    }
}
