/*
 * Each fact builds a new game with TestGame.Fresh, runs the start with TestGame.Boot and checks
 * what it left: the loaded level, stored progress and prefs, and what the screen offers. Input
 * goes through Commands.Run, which clicks or calls by object path, and PlayerLoop.RunFrames lets
 * scene loads finish before the checks. Prefs written between Fresh and Boot are the saved state
 * the start reads, and Restart followed by Boot reopens the game over what was saved.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The start: Bootstrap's persistent set, the loading screen, the school map and the main menu.
public class BootTests
{
	[Fact]
	public void BootOpensTheMapWithChapterOnesMissionsAndTheMainMenu() {
		TestGame.Fresh();
		TestGame.Boot();
		TestGame.AssertNoErrors();
		Assert.Equal("HighschoolMap", Application.loadedLevelName);
		// Chapter one's three missions, in this order; the map has the maths room with a collider
		// but no resource room.
		Assert.Equal(new List<string> { "MapTEST1", "MapTEST2", "MapTEST3" }, ProgressStorage.Instance.GetCurrentMissionList());
		Assert.True(GameObject.Find("MathsRoom").GetComponent<BoxCollider>() != null);
		Assert.Null(GameObject.Find("ResourceRoom"));
		// show returns the screen as text, each element as its path and quoted label, which is
		// what the Contains check matches.
		string screen = Commands.Run("show");
		Assert.Contains("MainMenu/NewGame \"New Game\"", screen);
		Assert.Equal("1.1", PlayerPrefs.GetString("App_store_version"));
	}

	[Fact]
	public void NewGamePlaysChapterOnesFirstStepAndARestartContinuesFromIt() {
		TestGame.Fresh();
		TestGame.Boot();
		Commands.Run("click MainMenu/NewGame");
		PlayerLoop.RunFrames(30);
		TestGame.AssertNoErrors();
		Assert.Equal("ComicCutscenes", Application.loadedLevelName);
		Assert.Equal("CutscenePlayed", ProgressStorage.Instance.GetCurrentProgressEvent());

		// quit then Restart drops the running game but keeps what was saved, so the second Boot
		// finds the game started at the same progress event.
		Commands.Run("quit");
		TestGame.Restart();
		TestGame.Boot();
		TestGame.AssertNoErrors();
		Assert.True(ProgressStorage.Instance.IsGameStarted());
		Assert.Equal("CutscenePlayed", ProgressStorage.Instance.GetCurrentProgressEvent());
	}

	[Fact]
	public void AnOlderVersionWithAppResetWipesProgressButKeepsBoughtResources() {
		TestGame.Fresh();
		// Trace of the reset: stored version 1.0 is older than 1.1, so the chapter falls from 2
		// back to 1 and the grade key is deleted, while the plastic amount of 5 gives way to the 7
		// that were bought.
		PlayerPrefs.SetString("App_store_version", "1.0");
		PlayerPrefs.SetInt("Progress_store_chapter", 2);
		PlayerPrefs.SetInt("Mission_MapTEST1_store_grade", 3);
		PlayerPrefs.SetInt("Resource_Plastic_store_amount", 5);
		PlayerPrefs.SetInt("Resource_Plastic_store_boughtAmount", 7);
		TestGame.Boot();
		TestGame.AssertNoErrors();
		Assert.Equal("1.1", PlayerPrefs.GetString("App_store_version"));
		Assert.Equal(1, ProgressStorage.Instance.GetChapter());
		Assert.False(PlayerPrefs.HasKey("Mission_MapTEST1_store_grade"));
		ResourceStorage plastic = StorageManager.Instance.GetResourceStorage(Config.Resource.uuids.Plastic);
		Assert.Equal(7, plastic.GetBoughtAmount());
		Assert.Equal(7, plastic.GetAmount());
	}

	[Fact]
	public void TheMapRegistersItsAtlasesAndAfterASwapAPopupTakesTheOtherResolution() {
		TestGame.Fresh();
		TestGame.Boot();
		HDSDAtlasSwitch atlases = Singleton<HDSDAtlasSwitch>.Instance;
		string resolution = AppManager.Instance.GetResolution().ToString();
		Assert.Equal("HighschoolMap" + resolution, atlases.referenceAtlasList.Find(a => a.name == "HighschoolMap").replacement.name);
		// After the toggle a popup opened later takes the other suffix: with HD before,
		// PopupSettings gets PopupSettingsSD.
		atlases.ToggleHDSD();
		Commands.Run("click SettingsButton");
		Assert.Equal("PopupSettings" + (resolution == "HD" ? "SD" : "HD"), atlases.referenceAtlasList.Find(a => a.name == "PopupSettings").replacement.name);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheEndScreenStoresTheCompletedGameAndReturnsToTheMapsMenu() {
		TestGame.Fresh();
		TestGame.Boot();
		// Marking cutscene 05 and loading the cutscene level plays the end; Classroom.Until then
		// waits, with 120 as its limit, for the map to load again.
		Commands.Run("call App SetComicCutsceneUuid ComicCutscene05");
		Commands.Run("call LoadingScreenManager Load ComicCutscenes");
		PlayerLoop.RunFrames(30);
		Assert.Equal("ComicCutscenes", Application.loadedLevelName);
		Assert.True(Classroom.Until(() => Application.loadedLevelName == "HighschoolMap", 120));
		PlayerLoop.RunFrames(30);
		TestGame.AssertNoErrors();
		Assert.True(StorageManager.Instance.GetAchievementStorage(Config.Achievements.uuids.GameProgressCompletedTheGame).IsAchievementReached());
		Assert.Equal(Config.Cutscenes.comicCutscenesUuid.None, ProgressStorage.Instance.GetComicCutsceneUuid());
		Assert.NotNull(Commands.Find("MainMenu/NewGame"));
	}

	[Fact]
	public void TheMapsMenuOpensSettingsAndLeadsToTheClub() {
		TestGame.Fresh();
		TestGame.Boot();
		Assert.Null(GameObject.Find("CheatersClubDoor"));
		Commands.Run("click SettingsButton");
		Assert.NotNull(Commands.Find("Settings"));
		Commands.Run("click ClubButton");
		PlayerLoop.RunFrames(30);
		TestGame.AssertNoErrors();
		Assert.Equal("CheatersClub", Application.loadedLevelName);
	}
}
