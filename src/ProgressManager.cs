using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This singleton manages the progress of the whole game
/// </summary>
public class ProgressManager : Singleton<ProgressManager>
{
	/// <summary>
	/// The dictionary of the partnumber and the actions that have to be made
	/// </summary>
	private Dictionary<int, Dictionary<Config.Progress.types, string>> progressStepsData = new Dictionary<int, Dictionary<Config.Progress.types, string>>();
	
	/// <summary>
	/// Constructor
	/// </summary>
	public ProgressManager ()
	{
	}
	
	/// <summary>
	/// Awake this instance.
	/// </summary>
	private void Awake() {
		// Kept across scene loads so the progress state and step table survive the cutscene and
		// map scene changes this class triggers.
		DontDestroyOnLoad(cachedGameObject);
	}
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	private void Start()
	{
		// Loads the step table for the stored chapter before any step can be checked or advanced.
		InitializeProgressXML();
	}
	
	/// <summary>
	/// Initializes the progress xml.
	/// </summary>
	public void InitializeProgressXML()
	{
		// The loader hands its parsed steps back through SetSteps, so progressStepsData reflects
		// the chapter passed here.
		XMLProgressLoader progressLoader = new XMLProgressLoader();
		progressLoader.LoadProgressFromXML(ProgressStorage.Instance.GetChapter());
		
		// Only do the steps when we need to reload
		if (ProgressStorage.Instance.GetReloadFlag())
		{
			// The flag is cleared and saved before the steps run, because a step may load a new
			// scene and the next Start must not replay the same steps.
			ProgressStorage.Instance.SetReloadFlag(false);
			ProgressStorage.Instance.SaveStorage();
			// Go through all the steps
			this.DoStepActions();
		}
		// fire analytics event for chapter
		KontagentManager.Instance.FireEvent("loaded", "progression", "chapter", string.Empty, string.Empty, ProgressStorage.Instance.GetChapter().ToString());
	}
	
	/// <summary>
	/// Adds the success mission and sets the last played mission.
	/// </summary>
	/// <param name="grade">Grade.</param>
	/// <param name="missionName">Mission name.</param>
	public void AddSuccessMission(Config.Mission.grades grade, string missionName)
	{
		// Counts toward both the per-chapter success total that CheckForProgress compares against
		// and the per-grade tally.
		ProgressStorage.Instance.AddSuccessfullMission();
		ProgressStorage.Instance.AddGradeMission(grade,1);
		ProgressStorage.Instance.SetLastPlayedMissionName(missionName);
		ProgressStorage.Instance.SetLastPlayedMissionGrade(grade);
	}
	
