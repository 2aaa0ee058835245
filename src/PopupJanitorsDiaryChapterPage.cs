/*
 * Builds one chapter page of the diary: a scrolling list whose first row opens the chapter's
 * cutscene page and whose later rows are graded missions, next to a right-hand page that shows
 * either that cutscene list or one mission's results. Initialize destroys the previous rows,
 * returns the scroll view to its first-seen position and creates new rows. Each row receives this
 * page through SetChapterPageScript, and the public LoadRightPageData and LoadCutscenePage swap
 * the right-hand page. currentMissionListItem holds the highlighted row, so every switch turns the
 * old highlight off before recording the new one. Replay flags in ProgressStorage decide which
 * page opens first and are cleared once used.
 */
using UnityEngine;

public class PopupJanitorsDiaryChapterPage : CCMonoBehaviour
{
    /// <summary>
    /// Tells a list row whether it opens the chapter's cutscene page or a single mission's result
    /// page.
    /// </summary>
    public enum missionListItemType {
        Mission,
        Cutscenes
    }

    //Item
    public GameObject bluprintListItem;
	public Transform itemScrollContainer;

    //Cutscene Item
    public GameObject blueprintCutsceneListItem;
    public Transform cutsceneContainer;

    //Cutscene Page
    public GameObject cutscenePage;
    public GameObject missionPage;
    public UILabel cutscenePageHeader;
    public UILabel cutscenePageInfoText;

    // Mission result page
    public System.Collections.Generic.List<UISprite> passedEmployer;
    public UILabel missionName;
    public UILabel neededTime;
    public UILabel detected;
    public UILabel grade;
    public UILabel money;
    public UILabel xp;
    public GameObject replayContainer;
    public GameObject rewardContainer;
    public GameObject improvedContainer;
    public GameObject notImporvedContainer;
    public UILabel oldGrade;
    public UILabel newGrade;

    //Private Fields
    private MissionStorage currentMission;
	/// <summary>
	/// Rows of the chapter shown now, with the cutscene row first; Initialize destroys and clears
	/// them before rebuilding, so opening another chapter does not stack rows on top of old ones.
	/// </summary>
	private System.Collections.Generic.List<PopupJanitorsDiaryMissionListItem> missionsItemList = new System.Collections.Generic.List<PopupJanitorsDiaryMissionListItem>();
    /// <summary>
    /// Rows on the cutscene page, rebuilt from scratch on every LoadCutscenePage call.
    /// </summary>
    private System.Collections.Generic.List<PopupJanitorsDiaryCutsceneListItem> cutsceneItemList = new System.Collections.Generic.List<PopupJanitorsDiaryCutsceneListItem>();
    /// <summary>
    /// The highlighted row; both loaders turn its state off before replacing it, and it stays null
    /// until the first selection.
    /// </summary>
    private PopupJanitorsDiaryMissionListItem currentMissionListItem;

    //Scroll stuff
    private float scrollViewOriginalYValue;
    /// <summary>
    /// Found on the first Initialize call; its world Y and its panel's clip Y at that moment are
    /// kept so every later call can put the list back at its starting scroll state.
    /// </summary>
    private Transform scrollView;

    private float scrollViewUIPanelOriginalYClippingValue;
    private UIPanel scrollViewUIPanel;

