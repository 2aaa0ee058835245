/*
 * Runs the janitor's diary popup, which pauses the game on opening and holds index, teacher and
 * chapter pages that replace one another. A mission replay opens the replayed mission's chapter,
 * and a cutscene replay opens any chapter whose cutscene list contains the replayed cutscene. In
 * both cases the menu tab is selected by parsing "Chapter" plus the chapter number. Otherwise the
 * index page opens. The animator is pulsed on each opening, and reset hides the popup at the end
 * of the frame.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Implements the janitors diary popup
/// </summary>
public class PopupJanitorsDiary : CCMonoBehaviour, IPopupController
{
    public PopupJanitorsDiaryIndexPage indexPageScript;
    public PopupJanitorsDiaryTeacherPage teacherPageScript;
    public PopupJanitorsDiaryChapterPage chapterPageScript;
    public PopupJanitorsDiaryMenu menuScript;
    public PopupJanitorsDiaryGadgets gadgetScript;

    private Animator animator;

    /// <summary>
    /// Use this for initialization
    /// </summary>
    private void Awake()
    {
        animator = GetComponent<Animator>();
    }

    /// <summary>
    /// Initialize this instance
    /// </summary>
    public void Initialize(bool isReplay, bool isCutsceneReplay)
    {
        // Pauses on every opening; Close is empty and does not unpause.
        Singleton<GameManager>.Instance.EnablePause();
        menuScript.Initialize();
        // The menu and gadget pages are refreshed before the popup is activated and a page is
        // chosen.
        gadgetScript.InitializeGadgets();

        this.cachedGameObject.SetActive(true);

        if (isReplay) {
            MissionStorage storage = Singleton<StorageManager>.Instance.GetMissionStorage(ProgressStorage.Instance.GetReplayUuid());
            InitializeChapter(storage.GetChapter());
            string tabName = "Chapter" + storage.GetChapter();
            // Example: chapter 3 gives "Chapter3", which is parsed into the menu tab enum, so the
            // tab names must match this pattern.
            PopupJanitorsDiaryMenu.tabTypes uuid = Parse.StringToEnum<PopupJanitorsDiaryMenu.tabTypes>(tabName);
            menuScript.SetCurrentTabByUuid(uuid);
        } else if (isCutsceneReplay) {
            // Chapters are checked as keys 1 to Count. Each chapter whose cutscene list holds the
            // replayed cutscene is opened, so if several match, the last one stays shown.
            for (int i = 1; i <= Config.Progress.comicCutscenesToChapter.Count; i++) {
                // When the replay cutscene uuid is empty, no page is initialized on this path.
                if (ProgressStorage.Instance.GetReplayCutsceneUuid() != string.Empty) {
                    Config.Cutscenes.comicCutscenesUuid uuid = Parse.StringToEnum<Config.Cutscenes.comicCutscenesUuid>(ProgressStorage.Instance.GetReplayCutsceneUuid());
                    if (Config.Progress.comicCutscenesToChapter[i].Contains(uuid)) {
                        InitializeChapter(i);
                        string tabName = "Chapter" + i.ToString();
                        PopupJanitorsDiaryMenu.tabTypes ptTabUuid = Parse.StringToEnum<PopupJanitorsDiaryMenu.tabTypes>(tabName);
                        menuScript.SetCurrentTabByUuid(ptTabUuid);
                    }
                }
            }
        } else {
            InitializeIndex();
        }

        // The animator is fetched again before the "pulse" trigger fires.
        animator = GetComponent<Animator>();
        animator.SetTrigger("pulse");
    }

    /// <summary>
    /// Initializes the index.
    /// </summary>
    public void InitializeIndex()
    {
        // Each page method initializes its own page and hides the other two, so one page shows at
        // a time.
        indexPageScript.Initialize();
        teacherPageScript.HidePage();
        chapterPageScript.HidePage();
    }

    public Animator GetAnimator()
    {
        return animator;
    }

    /// <summary>
    /// Initializes the teacher.
    /// </summary>
    public void InitializeTeacher()
    {
        teacherPageScript.Initialize();
        indexPageScript.HidePage();
        chapterPageScript.HidePage();
    }

    /// <summary>
    /// Initializes the chapter.
    /// </summary>
    public void InitializeChapter(int chapterNumber)
    {
        chapterPageScript.Initialize(chapterNumber);
        indexPageScript.HidePage();
        teacherPageScript.HidePage();
    }

    /// <summary>
    /// Reset this instance.
    /// </summary>
    public void Reset()
    {
        // The coroutine is started by name, so its name must stay ResetPopupContent.
        StartCoroutine("ResetPopupContent");
    }

    /// <summary>
    /// Resets the popup content.
    /// </summary>
    /// <returns>The reset popup.</returns>
    IEnumerator ResetPopupContent()
    {
        yield return new WaitForEndOfFrame();

        // Hides the popup one frame end after Reset.
        this.cachedGameObject.SetActive(false);
    }

    /// <summary>
    /// Triggers the close.
    /// </summary>
    public void TriggerClose()
    {
        Singleton<PopupManager>.Instance.Close(true);
    }

    /// <summary>
    /// Close this instance.
    /// </summary>
    public void Close()
    {
    }
}
