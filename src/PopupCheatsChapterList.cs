/*
 * Fills a chapter dropdown with the numbers 1 up to the count of
 * Config.Progress.missionCountChapterFinished and keeps a second dropdown listing that chapter's
 * missions in step with it. Start selects chapter "1" and loads its missions. Update then polls
 * the dropdown every frame and reloads the mission list only when the selected value differs from
 * the cached currentValue.
 */
using System.Collections.Generic;
using UnityEngine;

public class PopupCheatsChapterList : CCMonoBehaviour
{
    public PopupCheatsChapterMissionList chapterMissionList;
    private UIPopupList popupList;
    private string currentValue;

    private void Start()
    {
        popupList = GetComponent<UIPopupList>();
        List<string> items = new List<string>();
        // With a count of 5, the items are "1", "2", "3", "4" and "5", so chapter numbers start at
        // 1.
        for (int i = 1; i <= Config.Progress.missionCountChapterFinished.Count; i++)
        {
            items.Add(i.ToString());
        }

        popupList.items = items;
        popupList.value = "1";
        currentValue = "1";
        chapterMissionList.SetChapterMisisons("1");
    }


    private void Update()
    {
        if (popupList.value != currentValue)
        {
            currentValue = popupList.value;
            chapterMissionList.SetChapterMisisons(popupList.value);
        }
    }
}

public class PopupCheatsChapterMissionList : CCMonoBehaviour
{
    public void SetChapterMisisons(string chapter)
    {
        int ch = Parse.StringToInt(chapter);
        UIPopupList popupList = GetComponent<UIPopupList>();


        XMLMissionLoader missionLoader = new XMLMissionLoader(); // get all missions of chpater selected through popup box
        MissionDictionaryScript missionDictionaryScript = missionLoader.GetMissions(ch);
        Dictionary<string, MissionStorage> missions = missionDictionaryScript.GetAllMissions();

        List<string> items = new List<string>();

        foreach (KeyValuePair<string, MissionStorage> entry in missions)
        {
            MissionStorage storage = entry.Value;
            // Only Standard, Special and Advanced missions are listed, the same types that count
            // toward the chapter grade.
            if (storage.GetMissionType() == Config.Mission.types.Standard || storage.GetMissionType() == Config.Mission.types.Special || storage.GetMissionType() == Config.Mission.types.Advanced) // Normal and Boss missions
            {
                items.Add(storage.GetUuid().ToString()); // fill popup list box with items/missions
            }
        }

        popupList.items = items;
        // The chapter must have at least one listed mission here, because items[0] is read without
        // a check.
        popupList.value = items[0].ToString();
    }
}
