using UnityEngine;
using Xunit;

/// <summary>The tutorials of XML/Tutorial, run by TutorialManager.</summary>
public class TutorialTests
{
	/// <summary>Once the first tutorial is over, the map runs the map tutorial: its texts in the
	/// janitor's speech bubble, rooms held back, the continue button moving it on, and its end
	/// stored.</summary>
	[Fact]
	public void MapTutorialRunsToItsEnd() {
		TestGame.Fresh();
		TestGame.Boot();
		ProgressStorage.Instance.SetCurrentProgressEvent(Config.Progress.progressSteps.ChapterMissionsFinished.ToString());
		PlayerLoop.LoadScene("HighschoolMap");
		PlayerLoop.RunFrames(3);
		JanitorAvatarScript janitor = HighschoolMapScript.Instance.tutorialJanitor.GetComponent<JanitorAvatarScript>();

		TutorialStorage storage = TutorialStorage.Instance;
		UILabel bubble = janitor.speechBubble.GetComponent<UILabel>();
		Assert.Equal(4, storage.GetMissionNumber());
		Assert.Equal("Well, now that you know what we are up to", bubble.text);
		Assert.True(TutorialManager.Instance.continueButton.activeSelf);

		Commands.Run("click MathsRoom");
		Assert.Null(Commands.Find("MissionBriefing"));
		TutorialManager.Instance.SetActionDone(Config.Tutorial.actionNames.TutorialMissionBriefingOpened);
		Assert.Equal(1, storage.GetPartNumber());

		Commands.Run("call TutorialManager Continue");
		Assert.Equal(2, storage.GetPartNumber());
		Assert.Equal("Try to HELP some more STUDENTS", bubble.text);
		Commands.Run("call TutorialManager Continue");
		Commands.Run("call TutorialManager Continue");
		Commands.Run("call TutorialManager Continue");

		Assert.Equal(Config.Tutorial.finishedTutorial, storage.GetMissionNumber());
		Assert.True(storage.IsTutorialMissionPlayed("4"));
		Assert.False(janitor.speechBubble.activeSelf);
		Assert.False(TutorialManager.Instance.continueButton.activeSelf);
		Commands.Run("click MathsRoom");
		Assert.NotNull(Commands.Find("MissionBriefing"));
		TestGame.AssertNoErrors();
	}

	/// <summary>The story's StartTutorial opens the map at the first tutorial mission: the room
	/// waits for the text that asks for the offer, opening the briefing moves the tutorial on, and
	/// accepting at the briefing's last part starts the mission at the placement step.</summary>
	[Fact]
	public void FirstTutorialStartsFromTheStory() {
		StoryStartsTheTutorial();
		TutorialStorage storage = TutorialStorage.Instance;
		Assert.Equal(1, storage.GetMissionNumber());

		Commands.Run("click MathsRoom");
		Assert.Null(Commands.Find("MissionBriefing"));
		for (int i = 0; i < 3; i++) {
			Commands.Run("call TutorialManager Continue");
		}
		Commands.Run("click MathsRoom");
		Assert.NotNull(Commands.Find("MissionBriefing"));
		Assert.Equal(2, storage.GetStepNumber());

		for (int i = 0; i < 5; i++) {
			Commands.Run("call TutorialManager Continue");
		}
		Commands.Run("click MissionBriefing/acceptButton");
		Assert.Equal(3, storage.GetStepNumber());
		Assert.Null(Commands.Find("MissionBriefing"));
		TestGame.AssertNoErrors();
	}

	/// <summary>The first tutorial mission ends with its info popup: closing it stores the tutorial
	/// as finished and is the story's TutorialFinished, so chapter 1 goes on to its next part.</summary>
	[Fact]
	public void FirstTutorialEndMovesTheStoryOn() {
		TestGame.Fresh();
		TestGame.Boot();
		ProgressStorage.Instance.SetPartNumber(2);
		ProgressStorage.Instance.SetCurrentProgressEvent(Config.Progress.progressSteps.TutorialFinished.ToString());
		TutorialStorage.Instance.SetMissionNumber(1);
		TutorialStorage.Instance.SetStepNumber(10);
		TutorialStorage.Instance.SetPartNumber(11);
		new XMLTutorialLoader().LoadTutorialFromXML(Config.Tutorial.firstTutorialMissionName);
		TutorialManager.Instance.DoStepActions();
		Assert.Equal("Congratulations!", Commands.Find("TutorialInfo").GetComponent<PopupTutorialInfo>().infoTitle.text);

		Assert.Null(CloseInfo());

		Assert.False(TutorialManager.Instance.IsInTutorial());
		Assert.True(TutorialStorage.Instance.IsTutorialMissionPlayed("1"));
		Assert.Equal(3, ProgressStorage.Instance.GetPartNumber());
		Assert.Equal(Config.Progress.progressSteps.ChapterMissionsFinished.ToString(), ProgressStorage.Instance.GetCurrentProgressEvent());
		TestGame.AssertNoErrors();
	}

