using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Handles the chapter summary popup.
/// </summary>
public class PopupChapterSummary : CCMonoBehaviour, IPopupController
{
    public UILabel grade;
	public UILabel examsPassed;
	public UILabel xpGained;
	public UILabel dollarEarned;
	public UILabel resourcesGathered;
	public UILabel gadgetsCrafted;
	public UILabel achievementsUnlocked;
    private Config.Mission.grades chapterGrade;


	
	/// <summary>
    /// Initializes this popup.
	/// </summary>
	public void Initialize()
	{
		// The banner stays off until Close turns it back on.
		Singleton<AATKitManager>.Instance.DisableBanner(Config.App.AATKitPlacement.HighschoolMap); //We dont want to show banner in this popup

		//Prevents to close the popup until the user has quit
		Singleton<PopupManager>.Instance.SetIsCloseable(false);
		
		//Display the amount of all chapter statistics
		this.grade.text = this.GetChapterGrade();
		this.examsPassed.text = Singleton<LanguageManager>.Instance.GetText("UIPopupChapterSummary:ExamsPassed") + " " +	ProgressStorage.Instance.GetChapterExamsPassed();
		this.xpGained.text = Singleton<LanguageManager>.Instance.GetText("UIPopupChapterSummary:XPGained") + " " + ProgressStorage.Instance.GetChapterXPGained();
		this.dollarEarned.text = Singleton<LanguageManager>.Instance.GetText("UIPopupChapterSummary:DollarEarned") + " " + ProgressStorage.Instance.GetChapterDollarEarned();
		this.resourcesGathered.text = Singleton<LanguageManager>.Instance.GetText("UIPopupChapterSummary:ResourcesGathered") + " " + ProgressStorage.Instance.GetChapterResourceGathered();
		this.gadgetsCrafted.text = Singleton<LanguageManager>.Instance.GetText("UIPopupChapterSummary:GadgetsCrafted") + " " + ProgressStorage.Instance.GetChapterGadgetCrafted();
		this.achievementsUnlocked.text = Singleton<LanguageManager>.Instance.GetText("UIPopupChapterSummary:AchievementsUnlocked") + " " + ProgressStorage.Instance.GetChapterAchievementsUnlocked();

		//Increment completed chapter achievements
		int chapter = ProgressStorage.Instance.GetChapter(); //current chapter

		//Create the achievement string and convert it to uuid
		Config.Achievements.uuids achievement = Parse.StringToEnum<Config.Achievements.uuids>("GameProgressCompletedChapter" + chapter); //convert string to uuid

		//Increment completed chapter achievement
		Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(achievement, true);
        
		//Increment completed all missions in chapter with grade A
		if(Singleton<ProgressManager>.Instance.CheckForGradeOfAllMissions(Config.Mission.grades.A)) 
		{
            // Chapter 1 has no all-missions-with-grade-A achievement, so only chapters above 1 get
            // one.
            if (chapter > 1)
            {
                //Create the achievement string and convert it to uuid
                achievement = Parse.StringToEnum<Config.Achievements.uuids>("GameProgressCompletedAllMissionsInChapter" + chapter + "WithGradeA"); //convert string to uuid


                //Increment completed chapter achievement
                Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(achievement, true);
            }
		}
		
        base.gameObject.SetActive(true);
	}



    /// <summary>
    /// Calcualtes and returns the current chapter grade.
    /// </summary>
    /// <returns></returns>
    private string GetChapterGrade()
    {
        // get current chapter
        int chapter = ProgressStorage.Instance.GetChapter();

        // get mission storages of current chapter
        XMLMissionLoader missionLoader = new XMLMissionLoader();
        MissionDictionaryScript missionDictionaryScript = missionLoader.GetMissions(chapter);
        Dictionary<string, MissionStorage> missions = missionDictionaryScript.GetAllMissions();

        // calculate value of stored grades based on grading system
        int subjectGradesSum = 0;
        int grades = 0;
        Config.Mission.grades grade = Config.Mission.grades.None;
        foreach(KeyValuePair<string, MissionStorage> entry in missions)
        {
            MissionStorage storage = entry.Value;
            if (storage.GetGrade() != Config.Mission.grades.None)   // a grade is needed - sum-up if not none
            {
                // Only Standard, Special and Advanced missions count; other graded types are
                // skipped.
                if (storage.GetMissionType() == Config.Mission.types.Standard || storage.GetMissionType() == Config.Mission.types.Special || storage.GetMissionType() == Config.Mission.types.Advanced) //Normal and boss missions
                {
                    // Ask for grades of subject missions and special boss missions
                    subjectGradesSum += Config.Mission.gradeToScoreFactor[Config.Mission.grades.APlus];
                    grades += Config.Mission.gradeToScoreFactor[storage.GetGrade()];
                }
            }
        }


        // calculate grade
        float subjectRate = (float)grades / (float)subjectGradesSum; // overall grade
        // The limits are checked from highest to lowest, so the first one reached wins; below the
        // C limit the grade stays None.
        if (subjectRate >= Config.Mission.gradeToScoreLimit[Config.Mission.grades.APlus]) // set grade APlus
        {
            grade = Config.Mission.grades.APlus;
        }
        else if (subjectRate >= Config.Mission.gradeToScoreLimit[Config.Mission.grades.A]) // set grade A
        {
            grade = Config.Mission.grades.A;
        }
        else if (subjectRate >= Config.Mission.gradeToScoreLimit[Config.Mission.grades.B]) // set grade B
        {
            grade = Config.Mission.grades.B;
        }
        else if (subjectRate >= Config.Mission.gradeToScoreLimit[Config.Mission.grades.C]) // set grade C
        {
            grade = Config.Mission.grades.C;
        }

        // Kept in a field so the share text can reuse the grade without working it out again.
        this.chapterGrade = grade;
        return Singleton<LanguageManager>.Instance.GetText("UIPopupMissionDebriefing:Grade") + Singleton<LanguageManager>.Instance.GetText("Misc:Grade" + grade);
    }



