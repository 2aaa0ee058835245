/*
 * Runs one classroom mission as a scene singleton. When an AppManager is present, Awake makes sure
 * the GameManager holds the current map's mission storage, shows the restart button only for
 * practice missions, renders the room, enables pause outside the tutorial and registers each
 * target pupil as an open goal. During play, other code completes goals, sets a detection delay
 * and clears the "without" flags. GameOver restores normal speed, then either records a replay
 * result and loads the CheatersClub scene, or opens the mission debriefing.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ClassroomManager : Singleton<ClassroomManager>
{
	/// <summary>
	/// Being protected, the constructor stops code outside the class hierarchy from creating
	/// instances with new.
	/// </summary>
	protected ClassroomManager()
	{
	}
	
	public enum status{GameOverTime, GameOverDetention, GameOverSuccess};
	public TimerScript timerScript;
	public RadialMenu radialMenu;
	public GameObject restart;
	
	/// <summary>
	/// Any value above zero counts as delayed. Nothing here counts it down; it changes only through
	/// SetDelayedDetection.
	/// </summary>
	private float delayedDetection = 0;
	
	private bool gameOver = false;
	
	/// <summary>
	/// Keys are the GameObject instance IDs of the target pupils; each value stays false until
	/// CompleteMissionGoal marks it.
	/// </summary>
	private Dictionary<int, bool> missionGoals = new Dictionary<int, bool>();
	
	/// <summary>
	/// These start true and can only be cleared by the Set...Status methods below; nothing here
	/// sets them back to true.
	/// </summary>
	private bool withOutLeavingDesk = true;
	private bool withOutDistractingTeacher = true;
	private bool withOutDistractingTeachersPet = true;
	
	void Awake()
	{
		// Without an AppManager all setup is skipped, so missionGoals stays empty and
		// IsMissionComplete returns true.
		if(FindObjectOfType(typeof(AppManager)))
		{
			// Storage is looked up by the map name only when the GameManager does not already hold
			// a mission.
			if(Singleton<GameManager>.Instance.GetMissionStorage() == null)
			{
				MissionStorage mission = Singleton<StorageManager>.Instance.GetMissionStorage(Singleton<ClassroomRendererManager>.Instance.MapName);
				Singleton<GameManager>.Instance.SetMissionStorage(mission);
			}			
			
			
			// The lookup may still leave no mission; in that case the restart button is hidden,
			// just as for non-practice missions.
			if(Singleton<GameManager>.Instance.GetMissionStorage() != null &&
				Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() == Config.Mission.types.Practice)
			{
				restart.SetActive(true);
			}
			else
			{
				restart.SetActive(false);
			}
			Singleton<ClassroomRendererManager>.Instance.RenderClassRoom();
			
			if(!Singleton<TutorialManager>.Instance.IsInTutorial())
			{
				Singleton<GameManager>.Instance.EnablePause();
			}
			// Goals are added with Dictionary.Add, so a pupil object listed twice would throw
			// ArgumentException.
			PrepareMissionGoals();
			
			// This counter is static and outlives scene loads, so it is reset for each new
			// classroom.
			VisualEffectScript.simultaneouslyDistractions = 0;
		}
	}
	
	private void PrepareMissionGoals()
	{
		List<GameObject> targetPupils = Singleton<ClassroomRendererManager>.Instance.GetTargetPupils();
		
		foreach(GameObject objective in targetPupils)
		{
			missionGoals.Add(objective.GetInstanceID(), false);
		}
	}
	
	public void Restart()
	{
		Singleton<LoadingScreenManager>.Instance.Reload();
	}
	
	public Dictionary<int, bool> GetMissionGoals()
	{
		return missionGoals;			
	}
	
	public bool IsDetectionDelayed()
	{
		return delayedDetection > 0;	
	}

	public float GetDelayedDetection()
	{
		return delayedDetection;
	}
	
	public void SetDelayedDetection(float delayedDetection)
	{
		this.delayedDetection = delayedDetection;
	}
	
	/// <summary>
	/// Only exactly 1 becomes 3; any other scale, such as 0, is set back to 1.
	/// </summary>
	public void ToggleGameSpeed()
	{
		if(Time.timeScale == 1)
		{
			Time.timeScale = 3;
		}
		else
		{
			Time.timeScale = 1;
		}
	}
	
	public void GameOver(ClassroomManager.status status)
	{
		// Normal speed is restored first so that the popup or the next scene does not inherit
		// triple speed.
		Time.timeScale = 1;
		
		// The replay path is taken only when a replay is flagged and its uuid matches this map's
		// name.
		if(ProgressStorage.Instance.IsReplayMission() && ProgressStorage.Instance.GetReplayUuid() == Singleton<ClassroomRendererManager>.Instance.MapName)
		{			
			Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.CheatersClubReplayed1MissionsInTheDiary, 1);
			PrepareReplayMissionData(status);
			Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.uuids.CheatersClub, string.Empty);
		}
		else
		{
			Singleton<PopupManager>.Instance.OpenMissionDebriefing(status);
		}
		
		gameOver = true;
	}
	
	/// <summary>
	/// The indexer adds a missing key instead of throwing, so an unknown ID becomes an extra goal
	/// that is already met.
	/// </summary>
	public void CompleteMissionGoal(int instanceId)
	{
		missionGoals[instanceId] = true;
	}
	
	public bool IsGameOver()
	{
		return gameOver;
	}
	
	/// <summary>
	/// Every goal must be true; an empty dictionary passes. Each call that returns true also
	/// reports the tutorial action while in the tutorial.
	/// </summary>
	public bool IsMissionComplete()
	{
		foreach(KeyValuePair<int, bool> goals in missionGoals)
		{
			if(goals.Value == false)
			{
				return false;
			}
		}
		
		if(Singleton<TutorialManager>.Instance.IsInTutorial())
		{
			Singleton<TutorialManager>.Instance.SetActionDone(Config.Tutorial.actionNames.TutorialMissionCompleted);
		}

		return true;
	}
	
	private void PrepareReplayMissionData(ClassroomManager.status status)
	{
		MissionStorage mission = Singleton<StorageManager>.Instance.GetMissionStorage(Singleton<ClassroomRendererManager>.Instance.MapName);
		mission.AddReplayCounter();
		Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.MissionsReplayedAMission3Times, 1);
		
		// Grades are mapped to integers to compare them. Only a strict improvement, for example 2
		// to 3, overwrites the stored result; an equal or lower grade keeps it.
		int oldGrade = Config.Mission.gradeToInt[mission.GetGrade()];
		int newGrade = Config.Mission.gradeToInt[Helper.GetGrade(status)];
		
		if(newGrade > oldGrade)
		{
			float time = Singleton<ClassroomManager>.Instance.timerScript.timer;
			int detentionPoints = Singleton<DetentionPointsManager>.Instance.GetDetentionPoints();
			int passedEmployer = 0;
			int notPassedEmployer = 0;
			
			// This tally splits the goals into met and unmet for the stored record.
			foreach (KeyValuePair<int, bool> item in Singleton<ClassroomManager>.Instance.GetMissionGoals())
			{
				if(item.Value == false)
				{
					notPassedEmployer += 1;
				}
				else
				{
					passedEmployer += 1;
				}
			}
			
			
			mission.SetGrade(Helper.GetGrade(status));
			mission.SetOldGrade(Config.Mission.intToGrade[oldGrade]);
			mission.SetRemainingTime(time);
			mission.SetDetentionPoints(detentionPoints);
			mission.SetPassedEmployer(passedEmployer);
			mission.SetNotPassedEmployer(notPassedEmployer);
			
			// One mission is moved from the old grade's count to the new grade's count, so the
			// totals stay the same.
			ProgressStorage.Instance.AddGradeMission(Config.Mission.intToGrade[oldGrade], -1);
			ProgressStorage.Instance.AddGradeMission(Helper.GetGrade(status), 1);
			
			ProgressStorage.Instance.SetLastPlayedMissionName(mission.GetUuid().ToString());
			ProgressStorage.Instance.SetLastPlayedMissionGrade(Helper.GetGrade(status));
			ProgressStorage.Instance.SaveStorage();
			
			Singleton<AchievementManager>.Instance.SetBooleanAchievementValue(Config.Achievements.uuids.CheatersClubImprovedTheScoreOfAMissionInTheDiary, true);
		}
		else
		{
			ProgressStorage.Instance.SetLastPlayedMissionName(mission.GetUuid().ToString());
			ProgressStorage.Instance.SetLastPlayedMissionGrade(mission.GetGrade());
			ProgressStorage.Instance.SaveStorage();
		}
		// The replay counter added above is saved in both branches.
		mission.SaveStorage();
	}
	
	private void ResourceReward(MissionStorage mission)
	{
		List<Config.Resource.uuids> rewardSpecial = new List<Config.Resource.uuids>();
		List<Config.Resource.uuids> rewardStandard = new List<Config.Resource.uuids>();
		// The package is chosen by the pair of old grade and new grade.
		Config.Resource.resourceRewardPackage package = Config.Resource.improvementToRewardPackage[mission.GetOldGrade()][mission.GetGrade()];

		if(Config.Resource.rewardPackageToUnits[package].ContainsKey(Config.Resource.resourceType.speacial))
		{
			CalculateResourceReward(mission, Config.Resource.resourceType.speacial, package, rewardSpecial);
		}
		if(Config.Resource.rewardPackageToUnits[package].ContainsKey(Config.Resource.resourceType.standard))
		{
			CalculateResourceReward(mission, Config.Resource.resourceType.standard, package, rewardStandard);
		}
	}
	
	private void CalculateResourceReward(MissionStorage mission, Config.Resource.resourceType type, Config.Resource.resourceRewardPackage rewardPackage, List<Config.Resource.uuids> resourceRewardList)
	{
		Dictionary<string, int> storageData  = new Dictionary<string, int>();
		
		// Each resource gets units / quantity using integer division. For example, 10 units over 3
		// picks gives 3 each, and the remainder is dropped.
		int quantity = Config.Resource.rewardPackageToAmount[rewardPackage][type];
		int units = Config.Resource.rewardPackageToUnits[rewardPackage][type];
		
		for(int x = 0; x < quantity; x++)
		{
			List<Config.Resource.uuids> resourcesList = Config.Resource.typeToResource[type];
			AddToResourceList(resourcesList, resourceRewardList);
		}

		// This walks the whole list passed in, and the ContainsKey check keeps each resource once
		// in the stored data.
		for(int x = 0; x < resourceRewardList.Count; x++)
		{
			ResourceStorage storage = Singleton<StorageManager>.Instance.GetResourceStorage(resourceRewardList[x]);
			storage.AddAmount((units / quantity), false);
			storage.SaveStorage();
			
			if(!storageData.ContainsKey(resourceRewardList[x].ToString()))
			{
				storageData.Add(resourceRewardList[x].ToString(), units / quantity);
			}
		}
		
		mission.SetResources(storageData);
		mission.SaveStorage();
	}
	
	private bool AddToResourceList(List<Config.Resource.uuids> resourcesList, List<Config.Resource.uuids> toAddList)
	{
		// The upper bound of Range is exclusive. Retries recurse until an unlisted resource is
		// drawn, so the list needs at least one entry that is not already in toAddList.
		int random = UnityEngine.Random.Range(0, resourcesList.Count);

		if(!toAddList.Contains(resourcesList[random]))
		{
			toAddList.Add(resourcesList[random]);
			return true;
		}
		else
		{
			return AddToResourceList(resourcesList, toAddList);	
		}
	}
	
	/// <summary>
	/// The result is false if either the teacher or the teacher's pet was distracted.
	/// </summary>
	public bool PlayedWithoutDistractingOpponent()
	{
		if(withOutDistractingTeacher == false || withOutDistractingTeachersPet == false)
		{
			return false;
		}
		return true;	
	}
	
	public bool PlayedWithoutDistractingTeacher()
	{
		return withOutDistractingTeacher;
	}
	
	public bool PlayedWithoutDistractingTeachersPet()
	{
		// A classroom with no teacher's pets returns false, so this credit is given only when pets
		// are present.
		if(Singleton<ClassroomRendererManager>.Instance.GetTeachersPets().Count > 0)
		{
			return withOutDistractingTeachersPet;
		}
		return false;
	}
	
	public bool PlayedWithoutLeavingDesk()
	{
		return withOutLeavingDesk;
	}
	
	public void SetLeavingDeskStatus()
	{
		withOutLeavingDesk = false;	
	}
	
	public void SetDistractingTeacherStatus()
	{
		withOutDistractingTeacher = false;	
	}
	
	public void SetDistractingTeachersPetStatus()
	{
		withOutDistractingTeachersPet= false;	
	}
}
