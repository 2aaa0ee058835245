/*
 * Drives the club's popups end to end through text commands. Each test starts a new game in the
 * club through Club, clicks or drags objects by path with Commands.Run, and advances frames or
 * seconds with PlayerLoop. It then checks the stored progress in StorageManager and
 * ProgressStorage against the labels the popups show. The helpers read objects by path, so the
 * popup must be open before Text is called. Tests that leave the club load the next scene through
 * LoadingScreenManager and run frames until the new level is loaded. Each test ends with
 * TestGame.AssertNoErrors after its own checks.
 */
using UnityEngine;
using Xunit;

// The club's popups (research console, workbench, diary, tube mail, trophy spots, skill set),
// opened from the club's locations, spots and characters.
public class ClubPopupTests
{
	/// <summary>A new game's club with its first visit's info closed, and the given dollars.</summary>
	private static void Club(int dollars = 0) {
		TestGame.Fresh();
		TestGame.Boot();
		// The dollars are added before the club scene loads. Tests that upgrade pass in exactly
		// the sum they spend, so a dollar total of 0 afterwards shows that the whole sum was
		// charged. With the default of 0, the total stays as the new game has it.
		ProgressStorage.Instance.AddDollar(dollars);
		LoadingScreenManager.Instance.Load(Config.Scene.uuids.CheatersClub);
		// Ten frames let the club build before the first visit's info is closed. The one-second
		// wait leaves no popup open, so each test's first click opens its own popup.
		PlayerLoop.RunFrames(10);
		Commands.Run("click TutorialInfo/close");
		PlayerLoop.Wait(1);
	}

	private static bool Shown(string path) {
		// Tests use this both to see that a popup or page opened and to see that a confirm, label
		// or sprite is absent.
		return Commands.Find(path) != null;
	}

	private static string Text(string path) {
		// The path must exist and carry a UILabel. When Find returns null for a missing path,
		// GetComponent on it throws instead of returning empty text.
		return Commands.Find(path).GetComponent<UILabel>().text;
	}

	private static CharacterStorage Character(Config.Character.uuids uuid) {
		return StorageManager.Instance.GetCharacterStorage(uuid);
	}

	private static int Amount(Config.Resource.uuids resource) {
		return StorageManager.Instance.GetResourceStorage(resource).GetAmount();
	}

	private static LocationStorage Location(Config.Location.uuids uuid) {
		return StorageManager.Instance.GetLocationStorage(uuid);
	}

