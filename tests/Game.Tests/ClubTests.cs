/*
 * Checks how entering the club scene builds it and runs it. EnterClub loads the scene through
 * LoadingScreenManager, waits five frames and confirms the loaded level name. Tests seed progress
 * beforehand, through PlayerPrefs or storage singletons, on top of TestGame.Fresh and Boot. They
 * then read the scene graph, stored counters and pause state, or the text dump of Commands.Run
 * with show. Clicks by object name drive popups, cutscene skips and scene changes, each followed
 * by frame or second waits before the checks.
 */
using UnityEngine;
using Xunit;

// The cheaters club: built from XML/CheatersClub (a nerd and a cheerleader wandering its two
// waypoint sets, one a floor), its locations, practice place, trophy spots and menu, and a club
// cutscene (CheatersClubCutscene01: the janitor walks in, then says his first line). Built through
// the start's scene table.
public class ClubTests
{
	private static void EnterClub() {
		Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.uuids.CheatersClub);
		PlayerLoop.RunFrames(5);
		// If five frames were not enough for the load, the level-name check fails here, before any
		// scene object is searched for.
		Assert.Equal("CheatersClub", Application.loadedLevelName);
	}

	private static int Plastic() {
		return Singleton<StorageManager>.Instance.GetResourceStorage(Config.Resource.uuids.Plastic).GetAmount();
	}

	[Fact]
	public void EnteringTheClubBuildsItsFloorsWandererAndTheTrophySpotsOfItsLevel() {
		TestGame.Fresh();
		TestGame.Boot();
		// These PlayerPrefs keys are written before entry, so the scene builds a level 2 club with
		// the Globe activated on spot 1.
		PlayerPrefs.SetInt("Location_CheatersClub_store_level", 2);
		PlayerPrefs.SetInt("Trophy_Globe_store_isActivated", 1);
		PlayerPrefs.SetInt("Trophy_Globe_store_spotId", 1);
		EnterClub();

		// The ground map has 15 × 15 = 225 children and the top floor 15 × 11 = 165. At level 2,
		// trophy spots go up to 3 but not 4.
		Assert.Equal(15 * 15, GameObject.Find("Map").transform.childCount);
		Assert.Equal(15 * 11, GameObject.Find("MapTopFloor").transform.childCount);
		Assert.NotNull(GameObject.Find("TrophySpot3"));
		Assert.Null(GameObject.Find("TrophySpot4"));
		Assert.Contains("TrophySpot1/uiSprite [CheatersClubTrophyGlobe]", Commands.Run("show"));
		// A single entry so far counts once toward the fifteen-entries achievement.
		Assert.Equal(1, Singleton<StorageManager>.Instance.GetAchievementStorage(Config.Achievements.uuids.CheatersClubEnteredTheClub15Times).GetAchievementCounter());

		// Each wanderer takes a waypoint set of its own: the nerd the ground floor's, the
		// cheerleader the top floor's; both walk on after a start delay.
		GameObject nerd = GameObject.Find("Nerd");
		GameObject cheerleader = GameObject.Find("Cheerleader");
		// The wanderers' parents carry each floor's offset. The 15-second wait is enough for both
		// wanderers to have moved from their start positions.
		Assert.Equal(Config.CheatersClub.topFloorPosition / 360f, cheerleader.transform.parent.position);
		Assert.Equal(new Vector3(0, 0, 0), nerd.transform.parent.position);
		Vector3 nerdStart = nerd.transform.localPosition;
		Vector3 cheerleaderStart = cheerleader.transform.localPosition;
		PlayerLoop.Wait(15);
		Assert.NotEqual(nerdStart, nerd.transform.localPosition);
		Assert.NotEqual(cheerleaderStart, cheerleader.transform.localPosition);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void OnlyTheFirstVisitGivesStarterResourcesAndTheExitLeadsToTheMap() {
		TestGame.Fresh();
		TestGame.Boot();
		EnterClub();
		// The first entry sets plastic to the starter amount and shows the Resources tutorial.
		// After leaving through Exit and entering again, plastic is unchanged and no tutorial
		// shows.
		Assert.Equal(Config.Resource.firstTimeClubResources[Config.Resource.uuids.Plastic], Plastic());
		Assert.Contains("TutorialInfo/infoTitle \"Resources!\"", Commands.Run("show"));
		Assert.True(ProgressStorage.Instance.EnteredClubFirstTime());

		Commands.Run("click PopupManager/frame/close");
		Commands.Run("click Exit");
		PlayerLoop.RunFrames(5);
		Assert.Equal("HighschoolMap", Application.loadedLevelName);
		EnterClub();
		Assert.Equal(Config.Resource.firstTimeClubResources[Config.Resource.uuids.Plastic], Plastic());
		Assert.DoesNotContain("Resources!", Commands.Run("show"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AClubCutsceneHidesTheMenuPlaysItsActionsAndItsSkipMovesTheStoryOn() {
		TestGame.Fresh();
		TestGame.Boot();
		// The new game is started before the cutscene uuid is set.
		Commands.Run("click MainMenu/NewGame");
		PlayerLoop.RunFrames(5);
		// As a PlayIngameCutscene step of the story does, while it waits for CutscenePlayed.
		ProgressStorage.Instance.SetIngameCutsceneUuid(Config.Cutscenes.ingameCutscenesUuid.CheatersClubCutscene01);
		EnterClub();

		// While the cutscene runs, SkipCutscene shows and the Exit, Share and tube mail highlight
		// do not. After four seconds the janitor's line shows, and a tube mail click opens no
		// popup.
		string screen = Commands.Run("show");
		Assert.Contains("SkipCutscene", screen);
		Assert.DoesNotContain("Exit", screen);
		Assert.DoesNotContain("Share", screen);
		Assert.DoesNotContain("tubeMailHighlight", screen);
		PlayerLoop.Wait(4);
		Assert.Contains("Janitor/speachBubble/speachBubbleLabel \"I thought we might need some place to improve our cheating.\"", Commands.Run("show"));
		Commands.Run("click TubeMail");
		Assert.False(Singleton<PopupManager>.Instance.IsOpen());

		// Skipping clears the cutscene uuid, moves the story to part 2 and returns to the map.
		Commands.Run("click SkipCutscene");
		PlayerLoop.RunFrames(5);
		Assert.Equal(Config.Cutscenes.ingameCutscenesUuid.None, ProgressStorage.Instance.GetIngameCutsceneUuid());
		Assert.Equal(2, ProgressStorage.Instance.GetPartNumber());
		Assert.Equal("HighschoolMap", Application.loadedLevelName);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void ThePracticePlaceAsksThenOpensThePracticeMissionWithItsRestartButton() {
		TestGame.Fresh();
		TestGame.Boot();
		EnterClub();
		// The practice place asks first. Accepting loads the classroom on cc_pract01 with the
		// restart button active.
		Commands.Run("click PracticePlace");
		Assert.Contains("confirmContainer/confirmTitle \"Practice Exam\"", Commands.Run("show"));
		Commands.Run("click confirmContainer/Accept");
		PlayerLoop.RunFrames(5);

		Assert.Equal("Classroom", Application.loadedLevelName);
		Assert.Equal("cc_pract01", Singleton<GameManager>.Instance.GetMissionStorage().GetUuid());
		Assert.True(Singleton<ClassroomManager>.Instance.restart.activeSelf);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheShareButtonAsksToShareAScreenshotOfTheClub() {
		TestGame.Fresh();
		TestGame.Boot();
		EnterClub();
		Commands.Run("click Share");
		// The confirm is checked after a fifth of a second. Accepting it deactivates the confirm
		// container.
		PlayerLoop.Wait(0.2f);
		Assert.Contains("confirmContainer/confirmTitle \"Facebook Share\"", Commands.Run("show"));
		Commands.Run("click confirmContainer/Accept");
		Assert.False(Singleton<PopupManager>.Instance.confirmContainer.activeSelf);
		TestGame.AssertNoErrors();
	}

	/// <summary>A wanderer whose mission rewards raised his level plays his level-up on the next
	/// entry, once.</summary>
	[Fact]
	public void AWandererWhoLevelledUpPlaysItOnEnteringTheClub() {
		TestGame.Fresh();
		TestGame.Boot();
		CharacterStorage nerd = Singleton<StorageManager>.Instance.GetCharacterStorage(Config.Character.uuids.Nerd);
		// Adding the nerd's table entry at index 1 returns true. Saving before entry lets the club
		// play the level-up animation and clear the flag, so it plays only once.
		Assert.True(nerd.AddExperience(Config.Character.experienceLevelTable[Config.Character.uuids.Nerd][1]));
		nerd.SaveStorage();
		EnterClub();
		Assert.Equal(Config.Animation.prefix.levelUp, GameObject.Find("Nerd").GetComponent<AnimationScript>().GetCurrentAnimationPrefix());
		Assert.False(nerd.GetLevelUp());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheTubeMailHighlightFollowsTheViewUntilTheMailIsInSight() {
		TestGame.Fresh();
		TestGame.Boot();
		EnterClub();
		Transform viewport = GameObject.Find("viewport").transform;
		Transform highlight = viewport.Find("tubeMailHighlight");
		// own is the highlight's position when the mail is in sight: x = 1100 + 100 = 1200, and y
		// is the sprite height above -300, so a 64-high sprite gives -236.
		Vector3 own = new Vector3(1100 + 100, -300 + highlight.GetComponent<UISprite>().height, 0);
		// The mail lies right of the view: the hint is pulled in to the view's right edge.
		Assert.True(highlight.gameObject.activeSelf);
		Assert.True(highlight.localPosition.x < own.x);

		// Moving the view 800 left brings the mail in sight. After the view returns to zero, the
		// highlight still stays at own.
		viewport.localPosition = new Vector3(-800, 0, 0);
		PlayerLoop.RunFrames(1);
		Assert.Equal(own, highlight.localPosition);
		viewport.localPosition = Vector3.zero;
		PlayerLoop.RunFrames(1);
		Assert.Equal(own, highlight.localPosition);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheLocationsOpenTheirPopupsAndPauseTheClubWhileOneIsOpen() {
		TestGame.Fresh();
		TestGame.Boot();
		EnterClub();
		Commands.Run("click PopupManager/frame/close");
		PlayerLoop.Wait(1);
		// Each pair is a clicked location and the popup it opens. The club is paused while the
		// popup is open and runs again one second after it closes.
		foreach (string[] location in new[] { new[] { "ResearchLaboratory", "ResearchLaboratory" }, new[] { "GadgetWorkBench", "GadgetWorkBench" }, new[] { "CheatersClub", "JanitorsDiary" }, new[] { "TubeMail", "TubeMail" } }) {
			Commands.Run("click " + location[0]);
			PlayerLoop.Wait(1);
			Assert.NotNull(Commands.Find("PopupManager/container/" + location[1]));
			Assert.True(Singleton<GameManager>.Instance.IsPaused());
			Commands.Run("click PopupManager/frame/close");
			PlayerLoop.Wait(1);
			Assert.Null(Commands.Find("PopupManager/container/" + location[1]));
			Assert.False(Singleton<GameManager>.Instance.IsPaused());
		}
		// The achievements open only in the development environment.
		Commands.Run("click Achievements");
		Assert.False(Singleton<PopupManager>.Instance.IsOpen());
		// With no tube mail on offer only a note shows, and the club goes on.
		foreach (TubeMailStorage mail in new XMLTubeMailLoader().GetTubeMailDictionary(ProgressStorage.Instance.GetChapter()).GetAllTubeMails().Values) {
			// Each offer is saved, so the tube mail click reads all of them as unavailable.
			mail.SetAvailable(false);
			mail.SaveStorage();
		}
		Commands.Run("click TubeMail");
		Commands.Run("click infoContainer/Alright");
		Assert.False(Singleton<GameManager>.Instance.IsPaused());
		// A popup opened while the last one closes pauses the club too.
		Commands.Run("click ResearchLaboratory");
		// There is no wait between the close and the next click, so the workbench opens while the
		// laboratory closes, and the club must still be paused.
		Commands.Run("click PopupManager/frame/close");
		Commands.Run("click GadgetWorkBench");
		Assert.True(Singleton<GameManager>.Instance.IsPaused());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TappingAClubCharacterOpensItsSkillSetAndTheHundredthTapGivesTheAchievement() {
		TestGame.Fresh();
		TestGame.Boot();
		// Starting from 98 taps, the first tap makes 99 and opens the skill set without the
		// achievement. The second tap reaches 100 and grants it.
		Singleton<StorageManager>.Instance.GetCharacterStorage(Config.Character.uuids.Nerd).AddClickCount(98);
		EnterClub();
		Commands.Run("click PopupManager/frame/close");
		PlayerLoop.Wait(1);
		AchievementStorage taps = Singleton<StorageManager>.Instance.GetAchievementStorage(Config.Achievements.uuids.CheatersClubTappedACharacter100Times);
		Commands.Run("click Nerd");
		PlayerLoop.Wait(1);
		Assert.NotNull(Commands.Find("PopupManager/container/SkillSet"));
		Assert.False(taps.IsAchievementReached());
		Commands.Run("click PopupManager/frame/close");
		PlayerLoop.Wait(1);
		Commands.Run("click Nerd");
		Assert.Equal(100, Singleton<StorageManager>.Instance.GetCharacterStorage(Config.Character.uuids.Nerd).GetClickCounter());
		Assert.True(taps.IsAchievementReached());
		TestGame.AssertNoErrors();
	}
}
