/*
 * Opens each popup the way the game does, through map rooms, menu buttons or PopupManager calls,
 * then clicks its buttons. It checks both what the screen shows and what the storage singletons
 * hold. Map sets up a fresh game, and Mission sets up a running mission. Cheat opens the cheats
 * popup once and reuses it for later clicks. Shown reports whether a popup or one of its children
 * can be found by path.
 */
using DarkTonic.MasterAudio;
using UnityEngine;
using Xunit;

// The popups (Prefabs/Popups), opened from where the game opens them and driven by their buttons.
public class PopupTests
{
	/// <summary>A new game's map with the main menu open.</summary>
	private static void Map() {
		TestGame.Fresh();
		TestGame.Boot();
	}

	/// <summary>
	/// A path that Commands.Find can't resolve means the popup or child is not shown.
	/// </summary>
	private static bool Shown(string popup) {
		return Commands.Find(popup) != null;
	}

	[Fact]
	public void ARoomsBriefingDeclinesAndAcceptsIntoTheClassroom() {
		Map();
		Commands.Run("click MathsRoom");
		// The briefing title is compared with the localized mission name, so the check holds in
		// either language.
		Assert.Contains("MissionBriefing/missionName \"" + LanguageManager.Instance.GetText("Missions:MapTEST1Name"), Commands.Run("show"));
		Commands.Run("click MissionBriefing/declineButton");
		PlayerLoop.Wait(1);
		// After the one-second wait the declined briefing is gone.
		Assert.False(Shown("MissionBriefing"));

		Commands.Run("click MathsRoom");
		Commands.Run("click MissionBriefing/acceptButton");
		PlayerLoop.RunFrames(5);
		TestGame.AssertNoErrors();
		Assert.Equal("Classroom", Application.loadedLevelName);
		// Accepting loads the classroom with MapTEST1 as the current mission.
		Assert.Equal("MapTEST1", GameManager.Instance.GetMissionStorage().GetUuid());
	}

	[Fact]
	public void SettingsMuteTheMusicAndLeadToCreditsTermsAndTheMainMenu() {
		Map();
		Commands.Run("call PopupManager OpenSettings");
		PlayerLoop.RunFrames(1);
		// Turning the music off both stores the setting and mutes MasterAudio's playlists.
		Commands.Run("click Settings/music");
		Assert.False(SettingsStorage.Instance.GetMusic());
		Assert.True(MasterAudio.playlistsMuted);

		Commands.Run("click Settings/Credits");
		PlayerLoop.Wait(1);
		Assert.True(Shown("Credits"));
		// Opening the credits also reaches the watched-the-credits achievement.
		Assert.True(StorageManager.Instance.GetAchievementStorage(Config.Achievements.uuids.OtherWatchedTheCredits).IsAchievementReached());
		// Each tab shows only its own content, so choosing Tab3 hides Tab1's.
		Commands.Run("click Credits/Tab3");
		Assert.True(Shown("Credits/Tab3/content"));
		Assert.False(Shown("Credits/Tab1/content"));

		// The settings popup is reopened before each further button, since each of these buttons
		// leads away from it.
		Commands.Run("call PopupManager OpenSettings");
		Commands.Run("click Settings/Infos");
		PlayerLoop.Wait(1);
		Commands.Run("click TermsOfRightsInfo/CloseBottom");
		PlayerLoop.Wait(1);
		Assert.False(Shown("TermsOfRightsInfo"));

		Commands.Run("call PopupManager OpenSettings");
		Commands.Run("click Settings/MainMenu");
		PlayerLoop.Wait(1);
		Assert.True(Shown("MainMenu/NewGame"));
		TestGame.AssertNoErrors();

		// The settings are kept for the next start.
		Commands.Run("quit");
		TestGame.Restart();
		TestGame.Boot();
		Assert.False(SettingsStorage.Instance.GetMusic());
	}