	[Fact]
	public void TheConsoleResearchesASkillOnlyForSkillPoints() {
		Club();
		// With the nerd chosen and no skill points, selecting Skill2 shows the
		// requires-skill-points status, and Communicator stays at level 0.
		Commands.Run("click ResearchLaboratory");
		Commands.Run("click ResearchLaboratory/Nerd");
		Commands.Run("click ResearchLaboratory/Skills/Skill2");
		PlayerLoop.Wait(1);
		Assert.Equal(LanguageManager.Instance.GetText("UIPopupResearchLaboratory:RequiresSkillPoints"), Text("ResearchLaboratory/status"));
		// This invokes Upgrade on the Character object directly, not through a button, so the
		// refusal is checked in the method itself.
		Commands.Run("call ResearchLaboratory/Character Upgrade");
		Assert.Equal(0, StorageManager.Instance.GetSkillStorage(Config.Skills.uuids.Communicator).GetLevel());

		// Skill1 is clicked before Skill2 to reselect it after the point is granted. One point
		// buys Communicator level 1 and leaves the nerd with 1 - 1 = 0 points.
		Character(Config.Character.uuids.Nerd).AddSkillPoints(1);
		Commands.Run("click ResearchLaboratory/Skills/Skill1");
		PlayerLoop.Wait(1);
		Commands.Run("click ResearchLaboratory/Skills/Skill2");
		PlayerLoop.Wait(1);
		Commands.Run("click ResearchLaboratory/skillUpgradeButton");
		Assert.Equal(1, StorageManager.Instance.GetSkillStorage(Config.Skills.uuids.Communicator).GetLevel());
		Assert.Equal(0, Character(Config.Character.uuids.Nerd).GetSkillPoints());

		// The right arrow steps the console to the next character, which after the nerd is the
		// cheerleader.
		Commands.Run("click ResearchLaboratory/arrowRight");
		PlayerLoop.Wait(1);
		Assert.Equal(LanguageManager.Instance.GetText("Characters:Cheerleader"), Text("ResearchLaboratory/Character/characterName"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheConsoleUpgradeNeedsAHigherClubAndMoney() {
		Club(1000);
		Commands.Run("click ResearchLaboratory");
		// While the club is still at level 1, the upgrade button brings up no confirm. The popup
		// is then closed before the club is raised.
		Commands.Run("click ResearchLaboratory/upgradeButton");
		Assert.False(Shown("ResearchLaboratory/upgradeConfirm"));
		PopupManager.Instance.Close();
		PlayerLoop.Wait(1);

		// Raising the club to level 2 unlocks the upgrade. The confirm takes the laboratory to
		// level 2 and leaves 0 of the 1000 dollars given.
		Location(Config.Location.uuids.CheatersClub).Upgrade();
		Commands.Run("click ResearchLaboratory");
		Commands.Run("click ResearchLaboratory/upgradeButton");
		Commands.Run("click ResearchLaboratory/upgradeConfirm");
		Assert.Equal(2, Location(Config.Location.uuids.ResearchLaboratory).GetLevel());
		Assert.Equal(0, ProgressStorage.Instance.GetDollar());
		// After the upgrade, the upgrade text is the money-requirement message.
		Assert.Equal(LanguageManager.Instance.GetText("UIPopupResearchLaboratory:UpgradeTextMoney"), Text("ResearchLaboratory/upgradeText"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void ADroppedSkillJoinsTheCardsSetAndFreePointsLeadToTheConsole() {
		Club();
		// Communicator at level 1 is what can be dropped into the set. The spare skill point is
		// what later shows the availableSkillPoint button.
		StorageManager.Instance.GetSkillStorage(Config.Skills.uuids.Communicator).SetLevel(1);
		Character(Config.Character.uuids.Nerd).AddSkillPoints(1);
		Commands.Run("click Nerd");
		Assert.Equal(LanguageManager.Instance.GetText("Characters:Nerd"), Text("SkillSet/Character/characterName"));

		// The drag handle of Skill2 is dropped on Slot2, which puts Communicator after Copy in the
		// nerd's set, and the slot's label follows.
		Commands.Run("drag SkillSet/Character/Skill2/drag SkillSet/Character/Slot2");
		Assert.Equal(new[] { Config.Skills.uuids.Copy, Config.Skills.uuids.Communicator }, Character(Config.Character.uuids.Nerd).GetSkillSet());
		Assert.Equal(LanguageManager.Instance.GetText("Skills:Communicator"), Text("SkillSet/Character/Slot2/name"));

		// Next shows the cheerleader in the CharacterAlternative panel and removes the Character
		// panel. Previous returns to the nerd, whose free-point button opens the console on him.
		Commands.Run("click SkillSet/Next");
		PlayerLoop.Wait(1);
		Assert.Equal(LanguageManager.Instance.GetText("Characters:Cheerleader"), Text("SkillSet/CharacterAlternative/characterName"));
		Assert.False(Shown("SkillSet/Character"));
		Commands.Run("click SkillSet/Previous");
		PlayerLoop.Wait(1);
		Commands.Run("click SkillSet/Character/availableSkillPoint");
		PlayerLoop.Wait(1);
		Assert.Equal(LanguageManager.Instance.GetText("Characters:Nerd"), Text("ResearchLaboratory/Character/characterName"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void CraftingAGadgetUsesUpItsResources() {
		Club();
		// Amounts are read before crafting, so the checks hold whatever the starter resources are.
		// The workbench opens on XP Factor.
		int plastic = Amount(Config.Resource.uuids.Plastic);
		int ductTape = Amount(Config.Resource.uuids.DuctTape);
		Commands.Run("click GadgetWorkBench");
		Assert.Equal(LanguageManager.Instance.GetText("Gadgets:XPFactorName"), Text("GadgetWorkBench/headlineGadgetName"));
		// One XP Factor craft takes 20 plastic and 30 duct tape; for example, 100 duct tape
		// becomes 70. After a frame, the DuctTape label shows that new total.
		Commands.Run("click GadgetWorkBench/craftButton");
		PlayerLoop.RunFrames(1);
		Assert.Equal(1, StorageManager.Instance.GetGadgetStorage(Config.Gadget.uuids.XPFactor).GetAmount());
		Assert.Equal(plastic - 20, Amount(Config.Resource.uuids.Plastic));
		Assert.Equal(ductTape - 30, Amount(Config.Resource.uuids.DuctTape));
		Assert.Equal((ductTape - 30).ToString(), Text("GadgetWorkBench/Resources/DuctTape"));

		// Picking FatCat in the list switches the headline to that gadget's name.
		Commands.Run("click GadgetWorkBench/gadgetListContainer/Item-FatCat");
		Assert.Equal(LanguageManager.Instance.GetText("Gadgets:FatCatName"), Text("GadgetWorkBench/headlineGadgetName"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheWorkbenchUpgradeNeedsAHigherClubMoneyAndAConfirm() {
		Club(1000);
		Commands.Run("click GadgetWorkBench");
		// At club level 1, the button opens the info popup with the club-level error instead of a
		// confirm, and Alright closes it.
		Commands.Run("click GadgetWorkBench/upgradeButton");
		Assert.Equal(LanguageManager.Instance.GetText("Confirm:GadgetWorkBenchCheatersClubLevelErrorText"), Text("PopupManager/infoContainer/infoText"));
		Commands.Run("click PopupManager/infoContainer/Alright");

		Location(Config.Location.uuids.CheatersClub).Upgrade();
		// Once the club is upgraded, the button only asks. The workbench stays at level 1 until
		// Accept, which raises it to 2 and spends all 1000 dollars.
		Commands.Run("click GadgetWorkBench/upgradeButton");
		Assert.Equal(1, Location(Config.Location.uuids.GadgetWorkBench).GetLevel());
		Commands.Run("click PopupManager/confirmContainer/Accept");
		Assert.Equal(2, Location(Config.Location.uuids.GadgetWorkBench).GetLevel());
		Assert.Equal(0, ProgressStorage.Instance.GetDollar());

		// With no dollars left, the next upgrade shows the money error instead.
		Commands.Run("click GadgetWorkBench/upgradeButton");
		Assert.Equal(LanguageManager.Instance.GetText("Confirm:GadgetWorkBenchMoneyErrorText"), Text("PopupManager/infoContainer/infoText"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheWorkbenchLinksToTheDiaryAndTheShop() {
		Club();
		Commands.Run("click GadgetWorkBench");
		// The workbench is reopened through PopupManager before the shop link is tried.
		Commands.Run("click GadgetWorkBench/ToDiary");
		Assert.True(Shown("JanitorsDiary/IndexPage"));
		PopupManager.Instance.OpenGadgetWorkBench();
		// The shop link loads the high school map with the shop's Buy button showing. Three
		// seconds cover the scene load.
		Commands.Run("click GadgetWorkBench/Shop");
		PlayerLoop.Wait(3);
		Assert.Equal("HighschoolMap", Application.loadedLevelName);
		Assert.True(Shown("Shop/Buy"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheDiaryUpgradesTheClubAfterAConfirm() {
		Club(500);
		// Clicking the club location opens the diary on its index page.
		Commands.Run("click CheatersClub");
		Assert.Equal("Club Level: 1", Text("JanitorsDiary/IndexPage/clublevel"));
		Commands.Run("click JanitorsDiary/IndexPage/upgradeButton");
		// Accepting raises the club to level 2. The open page then shows the new level and a
		// second gadget spot, and the club scene gains TrophySpot3.
		Commands.Run("click PopupManager/confirmContainer/Accept");
		Assert.Equal(2, Location(Config.Location.uuids.CheatersClub).GetLevel());
		Assert.Equal("Club Level: 2", Text("JanitorsDiary/IndexPage/clublevel"));
		Assert.True(Shown("JanitorsDiary/Gadgets/Spot2"));
		Assert.True(Shown("TrophySpot3"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheDiaryShowsMetTeachersAndAnEpisodesMissionToReplay() {
		Club();
		// The met teacher and the B grade are saved before the diary is opened, so its pages see
		// them.
		ProgressStorage.Instance.AddMeetedTeacher("Distracted");
		MissionStorage mission = StorageManager.Instance.GetMissionStorage("MapTEST1");
		mission.SetGrade(Config.Mission.grades.B);
		mission.SaveStorage();
		Commands.Run("click CheatersClub");
		// The teacher page opens on the headmaster, so clicking Headmaster keeps the same name,
		// while clicking Distracted switches to that teacher.
		Commands.Run("click JanitorsDiary/Menu/Teacher");
		Assert.Equal("Mrs. Strickler", Text("JanitorsDiary/TeacherPage/teacherName"));
		Commands.Run("click JanitorsDiary/TeacherPage/Headmaster");
		Assert.Equal("Mrs. Strickler", Text("JanitorsDiary/TeacherPage/teacherName"));
		Commands.Run("click JanitorsDiary/TeacherPage/Distracted");
		Assert.Equal("Mr. Sloan", Text("JanitorsDiary/TeacherPage/teacherName"));

		// Chapter2 leaves the teacher page shown. Chapter1 then lists MapTEST1, whose page shows
		// the mission name and no cutscene header, since no cutscene was played.
		Commands.Run("click JanitorsDiary/Menu/Chapter2");
		Assert.True(Shown("JanitorsDiary/TeacherPage"));
		Commands.Run("click JanitorsDiary/Menu/Chapter1");
		Commands.Run("click JanitorsDiary/ChapterPage/scrollView/items/Item-MapTEST1");
		Assert.Equal(LanguageManager.Instance.GetText("Missions:MapTEST1Name"), Text("JanitorsDiary/ChapterPage/missionPage/missionName"));
		Assert.False(Shown("JanitorsDiary/ChapterPage/cutscenePage/cutscenePageHeader"));
		// Replay goes through the mission briefing. Accepting it loads the classroom and stores
		// MapTEST1 as the replay uuid.
		Commands.Run("click JanitorsDiary/ChapterPage/missionPage/Replay");
		PlayerLoop.RunFrames(1);
		Commands.Run("click MissionBriefing/acceptButton");
		PlayerLoop.RunFrames(5);
		Assert.Equal("Classroom", Application.loadedLevelName);
		Assert.Equal("MapTEST1", ProgressStorage.Instance.GetReplayUuid());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AWatchedCutsceneReplaysFromTheDiary() {
		Club();
		// A cutscene recorded as played is listed in chapter 1. Clicking it loads the
		// ComicCutscenes scene and stores its uuid for replay.
		ProgressStorage.Instance.AddPlayedComicCutscene("ComicCutscene01");
		Commands.Run("click CheatersClub");
		Commands.Run("click JanitorsDiary/Menu/Chapter1");
		Commands.Run("click JanitorsDiary/ChapterPage/cutscenePage/cutsceneContainer/Cutscene-ComicCutscene01");
		PlayerLoop.RunFrames(5);
		Assert.Equal("ComicCutscenes", Application.loadedLevelName);
		Assert.Equal("ComicCutscene01", ProgressStorage.Instance.GetReplayCutsceneUuid());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AnOwnedGadgetGoesIntoAClubSpotUntilAllAreReset() {
		Club();
		GadgetStorage discount = StorageManager.Instance.GetGadgetStorage(Config.Gadget.uuids.ConstructionDiscount);
		// One ConstructionDiscount owned makes it selectable for Spot1, which is spot id 0.
		// StartsWith lets the label carry text after the gadget's name.
		discount.AddAmount();
		Commands.Run("click CheatersClub");
		Commands.Run("click JanitorsDiary/Gadgets/Spot1");
		Commands.Run("click JanitorsDiary/Gadgets/Selection/itemContainer/Item-ConstructionDiscount");
		Assert.True(discount.IsInstalled());
		Assert.Equal(0, discount.GetSpotId());
		Assert.StartsWith(LanguageManager.Instance.GetText("Gadgets:ConstructionDiscountName"), Text("JanitorsDiary/Gadgets/Spot1/name/nameLabel"));

		// Once accepted, resetting all uninstalls the gadget and removes the spot's name object.
		Commands.Run("click JanitorsDiary/Gadgets/ResetAll");
		Commands.Run("click PopupManager/confirmContainer/Accept");
		Assert.False(discount.IsInstalled());
		Assert.False(Shown("JanitorsDiary/Gadgets/Spot1/name"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AMoneyOfferSellsItsResourcesOnlyForItsPrice() {
		Club();
		// The first offer costs money. With no dollars, accepting it leaves the chewing gum
		// unchanged.
		int gum = Amount(Config.Resource.uuids.ChewingGum);
		Commands.Run("click TubeMail");
		Commands.Run("click TubeMail/scrollContainer/Item1");
		Commands.Run("click TubeMail/acceptButton");
		Assert.Equal(gum, Amount(Config.Resource.uuids.ChewingGum));

		// With 80 dollars, Item2 and then Item1 are clicked to reselect the offer. Accepting it
		// adds 5 chewing gum and spends all 80 dollars.
		ProgressStorage.Instance.AddDollar(80);
		Commands.Run("click TubeMail/scrollContainer/Item2");
		Commands.Run("click TubeMail/scrollContainer/Item1");
		Commands.Run("click TubeMail/acceptButton");
		Assert.Equal(gum + 5, Amount(Config.Resource.uuids.ChewingGum));
		Assert.Equal(0, ProgressStorage.Instance.GetDollar());
		PlayerLoop.Wait(1);

		// The tube mail is reopened, and its Workbench link opens the workbench popup.
		Commands.Run("click TubeMail");
		Commands.Run("click TubeMail/Workbench");
		PlayerLoop.Wait(1);
		Assert.True(Shown("GadgetWorkBench/craftButton"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AnAcceptedMissionOffersExamPaysTheOffersResources() {
		Club();
		int ductTape = Amount(Config.Resource.uuids.DuctTape);
		Commands.Run("click TubeMail");
		// Accepting the offer shown first, the mission offer tubemail1, shows the new-mission
		// info.
		Commands.Run("click TubeMail/acceptButton");
		PlayerLoop.Wait(1);
		Assert.Equal(LanguageManager.Instance.GetText("Confirm:TubeMailNewMissionText"), Text("PopupManager/infoContainer/infoText"));

		LoadingScreenManager.Instance.Load(Config.Scene.uuids.HighschoolMap);
		PlayerLoop.RunFrames(5);
		// The ResourceRoom briefs the accepted offer's exam. After Start, the test sets Target1's
		// category A needs with 2 and runs two frames. After that, the offer's 5 duct tape are
		// paid and tubemail1 is done.
		Commands.Run("click ResourceRoom");
		Commands.Run("click MissionBriefing/acceptButton");
		PlayerLoop.RunFrames(5);
		Commands.Run("click StartButton");
		GameObject.Find("Target1").GetComponent<TestPointNeedsScript>().RecalculateTestPointNeeds(Config.Classroom.testPointCategories.A, 2);
		PlayerLoop.RunFrames(2);
		Assert.Equal(ductTape + 5, Amount(Config.Resource.uuids.DuctTape));
		Assert.True(StorageManager.Instance.GetTubeMailStorage("tubemail1").IsDone());
		TestGame.AssertNoErrors();
	}

	/// <summary>The offer as stored now.</summary>
	private static TubeMailStorage Mail(string uuid) {
		// Each call builds a new loader, so the flags read here follow the save made by a confirm,
		// not an object held from earlier.
		return new XMLTubeMailLoader().GetTubeMail(uuid);
	}

	private static int Offers(int chapter) {
		// This counts the chapter's offers that are available now, again through a new loader.
		return new XMLTubeMailLoader().GetTubeMailDictionary(chapter).GetAvailableTubeMails().Count;
	}

	[Fact]
	public void ASecondMissionOfferReplacesTheFirstOnlyWhenConfirmedAndTheMapOffersItsExam() {
		// Episode 1's five offers on hand: tubemail1 (Resource01), 3, 5, 6 and tubemail7 (Resource02).
		Club();
		// The first accept takes tubemail1, and its note is closed. The next accept brings up the
		// replace-mission confirm, and tubemail1 stays accepted until Accept moves the acceptance
		// to tubemail7.
		Commands.Run("click TubeMail");
		Assert.True(Shown("TubeMail/scrollContainer/Item4"));
		Commands.Run("click TubeMail/acceptButton");
		PlayerLoop.Wait(1);
		Commands.Run("click infoContainer/Alright");
		Commands.Run("click TubeMail");
		Commands.Run("click TubeMail/scrollContainer/Item3");
		Commands.Run("click TubeMail/acceptButton");
		Assert.Equal(LanguageManager.Instance.GetText("Confirm:TubeMailMissionText"), Text("PopupManager/confirmContainer/confirmText"));
		Assert.True(Mail("tubemail1").IsAccepted());
		Commands.Run("click confirmContainer/Accept");
		Assert.False(Mail("tubemail1").IsAccepted());
		Assert.True(Mail("tubemail7").IsAccepted());

		// The map's ResourceRoom then briefs tubemail7's Resource02 mission.
		LoadingScreenManager.Instance.Load(Config.Scene.uuids.HighschoolMap);
		PlayerLoop.RunFrames(5);
		Commands.Run("click ResourceRoom");
		Assert.Equal(LanguageManager.Instance.GetText("Missions:Resource02Name"), Text("MissionBriefing/missionName"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AResourceMissionsRewardPutsANewOfferInTheDoneOnesPlace() {
		// Accepted in the tube mail, as AnAcceptedMissionOffersExamPaysTheOffersResources does.
		Classroom.Start("Resource02", () => {
			// Before the classroom starts, this callback marks tubemail7 accepted and no longer
			// available. Chapter 1 therefore has one offer fewer than its limit of simultaneous
			// resource offers.
			TubeMailStorage accepted = Mail("tubemail7");
			accepted.SetAccepted(true);
			accepted.SetAvailable(false);
			accepted.SaveStorage();
		});
		Assert.Equal(Config.TubeMail.simultaneouslyAvailableResourceOffers[1] - 1, Offers(1));
		TestPointNeedsScript target = GameObject.Find("Target1").GetComponent<TestPointNeedsScript>();
		// Setting category A with 2 and B with 1, then running two frames, marks the offer done. A
		// new offer takes its place, so a limit of 5 goes from 4 back to 5.
		target.RecalculateTestPointNeeds(Config.Classroom.testPointCategories.A, 2);
		target.RecalculateTestPointNeeds(Config.Classroom.testPointCategories.B, 1);
		PlayerLoop.RunFrames(2);
		Assert.True(Mail("tubemail7").IsDone());
		Assert.Equal(Config.TubeMail.simultaneouslyAvailableResourceOffers[1], Offers(1));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void NextEpisodeBringsItsOwnOffers() {
		// A saved game at the end of episode 1 whose player bought episode 2.
		TestGame.SavedGame(1, 5, "ChapterPreviewFinished", 2);
		// Next chapter plus Accept starts episode 2. The loop then clicks through its six opening
		// skip buttons, waiting five frames after each.
		Commands.Run("click MainMenu/nextChapterButton");
		Commands.Run("click confirmContainer/Accept");
		PlayerLoop.Wait(1);
		// Past episode 2's opening cutscenes.
		foreach (string skip in new[] { "Skip", "SkipCutscene", "SkipCutscene", "SkipCutscene", "SkipCutscene", "Skip" }) {
			Commands.Run("click " + skip);
			PlayerLoop.RunFrames(5);
		}
		// The club is entered again with its tutorial info closed, as Club does, before the tube
		// mail is clicked.
		LoadingScreenManager.Instance.Load(Config.Scene.uuids.CheatersClub);
		PlayerLoop.RunFrames(10);
		Commands.Run("click TutorialInfo/close");
		PlayerLoop.Wait(1);
		Commands.Run("click TubeMail");
		// Episode 2 has exactly its limit of offers, and the list shows Item6 but no Item7.
		Assert.Equal(Config.TubeMail.simultaneouslyAvailableResourceOffers[2], Offers(2));
		Assert.True(Shown("TubeMail/scrollContainer/Item6"));
		Assert.False(Shown("TubeMail/scrollContainer/Item7"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AnUnlockedTrophyStandsOnItsSpotUntilTheSpotsAreCleared() {
		Club();
		TrophyStorage globe = StorageManager.Instance.GetTrophyStorage(Config.Achievements.trophyUUIDs.Globe);
		// An activated Globe is offered on TrophySpot0. Choosing it gives spot id 0 and puts the
		// globe's sprite on the spot.
		globe.SetActivated();
		Commands.Run("click TrophySpot0");
		Commands.Run("click TrophySpot/itemContainer/Item-Globe");
		Assert.Equal(0, globe.GetSpotId());
		Assert.Equal("CheatersClubTrophyGlobe", Commands.Find("TrophySpot0/uiSprite").GetComponent<UISprite>().spriteName);

		// Once accepted, clearing sets the spot id to -1 and removes the spot's sprite object.
		Commands.Run("click TrophySpot/Clear");
		Commands.Run("click PopupManager/confirmContainer/Accept");
		Assert.Equal(-1, globe.GetSpotId());
		Assert.False(Shown("TrophySpot0/uiSprite"));
		TestGame.AssertNoErrors();
	}
}