    //Initialize
    public void Initialize(int chapter)
    {
        //Destroy previous page items
        for (int i = 0; i < missionsItemList.Count; i++)
        {
            Destroy(missionsItemList[i].cachedGameObject);
        }
        missionsItemList.Clear();

        // Shows the page again in case HidePage turned it off.
        cachedGameObject.SetActive(true);

        //Scroll stuff
        if (scrollView == null)
        {
            // The scroll view is taken to be the direct parent of the item container. On the first
            // call nothing has scrolled yet, so the current values are simply recorded as the
            // originals.
            scrollView = itemScrollContainer.parent.transform;
            scrollViewUIPanel = scrollView.GetComponent<UIPanel>();

            scrollViewOriginalYValue = scrollView.position.y;
            scrollViewUIPanelOriginalYClippingValue = scrollViewUIPanel.clipRange.y;
        }
        else
        {
            // On later calls both the transform Y and the panel clip Y are restored together,
            // returning the list to the scroll state recorded on the first call.
            Vector3 newScrollPosition = scrollView.position;
            newScrollPosition.y = scrollViewOriginalYValue;
            scrollView.position = newScrollPosition;

            Vector4 newScrollViewUIPanelClipRange = scrollViewUIPanel.clipRange;
            newScrollViewUIPanelClipRange.y = scrollViewUIPanelOriginalYClippingValue;
            scrollViewUIPanel.clipRange = newScrollViewUIPanelClipRange;
        }


        // Missions are loaded fresh for the chapter on every call.
        XMLMissionLoader xmlMissionLoader = new XMLMissionLoader();
        MissionDictionaryScript missionDictionnairy = xmlMissionLoader.GetMissions(chapter);

        System.Collections.Generic.Dictionary<string, MissionStorage> missionDictionnary = missionDictionnairy.GetAllMissions();

        // Index 0 belongs to the cutscene row, so missions start at 1. The counter only grows for
        // missions that get a row, so skipped missions leave no gaps.
        int i_incrementer = 1;

        // add cutscenes in diary
        missionsItemList.Add(CreateCutsceneMissionItem(chapter));

        // Rows appear in the order the dictionary enumerates its entries.
        foreach (System.Collections.Generic.KeyValuePair<string, MissionStorage> kvp in missionDictionnary)
        {
            // skipping tutorial and resource mission
            if (kvp.Value.GetMissionType() != Config.Mission.types.Tutorial && kvp.Value.GetMissionType() != Config.Mission.types.Resource && kvp.Value.GetMissionType() != Config.Mission.types.Practice && kvp.Value.GetGrade() != Config.Mission.grades.None)
            {
                // Reached only for missions that are not tutorial, resource or practice missions
                // and that already have a grade; ungraded missions get no row.
                GameObject listItem = Instantiate(bluprintListItem) as GameObject;
                PopupJanitorsDiaryMissionListItem popupDiaryMissionItem = listItem.GetComponent<PopupJanitorsDiaryMissionListItem>();

                popupDiaryMissionItem.name = "Item-" + kvp.Value.GetUuid();

                SetMissionItemPositionData(i_incrementer, popupDiaryMissionItem);

                //Set data
                popupDiaryMissionItem.SetUuid(kvp.Key);
                // Gives the row a reference back to this page.
                popupDiaryMissionItem.SetChapterPageScript(this);
                popupDiaryMissionItem.SetGrade(kvp.Value.GetGrade());
                popupDiaryMissionItem.SetItemType(missionListItemType.Mission);

                if (!missionsItemList.Contains(popupDiaryMissionItem))
                {
                    missionsItemList.Add(popupDiaryMissionItem);

                }

                i_incrementer++;
            }
        }

        // load correct mission if you come from the debriefing replay button
        if(ProgressStorage.Instance.IsReplayMission()){
                // During a mission replay the cutscene row was not preselected in
                // CreateCutsceneMissionItem, so the replayed mission's row is selected here and
                // its results are shown. If no row's uuid matches, for example because that
                // mission was filtered out above, no row ends up highlighted.
                MissionStorage missionStorage = Singleton<StorageManager>.Instance.GetMissionStorage(ProgressStorage.Instance.GetReplayUuid());
            for (int i = 0; i < missionsItemList.Count; i++)
            {
                if ((missionsItemList[i].GetUuid() == missionStorage.GetUuid()))
                {
                    LoadRightPageData(missionsItemList[i], missionStorage);
                    missionsItemList[i].SetState(true);
                    currentMissionListItem = missionsItemList[i];
                }
            }
        }

        // The cutscene replay flag is only cleared here and has no effect on which page opens.
        if (ProgressStorage.Instance.IsReplayCutscene()) {
            ProgressStorage.Instance.ResetReplayCutsceneUuid();
        }

    }




