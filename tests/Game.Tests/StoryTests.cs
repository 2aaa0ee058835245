using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The story of XML/Progress from the saved game of a player who bought the episodes: an episode's
// preview leads through the next episode's opening cutscenes to its missions, and the last mission
// of episode 5 leads through its summary to the game ending and the end screen.
public class StoryTests
{
	[Fact]
	public void ABoughtEpisodesPreviewGoesThroughItsOpeningCutscenesToItsMissions() {
		TestGame.SavedGame(1, 5, "ChapterPreviewFinished", 2);
		Commands.Run("click MainMenu/continueButton");
		PlayerLoop.Wait(2);
		Commands.Run("click ChapterPreview/goButton");
		PlayerLoop.RunFrames(5);
		Assert.Equal(2, ProgressStorage.Instance.GetChapter());
		// Episode 2 opens with the gang's escape, the club's four tours and the principal's comic.
		string[] scenes = { "IngameCutscenes", "CheatersClub", "CheatersClub", "CheatersClub", "CheatersClub", "ComicCutscenes" };
		string[] skips = { "Skip", "SkipCutscene", "SkipCutscene", "SkipCutscene", "SkipCutscene", "Skip" };
		for (int i = 0; i < scenes.Length; i++) {
			Assert.Equal(scenes[i], Application.loadedLevelName);
			Assert.Equal(i + 1, ProgressStorage.Instance.GetPartNumber());
			Commands.Run("click " + skips[i]);
			PlayerLoop.RunFrames(5);
		}
		TestGame.AssertNoErrors();
		Assert.Equal("HighschoolMap", Application.loadedLevelName);
		Assert.Equal("ChapterMissionsFinished", ProgressStorage.Instance.GetCurrentProgressEvent());
		List<string> offered = ProgressStorage.Instance.GetCurrentMissionList();
		Assert.NotEmpty(offered);
		Assert.All(offered, uuid => Assert.Contains(uuid, new XMLMissionLoader().GetMissions(2).GetAllMissions().Keys));
	}

	[Fact]
	public void TheLastMissionOfEpisodeFiveLeadsThroughItsSummaryToTheEndingOfTheOverallGrade() {
		TestGame.SavedGame(5, 2, "ChapterMissionsFinished", 5, Config.Progress.missionCountChapterFinished[5] - 1);
		// Every exam of the five episodes passed with an A, but the last of episode 5.
		MissionStorage last = null;
		for (int chapter = 1; chapter <= 5; chapter++) {
			foreach (MissionStorage mission in new XMLMissionLoader().GetMissions(chapter).GetAllMissions().Values) {
				if (mission.GetMissionType() == Config.Mission.types.Standard || mission.GetMissionType() == Config.Mission.types.Special || mission.GetMissionType() == Config.Mission.types.Advanced) {
					last?.SetGrade(Config.Mission.grades.A);
					last?.SaveStorage();
					last = mission;
				}
			}
		}

		Singleton<GameManager>.Instance.SetMissionStorage(last);
		Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.uuids.Classroom);
		PlayerLoop.RunFrames(5);
		string[] squad = { "Nerd", "Cheerleader", "Jock" };
		for (int i = 0; GameObject.FindGameObjectsWithTag("EmptyPlace").Length > 0; i++) {
			Classroom.Place("EmptyPlace", squad[i]);
		}
		Commands.Run("click StartButton");
		PlayerLoop.Wait(3);
		// The target's needs met, one after the other: the mission is won.
		foreach (string need in new[] { "A 6", "B 5", "C 2" }) {
			Assert.Equal("", Commands.Run("call Target1 RecalculateTestPointNeeds " + need));
		}
		Commands.Run("click MissionDebriefing/continueText");
		PlayerLoop.Wait(2);
		TestGame.AssertNoErrors();
		Assert.Equal("HighschoolMap", Application.loadedLevelName);
		Assert.NotNull(Commands.Find("ChapterSummary/Continue"));

		Commands.Run("click ChapterSummary/Continue");
		PlayerLoop.Wait(2);
		Assert.Equal("ComicCutscenes", Application.loadedLevelName);
		Assert.Equal(Config.Cutscenes.comicCutscenesUuid.ComicCutscene06, ProgressStorage.Instance.GetComicCutsceneUuid());
		Assert.True(StorageManager.Instance.GetAchievementStorage(Config.Achievements.uuids.GameProgressCompletedTheGameWithEnding2).IsAchievementReached());
		Assert.NotNull(Commands.Find("ComicCutsceneManager/ComicCutscene06/Panel01/Bubble01"));
		// Its two panels' nine bubbles, three seconds each, then the end screen types its text.
		PlayerLoop.Wait(30);
		Assert.NotNull(Commands.Find("ComicCutsceneManager/endScreenScript"));
		Assert.StartsWith("T", Commands.Find("ComicCutsceneManager/endScreenScript/label").GetComponent<UILabel>().text);
		// Typed to its end, it stores the completed game and goes back to the map.
		PlayerLoop.Wait(30);
		Assert.True(StorageManager.Instance.GetAchievementStorage(Config.Achievements.uuids.GameProgressCompletedTheGame).IsAchievementReached());
		Assert.Equal("HighschoolMap", Application.loadedLevelName);
		TestGame.AssertNoErrors();
	}
}
