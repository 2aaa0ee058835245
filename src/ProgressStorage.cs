/*
 * Keeps the player's overall progress in one scene object: chapter and unlocked chapter, dollars,
 * mission counts by grade, per-chapter summary counters, tutorial and first-time flags, current
 * and replayed cutscenes and missions, and the teachers met. Instance finds the object lazily, and
 * Awake sets the storage key, asks for a save on destroy, runs Initialize and then rebroadcasts
 * the balance. Money changes go through AddDollar, which refuses negative balances and records
 * earnings, and then through SetDollar, which raises OnDollarChange. Other storages feed the
 * chapter counters, and ResetChapterSummary clears them.
 */
using System.Collections.Generic;

public class ProgressStorage : StorageGameObject {
    private static ProgressStorage instance = null;

    private int store_chapter = 1;
    private int store_dollar = 0;
    /// <summary>
    /// Total successful missions; the chapter count below is cleared only by
    /// ResetSuccessfullMissionChapter.
    /// </summary>
    private int store_successfullMissions = 0;
    private int store_successfullMissionsChapter = 0;
    private int store_aPlusMissions = 0;
    private int store_aMissions = 0;
    private int store_bMissions = 0;
    private int store_cMissions = 0;
    /// <summary>
    /// Integer code from Config.Mission.gradeToInt, not the grade itself.
    /// </summary>
    private int store_lastPlayedMissionGrade = 0;
    /// <summary>
    /// Counts all unlocked achievements; store_chapterAchievementsUnlocked counts those of the
    /// chapter.
    /// </summary>
    private int store_achievementUnlocked = 0;
    private int store_chapterExamsPassed = 0;
    private int store_chapterXpGained = 0;
    private int store_chapterDollarEarned = 0;
    private int store_chapterResourcesGathered = 0;
    private int store_chapterGadgetsCrafted = 0;
    private int store_chapterAchievementsUnlocked = 0;

    private bool store_firstMissionGadgetCrafted = false;
    private bool store_gameStarted = false;
    private bool store_gameplayStarted = false;
    private bool store_reloadFlag = false;
    private bool store_tutorialPlayed = false;
    private bool store_highSchoolMapTutorialPlayed = false;
    private bool store_firstClubEntered = false;

    private int store_partNumber = 1;
    /// <summary>
    /// An empty string means no cutscene is set, and the getters then return None.
    /// </summary>
    private string store_currentComicCutscene = string.Empty;
    private string store_currentIngameCutscene = string.Empty;
    private List<string> store_currentMissionList = new List<string>();
    private List<string> store_playedComicCutsceneList = new List<string>();
    /// <summary>
    /// "None" is both the default and what Reset restores.
    /// </summary>
    private string store_currentProgressEvent = "None";
    private string store_lastPlayedMissionName = string.Empty;
    private string store_replayMissionUuid = string.Empty;
    private string store_replayCutsceneUuid = string.Empty;
    /// <summary>
    /// Highest unlocked chapter; Reset does not touch it.
    /// </summary>
    private int store_chapterUnlocked = 1;
    private List<string> store_meetedTeacher = new List<string>();

    public delegate void DollarChange(int dollar);
    /// <summary>
    /// Static, so listeners can subscribe without a reference to the instance.
    /// </summary>
    public static event DollarChange OnDollarChange;

    private ProgressStorage() {
    }

    public static ProgressStorage Instance {
        get {
            // FindObjectOfType is repeated only while no instance has been found; a scene without
            // one leaves Instance null.
            if (instance == null) {
                instance = (ProgressStorage)FindObjectOfType(typeof(ProgressStorage));
            }

            return instance;
        }
    }

    private void Awake() {
        // storageKey must be set before Initialize. SetDollar runs last, so OnDollarChange
        // listeners get the balance as it stands after Initialize.
        storageKey = "Progress";
        SetSaveOnDestroy(true);
        Initialize(null);
        SetDollar(store_dollar);
    }

    public bool IsGameStarted() {
        return store_gameStarted;
    }

    public bool IsHighshoolMapTutorialPlayed()
    {
        return store_highSchoolMapTutorialPlayed;
    }

    public void SetHighshoolMapTutorialPlayed(bool status)
    {
        store_highSchoolMapTutorialPlayed = status;
    }

    public void SetGameStarted(bool gameStarted) {
        store_gameStarted = gameStarted;
    }

    public bool IsGameplayStarted() {
        return store_gameplayStarted;
    }

    public void SetGameplayStarted(bool status) {
        store_gameplayStarted = status;
    }

    public void SetCurrentProgressEvent(string eventName) {
        store_currentProgressEvent = eventName;
    }

    public void SetReloadFlag(bool status) {
        store_reloadFlag = status;
    }

    public void SetChapter(int chapter) {
        store_chapter = chapter;
    }

    public void SetCurrentMissionList(List<string> currentMissionList) {
        // Keeps the caller's list itself, not a copy.
        store_currentMissionList = currentMissionList;
    }

    public List<string> GetCurrentMissionList() {
        return store_currentMissionList;
    }