    //Create the cutscene item
    PopupJanitorsDiaryMissionListItem CreateCutsceneMissionItem(int chapter){
         //item creation
                GameObject listItem = Instantiate(bluprintListItem) as GameObject;
                // Built from the same blueprint as mission rows but tagged as Cutscenes and placed
                // at index 0, so it sits at the top; it carries the chapter number instead of a
                // mission uuid.
                PopupJanitorsDiaryMissionListItem cutsceneListItem = listItem.GetComponent<PopupJanitorsDiaryMissionListItem>();
                cutsceneListItem.name = "Cutscene";

                SetMissionItemPositionData(0, cutsceneListItem);

                //Set data
                cutsceneListItem.SetChapterPageScript(this);
                cutsceneListItem.SetChapter(chapter);
                cutsceneListItem.SetItemType(missionListItemType.Cutscenes);
                // Outside a mission replay this row starts highlighted and the cutscene page is
                // filled at once; during a replay Initialize selects the mission row instead.
                if(!ProgressStorage.Instance.IsReplayMission()){
                    LoadCutscenePage(chapter, cutsceneListItem);
                    cutsceneListItem.SetState(true);
                    currentMissionListItem = cutsceneListItem;
                }    

        return cutsceneListItem;
    }

    /// <summary>
    /// Stacks a row 80 units per index below the container origin. The prefab's own scale is
    /// multiplied by the container's scale, axis by axis: a prefab scale of 1 under a container
    /// scale of 0.5 becomes a local scale of 0.5.
    /// </summary>
    void SetMissionItemPositionData(int index, PopupJanitorsDiaryMissionListItem popupDiaryMissionItem) {
        Vector3 originalTempScaleValues = popupDiaryMissionItem.cachedTransform.localScale;
        popupDiaryMissionItem.cachedGameObject.SetActive(true);
        // Parenting comes before the local position and scale are set, so both are measured
        // relative to the container.
        popupDiaryMissionItem.cachedTransform.parent = this.itemScrollContainer;
        popupDiaryMissionItem.transform.localPosition = new Vector3(0, 0, 0);

        originalTempScaleValues.x = originalTempScaleValues.x * this.itemScrollContainer.localScale.x;
        originalTempScaleValues.y = originalTempScaleValues.y * this.itemScrollContainer.localScale.y;
        originalTempScaleValues.z = originalTempScaleValues.z * this.itemScrollContainer.localScale.z;
        popupDiaryMissionItem.transform.localScale = originalTempScaleValues;
        // Example: index 3 places the row at y = 0 - 3 * 80 = -240.
        popupDiaryMissionItem.transform.localPosition = new Vector3(popupDiaryMissionItem.cachedTransform.localPosition.x, popupDiaryMissionItem.cachedTransform.localPosition.y - index * 80, popupDiaryMissionItem.cachedTransform.localPosition.z);
    }

