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

	private static bool Shown(string popup) {
		return Commands.Find(popup) != null;
	}

	[Fact]
	public void ARoomsBriefingDeclinesAndAcceptsIntoTheClassroom() {
		Map();
		Commands.Run("click MathsRoom");
		Assert.Contains("MissionBriefing/missionName \"" + LanguageManager.Instance.GetText("Missions:MapTEST1Name"), Commands.Run("show"));
		Commands.Run("click MissionBriefing/declineButton");
		PlayerLoop.Wait(1);
		Assert.False(Shown("MissionBriefing"));

		Commands.Run("click MathsRoom");
		Commands.Run("click MissionBriefing/acceptButton");
		PlayerLoop.RunFrames(5);
		TestGame.AssertNoErrors();
		Assert.Equal("Classroom", Application.loadedLevelName);
		Assert.Equal("MapTEST1", GameManager.Instance.GetMissionStorage().GetUuid());
	}

	[Fact]
	public void SettingsMuteTheMusicAndLeadToCreditsTermsAndTheMainMenu() {
		Map();
		Commands.Run("call PopupManager OpenSettings");
		PlayerLoop.RunFrames(1);
		Commands.Run("click Settings/music");
		Assert.False(SettingsStorage.Instance.GetMusic());
		Assert.True(MasterAudio.playlistsMuted);

		Commands.Run("click Settings/Credits");
		PlayerLoop.Wait(1);
		Assert.True(Shown("Credits"));
		Assert.True(StorageManager.Instance.GetAchievementStorage(Config.Achievements.uuids.OtherWatchedTheCredits).IsAchievementReached());
		Commands.Run("click Credits/Tab3");
		Assert.True(Shown("Credits/plusContent"));
		Assert.False(Shown("Credits/lorberixContent"));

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
	}

	[Fact]
	public void HelpShowsOneTabsPageAtATime() {
		Map();
		PopupManager.Instance.OpenHelp();
		Assert.True(Shown("Help/First/content"));
		Commands.Run("click Help/Third");
		Assert.True(Shown("Help/Third/content"));
		Assert.False(Shown("Help/First/content"));
		TestGame.AssertNoErrors();
	}
}