    public void SetDollar(int dollar) {
        // No range check happens here; AddDollar is the path that rejects negative balances. The
        // event fires only when something has subscribed.
        store_dollar = dollar;

        if (ProgressStorage.OnDollarChange != null) {
            ProgressStorage.OnDollarChange(store_dollar);
        }
    }

    public void SetPartNumber(int partNumber) {
        store_partNumber = partNumber;
    }

    public int GetChapter() {
        return store_chapter;
    }

    public int GetDollar() {
        return store_dollar;
    }

    public int GetSuccessfullMissions() {
        return store_successfullMissions;
    }

    public int GetChapterExamsPassed() {
        return store_chapterExamsPassed;
    }

    public void AddChapterExamsPassed() {
        store_chapterExamsPassed++;
    }

    public bool isTutorialPlayed() {
        return store_tutorialPlayed;
    }

    public void SetTutorialPlayed() {
        store_tutorialPlayed = true;
    }

    public int GetChapterXPGained() {
        return store_chapterXpGained;
    }

    public void AddChapterXPGained(int gainedXp) {
        store_chapterXpGained += gainedXp;
    }

    public int GetChapterDollarEarned() {
        return store_chapterDollarEarned;
    }

    public void AddChapterDolarEarned(int dollar) {
        store_chapterDollarEarned += dollar;
    }

    public int GetChapterResourceGathered() {
        return store_chapterResourcesGathered;
    }

    public void AddChapterResourceGathered(int resources) {
        store_chapterResourcesGathered += resources;
    }

    public int GetChapterGadgetCrafted() {
        return store_chapterGadgetsCrafted;
    }

    public void AddChapterGadgetCrafted() {
        store_chapterGadgetsCrafted++;
    }

    public int GetChapterAchievementsUnlocked() {
        return store_chapterAchievementsUnlocked;
    }

    public void AddChapterAchievementsUnlocked() {
        store_chapterAchievementsUnlocked++;
    }

    public void SetComicCutsceneUuid(Config.Cutscenes.comicCutscenesUuid uuid) {
        store_currentComicCutscene = uuid.ToString();
    }

    public void SetIngameCutsceneUuid(Config.Cutscenes.ingameCutscenesUuid uuid) {
        store_currentIngameCutscene = uuid.ToString();
    }

    public Config.Cutscenes.comicCutscenesUuid GetComicCutsceneUuid() {
        // An empty string skips parsing and gives None.
        if (store_currentComicCutscene != string.Empty) {
            return Parse.StringToEnum<Config.Cutscenes.comicCutscenesUuid>(store_currentComicCutscene);
        } else {
            return Config.Cutscenes.comicCutscenesUuid.None;
        }
    }

    public Config.Cutscenes.ingameCutscenesUuid GetIngameCutsceneUuid() {
        if (store_currentIngameCutscene != string.Empty) {
            return Parse.StringToEnum<Config.Cutscenes.ingameCutscenesUuid>(store_currentIngameCutscene);
        } else {
            return Config.Cutscenes.ingameCutscenesUuid.None;
        }
    }

    public void AddSuccessfullMission() {
        // The total and the chapter count rise together.
        store_successfullMissions++;
        store_successfullMissionsChapter++;
    }

    public void ResetSuccessfullMissionChapter() {
        store_successfullMissionsChapter = 0;
    }

    public int GetSuccessfullMissionsChapter() {
        return store_successfullMissionsChapter;
    }

    public void ResetChapterSummary() {
        // Clears the six chapter summary counters; the chapter's successful mission count has its
        // own reset.
        store_chapterExamsPassed = 0;
        store_chapterXpGained = 0;
        store_chapterDollarEarned = 0;
        store_chapterResourcesGathered = 0;
        store_chapterGadgetsCrafted = 0;
        store_chapterAchievementsUnlocked = 0;
    }

    public void AddGradeMission(Config.Mission.grades grade, int amount = 1) {
        // None, and any grade outside the four cases below, changes nothing.
        if (grade != Config.Mission.grades.None) {
            switch (grade)
            {
                case Config.Mission.grades.APlus:
                    store_aPlusMissions += amount;
                break;
                case Config.Mission.grades.A:
                    store_aMissions += amount;
                break;
                case Config.Mission.grades.B:
                    store_bMissions += amount;
                break;
                case Config.Mission.grades.C:
                    store_cMissions += amount;
                break;
            }
        }
    }

    public void SetLastPlayedMissionName(string name) {
        store_lastPlayedMissionName = name;
    }

    public void SetLastPlayedMissionGrade(Config.Mission.grades grade) {
        // Stored as the integer code, which GetLastPlayedMissionGrade returns unchanged.
        store_lastPlayedMissionGrade = Config.Mission.gradeToInt[grade];
    }

    public void AddDollar(int dollar) {
        // Example: with 300 dollars, AddDollar(-500) gives -200 and throws before anything
        // changes.
        int newDollar = GetDollar() + dollar;

        if (newDollar < 0) {
            throw new UnityEngine.UnityException("You do not have enough dollar!");
        }

        // Only gains count as earnings for the chapter summary and the achievement; spending or 0
        // only changes the balance, and SetDollar still raises the event.
        if (dollar > 0) {
            AddChapterDolarEarned(dollar);
            Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.GameProgressEarned10000Dollars, dollar);
        }