	/// <summary>An info popup that follows another is the one left open when the first is closed by
	/// its button: the Nerd's, then the Teacher's; the Jock's, then Team Work.</summary>
	[Fact]
	public void AnInfoPopupClosedOpensTheNextOne() {
		TestGame.Fresh();
		TestGame.Boot();
		TutorialStorage.Instance.SetMissionNumber(1);
		TutorialStorage.Instance.SetStepNumber(6);
		TutorialStorage.Instance.SetPartNumber(2);
		new XMLTutorialLoader().LoadTutorialFromXML(Config.Tutorial.firstTutorialMissionName);
		TutorialManager.Instance.DoStepActions();

		Assert.Equal("The Nerd", InfoTitle());
		Assert.Equal("The Teacher", CloseInfo());
		Assert.Null(CloseInfo());
		for (int i = 0; i < 3; i++) {
			Commands.Run("click TutorialManager/continueButton");
		}
		Assert.Equal("The Jock", InfoTitle());
		Assert.Equal("Teamwork", CloseInfo());
		Assert.Null(CloseInfo());
		Assert.Equal(9, TutorialStorage.Instance.GetStepNumber());
		Assert.Equal(2, TutorialStorage.Instance.GetPartNumber());
		TestGame.AssertNoErrors();
	}

	/// <summary>Closes the info popup by its button and returns the title of the one open a frame
	/// later, if any.</summary>
	private static string CloseInfo() {
		Commands.Run("click TutorialInfo/close");
		PlayerLoop.RunFrame();
		return InfoTitle();
	}

	private static string InfoTitle() {
		return Commands.Find("TutorialInfo")?.GetComponent<PopupTutorialInfo>().infoTitle.text;
	}

	/// <summary>A step id holds from that step on within its mission, numbers compared as numbers;
	/// a character is held back until its unblocking step in the missions that list one.</summary>
	[Fact]
	public void StepsAndCharactersFollowTheTutorialsPlace() {
		TestGame.Fresh();
		TestGame.Boot();
		TutorialManager tutorial = TutorialManager.Instance;
		TutorialStorage storage = TutorialStorage.Instance;

		storage.SetMissionNumber(1);
		storage.SetStepNumber(5);
		storage.SetPartNumber(4);
		Assert.True(tutorial.IsStep("1_4_4"));
		Assert.True(tutorial.IsStep("1_5_4"));
		Assert.False(tutorial.IsStep("1_5_5"));
		Assert.False(tutorial.IsStep("1_10_1"));
		Assert.False(tutorial.IsActionAllowed("Cheerleader"));
		storage.SetStepNumber(10);
		storage.SetPartNumber(1);
		Assert.True(tutorial.IsStep("1_9_5"));
		Assert.True(tutorial.IsActionAllowed("Cheerleader"));
		Assert.False(tutorial.IsStep("2_1_1"));

		storage.SetMissionNumber(2);
		Assert.True(tutorial.IsActionAllowed("Jock"));
		storage.SetMissionNumber(5);
		storage.SetStepNumber(2);
		storage.SetPartNumber(5);
		Assert.True(tutorial.IsActionAllowed("Janitor"));
		Assert.False(tutorial.IsActionAllowed("Jock"));
	}

	/// <summary>Skipping the first tutorial mission (its skip button, then the pause popup's Skip
	/// Tutorial) ends it as its end would: back on the map, the story goes on past
	/// TutorialFinished.</summary>
	[Fact]
	public void SkippingTheTutorialMovesTheStoryOn() {
		StoryStartsTheTutorial();
		Assert.Equal("TutorialFinished", ProgressStorage.Instance.GetCurrentProgressEvent());
		for (int i = 0; i < 3; i++) {
			Commands.Run("call TutorialManager Continue");
		}
		Commands.Run("click MathsRoom");
		for (int i = 0; i < 5; i++) {
			Commands.Run("call TutorialManager Continue");
		}
		Commands.Run("click MissionBriefing/acceptButton");
		PlayerLoop.RunFrames(30);
		Assert.Equal("Classroom", Application.loadedLevelName);

		Commands.Run("click skippButton");
		Commands.Run("click Pause/SkipTutorial");
		PlayerLoop.RunFrames(30);
		TestGame.AssertNoErrors();
		Assert.Equal("ChapterMissionsFinished", ProgressStorage.Instance.GetCurrentProgressEvent());
		Assert.Equal(3, ProgressStorage.Instance.GetPartNumber());
		// The map then starts its own tutorial, as after a tutorial played to its end.
		Assert.Equal(4, TutorialStorage.Instance.GetMissionNumber());
	}

	/// <summary>A new install whose story has played its first cutscene: StartTutorial opens the map
	/// at the first tutorial mission.</summary>
	private static void StoryStartsTheTutorial() {
		TestGame.Fresh();
		TestGame.Boot();
		ProgressStorage.Instance.SetCurrentProgressEvent(Config.Progress.progressSteps.CutscenePlayed.ToString());
		ProgressManager.Instance.SetProgressStepDone(Config.Progress.progressSteps.CutscenePlayed);
		PlayerLoop.RunFrames(30);
	}
}