	/// <summary>
	/// Resets this popup.
	/// </summary>
	public void Reset()
	{
        this.gameObject.SetActive(false);
	}



	/// <summary>
	/// Closes popup and resets progress storage and starts chapter preview.
	/// </summary>
	public void FinishChapterSummary()
	{
		// The chapter statistics are cleared and saved before closing, so the summary data is gone
		// once this returns.
		ProgressStorage.Instance.ResetChapterSummary();
		ProgressStorage.Instance.SaveStorage();
		
        Singleton<PopupManager>.Instance.Close(false);

        //We have to execute the next instruction as delayed instruction. Otherwise the popup close function will override settings of the next popup.
		base.SafeInvoke("ExecuteFinishChapterSummary", 0.7f);
	}
	/// <summary>
	/// Public so SafeInvoke can call it by name; callers should use FinishChapterSummary.
	/// </summary>
	public void ExecuteFinishChapterSummary()
	{
		Singleton<ProgressManager>.Instance.SetProgressStepDone(Config.Progress.progressSteps.ChapterSummaryFinished);
	}



    /// <summary>
    /// Handles the facebook share before executing the function.
    /// </summary>
    public void FacebookSahre()
    {
        this.ExecuteFacebookShare();
    }
    
    /// <summary>
    /// Executes the facebook share for the chapter summary.
    /// </summary>
    public void ExecuteFacebookShare()
    {
		Singleton<ShareManager>.Instance.FacebookLogin((string error, FacebookMeResult result) =>
        {
			// A failed or cancelled login ends silently.
			if(error != null || result == null) //Error occured or canceled
			{
				return;
			}
			
            //-------Build the dictionary for better readably-------
            Dictionary<string, string> tokens = new Dictionary<string, string>
            {
                {"{FacebookUserName}", result.name},
				{"{EpisodeNumber}", ProgressStorage.Instance.GetChapter().ToString()},
				{"{EpisodeName}", Singleton<LanguageManager>.Instance.GetText("Story:Chapter" + ProgressStorage.Instance.GetChapter() + "HeadlineOnly")},
                {"{OverallGrade}", Singleton<LanguageManager>.Instance.GetText("Misc:Grade" + this.chapterGrade)},
                {"{MissionAmount}", ProgressStorage.Instance.GetChapterExamsPassed().ToString()},
                {"{XPAmount}", ProgressStorage.Instance.GetChapterXPGained().ToString()},
                {"{MoneyAmount}", ProgressStorage.Instance.GetChapterDollarEarned().ToString()},
                {"{AchievementAmount}", ProgressStorage.Instance.GetChapterAchievementsUnlocked().ToString()},
                {"{GadgetAmount}", ProgressStorage.Instance.GetChapterGadgetCrafted().ToString()},
                {"{ResourceAmount}", ProgressStorage.Instance.GetChapterResourceGathered().ToString()},
            };

            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                {"link", AppManager.Instance.GetXmlAppLoader().GetLandingPageURL()},
				{"name", Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupChapterSummary:FacebookShareTitle", "{EpisodeName}", Singleton<LanguageManager>.Instance.GetText("Story:Chapter" + ProgressStorage.Instance.GetChapter() + "HeadlineOnly"))},
                {"picture", "http://www.share-images.example/img/screenshots/C4HFBShareChapter1024.png"},
				{"caption", Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupChapterSummary:FacebookShareSubTitle", "{Episode}", Singleton<LanguageManager>.Instance.GetText("Story:Chapter" + ProgressStorage.Instance.GetChapter() + "Headline"))},
                {"description", Singleton<LanguageManager>.Instance.GetTextReplace("UIPopupChapterSummary:FacebookShareText", tokens)},
            };
			
            Singleton<ShareManager>.Instance.FacebookShowDialog(parameters);
        });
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
