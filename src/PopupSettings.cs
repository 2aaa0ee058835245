/*
 * Settings popup with toggles for music, sound effects and language, a fold-out paper plane menu,
 * and buttons that lead to credits, terms and the main menu. Music and sound toggles save at once
 * through SettingsStorage and mirror their checkmarks. A language change saves the setting and
 * then reloads the current scene. While the paper plane is open the tag buttons are dimmed and
 * their handlers do nothing. Navigation buttons close this popup first and then open their target
 * by passing a method name and 0.7 to SafeInvoke.
 */
using System.Linq;
using UnityEngine;


public class PopupSettings : CCMonoBehaviour, IPopupController
{
    public UIToggle music;
    public UIToggle soundEffects;

    public GameObject paperPlane;
    public GameObject paperPlaneOpen;
    public GameObject checkmarkSound;
    public GameObject checkmarkMusic;

    public UIToggle language1;
    public UIToggle language2;

    public UISprite tagCredits;
    public UISprite tagMoreGames;
    public UISprite tagMainMenu;

    private bool paperPlaneIsOpen = false;
    /// <summary>
    /// Shared by both language toggles; it counts every notification they send, including the ones
    /// raised while the toggles are set up.
    /// </summary>
    private int checkboxNotifyCount = 0;

    private TouchStateManager.states currentState;
    private string currentLanguage;
    private string language;

    private UILabel tagCreditsLabel;
    private UILabel tagMoreGamesLabel;
    private UILabel tagMainMenuLabel;

    void Awake()
    {
        // Only the music and sound toggles are wired here. Both handlers read UIToggle.current,
        // which is the toggle raising the change.
        EventDelegate.Add(music.onChange, new EventDelegate.Callback(SaveMusic));
        EventDelegate.Add(soundEffects.onChange, new EventDelegate.Callback(SaveSoundEffects));

        tagCreditsLabel = tagCredits.transform.parent.GetComponent<UILabel>();
        tagMoreGamesLabel = tagMoreGames.transform.parent.GetComponent<UILabel>();
        tagMainMenuLabel = tagMainMenu.transform.parent.GetComponent<UILabel>();
    }

    public void Initialize()
    {
        AATKitManager.Instance.DisableBanner(Config.App.AATKitPlacement.HighschoolMap);
        gameObject.SetActive(true);

        // startsActive gives each toggle its initial state; language1 maps to German and language2
        // to English.
        music.startsActive = SettingsStorage.Instance.GetMusic();
        soundEffects.startsActive = SettingsStorage.Instance.GetSoundEffects();
        language1.startsActive = (SettingsStorage.Instance.GetLanguage() == Config.Language.uuids.German);
        language2.startsActive = (SettingsStorage.Instance.GetLanguage() == Config.Language.uuids.English);

        // exchange checkmark in special case on load
        if (music.startsActive) {
            checkmarkMusic.SetActive(true);
        }
		if (soundEffects.startsActive) {
            checkmarkSound.SetActive(true);
        }
    }

    /// <summary>
    /// Open and close each hand off to the other when the plane is already in their target state,
    /// so either call works as a toggle.
    /// </summary>
    public void OpenPaperPlane()
    {
        if(!paperPlaneIsOpen){
            paperPlane.SetActive(false);
            paperPlaneOpen.SetActive(true);
            paperPlaneIsOpen = true;

            // The tags and their parent labels drop to a quarter alpha while the plane is open,
            // which matches the click guard in the navigation handlers.
            tagCredits.alpha = 0.25f;
            tagMoreGames.alpha = 0.25f;
            tagMainMenu.alpha = 0.25f;

            tagCreditsLabel.alpha = 0.25f;
            tagMoreGamesLabel.alpha = 0.25f;
            tagMainMenuLabel.alpha = 0.25f;
        }
        else{
            ClosePaperPlane();
        }
    }

    public void ClosePaperPlane()
    {
        if (paperPlaneIsOpen)
        {
            paperPlaneOpen.SetActive(false);
            paperPlane.SetActive(true);
            paperPlaneIsOpen = false;

            tagCredits.alpha = 1;
            tagMoreGames.alpha = 1;
            tagMainMenu.alpha = 1;

            tagCreditsLabel.alpha = 1;
            tagMoreGamesLabel.alpha = 1;
            tagMainMenuLabel.alpha = 1;
        }
        else
        {
            OpenPaperPlane();
        }
    }

