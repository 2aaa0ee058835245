/*
 * One row in a chapter's cutscene list. It shows the cutscene's localized name and turns grey when
 * the cutscene is not yet unlocked. On click it records the cutscene for replay, saves progress,
 * grants a replay achievement, resets the popups and loads the cutscene scene.
 */
using UnityEngine;


public class PopupJanitorsDiaryCutsceneListItem : CCMonoBehaviour
{

    public UILabel cutsceneName;
    public UISprite cutsceneBackground;

    Config.Cutscenes.comicCutscenesUuid uuid;

    /// <summary>
    /// Rows start clickable; only SetEvailability(false) turns that off, and nothing here turns it
    /// back on.
    /// </summary>
    bool isActive = true;

    public void SetCutscene(Config.Cutscenes.comicCutscenesUuid uuid)
    {
        this.uuid = uuid;
        cutsceneName.text = Singleton<LanguageManager>.Instance.GetText("Cutscenes:" + uuid);
    }

    public void SetEvailability(bool status)
    {
        isActive = status;
        if (!status)
        {
            cutsceneBackground.color = Color.gray;
        }
    }

    public void OnClick()
    {
        // Clicks are ignored on greyed-out rows and on rows whose uuid is None.
        if (isActive && uuid != Config.Cutscenes.comicCutscenesUuid.None)
        {
            ProgressStorage.Instance.SetComicCutsceneUuid(uuid);
            ProgressStorage.Instance.SetReplayCutsceneUuid(uuid.ToString());
            ProgressStorage.Instance.SaveStorage();

            Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.CheatersClubReplayedACutsceneInTheDiary, true);

            // Popups are reset before the scene load begins.
            Singleton<PopupManager>.Instance.Reset();

            Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.uuids.ComicCutscenes, string.Empty);
        }
    }
}
