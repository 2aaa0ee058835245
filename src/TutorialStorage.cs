/*
 * Persists tutorial progress under the Tutorial key: mission, step and part numbers plus a list of
 * played tutorial missions. Instance finds the scene's component on first use and caches it.
 */
using System.Collections.Generic;
using UnityEngine;

public class TutorialStorage : StorageGameObject {

	/// <summary>
	/// Without a saved key the mission number stays at Config.Tutorial.finishedTutorial, because
	/// loading only overwrites fields whose key exists.
	/// </summary>
	private int 							store_missionNumber = Config.Tutorial.finishedTutorial;	
	private int 							store_stepNumber;
	private int 							store_partNumber;
	private List<string> 					store_resolvedTutMissions = new List<string>();

	private static TutorialStorage _instance;
	
	private TutorialStorage() {}

	public static TutorialStorage Instance {
		get	{
			// With no TutorialStorage in the scene this returns null, and the search repeats on
			// every access.
			if (_instance == null) {
				_instance = (TutorialStorage)FindObjectOfType(typeof(TutorialStorage));
			}
			return _instance;
		}
	}

	private void Awake()
	{		
		storageKey = "Tutorial";
		Initialize();
	}
	
	public int GetMissionNumber() {
		return store_missionNumber;
	}
	
	public int GetStepNumber() {
		return store_stepNumber;
	}
	
	public int GetPartNumber() {
		return store_partNumber;
	}
	
	public void SetMissionNumber(int missionNumber) {
		store_missionNumber = missionNumber;
	}
	
	public void SetStepNumber(int stepNumber) {
		store_stepNumber = stepNumber;
	}
	
	public void SetPartNumber(int partNumber) {
		store_partNumber = partNumber;
	}
		
	public void AddPlayedTutorialMission(string mission) {
		// Duplicates are ignored, so each mission is listed once; the list is saved as a single
		// string.
		if (!store_resolvedTutMissions.Contains(mission))
			store_resolvedTutMissions.Add(mission);
	}

	public bool IsTutorialMissionPlayed(string mission) {
		return store_resolvedTutMissions.Contains(mission);
	}
}