    public void SaveMusic()
    {
        SettingsStorage.Instance.SetMusic(UIToggle.current.value);

        checkmarkMusic.SetActive(UIToggle.current.value);
    
    }

    public void SaveSoundEffects()
    {
        SettingsStorage.Instance.SetSoundEffects(UIToggle.current.value);

        checkmarkSound.SetActive(UIToggle.current.value);
    }

    public void SaveLanguage1()
    {
        // The two notifications sent during setup are skipped. After both toggles have reported
        // once the count is 2, so the next real change makes it 3. Only the toggle that became
        // true saves, so the toggle switching off does not overwrite the choice.
        checkboxNotifyCount++;
        // only save if checkbox is changed not initialized
        if (checkboxNotifyCount > 2 && language1.value)
        {
            SettingsStorage.Instance.SetLanguage(Config.Language.uuids.German);
            // Saving reloads the current scene through Save after the new language is stored.
            Save();
        }        
    }
    public void SaveLanguage2()
    {
        checkboxNotifyCount++;
        // only save if checkbox is changed not initialized
        if (checkboxNotifyCount > 2 && language2.value)
        {
            SettingsStorage.Instance.SetLanguage(Config.Language.uuids.English);
            Save();
        }        
    }

    public void Continue()
    {
        PopupManager.Instance.Close(true);
    }

    public void OpenCredits()
    {
        if (!paperPlaneIsOpen)
        {
            PopupManager.Instance.Close(true);
            // Routed by method name through SafeInvoke with 0.7, after this popup has been asked
            // to close.
            SafeInvoke("ExecuteOpenCredits", 0.7f);
        }
    }

    public void OpenOtherGames()
    {
        if (!paperPlaneIsOpen)
        {
            Debug.Log("open other games");
        }
    }

    public void OpenTermsInfo()
    {
        if (!paperPlaneIsOpen)
        {
            PopupManager.Instance.Close(true);
            SafeInvoke("ExecuteOpenTermsInfo", 0.7f);
        }
    }

    public void OpenMainMenu()
    {
        if (!paperPlaneIsOpen)
        {
            PopupManager.Instance.Close(true);
            SafeInvoke("ExecuteOpenMainMenu", 0.7f);
        }
    }


    /// <summary>
    /// In the CheatersClub scene the main menu needs the HighschoolMap scene, which is loaded with
    /// an OpenMainMenu argument. In any other scene the main menu popup opens directly.
    /// </summary>
    void ExecuteOpenMainMenu()
    {
        // if Settings is called from within a scene, that isn't HighSchoolMap or ChapterPreview, load
        if (Application.loadedLevelName == Config.Scene.uuids.CheatersClub.ToString())
        {
            LoadingScreenManager.Instance.Load(Config.Scene.uuids.HighschoolMap, "OpenMainMenu");
        }
        else
        {
            PopupManager.Instance.OpenMainMenu("FadeIn");
        }
    }
    void ExecuteOpenTermsInfo()
    {
        PopupManager.Instance.OpenTermsAndConditionsInfo();
    }
    void ExecuteOpenCredits()
    {
        PopupManager.Instance.OpenCredits();
    }

    public void Save()
    {
        // Shows the loading screen and resets popups, then reloads whichever scene is current with
        // an empty argument.
        LoadingScreenManager.Instance.Show();
        PopupManager.Instance.Reset();
        LoadingScreenManager.Instance.Load(Helper.GetCurrentScene(), string.Empty);
    }

    public void Reset()
    {
        this.gameObject.SetActive(false);
        // Closing the plane on reset restores full tag alpha, so the popup starts folded the next
        // time it opens.
        if (paperPlaneIsOpen) ClosePaperPlane();
    }

    public void Close()
    {
        // enable banner in main menu
        if (Helper.GetCurrentScene() == Config.Scene.uuids.HighschoolMap)
        {
            AATKitManager.Instance.EnableBanner(Config.App.AATKitPlacement.HighschoolMap, AATKitBinding.BannerAlignment.TopCenter);
        }
    }

}
