/*
 * Drives the game through its command interface and player loop to check the comic and the ingame
 * cutscenes. Each test boots a fresh game, reaches a cutscene scene, and then issues taps, skips
 * and timed waits. It reads the screen dump from "show" to see who speaks and where the walkers
 * stand. PlayCutscene stores the cutscene uuid before it loads the cutscene's scene. Speaking
 * reads the one speech bubble on screen. The closing checks read the progress storage and the
 * loaded scene to see how the end of a cutscene moves the story on.
 */
using UnityEngine;
using Xunit;

// A new game's comic, whose bubbles and panels taps advance; an ingame cutscene (IngameCutscene03):
// two pupils talk in turn, the nerd walks past from (2,8) to (8,8), the pupils talk on, and a teacher
// walks up from (9,6) to (7,6) and has the last word.
// Played as the story plays it, while chapter 1 waits for CutscenePlayed.
public class IngameCutsceneTests
{
	/// <summary>
	/// Boots a new game, lets five frames pass, stores IngameCutscene03 as the current cutscene and
	/// then loads the scene that ingameCutsceneToScene maps it to. It ends by asserting that the
	/// IngameCutscenes scene is loaded, so every test starts from the first action.
	/// </summary>
	private static void PlayCutscene() {
		TestGame.Fresh();
		TestGame.Boot();
		Commands.Run("click MainMenu/NewGame");
		PlayerLoop.RunFrames(5);
		Config.Cutscenes.ingameCutscenesUuid cutscene = Config.Cutscenes.ingameCutscenesUuid.IngameCutscene03;
		ProgressStorage.Instance.SetIngameCutsceneUuid(cutscene);
		Singleton<LoadingScreenManager>.Instance.Load(Config.Progress.ingameCutsceneToScene[cutscene]);
		PlayerLoop.RunFrames(5);
		Assert.Equal("IngameCutscenes", Application.loadedLevelName);
	}

	/// <summary>
	/// Scans the "show" dump line by line and returns the first trimmed line that names a
	/// speachBubbleLabel, which holds the speaker's path and the quoted text. Null means no bubble
	/// is on screen, which is how the tests tell a walk from a talk.
	/// </summary>
	private static string Speaking() {
		foreach (string line in Commands.Run("show").Split('\n')) {
			if (line.Contains("speachBubbleLabel")) {
				return line.Trim();
			}
		}
		return null;
	}