    /// <summary>
    /// Switches the right-hand side to the mission result page and moves the highlight. The old row
    /// is turned off here, but the new row's state is left to the caller; Initialize sets it to
    /// true right after this call.
    /// </summary>
    public void LoadRightPageData(PopupJanitorsDiaryMissionListItem selectedMissionItem, MissionStorage missionStorage)
    {

        if(currentMissionListItem != null){
            currentMissionListItem.SetState(false);
        }
        this.currentMissionListItem = selectedMissionItem;

        this.cutscenePage.SetActive(false);
        this.missionPage.SetActive(true);
        this.currentMission = missionStorage;


        missionName.text = Singleton<LanguageManager>.Instance.GetText("Missions:" + missionStorage.GetUuid() + "Name");
        // Time used is the limit minus the rounded remaining time. For example, a limit of 300
        // with 72.6 left gives 300 - 73 = 227, which Format.IntToMinutes turns into the displayed
        // text.
        neededTime.text = Format.IntToMinutes(missionStorage.GetTimeLimit() - Mathf.RoundToInt(missionStorage.GetRemainingTime()));
        // Detention points are shown against a fixed total of 3.
        detected.text = missionStorage.GetDetentionPoints() + "/" + 3;
        grade.text = Singleton<LanguageManager>.Instance.GetText("UIPopupMissionDebriefing:Grade") + Singleton<LanguageManager>.Instance.GetText("Misc:Grade" + missionStorage.GetGrade().ToString());


        // Passed employer icons fill the first slots and failed icons follow, so the sprite list
        // needs at least passed + failed entries; slots beyond that are hidden.
        int tempCounter = 0;
        // tempCounter ends equal to the passed count; with none passed it stays 0, so failed icons
        // start at slot 0. For example, 2 passed and 1 failed across 5 slots gives passed icons in
        // slots 0–1, a failed icon in slot 2, and slots 3–4 hidden.
        for (int i = 0; i < missionStorage.GetPassedEmployerAmount(); i++)
        {
            passedEmployer[i].spriteName = "PopupMissionDebriefingEmployerPassed";
            passedEmployer[i].gameObject.SetActive(true);
            tempCounter = i + 1;
        }

        for (int j = 0; j < missionStorage.GetNotPassedEmployerAmount(); j++)
        {
            passedEmployer[tempCounter].spriteName = "PopupMissionDebriefingEmployerFailed";
            passedEmployer[tempCounter].gameObject.SetActive(true);
            tempCounter++;
        }

        for (int k = tempCounter; k < passedEmployer.Count; k++)
        {
            passedEmployer[k].gameObject.SetActive(false);
        }

        // In a replay the reward panel is swapped for a grade comparison. The replay flag is
        // cleared at the end of this branch, so the next call on this page shows rewards.
        if(ProgressStorage.Instance.IsReplayMission()){
            rewardContainer.SetActive(false);
            replayContainer.SetActive(true);


            // Counts as improved only if there was an earlier grade and it ranks lower in
            // gradeToInt than the new grade. A first attempt (old grade None), or an equal or
            // lower result, goes to the not-improved branch with the fail voice event. The old
            // grade is written as its enum name, while the new grade is localized.
            if (missionStorage.GetOldGrade() != Config.Mission.grades.None && Config.Mission.gradeToInt[missionStorage.GetOldGrade()] < Config.Mission.gradeToInt[missionStorage.GetGrade()])
            {
                oldGrade.text = missionStorage.GetOldGrade().ToString();
                newGrade.text = Singleton<LanguageManager>.Instance.GetText("Misc:Grade" + missionStorage.GetGrade());

                improvedContainer.SetActive(true);
                notImporvedContainer.SetActive(false);

                MasterAudio.FireCustomEvent("VO_JanitorSuccess");
            }
            else
            {
                improvedContainer.SetActive(false);
                notImporvedContainer.SetActive(true);

                MasterAudio.FireCustomEvent("VO_JanitorFail");
            }


            ProgressStorage.Instance.ResetReplayMissionUuid();
        }else{
            rewardContainer.SetActive(true);
            replayContainer.SetActive(false);
            money.text = missionStorage.GetMoney().ToString();
            xp.text = missionStorage.GetExperiencePoints().ToString();
        }
    }