        SetDollar(newDollar);
    }

    public int GetPartNumber() {
        return store_partNumber;
    }

    public bool GetReloadFlag() {
        return store_reloadFlag;
    }

    public string GetCurrentProgressEvent() {
        return store_currentProgressEvent;
    }

    public void AddUnlockedAchievement() {
        store_achievementUnlocked++;
    }

    public void SubstractDollar(int dollar) {
        // The sound event fires only if AddDollar did not throw.
        AddDollar(dollar * -1);
        MasterAudio.FireCustomEvent("SpendingMoney");
    }

    public int GetAPlusMissions() {
        return store_aPlusMissions;
    }

    public int GetAMissions() {
        return store_aMissions;
    }

    public int GetBMissions() {
        return store_bMissions;
    }

    public int GetCMissions() {
        return store_cMissions;
    }

    public string GetLastPlayedMissionName() {
        return store_lastPlayedMissionName;
    }

    public int GetLastPlayedMissionGrade() {
        return store_lastPlayedMissionGrade;
    }

    public int GetUnlockedAchievementsCount() {
        return store_achievementUnlocked;
    }

    public void SetReplayUuid(string uuid) {
        store_replayMissionUuid = uuid;
    }

    public void SetReplayCutsceneUuid(string uuid) {
        store_replayCutsceneUuid = uuid;
    }

    public void ResetReplayMissionUuid() {
        store_replayMissionUuid = string.Empty;
    }

    public bool IsReplayMission() {
        // A non-empty uuid marks a replay until ResetReplayMissionUuid clears it.
        if (store_replayMissionUuid != string.Empty) {
            return true;
        } else {
            return false;
        }
    }

    public void AddPlayedComicCutscene(string cutsceneUuid) {
        // Duplicates are ignored, so each cutscene is listed once.
        if (!store_playedComicCutsceneList.Contains(cutsceneUuid)) {
            store_playedComicCutsceneList.Add(cutsceneUuid);
        }
    }

    public void ResetReplayCutsceneUuid() {
        store_replayCutsceneUuid = string.Empty;
    }

    public bool IsReplayCutscene() {
        if (store_replayCutsceneUuid != string.Empty) {
            return true;
        } else {
            return false;
        }
    }

    public string GetReplayUuid() {
        return store_replayMissionUuid;
    }

    public string GetReplayCutsceneUuid() {
        return store_replayCutsceneUuid;
    }

    public List<string> GetPlayedComicCutscenes() {
        return store_playedComicCutsceneList;
    }

    public int GetUnlockedChapter() {
        return store_chapterUnlocked;
    }

    public void UnlockChapter(int chapter) {
        // Overwrites the value, so a lower chapter is accepted too.
        store_chapterUnlocked = chapter;
    }

    public bool HasCraftedTheFirstMissionGadgetCrafted() {
        return store_firstMissionGadgetCrafted;
    }

    public void SetFirstMissionGadgetCrafted(bool firstMissionGadgetCrafted) {
        store_firstMissionGadgetCrafted = firstMissionGadgetCrafted;
    }

    public List<string> GetMeetedTeacher() {
        return store_meetedTeacher;
    }

    public void AddMeetedTeacher(string teacher) {
        // Each teacher name is kept once.
        if (!store_meetedTeacher.Contains(teacher)) {
            store_meetedTeacher.Add(teacher);
        }
    }

    public bool EnteredClubFirstTime() {
        return store_firstClubEntered;
    }

    public void SetFirstTimeClubEntered() {
        store_firstClubEntered = true;
    }

    public void Reset() {
        // store_dollar is assigned directly, so OnDollarChange does not fire. Fresh lists replace
        // the old ones, so lists handed out earlier keep their contents. The tutorial-played and
        // gameplay-started flags and the unlocked chapter are left as they are.
        store_chapter = 1;
        store_dollar = 0;
        store_successfullMissions = 0;
        store_successfullMissionsChapter = 0;
        store_currentComicCutscene = string.Empty;
        store_currentIngameCutscene = string.Empty;
        store_gameStarted = false;
        store_currentMissionList = new List<string>();
        store_playedComicCutsceneList = new List<string>();
        store_partNumber = 1;
        store_currentProgressEvent = "None";
        store_reloadFlag = false;
        store_aPlusMissions = 0;
        store_aMissions = 0;
        store_bMissions = 0;
        store_cMissions = 0;
        store_lastPlayedMissionGrade = 0;
        store_lastPlayedMissionName = string.Empty;
        store_achievementUnlocked = 0;
        store_replayMissionUuid = string.Empty;
        store_replayCutsceneUuid = string.Empty;
        store_firstMissionGadgetCrafted = false;
        store_meetedTeacher = new List<string>();
        store_highSchoolMapTutorialPlayed = false;
        store_firstClubEntered = false;
        ResetChapterSummary();
    }
}