	/// <summary>
	/// Checks for progress of the missions.
	/// </summary>
	/// <returns><c>true</c>, if for progress was checked, <c>false</c> otherwise.</returns>
	/// <param name="missionName">Mission name.</param>
	public bool CheckForProgress(string missionName)
	{
		MissionStorage mission = StorageManager.Instance.GetMissionStorage(missionName);
		// Practice, resource, tutorial and ingame cutscene missions never advance the story; for
		// them this returns false.
		if(mission.GetMissionType() != Config.Mission.types.Practice && mission.GetMissionType() != Config.Mission.types.Resource && mission.GetMissionType() != Config.Mission.types.Tutorial && mission.GetMissionType() != Config.Mission.types.IngameCutscene)
		{
			int chapterNumber = ProgressStorage.Instance.GetChapter();
			
			// Count-triggered cutscenes are checked before name-triggered ones, and comic before
			// ingame; the first match loads a scene and stops, so at most one cutscene fires per
			// call.
			foreach(KeyValuePair<Config.Cutscenes.comicCutscenesUuid, int> missionComicCutsceneByMissionCount in Config.Progress.missionCountComicCutscene[chapterNumber])
			{
				// Fires only on exact equality, so a count that skips past the configured value
				// never triggers that cutscene.
				if(missionComicCutsceneByMissionCount.Value == ProgressStorage.Instance.GetSuccessfullMissionsChapter())
				{
					ProgressStorage.Instance.SetComicCutsceneUuid(missionComicCutsceneByMissionCount.Key);
					LoadingScreenManager.Instance.Load(Config.Scene.uuids.ComicCutscenes);
					return true;
				}
			}

			foreach(KeyValuePair<Config.Cutscenes.ingameCutscenesUuid, int> missionIngameCutsceneByMissionCount in Config.Progress.missionCountIngameCutscene[chapterNumber])
			{
				if(missionIngameCutsceneByMissionCount.Value == ProgressStorage.Instance.GetSuccessfullMissionsChapter())
				{
					ProgressStorage.Instance.SetIngameCutsceneUuid(missionIngameCutsceneByMissionCount.Key);
					// Ingame cutscenes each map to their own scene, unlike comic cutscenes which
					// share one scene.
					LoadingScreenManager.Instance.Load(Config.Progress.ingameCutsceneToScene[missionIngameCutsceneByMissionCount.Key]);
					return true;
				}
			}
			
			foreach(KeyValuePair<Config.Cutscenes.comicCutscenesUuid, string> missionComicCutsceneByMissionName in Config.Progress.missionNameComicCutscene[chapterNumber])
			{
				if(missionComicCutsceneByMissionName.Value == missionName)
				{
					ProgressStorage.Instance.SetComicCutsceneUuid(missionComicCutsceneByMissionName.Key);
					LoadingScreenManager.Instance.Load(Config.Scene.uuids.ComicCutscenes);
					return true;
				}
			}
				
			foreach(KeyValuePair<Config.Cutscenes.ingameCutscenesUuid, string> missionIngameCutsceneByMissionName in Config.Progress.missionNameIngameCutscene[chapterNumber])
			{
				if(missionIngameCutsceneByMissionName.Value == missionName)
				{
					ProgressStorage.Instance.SetIngameCutsceneUuid(missionIngameCutsceneByMissionName.Key);
					LoadingScreenManager.Instance.Load(Config.Progress.ingameCutsceneToScene[missionIngameCutsceneByMissionName.Key]);
					return true;
				}
			}
			
			// Chapter completion is checked last, so a cutscene tied to the final mission count
			// plays instead and completion is not reported on that call.
			if(Config.Progress.missionCountChapterFinished[ProgressStorage.Instance.GetChapter()] == ProgressStorage.Instance.GetSuccessfullMissionsChapter())
			{
				// fire analytics event for chapter
				KontagentManager.Instance.FireEvent("finished", "progression", "chapter", string.Empty, string.Empty, ProgressStorage.Instance.GetChapter().ToString());
				// Only advances if the current stored event is ChapterMissionsFinished; otherwise
				// nothing moves but true is still returned.
				SetProgressStepDone(Config.Progress.progressSteps.ChapterMissionsFinished);
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Deletes the storage and resets the cachedinstance, then load the steps and let the initial comiccutscene be played.
	/// </summary>
	public void StartGame()
	{
		// Order matters: storage is reset and saved first so InitializeProgressXML loads the
		// starting chapter's steps.
		ProgressStorage.Instance.Reset();
		ProgressStorage.Instance.SetGameStarted(true);
		ProgressStorage.Instance.SaveStorage();
		InitializeProgressXML();
		// Steps are run explicitly here since InitializeProgressXML only runs them when the reload
		// flag is set.
		DoStepActions();
	}
	
	/// <summary>
	/// Sets the progresssteps.
	/// </summary>
	/// <param name="progressStepsData">Progress steps data.</param>
	public void SetSteps(Dictionary<int, Dictionary<Config.Progress.types, string>> progressStepsData)
	{
		this.progressStepsData = progressStepsData;
	}
	
	/// <summary>
	/// Sets the progress step done, if event was completed
	/// </summary>
	/// <param name="step">Step.</param>
	public void SetProgressStepDone(Config.Progress.progressSteps step)
	{
		// check if the current step is the step that has to be done
		if(CheckProgressStep(step))
		{
			// step is ready so go to the next
			MoveProgressStep();
		}
	}
	/// <summary>
	/// Checks the step enum.
	/// </summary>
	/// <returns><c>true</c>, if step enum was checked, <c>false</c> otherwise.</returns>
	/// <param name="step">Step.</param>
	public bool CheckProgressStep(Config.Progress.progressSteps step)
	{
		Config.Progress.progressSteps currentStep = Config.Progress.progressSteps.None;
		// The stored event string is parsed on every check, so it must match a progressSteps name.
		currentStep = Parse.StringToEnum<Config.Progress.progressSteps>(ProgressStorage.Instance.GetCurrentProgressEvent());
		if(currentStep == step)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Moves the progress step.
	/// </summary>
	private void MoveProgressStep()
	{
		//check if there is a next step for this chapter
		if(progressStepsData.ContainsKey(ProgressStorage.Instance.GetPartNumber()+1))
		{
			//do the next step
			ProgressStorage.Instance.SetPartNumber(ProgressStorage.Instance.GetPartNumber() + 1);
			// The new part number is saved before its actions run, because an action may load a
			// scene right away.
			ProgressStorage.Instance.SaveStorage();
			DoStepActions();
		}
		else
		{
			int nextChapter = ProgressStorage.Instance.GetChapter() + 1;
			
			// Chapters beyond the unlocked one are not entered; progress stays on the last part.
			if(nextChapter <= ProgressStorage.Instance.GetUnlockedChapter())
			{

				// move to next chapter
				GoToNextChapter(nextChapter);
			}
			else
			{
				// All chapters are played
				Debug.Log("You can't access a locked chapter!");
			}
		}
	}
	
	/// <summary>
	/// Gos to next chapter.
	/// </summary>
	public void GoToNextChapter(int newChapter)
	{
		// Load Next Chapter
		XMLProgressLoader progressLoader = new XMLProgressLoader();
		// Steps are loaded before the chapter number is stored, replacing progressStepsData for
		// the new chapter.
		progressLoader.LoadProgressFromXML(newChapter);
		ProgressStorage.Instance.SetChapter(newChapter);
		// Part numbers start at 1 in each chapter, and the per-chapter success count restarts at
		// zero.
		ProgressStorage.Instance.SetPartNumber(1);
		ProgressStorage.Instance.ResetSuccessfullMissionChapter();
		ProgressStorage.Instance.SaveStorage();
		AppManager.Instance.InitializeTubeMails();
		
		// Go through all the steps
		DoStepActions();
	}
	
	/// <summary>
	/// Dos the step actions.
	/// </summary>
	public void DoStepActions()
	{
		// get the events that need to happen with this partNumber
		Dictionary<Config.Progress.types, string> stepEvents = progressStepsData[ProgressStorage.Instance.GetPartNumber()];
		
		// Go through all the events for this partNumber
		foreach(KeyValuePair<Config.Progress.types, string> stepEvent in stepEvents)
		{
			// Several events of one part run in dictionary order; any that load a scene all fire
			// within this loop.
			switch(stepEvent.Key)
			{
			case Config.Progress.types.PlayComicCutscene:
				PlayComicCutscene(stepEvent.Value);
				break;
			case Config.Progress.types.PlayIngameCutscene:
				PlayIngameCutscene(stepEvent.Value);
				break;
			case Config.Progress.types.Active:
				SetActiveAction(stepEvent.Value);
				break;
			case Config.Progress.types.Passive:
				SetPassiveAction(stepEvent.Value);
				break;
			default:
				// Nothing should happen here
				break;
			}
		}
	}
	
	/// <summary>
	/// Plays the comic cutscene.
	/// </summary>
	/// <param name="cutsceneUuid">Cutscene uuid.</param>
	private void PlayComicCutscene(string cutsceneUuid)
	{
		Config.Cutscenes.comicCutscenesUuid comicCutsceneUuid = Config.Cutscenes.comicCutscenesUuid.None;
		comicCutsceneUuid = Parse.StringToEnum<Config.Cutscenes.comicCutscenesUuid>(cutsceneUuid);
		ProgressStorage.Instance.SetComicCutsceneUuid(comicCutsceneUuid);
		ProgressStorage.Instance.SaveStorage();
		// Load the cutscene scene
		LoadingScreenManager.Instance.Load(Config.Scene.uuids.ComicCutscenes);
	}
	
	/// <summary>
	/// Plays the ingame cutscene.
	/// </summary>
	/// <param name="cutsceneUuid">Cutscene uuid.</param>
	private void PlayIngameCutscene(string cutsceneUuid)
	{
		Config.Cutscenes.ingameCutscenesUuid ingameCutsceneUuid = Config.Cutscenes.ingameCutscenesUuid.None;
		ingameCutsceneUuid = Parse.StringToEnum<Config.Cutscenes.ingameCutscenesUuid>(cutsceneUuid);
		ProgressStorage.Instance.SetIngameCutsceneUuid(ingameCutsceneUuid);
		ProgressStorage.Instance.SaveStorage();
		// Load the cutscene scene
		LoadingScreenManager.Instance.Load(Config.Progress.ingameCutsceneToScene[ingameCutsceneUuid] );
	}
	
	/// <summary>
	/// Sets the passive action.
	/// </summary>
	/// <param name="actionUuid">Action uuid.</param>
	private void SetPassiveAction(string actionUuid)
	{
		// Stored so a later SetProgressStepDone with the matching step can advance the part.
		ProgressStorage.Instance.SetCurrentProgressEvent(actionUuid);
		ProgressStorage.Instance.SaveStorage();
		// Compared as a raw string, so it must match the progressSteps name exactly.
		if(actionUuid == "ChapterMissionsFinished")
		{
			// return to the map so that guzz is back and we can handle the progress
			if(Application.loadedLevelName != Config.Scene.highschoolMap.ToString())
			{
				LoadingScreenManager.Instance.Load(Config.Scene.uuids.HighschoolMap);
			}
		}
	}
	
	/// <summary>
	/// Sets the active action.
	/// </summary>
	/// <param name="actionUuid">Action uuid.</param>
	private void SetActiveAction(string actionUuid)
	{
		// Only these four steps do anything here; any other parsed value is ignored.
		Config.Progress.progressSteps step = Parse.StringToEnum<Config.Progress.progressSteps>(actionUuid);
		
		if(step == Config.Progress.progressSteps.StartTutorial)
		{
			StartTutorial();
		}
		
		if(step == Config.Progress.progressSteps.ShowChapterSummary)
		{
			ShowChapterSummary();
		}
		
		if(step == Config.Progress.progressSteps.ShowChapterPreview)
		{
			ShowChapterPreview();
		}
		
		if(step == Config.Progress.progressSteps.ShowGameEnding)
		{
			ShowGameEnding();
		}	
	}
	
	/// <summary>
	/// Starts the tutorial mission.
	/// </summary>
	private void StartTutorial()
	{
		// Tutorial counters restart at 1 so the tutorial begins from its first mission and step.
		TutorialStorage.Instance.SetMissionNumber(1);
		TutorialStorage.Instance.SetStepNumber(1);
		TutorialStorage.Instance.SetPartNumber(1);
		TutorialStorage.Instance.SaveStorage();
		MissionStorage mission = StorageManager.Instance.GetMissionStorage(Config.Tutorial.firstTutorialMissionName);
		GameManager.Instance.SetMissionStorage(mission);
		LoadingScreenManager.Instance.Load(Config.Scene.uuids.HighschoolMap );
	}
	
	/// <summary>
	/// Shows the chapter summary.
	/// </summary>
	private void ShowChapterSummary()
	{
		// fire analytics event
		KontagentManager.Instance.FireEvent("summary_shown", "progression", "chapter", string.Empty, string.Empty, ProgressStorage.Instance.GetChapter().ToString());
		LoadingScreenManager.Instance.Load(Config.Scene.uuids.HighschoolMap, "OpenChapterSummary");
	}
	
	/// <summary>
	/// Checks the grade of all missions.
	/// </summary>
	/// <returns><c>true</c>, if for grade of all missions was checked, <c>false</c> otherwise.</returns>
	/// <param name="grade">Grade.</param>
	public bool CheckForGradeOfAllMissions(Config.Mission.grades grade)
	{
		// Get all missions
		XMLMissionLoader missionLoader = new XMLMissionLoader();
		MissionDictionaryScript missions = missionLoader.GetMissions(ProgressStorage.Instance.GetChapter());

		// for each mission in list
		Dictionary<string,MissionStorage> missionList = missions.GetAllMissions();
		foreach(KeyValuePair<string, MissionStorage> attachedMission in missionList)
		{
			// Only story missions count; one story mission below the requested grade makes the
			// whole check fail.
			if(attachedMission.Value.GetMissionType() !=  Config.Mission.types.IngameCutscene && attachedMission.Value.GetMissionType() != Config.Mission.types.Resource && attachedMission.Value.GetMissionType() != Config.Mission.types.Practice && attachedMission.Value.GetMissionType() != Config.Mission.types.Tutorial && Config.Mission.gradeToInt[attachedMission.Value.GetGrade()] < Config.Mission.gradeToInt[grade])
			{
				return false;
			}
		}
		return true;
	}
	
	/// <summary>
	/// Shows the chapter preview.
	/// </summary>
	private void ShowChapterPreview()
	{
		// next chapter
		KontagentManager.Instance.FireEvent("preview_shown", "progression", "chapter", string.Empty, string.Empty, (ProgressStorage.Instance.GetChapter() + 1).ToString());
		PopupManager.Instance.OpenChapterPreview();
	}
	
	/// <summary>
	/// Shows the game ending.
	/// </summary>
	private void ShowGameEnding()
	{
		// GetGameGrade is computed twice, once for the cutscene and once for the achievement, and
		// runs the mission loader for every chapter each time.
		Config.Cutscenes.comicCutscenesUuid finalComicCutscene = Config.Progress.gradeToFinalCutscene[this.GetGameGrade()];
		// Set gameEnding Achievements
		AchievementManager.Instance.SetBooleanAchievementValue(Config.Progress.gradeToEndingAchievement[this.GetGameGrade()],true);
		// Play Comiccutscene
		ProgressStorage.Instance.SetComicCutsceneUuid(finalComicCutscene);
		ProgressStorage.Instance.SaveStorage();
		LoadingScreenManager.Instance.Load(Config.Scene.uuids.ComicCutscenes);
	}
	
	/// <summary>
	/// Gets the game grade.
	/// </summary>
	/// <returns>The game grade.</returns>
	private Config.Mission.grades GetGameGrade()
	{
		int maxScore = 0;
		int score = 0;
		Config.Mission.grades grade = Config.Mission.grades.None;
		
		// Chapters are numbered from 1, with the count taken from the chapter-finished table; each
		// chapter weighs equally.
		for(int i = 1; i <= Config.Progress.missionCountChapterFinished.Count; ++i)
		{
			Config.Mission.grades chapterGrade = GetChapterGrade(i);
			
			maxScore += Config.Mission.gradeToScoreFactor[Config.Mission.grades.APlus];
			score += Config.Mission.gradeToScoreFactor[chapterGrade];
		}
		// Example: with three chapters, maxScore is three A-plus factors, and the score is the sum
		// of the three chapter factors.
		float scoreInPercentage = (float)score/(float)maxScore;
		
		if(scoreInPercentage >= Config.Mission.gradeToScoreLimit[Config.Mission.grades.APlus])
		{
			grade = Config.Mission.grades.APlus;
		}
		else if(scoreInPercentage >= Config.Mission.gradeToScoreLimit[Config.Mission.grades.A])
		{
			grade = Config.Mission.grades.A;
		}
		else if(scoreInPercentage >= Config.Mission.gradeToScoreLimit[Config.Mission.grades.B])
		{
			grade = Config.Mission.grades.B;
		}
		else if(scoreInPercentage >= Config.Mission.gradeToScoreLimit[Config.Mission.grades.C])
		{
			grade = Config.Mission.grades.C;
		}
		return grade;
	}
	
	/// <summary>
	/// Gets the mission grade.
	/// </summary>
	/// <returns>The mission grade.</returns>
	/// <param name="chapter">mission number.</param>
	public Config.Mission.grades GetChapterGrade(int chapter)
	{
		// Get all missions from XML
		XMLMissionLoader missionLoader = new XMLMissionLoader();
		MissionDictionaryScript missions = missionLoader.GetMissions(chapter);
		
		Dictionary<string,MissionStorage> missionsList = missions.GetAllMissions();
		
		int maxScore = 0;
		int score = 0;
		Config.Mission.grades grade = Config.Mission.grades.None;
		
		foreach(KeyValuePair<string, MissionStorage> attachedMission in missionsList)
		{
			MissionStorage localMission = attachedMission.Value;
			
			// Ungraded missions are left out of both score and maximum, so unplayed missions do
			// not lower the chapter grade.
			if(localMission.GetGrade() != Config.Mission.grades.None)
			{
				if(localMission.GetMissionType() == Config.Mission.types.Standard || localMission.GetMissionType() == Config.Mission.types.Special || localMission.GetMissionType() == Config.Mission.types.Advanced)
				{
					maxScore += Config.Mission.gradeToScoreFactor[Config.Mission.grades.APlus];
					score += Config.Mission.gradeToScoreFactor[localMission.GetGrade()];
				}
			}
		}
		// If no mission is graded both values are zero and the float division gives NaN, which
		// fails every comparison and yields None.
		float scoreInPercentage = (float)score/(float)maxScore;
		
		// Thresholds are checked from highest down, so the first limit reached sets the grade;
		// below the C limit the grade stays None.
		if(scoreInPercentage >= Config.Mission.gradeToScoreLimit[Config.Mission.grades.APlus])
		{
			grade = Config.Mission.grades.APlus;
		}
		else if(scoreInPercentage >= Config.Mission.gradeToScoreLimit[Config.Mission.grades.A])
		{
			grade = Config.Mission.grades.A;
		}
		else if(scoreInPercentage >= Config.Mission.gradeToScoreLimit[Config.Mission.grades.B])
		{
			grade = Config.Mission.grades.B;
		}
		else if(scoreInPercentage >= Config.Mission.gradeToScoreLimit[Config.Mission.grades.C])
		{
			grade = Config.Mission.grades.C;
		}
		return grade;
	}
	
	/// <summary>
	/// Checks for current progress step.
	/// </summary>
	/// <returns><c>true</c>, if for current progress step was checked, <c>false</c> otherwise.</returns>
	public bool CheckForCurrentProgressStep()
	{
		Config.Progress.progressSteps currentStep = Config.Progress.progressSteps.None;
		currentStep = Parse.StringToEnum<Config.Progress.progressSteps>(ProgressStorage.Instance.GetCurrentProgressEvent());
		//check for  these has to be done in popup
		if(currentStep == Config.Progress.progressSteps.ChapterSummaryFinished)
		{
			// Summary and preview steps reopen their popup on the map rather than advancing here.
			PopupManager.Instance.Reset();
			LoadingScreenManager.Instance.Load(Config.Scene.uuids.HighschoolMap, "OpenChapterSummary");
			return true;
		}
		if(currentStep == Config.Progress.progressSteps.ChapterPreviewFinished)
		{
			// Go back to highschool 
			PopupManager.Instance.Reset();
			LoadingScreenManager.Instance.Load(Config.Scene.uuids.HighschoolMap, "OpenChapterPreview");
			return true;
		}
		
		// Check if on tutorial and if true there are no cutscenes to play
		if(Singleton<TutorialManager>.Instance.IsInTutorial())
		{
			// Tutorial mission 1 restarts from its first step; any later tutorial mission marks
			// the tutorial finished.
			if(TutorialStorage.Instance.GetMissionNumber() == 1)
			{
				// Start the tutorial mission
				MissionStorage mission = StorageManager.Instance.GetMissionStorage(Config.Tutorial.tutorialMissions[TutorialStorage.Instance.GetMissionNumber()]);
				GameManager.Instance.SetMissionStorage(mission);
				TutorialStorage.Instance.SetStepNumber(1);
				TutorialStorage.Instance.SetPartNumber(1);
				TutorialStorage.Instance.SaveStorage();
				PopupManager.Instance.Reset();
				LoadingScreenManager.Instance.Load(Config.Scene.uuids.HighschoolMap);
			}
			else
			{
				// Go to the next Step
				TutorialStorage.Instance.SetMissionNumber(Config.Tutorial.finishedTutorial);
				TutorialStorage.Instance.SaveStorage();
				PopupManager.Instance.Reset();
				LoadingScreenManager.Instance.Load(Config.Scene.uuids.HighschoolMap);
			}
			return true;
		}
		
		// Check if should play a cutscene and if load it
		if(currentStep == Config.Progress.progressSteps.CutscenePlayed)
		{
			// Both checks run independently; if both cutscene ids are set, two loads are
			// requested.
			if(ProgressStorage.Instance.GetComicCutsceneUuid() != Config.Cutscenes.comicCutscenesUuid.None)
			{
				// Comiccutscene
				PopupManager.Instance.Reset();
				LoadingScreenManager.Instance.Load(Config.Scene.uuids.ComicCutscenes);
			}
			if(ProgressStorage.Instance.GetIngameCutsceneUuid() != Config.Cutscenes.ingameCutscenesUuid.None)
			{
				// Ingame Cutscene
				PopupManager.Instance.Reset();
				LoadingScreenManager.Instance.Load(Config.Progress.ingameCutsceneToScene[ProgressStorage.Instance.GetIngameCutsceneUuid()]);
			}
			return true;
		}
		
		// No case found
		return false;
	}
}