    /// <summary>
    /// Rebuilds the cutscene rows every time the page opens, so each row's locked state follows the
    /// current list of played cutscenes.
    /// </summary>
    public void LoadCutscenePage(int chapter, PopupJanitorsDiaryMissionListItem selectedMissionItem)
    {
        //Destroy previous page items
        for (int i = 0; i < cutsceneItemList.Count; i++)
        {
            Destroy(cutsceneItemList[i].cachedGameObject);
        }
        cutsceneItemList.Clear();

        
        if(currentMissionListItem != null){
            currentMissionListItem.SetState(false);
        }
        this.currentMissionListItem = selectedMissionItem;

        this.cutscenePage.SetActive(true);
        this.missionPage.SetActive(false);

        // Rows are placed 90 units apart under the cutscene container, using the same
        // container-relative scaling as mission rows; for example, the fourth cutscene (i = 3)
        // sits at y = -270.
        for (int i=0; i < Config.Progress.comicCutscenesToChapter[chapter].Count; i++){
            //item creation
            GameObject listItem = Instantiate(blueprintCutsceneListItem) as GameObject;
            PopupJanitorsDiaryCutsceneListItem popupCutsceneItem = listItem.GetComponent<PopupJanitorsDiaryCutsceneListItem>();
            Vector3 originalTempScaleValues = popupCutsceneItem.cachedTransform.localScale;

            popupCutsceneItem.name = "Cutscene-" + Config.Progress.comicCutscenesToChapter[chapter][i].ToString();

            popupCutsceneItem.cachedGameObject.SetActive(true);
            popupCutsceneItem.cachedTransform.parent = this.cutsceneContainer;
            popupCutsceneItem.transform.localPosition = new Vector3(0, 0, 0);

            originalTempScaleValues.x = originalTempScaleValues.x * this.cutsceneContainer.localScale.x;
            originalTempScaleValues.y = originalTempScaleValues.y * this.cutsceneContainer.localScale.y;
            originalTempScaleValues.z = originalTempScaleValues.z * this.cutsceneContainer.localScale.z;
            popupCutsceneItem.transform.localScale = originalTempScaleValues;
            popupCutsceneItem.transform.localPosition = new Vector3(popupCutsceneItem.cachedTransform.localPosition.x, popupCutsceneItem.cachedTransform.localPosition.y - i * 90, popupCutsceneItem.cachedTransform.localPosition.z);

            //data
            popupCutsceneItem.SetCutscene(Config.Progress.comicCutscenesToChapter[chapter][i]);
            // Cutscenes not in the played list are greyed out and ignore clicks. The lookup
            // compares against the enum value's name as a string.
            if (!ProgressStorage.Instance.GetPlayedComicCutscenes().Contains(Config.Progress.comicCutscenesToChapter[chapter][i].ToString()))
            {
                popupCutsceneItem.SetEvailability(false);
            }

            if (!cutsceneItemList.Contains(popupCutsceneItem))
            {
                cutsceneItemList.Add(popupCutsceneItem);
            }
        }

        //Create dypsi text
        cutscenePageHeader.text = Singleton<LanguageManager>.Instance.GetText("UIPopupJanitorsDiary:Chapter" + chapter + "Headline");
        // Header and info text keys are built from the chapter number.
        cutscenePageInfoText.text = Singleton<LanguageManager>.Instance.GetText("UIPopupJanitorsDiary:Chapter" + chapter + "InfoText");

    }

    /// <summary>
    /// Does nothing until a mission result page has been loaded and has set currentMission.
    /// </summary>
    public void ReplayMission()
    {
        if(this.currentMission != null){
            // The coroutine is started by its name as a string, so renaming LoadMissionBriefing
            // without updating this string would stop the briefing from opening.
            StartCoroutine("LoadMissionBriefing");
        }

    }

    private System.Collections.IEnumerator LoadMissionBriefing()
    {
        // Waits until the end of the current frame before asking the popup manager to open the
        // briefing, so the briefing opens after the click that started this coroutine has been
        // handled.
        yield return new WaitForEndOfFrame();
        Singleton<PopupManager>.Instance.OpenMissionBriefing(this.currentMission, true);
    }

    public void HidePage()
    {
        cachedGameObject.SetActive(false);
    }

}