	[Fact]
	public void TapsAdvanceTheComicsBubblesAndPanels() {
		TestGame.Fresh();
		TestGame.Boot();
		Commands.Run("click MainMenu/NewGame");
		// Thirty frames give the new game time to reach the comic scene, where the first bubble is
		// shown alone until a tap.
		PlayerLoop.RunFrames(30);
		Assert.Equal("ComicCutscenes", Application.loadedLevelName);
		Assert.DoesNotContain("Panel01/Bubble02", Commands.Run("show"));
		Commands.Run("tap ComicCutsceneManager");
		Assert.Contains("Panel01/Bubble02", Commands.Run("show"));
		// The panel's last bubble done, the next tap starts the next panel.
		Commands.Run("tap ComicCutsceneManager");
		Commands.Run("tap ComicCutsceneManager");
		Assert.Contains("Panel02/Bubble01", Commands.Run("show"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TapsAdvanceTheActionsTalksAndWalksEndOnTheirOwnAndTheEndMovesTheStoryOn() {
		PlayCutscene();
		// The first talk is shown as soon as the scene is loaded; one tap ends it and starts the
		// second pupil's line.
		Assert.Equal("UIRoot/CharacterContainer/NeutralPupil-669124/speachBubble/speachBubbleLabel \"How did you pass the last math test??? That was tough as hell!?!\"", Speaking());
		Commands.Run("tap IngameCutsceneManager");
		Assert.Contains("NeutralPupil-670084/speachBubble/speachBubbleLabel \"Have you ever heard", Speaking());
		// Just past five seconds the talk has ended on its own and no bubble is left, while the
		// nerd still stands at his starting tile.
		PlayerLoop.Wait(5.1f);
		Assert.Null(Speaking());
		PositionScript nerd = GameObject.Find("Nerd").GetComponent<PositionScript>();
		Assert.Equal(new Vector2(2, 8), nerd.GetMapCoordinate());

		// Six more seconds take the nerd to (8,8); the walk ends by itself and the next talk
		// begins without a tap.
		PlayerLoop.Wait(6);
		Assert.Equal(new Vector2(8, 8), nerd.GetMapCoordinate());
		Assert.Contains("NeutralPupil-669124/speachBubble/speachBubbleLabel \"You mean those cheating pros?\"", Speaking());
		// Three more lines of the pupils, then the teacher walks up and has the last word.
		for (int second = 0; second < 30 && !(Speaking() ?? "").Contains("Lovebottom"); second++) {
			PlayerLoop.Wait(1);
		}
		Assert.Equal(new Vector2(7, 6), GameObject.Find("Lovebottom").GetComponent<PositionScript>().GetMapCoordinate());
		Assert.Contains("Lovebottom/speachBubble/speachBubbleLabel \"What was that?!? A \"CHEATER'S CLUB\"?\"", Speaking());
		// When the teacher's line ends, the stored cutscene uuid is cleared and the part number
		// goes from 1 to 2. The map scene is loaded a few frames later.
		PlayerLoop.Wait(5.1f);
		Assert.Equal(Config.Cutscenes.ingameCutscenesUuid.None, ProgressStorage.Instance.GetIngameCutsceneUuid());
		Assert.Equal(2, ProgressStorage.Instance.GetPartNumber());
		PlayerLoop.RunFrames(5);
		Assert.Equal("HighschoolMap", Application.loadedLevelName);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void ATapDuringAWalkPutsTheWalkerAtItsWaypointAndStartsTheNextAction() {
		PlayCutscene();
		// Two taps end both opening talks, so after five frames the third action, the nerd's walk,
		// is under way and no bubble is shown.
		Commands.Run("tap IngameCutsceneManager");
		Commands.Run("tap IngameCutsceneManager");
		PlayerLoop.RunFrames(5);
		PositionScript nerd = GameObject.Find("Nerd").GetComponent<PositionScript>();
		Vector3 walking = nerd.transform.localPosition;
		Assert.Null(Speaking());
		// A tap during the walk puts the nerd at (8,8) and starts the next talk. His local
		// position differs from the mid-walk one, so the walk was cut short rather than finished.
		Commands.Run("tap IngameCutsceneManager");
		Assert.Equal(new Vector2(8, 8), nerd.GetMapCoordinate());
		Assert.NotEqual(walking, nerd.transform.localPosition);
		Assert.Contains("You mean those cheating pros?", Speaking());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void SkipEndsTheCutsceneAndMovesTheStoryOn() {
		PlayCutscene();
		// Skip ends the cutscene with the same outcome as playing it to its last line.
		Commands.Run("click Skip");
		PlayerLoop.RunFrames(5);
		Assert.Equal(Config.Cutscenes.ingameCutscenesUuid.None, ProgressStorage.Instance.GetIngameCutsceneUuid());
		Assert.Equal(2, ProgressStorage.Instance.GetPartNumber());
		Assert.Equal("HighschoolMap", Application.loadedLevelName);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void ACutsceneOfAFinishedChaptersMissionsReturnsToTheMapWithoutMovingTheStory() {
		PlayCutscene();
		// With the chapter's missions marked finished, ending the cutscene returns to the map, but
		// the part number stays 1 and the progress event stays as set.
		ProgressStorage.Instance.SetCurrentProgressEvent(Config.Progress.progressSteps.ChapterMissionsFinished.ToString());
		Commands.Run("click Skip");
		PlayerLoop.RunFrames(5);
		Assert.Equal("HighschoolMap", Application.loadedLevelName);
		Assert.Equal(1, ProgressStorage.Instance.GetPartNumber());
		Assert.Equal("ChapterMissionsFinished", ProgressStorage.Instance.GetCurrentProgressEvent());
		TestGame.AssertNoErrors();
	}
}