	[Fact]
	public void HelpShowsOneTabsPageAtATimeUntilATapBesideIt() {
		Map();
		PopupManager.Instance.OpenHelp();
		// Help opens on its first tab.
		Assert.True(Shown("Help/First/content"));
		Commands.Run("click Help/Third");
		Assert.True(Shown("Help/Third/content"));
		Assert.False(Shown("Help/First/content"));
		// A tap beside the popup closes it.
		Commands.Run("click PopupManager/backgroundClickArea");
		PlayerLoop.Wait(1);
		Assert.False(Shown("Help"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AnEpisodesSummaryLeadsToThePreviewWhoseBuyButtonOpensTheShop() {
		TestGame.SavedGame(1, 4, "ChapterSummaryFinished", 1);
		Commands.Run("click MainMenu/continueButton");
		PlayerLoop.Wait(2);
		Assert.True(Shown("ChapterSummary/Continue"));
		Commands.Run("click ChapterSummary/Continue");
		PlayerLoop.Wait(1);
		// The summary's Continue moves the part number on to 5.
		Assert.Equal(5, ProgressStorage.Instance.GetPartNumber());
		// The episode's achievement brings its trophy.
		Assert.True(StorageManager.Instance.GetTrophyStorage(Config.Achievements.trophyUUIDs.Globe).IsActivated());
		// The preview offers buy rather than go, and buy opens the shop.
		Assert.True(Shown("ChapterPreview/buyNowButton"));
		Assert.False(Shown("ChapterPreview/goButton"));
		Commands.Run("click ChapterPreview/buyNowButton");
		PlayerLoop.Wait(1);
		Assert.True(Shown("Shop/Buy"));
		TestGame.AssertNoErrors();
	}

	/// <summary>
	/// Opens the cheats popup only when it isn't shown, so a run of cheat clicks stays in one popup
	/// and keeps the choices made in its lists, such as the character picked for skill points.
	/// </summary>
	private static void Cheat(string button) {
		if (!Shown("Cheats")) {
			PopupManager.Instance.OpenCheats();
			PlayerLoop.RunFrames(1);
		}
		Commands.Run("click Cheats/" + button);
	}

	[Fact]
	public void CheatsChangeMoneySkillPointsAndResources() {
		Map();
		Cheat("Plus1000Dollar");
		Cheat("Minus100Dollar");
		Assert.Equal(900, ProgressStorage.Instance.GetDollar());
		Cheat("Minus1000Dollar");
		// Dollars stop at zero: 900 minus 1000 leaves 0.
		Assert.Equal(0, ProgressStorage.Instance.GetDollar());
		Cheat("Plus100Dollar");
		Cheat("ZeroDollar");
		Assert.Equal(0, ProgressStorage.Instance.GetDollar());

		// Before any pick, the skill point goes to the Cheerleader. After Nerd is picked, two
		// pluses and one minus leave him at 1.
		Cheat("Plus1SkillPoint");
		Commands.Run("pick Cheats/popupListCharacters Nerd");
		Cheat("Plus1SkillPoint");
		Cheat("Plus1SkillPoint");
		Cheat("Minus1SkillPoint");
		Assert.Equal(1, StorageManager.Instance.GetCharacterStorage(Config.Character.uuids.Cheerleader).GetSkillPoints());
		Assert.Equal(1, StorageManager.Instance.GetCharacterStorage(Config.Character.uuids.Nerd).GetSkillPoints());

		Cheat("Plus1Resource");
		Cheat("Plus100Resource");
		Assert.Equal(110, StorageManager.Instance.GetResourceStorage(Config.Resource.uuids.Batteries).GetAmount());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void CheatsLearnAndResetSkillsAndResetTheClubsLocations() {
		TestGame.Fresh();
		// These values are stored before Boot, so the boot reads them and the workbench starts at
		// level 3 for the reset to bring back to 1.
		PlayerPrefs.SetString("App_store_version", "1.1");
		PlayerPrefs.SetInt("Location_GadgetWorkBench_store_level", 3);
		TestGame.Boot();
		Cheat("LearnAllSkills");
		Assert.True(StorageManager.Instance.GetSkillStorage(Config.Skills.uuids.Drones).IsMaxLevel());
		Cheat("ResetSkills");
		// Resetting the skills brings Charm to 1 and Drones to 0, so the skills don't all reset to
		// the same level.
		Assert.Equal(1, StorageManager.Instance.GetSkillStorage(Config.Skills.uuids.Charm).GetLevel());
		Assert.Equal(0, StorageManager.Instance.GetSkillStorage(Config.Skills.uuids.Drones).GetLevel());

		Assert.Equal(3, StorageManager.Instance.GetLocationStorage(Config.Location.uuids.GadgetWorkBench).GetLevel());
		Cheat("ResetLocations");
		Assert.Equal(1, StorageManager.Instance.GetLocationStorage(Config.Location.uuids.GadgetWorkBench).GetLevel());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void CheatsGradeAndResetMissionsAndJumpToTheNextChapter() {
		Map();
		Cheat("GradeB");
		// A later grade replaces the earlier one for MapTEST1, and the counters move from B to A+.
		Cheat("GradeAPlus");
		Assert.Equal(Config.Mission.grades.APlus, StorageManager.Instance.GetMissionStorage("MapTEST1").GetGrade());
		Assert.Equal(1, ProgressStorage.Instance.GetAPlusMissions());
		Assert.Equal(0, ProgressStorage.Instance.GetBMissions());

		Cheat("ResetMissions");
		PlayerLoop.Wait(1);
		// After the reset, the stored grade of MapTEST1 reads 0.
		Assert.Equal(0, PlayerPrefs.GetInt("Mission_MapTEST1_store_grade"));

		Cheat("NextChapter");
		Assert.Equal(2, ProgressStorage.Instance.GetChapter());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void CheatsListTheMissionsOfEachEpisode() {
		Map();
		Cheat("GradeB");
		UIPopupList missions = Commands.Find("Cheats/popupListChapterMission").GetComponent<UIPopupList>();
		for (int chapter = 2; chapter <= 5; chapter++) {
			// Picking chapters 2 to 5 prints nothing. One frame later, the mission list holds that
			// chapter's count from missionCountChapterFinished.
			Assert.Equal("", Commands.Run("pick Cheats/popupListChapter " + chapter));
			PlayerLoop.RunFrame();
			Assert.Equal(Config.Progress.missionCountChapterFinished[chapter], missions.items.Count);
			// Each with its level.
			Assert.All(missions.items, mission => Assert.NotNull(Resources.Load("Maps/" + mission)));
		}
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheResetCheatWipesTheStoredGame() {
		Map();
		Cheat("Plus1000Dollar");
		// The dollars are saved first, so the reset has a stored key to remove.
		ProgressStorage.Instance.SaveStorage();
		Cheat("ResetGame");
		PlayerLoop.Wait(1);
		Assert.Equal("HighschoolMap", Application.loadedLevelName);
		Assert.False(PlayerPrefs.HasKey("Progress_store_dollar"));
		TestGame.AssertNoErrors();
	}

	/// <summary>MapTEST1 entered from its room's briefing and started with GO.</summary>
	private static void Mission() {
		Map();
		Commands.Run("click MathsRoom");
		Commands.Run("click MissionBriefing/acceptButton");
		PlayerLoop.RunFrames(5);
		Go();
	}

	/// <summary>The squad placed on the free desks through the placement menu, then GO.</summary>
	private static void Go() {
		// Seats the squad through the placement menu before GO, and two frames start the mission.
		Classroom.PlaceSquad();
		Commands.Run("click StartButton");
		PlayerLoop.RunFrames(2);
	}

	[Fact]
	public void PauseHoldsTheMissionUntilContinueAndExitsToTheMap() {
		Mission();
		Commands.Run("click PauseButton");
		PlayerLoop.RunFrames(1);
		Assert.True(GameManager.Instance.IsPaused());
		Commands.Run("click Pause/soundEffects");
		Assert.False(SettingsStorage.Instance.GetSoundEffects());
		Commands.Run("click Pause/Continue");
		Assert.False(GameManager.Instance.IsPaused());

		Commands.Run("click PauseButton");
		Commands.Run("click Pause/exit");
		PlayerLoop.RunFrames(5);
		Assert.Equal("HighschoolMap", Application.loadedLevelName);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AFailedMissionsDebriefingRestartsItOrExitsToTheMap() {
		Mission();
		// Three detention points fail the mission, and the debriefing's continue text then reads
		// the localized Exit.
		DetentionPointsManager.Instance.AddDetentionPoints(3);
		Assert.Equal(LanguageManager.Instance.GetText("UIPopupMissionDebriefing:Exit"), Commands.Find("MissionDebriefing/continueText").GetComponent<UILabel>().text);
		Commands.Run("click MissionDebriefing/restart");
		PlayerLoop.RunFrames(5);
		// Restart reloads the mission with the game no longer over, so the squad must be placed
		// again through Go.
		Assert.False(ClassroomManager.Instance.IsGameOver());

		Go();
		DetentionPointsManager.Instance.AddDetentionPoints(3);
		Commands.Run("click MissionDebriefing/continueText");
		PlayerLoop.RunFrames(5);
		Assert.Equal("HighschoolMap", Application.loadedLevelName);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AReachedAchievementIsAnnouncedListedAndShared() {
		Map();
		// Two Plus100Resource clicks announce the 100-resources achievement by its title.
		Cheat("Plus100Resource");
		Cheat("Plus100Resource");
		string title = LanguageManager.Instance.GetText("Achievements:ResourceGathered100ResourcesTitle");
		Assert.Contains("AchievementManager/achievementName \"" + title + "\"", Commands.Run("show"));

		PopupManager.Instance.OpenAchievements();
		Commands.Run("click Achievements/Resource");
		Assert.Equal("1 / 77", Commands.Find("Achievements/reached").GetComponent<UILabel>().text);
		Assert.Equal(title, Commands.Find("Achievements/scrollView/Item0/title").GetComponent<UILabel>().text);
		// Only a reached achievement has a share button, so Item1 has none.
		Assert.False(Shown("Achievements/scrollView/Item1/shareButton"));

		string log = "";
		// Debug.output is swapped for a collector while the share button is clicked and then put
		// back. The log shows the login call the share makes, and no dialog.
		System.Action<string> output = Debug.output;
		Debug.output = line => log += line + "\n";
		Commands.Run("click Achievements/scrollView/Item0/shareButton");
		Debug.output = output;
		Assert.Contains("FacebookCombo.loginWithReadPermissions", log);
		Assert.DoesNotContain("showDialog", log);
		TestGame.AssertNoErrors();
	}
}
