/*
 * Saves a MissionStorage and a ProgressStorage component, then reads every value back through new
 * instances. The checked values cover an enum, a float, a dictionary, an int, a bool, a string and
 * a list. The new instances get no setter calls, so each value they return must come from the
 * saved PlayerPrefs keys.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The project's reflection storage: store_ fields of every kind go to PlayerPrefs and come back.
public class StorageTests
{
	[Fact]
	public void StoreFieldsOfEveryKindComeBackInANewInstance() {
		TestGame.Fresh();
		MissionStorage mission = new MissionStorage("MapTEST1");
		mission.SetGrade(Config.Mission.grades.B);
		mission.SetRemainingTime(12.5f);
		mission.SetResources(new Dictionary<string, int> { { "Plastic", 3 } });
		mission.SaveStorage();

		ProgressStorage progress = new GameObject("Progress").AddComponent<ProgressStorage>();
		progress.SetChapter(2);
		progress.SetGameStarted(true);
		progress.SetLastPlayedMissionName("MapTEST1");
		progress.SetCurrentMissionList(new List<string> { "MapTEST1", "MapTEST2" });
		progress.SaveStorage();

		MissionStorage loadedMission = new MissionStorage("MapTEST1");
		Assert.Equal(Config.Mission.grades.B, loadedMission.GetGrade());
		Assert.Equal(12.5f, loadedMission.GetRemainingTime());
		Assert.Equal(3, loadedMission.GetResources()["Plastic"]);

		ProgressStorage loaded = new GameObject("Progress2").AddComponent<ProgressStorage>();
		Assert.Equal(2, loaded.GetChapter());
		Assert.True(loaded.IsGameStarted());
		Assert.Equal("MapTEST1", loaded.GetLastPlayedMissionName());
		Assert.Equal(new List<string> { "MapTEST1", "MapTEST2" }, loaded.GetCurrentMissionList());
		Assert.Equal(2, PlayerPrefs.GetInt("Progress_store_chapter"));
	}
}
