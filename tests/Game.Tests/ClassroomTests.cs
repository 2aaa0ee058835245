/*
 * Each fact drives a classroom mission through the statically imported Classroom helpers: Open
 * sets it up in the placement phase, with an optional prepare callback that writes storage before
 * it opens, and Start leaves it running after GO. Find, Get, Tile and Skill look up objects,
 * components, map coordinates and skills by name, and Commands.Run plays clicks, taps and drags on
 * object paths. At triple speed the facts divide game seconds by 3, so PlayerLoop.Wait counts
 * unscaled seconds, while RunFrame(s) steps single frames. Every fact ends with
 * TestGame.AssertNoErrors.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;
using static Classroom;
using Category = Config.Classroom.testPointCategories;
using Status = CharacterStatusScript.status;

// The classroom mission, jobs 40 to 60: built through the start's scene table and played through
// the scripts' own entry points (see Classroom.cs for the maps).
public class ClassroomTests
{
	/// <summary>
	/// Goes through the real start and the map first, then reopens every chapter-one mission in
	/// turn; each must have targets and a teacher, one goal per target, and wait paused for
	/// placement.
	/// </summary>
	[Fact]
	public void EveryChapterOneMissionOpensItsRoomInThePlacementPhase() {
		// As the player gets there: a room on the map, its mission's briefing, accept.
		TestGame.Fresh();
		TestGame.Boot();
		Commands.Run("click MathsRoom");
		Commands.Run("click MissionBriefing/acceptButton");
		PlayerLoop.RunFrames(5);
		Assert.Equal("Classroom", Application.loadedLevelName);
		Assert.Equal("MapTEST1", Find("ClassroomRendererManager/mapNameLabel").GetComponent<UILabel>().text);
		foreach (string mission in new XMLMissionLoader().GetMissions(1).GetAllMissions().Keys) {
			Open(mission);
			ClassroomRendererManager room = Singleton<ClassroomRendererManager>.Instance;
			Assert.NotEmpty(room.GetTargetPupils());
			Assert.NotEmpty(room.GetTeacher());
			Assert.Equal(room.GetTargetPupils().Count, Singleton<ClassroomManager>.Instance.GetMissionGoals().Count);
			Assert.True(Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.CheaterPlacement));
			Assert.True(Singleton<GameManager>.Instance.IsPaused());
			TestGame.AssertNoErrors();
		}
		// The last, the resource room, is drawn with the maths room's picture.
		Assert.Equal("MathsRoom", Find("Room").GetComponent<UITexture>().mainTexture.name);
	}

	[Fact]
	public void AStarFindsTheShortestWayAroundTheBlockedDesks() {
		Open();
		// A path from row 1 to row 6 along column 6, turned below from nodes into (row, column)
		// pairs through the grid index.
		ArrayList path = Helper.GetMapTilePath(new Vector2(1, 6), new Vector2(6, 6));
		MapGridManagerIso grid = Singleton<MapGridManagerIso>.Instance;
		Vector2[] tiles = path.Cast<MapNode>().Select(node => grid.GetGridIndex(node.position)).Select(index => new Vector2(grid.GetRow(index), grid.GetColumn(index))).ToArray();
		Assert.Equal(new Vector2(1, 6), tiles.First());
		Assert.Equal(new Vector2(6, 6), tiles.Last());
		// Each step moves exactly one tile up, down, left or right, so the path has no diagonal
		// steps.
		for (int i = 1; i < tiles.Length; i++) {
			Assert.Equal(1f, Mathf.Abs(tiles[i].x - tiles[i - 1].x) + Mathf.Abs(tiles[i].y - tiles[i - 1].y));
		}
		// Every desk blocks the way, as does the hidden blocked field at (0,0).
		Assert.DoesNotContain(new Vector2(2, 6), tiles);
		Assert.DoesNotContain(new Vector2(4, 6), tiles);
		// Eight tiles is seven steps: the straight way needs five, and going round the desks at
		// (2,6) and (4,6) adds one step out and one back.
		Assert.Equal(8, tiles.Length);
		Assert.True(Singleton<ClassroomRendererManager>.Instance.GetMap().GetTileScript(new Vector2(0, 0)).IsBlocked());
	}

	[Fact]
	public void CheatersArePlacedOnFreeDesksAndSwapped() {
		Open("MapTEST2");
		Vector2 first = Tile("EmptyPlace");
		Place("EmptyPlace", "Cheerleader");
		Assert.Equal(first, Tile("Cheerleader"));
		// GO stays off while a desk is free.
		Commands.Run("click StartButton");
		Assert.True(Singleton<GameManager>.Instance.IsPaused());
		// Two of the three desks are now taken, leaving the third.
		Place("EmptyPlace", "Nerd");
		// Dragged onto the last free desk, the Cheerleader frees hers.
		Vector2 third = Tile("EmptyPlace");
		Commands.Run("drag Cheerleader EmptyPlace");
		Assert.Equal(third, Tile("Cheerleader"));
		// Single fails unless exactly one free desk remains, and it must be the one the
		// Cheerleader first sat on.
		GameObject freed = GameObject.FindGameObjectsWithTag("EmptyPlace").Single();
		Assert.Equal(first, freed.GetComponent<PositionScript>().GetMapCoordinate());
		Place("EmptyPlace", "Jock");
		// Three cheaters fill all three desks.
		Assert.Empty(GameObject.FindGameObjectsWithTag("EmptyPlace"));

		// The Jock taken onto the Nerd's desk: the Nerd leaves, the Jock's desk is free again.
		Vector2 nerdDesk = Tile("Nerd");
		Vector2 nerdSeat = Singleton<PlaceManager>.Instance.GetPlaceCoordinate(Find("Nerd"));
		Place("Nerd", "Jock");
		Assert.Equal(nerdDesk, Tile("Jock"));
		// The seat grid, that links are routed by, holds him on his new seat.
		Assert.Equal(nerdSeat, Singleton<PlaceManager>.Instance.GetPlaceCoordinate(Find("Jock")));
		// Replaced, the Nerd is taken off the map rather than moved, so he is placed again on the
		// Jock's freed desk before GO.
		Assert.Null(Find("Nerd"));
		Place("EmptyPlace", "Nerd");
		Commands.Run("click StartButton");
		PlayerLoop.RunFrame();
		// With every desk taken, GO unpauses the game after one frame and the party counts the
		// three cheaters.
		Assert.False(Singleton<GameManager>.Instance.IsPaused());
		Assert.Equal(3, Singleton<ClassroomRendererManager>.Instance.GetPartyMember().Count);
		TestGame.AssertNoErrors();
	}

	/// <summary>
	/// Wins with the player's own moves only: no need is filled by hand.
	/// </summary>
	[Fact]
	public void AMissionIsWonByPlayAsTheReadmePlaysIt() {
		Open("MapTEST2");
		PlaceSquad();
		Commands.Run("click StartButton");
		PlayerLoop.RunFrames(2);
		// The Nerd copies Neutral1's answers from the aisle and links them from his desk over Neutral1 to Target1.
		Commands.Run("drag Nerd/mapTileCollider MapTile-2-5");
		PlayerLoop.Wait(1);
		foreach (string line in new[] { "tap Nerd", "tap RadialMenu/radialMenuPieceMiddleLeft", "tap Neutral1" }) {
			// Each command must reply with an empty string; any text it returns fails here and
			// shows as the difference.
			Assert.Equal("", Commands.Run(line));
		}
		// Eight seconds let the copy finish before the Nerd walks back to his desk at (2,4).
		PlayerLoop.Wait(8);
		Commands.Run("drag Nerd/mapTileCollider MapTile-2-4");
		PlayerLoop.Wait(1);
		foreach (string line in new[] { "tap Nerd", "tap RadialMenu/radialMenuPieceMiddle", "tap Neutral1", "tap Target1" }) {
			Assert.Equal("", Commands.Run(line));
		}
		// Ten seconds for the link to deliver; the win then shows on the debriefing stamp and is
		// kept in the mission storage as A+.
		PlayerLoop.Wait(10);
		Assert.Equal("GRADE:A+", Debriefing().stampSuccessful.text);
		Assert.Equal(Config.Mission.grades.APlus, Singleton<StorageManager>.Instance.GetMissionStorage("MapTEST2").GetGrade());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void ASecondSkillIsEquippedOnTheCardInItsTutorial() {
		// With Communicator learned before opening, the mission opens in tutorial 3.
		Open(prepare: () => {
			Singleton<StorageManager>.Instance.GetSkillStorage(Config.Skills.uuids.Communicator).SetLevel(1);
			Singleton<StorageManager>.Instance.GetSkillStorage(Config.Skills.uuids.Communicator).SaveStorage();
		});
		Assert.Equal(3, TutorialStorage.Instance.GetMissionNumber());
		Commands.Run("click TutorialManager/continueButton");
		Commands.Run("click CardContainer/NerdCard");
		// Clicking the card opens skill selection; two more continues lead to the drag into slot
		// 2, after which the Nerd's set is Copy then Communicator.
		Assert.True(Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillSelection));
		Commands.Run("click TutorialManager/continueButton");
		Commands.Run("click TutorialManager/continueButton");
		Commands.Run("drag SkillPanel2 NerdCard/SkillSlot2");
		Assert.Equal(new[] { Config.Skills.uuids.Copy, Config.Skills.uuids.Communicator }, Singleton<StorageManager>.Instance.GetCharacterStorage(Config.Character.uuids.Nerd).GetSkillSet());

		Commands.Run("click StartButton");
		// One frame after GO the skill is on the Nerd, tutorial 3 is stored as played and the
		// tutorial has ended.
		PlayerLoop.RunFrame();
		Assert.NotNull(Skill("Nerd", Config.Skills.uuids.Communicator));
		Assert.True(TutorialStorage.Instance.IsTutorialMissionPlayed("3"));
		Assert.False(Singleton<TutorialManager>.Instance.IsInTutorial());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AMissionGadgetIsDraggedIntoTheSlot() {
		// Kept outside the callback so the fact can check the same storage after opening.
		GadgetStorage overtime = null;
		Open(prepare: () => {
			overtime = Singleton<StorageManager>.Instance.GetGadgetStorage(Config.Gadget.uuids.Overtime);
			overtime.AddAmount(2);
			overtime.SaveStorage();
			ProgressStorage.Instance.SetFirstMissionGadgetCrafted(true);
		});
		Commands.Run("click CardContainer/GadgetCard");
		// Let go away from the slot, it stays in the panel.
		Commands.Run("drag GadgetPanel2 GadgetCard/GadgetSlot StartButton");
		// Released over StartButton, the drag's third argument, the gadget is not installed; the
		// drag without it ends on the slot and installs it.
		Assert.False(overtime.IsInstalled());
		Commands.Run("drag GadgetPanel2 GadgetCard/GadgetSlot");
		Assert.True(overtime.IsInstalled());
		// The gadget button shows the two bought.
		Assert.Equal("2", Get<GadgetScript>("Gadget").amount.text);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void GoStartsTheMission() {
		Start();
		Assert.True(Singleton<TouchStateManager>.Instance.IsIdle());
		Assert.True(Find("ProgressBar").activeSelf);
		Assert.Null(Find("StartButton"));
		Assert.Null(Find("CardContainer"));
		Assert.NotNull(Find("EffectTextstart"));
		// The Nerd always gets the distribution link, and keeps it in his set.
		Assert.NotNull(Skill("Nerd", Config.Skills.uuids.Copy));
		Assert.NotNull(Skill("Nerd", Config.Skills.uuids.DistributionLink));
		Assert.Contains(Config.Skills.uuids.DistributionLink, Singleton<StorageManager>.Instance.GetCharacterStorage(Config.Character.uuids.Nerd).GetSkillSet());
		Assert.NotNull(Skill("Janitor", Config.Skills.uuids.FireAlarm));
		Assert.False(Find("Janitor").GetComponent<JanitorCharacterController>().GetLeftSkillSlot().IsDisabled());
		// The teacher sets off after his time before action.
		Vector3 teacher = Find("Teacher1").transform.position;
		// Eight seconds is past the teacher's time before action, so his position has changed.
		PlayerLoop.Wait(8);
		Assert.NotEqual(teacher, Find("Teacher1").transform.position);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void ADrawnPathTakesTheCheaterFromHisDeskAndBack() {
		Start();
		// From the moment he starts moving off his desk the Jock leaves a JockEmptyPlace marker,
		// can be detected and spoils the no-leaving-desk record.
		Commands.Run("drag Jock/mapTileCollider MapTile-7-4");
		Assert.True(Get<CharacterMainController>("Jock").IsMoving());
		Assert.True(Find("JockEmptyPlace").activeSelf);
		Assert.True(Get<CharacterMainController>("Jock").IsDetectable());
		Assert.False(Singleton<ClassroomManager>.Instance.PlayedWithoutLeavingDesk());
		// Two seconds get him to (7,4), where he stops.
		PlayerLoop.Wait(2);
		Assert.Equal(new Vector2(7, 4), Tile("Jock"));
		Assert.False(Get<CharacterMainController>("Jock").IsMoving());

		// (6,4) is his own desk: sitting back down removes the marker and makes him undetectable
		// again.
		Commands.Run("drag Jock/mapTileCollider MapTile-6-4");
		PlayerLoop.Wait(1);
		Assert.Equal(new Vector2(6, 4), Tile("Jock"));
		Assert.Null(Find("JockEmptyPlace"));
		Assert.False(Get<CharacterMainController>("Jock").IsDetectable());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void ATapOnACheaterOpensHisSkillsOnTheRadialMenu() {
		Start();
		// By Neutral1, in the Copy's reach.
		Commands.Run("drag Nerd/mapTileCollider MapTile-2-5");
		PlayerLoop.Wait(1);
		// On the aisle tile the menu holds Copy on the middle-left piece and the distribution link
		// on the middle one; tapping a piece enters that skill's targeting state and closes the
		// menu.
		Commands.Run("tap Nerd");
		Assert.True(Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.RadialMenuOpen));
		Transform menu = Find("RadialMenu").transform;
		Assert.Equal("SkillCopy", menu.Find("radialMenuPieceMiddleLeft/icon").GetComponent<UISprite>().spriteName);
		Assert.Equal("SkillDistributionLink", menu.Find("radialMenuPieceMiddle/icon").GetComponent<UISprite>().spriteName);
		Commands.Run("tap RadialMenu/radialMenuPieceMiddleLeft");
		Assert.True(Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillCopy));
		Assert.Null(Find("RadialMenu"));
		TestGame.AssertNoErrors();
	}

	/// <summary>A piece lying over a box that the game raises (a placed cheater's, 900 deep) is the
	/// one tapped: beside the Nerd's desk, the Cheerleader's Charm piece lies over the Nerd.</summary>
	[Fact]
	public void ARadialMenuPieceOverARaisedBoxIsTapped() {
		Start();
		// Several tiles in one drag are waypoints of one path; three seconds bring her beside the
		// Nerd's desk.
		Commands.Run("drag Cheerleader/mapTileCollider MapTile-5-4 MapTile-5-5 MapTile-3-5");
		PlayerLoop.Wait(3);
		Commands.Run("tap Cheerleader");
		Commands.Run("tap RadialMenu/radialMenuPieceLeft");
		Assert.True(Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillCharm));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheJanitorsSlotSetsOffTheFireAlarmOnce() {
		Start();
		// One click sets off the alarm: a frame later Teacher1 is distracted and the slot is
		// disabled.
		Commands.Run("click Janitor/skillSlotLeft");
		PlayerLoop.RunFrame();
		Assert.True(Has("Teacher1", Status.Distracted));
		Assert.True(Find("Janitor").GetComponent<JanitorCharacterController>().GetLeftSkillSlot().IsDisabled());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheTeacherCatchesACheaterWalkingIntoHisView() {
		Start();
		// (8,4) lies in the teacher's view: 2.5 seconds in he is caught for one detention point,
		// and 1.5 later he is back on his desk (6,4) and no longer marked detected.
		Commands.Run("drag Jock/mapTileCollider MapTile-8-4");
		PlayerLoop.Wait(2.5f);
		Assert.Equal(1, Singleton<DetentionPointsManager>.Instance.GetDetentionPoints());
		Assert.NotNull(Find("EffectTextCaught"));
		PlayerLoop.Wait(1.5f);
		Assert.Equal(new Vector2(6, 4), Tile("Jock"));
		Assert.False(Get<CharacterMainController>("Jock").IsDetected());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheTeachersPetWarnsThenWatchesAndCatches() {
		// MapTEST3 has a teacher's pet: its cone is off at first and on by 4.5 seconds, which
		// already counts as having activated; the Jock walking to (7,6) then costs a detention
		// point.
		Start("MapTEST3");
		TeachersPetScript pet = Get<TeachersPetScript>("TeacherPet1");
		Assert.False(pet.ViewCone.activeSelf);
		PlayerLoop.Wait(4.5f);
		Assert.True(pet.ViewCone.activeSelf);
		Assert.False(pet.PlayedWithOutActivating());
		Commands.Run("drag Jock/mapTileCollider MapTile-7-6");
		PlayerLoop.Wait(2);
		Assert.Equal(1, Singleton<DetentionPointsManager>.Instance.GetDetentionPoints());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheThirdDetentionPointFailsTheMission() {
		Start();
		DetentionPointsManager detention = Singleton<DetentionPointsManager>.Instance;
		// Two points leave the mission running; the third ends it at once, with no frame run,
		// stamps F and lights all three point icons.
		detention.AddDetentionPoints(1);
		detention.AddDetentionPoints(1);
		Assert.False(Singleton<ClassroomManager>.Instance.IsGameOver());
		detention.AddDetentionPoints(1);
		Assert.True(Singleton<ClassroomManager>.Instance.IsGameOver());
		Assert.Equal("GRADE:F", Debriefing().stampFailed.text);
		Assert.Equal(new[] { true, true, true }, new[] { 1, 2, 3 }.Select(i => Find("DetentionPoints/DetentionPoint" + i).activeSelf));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void FillingEveryNeedOfTheTargetWinsTheMission() {
		Start();
		TestPointNeedsScript target = Get<TestPointNeedsScript>("Target1");
		// Target1 needs 2 A points, then 1 B point: these two A points fill the first need, and
		// the B point below fills the second, which wins.
		target.RecalculateTestPointNeeds(Category.A, 1);
		target.RecalculateTestPointNeeds(Category.A, 1);
		PlayerLoop.RunFrames(2);
		// The first need is filled; the second (B1) is still open.
		Assert.False(Singleton<ClassroomManager>.Instance.IsGameOver());
		target.RecalculateTestPointNeeds(Category.B, 1);
		PlayerLoop.RunFrames(2);
		Assert.True(Singleton<ClassroomManager>.Instance.IsGameOver());
		Assert.True(Singleton<ClassroomManager>.Instance.GetMissionGoals().Values.All(done => done));
		// Done with more than 60% of the mission time left, without detentions: grade A+.
		Assert.Equal("GRADE:A+", Debriefing().stampSuccessful.text);
		Assert.Equal("", Debriefing().stampFailed.text);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheClockRunningOutEndsTheMissionAfterAFreeze() {
		Start();
		Commands.Run("click SpeedButton");
		Assert.Equal(3f, Time.timeScale);
		// The Overtime gadget's freeze: the clock stands for 15 seconds of the 180.
		Singleton<ClassroomManager>.Instance.timerScript.FreezeTime(15);
		// Trace: 180 clock seconds plus 15 frozen run out 195 game seconds after the start; at
		// triple speed 193/3 real seconds are 193 game seconds, 2 short, and 3/3 more make 196,
		// past the end.
		PlayerLoop.Wait(193f / 3);
		Assert.False(Singleton<ClassroomManager>.Instance.IsGameOver());
		PlayerLoop.Wait(3f / 3);
		Assert.True(Singleton<ClassroomManager>.Instance.IsGameOver());
		// The end sets the time scale back to 1 and the clock stops at exactly 0; only the failed
		// stamp has text.
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0f, Singleton<ClassroomManager>.Instance.timerScript.timer);
		Assert.Equal("", Debriefing().stampSuccessful.text);
		Assert.NotEqual("", Debriefing().stampFailed.text);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheTargetsBubbleShowsWhatHeStillNeeds() {
		Start();
		TestPointNeedUIScript bubble = Get<TestPointNeedUIScript>("Target1");
		// Three seconds before it asks, two for its call for help.
		PlayerLoop.Wait(4.8f);
		// Trace: 3 seconds before asking plus 2 for the call for help make 5, so the bubble is
		// hidden at 4.8 and shown at 5.2.
		Assert.False(bubble.container.gameObject.activeSelf);
		PlayerLoop.Wait(0.4f);
		Assert.True(bubble.container.gameObject.activeSelf);
		// The bubble shows only the first need, 2 of category A with 2 still to give; the B need
		// stays hidden.
		Assert.Equal("2", bubble.categoryANeed.text);
		Assert.Equal("2", bubble.categoryANeedRest.text);
		Assert.False(bubble.categoryBNeed.gameObject.activeSelf);
		// A dot a need: two needs.
		Assert.Equal(new[] { true, true, false }, bubble.dotList.Select(dot => dot.gameObject.activeSelf));
		// One A point lowers only the rest, to 1.
		Get<TestPointNeedsScript>("Target1").RecalculateTestPointNeeds(Category.A, 1);
		Assert.Equal("1", bubble.categoryANeedRest.text);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void ACharmWearsOffAfterItsDuration() {
		// Learn gives the Cheerleader Charm before opening; Execute starts the skill and the tap
		// on Neutral2 picks its target.
		Start(prepare: () => Learn(Config.Character.uuids.Cheerleader, Config.Skills.uuids.Charm));
		Commands.Run("drag Cheerleader/mapTileCollider MapTile-4-5");
		PlayerLoop.Wait(1);
		Skill("Cheerleader", Config.Skills.uuids.Charm).Execute();
		Commands.Run("tap Neutral2");
		// Eight seconds for the charm to take hold: Neutral2 then shows 1 point of category A.
		PlayerLoop.Wait(8);
		CharmingScript neutral = Get<CharmingScript>("Neutral2");
		Assert.True(neutral.IsCharmed());
		Assert.True(neutral.testPoints.activeSelf);
		Assert.Equal("1", Get<TestPointScript>("Neutral2").categoryALabel.text);
		// Charm level 1 lasts 120 seconds.
		Commands.Run("click SpeedButton");
		// 118 and then 3 more game seconds at triple speed bracket the end of the charm; once
		// over, its points are 0 and the points display is hidden.
		PlayerLoop.Wait(118f / 3);
		Assert.True(neutral.IsCharmed());
		PlayerLoop.Wait(3f / 3);
		Assert.False(neutral.IsCharmed());
		Assert.Equal(0, neutral.GetCurrentCharmingPoints());
		Assert.False(neutral.testPoints.activeSelf);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheInstalledGadgetsFreezeTheClockOrTakeBackADetention() {
		Start(prepare: () => {
			GadgetStorage overtime = Singleton<StorageManager>.Instance.GetGadgetStorage(Config.Gadget.uuids.Overtime);
			overtime.AddAmount(1);
			overtime.SetInstalled(true);
			overtime.SaveStorage();
		});
		// The Overtime click stops the clock: ten seconds later it has not moved, and the one
		// gadget is spent in storage and on the label.
		Commands.Run("click Gadget");
		float left = Singleton<ClassroomManager>.Instance.timerScript.timer;
		PlayerLoop.Wait(10);
		Assert.Equal(left, Singleton<ClassroomManager>.Instance.timerScript.timer);
		Assert.Equal(0, Singleton<StorageManager>.Instance.GetGadgetStorage(Config.Gadget.uuids.Overtime).GetAmount());
		Assert.Equal("0", Get<GadgetScript>("Gadget").amount.text);

		// A second Start opens the mission anew, this time with UndoDetection installed.
		Start(prepare: () => {
			GadgetStorage undo = Singleton<StorageManager>.Instance.GetGadgetStorage(Config.Gadget.uuids.UndoDetection);
			undo.AddAmount(1);
			undo.SetInstalled(true);
			undo.SaveStorage();
		});
		// Usable only once there is a detention to take back.
		Commands.Run("click Gadget");
		// With no detention point yet, the click spends nothing.
		Assert.Equal(1, Singleton<StorageManager>.Instance.GetGadgetStorage(Config.Gadget.uuids.UndoDetection).GetAmount());
		Singleton<DetentionPointsManager>.Instance.AddDetentionPoints(1);
		// With one point, the click takes it back and hides the first icon.
		Commands.Run("click Gadget");
		Assert.Equal(0, Singleton<DetentionPointsManager>.Instance.GetDetentionPoints());
		Assert.False(Find("DetentionPoints").transform.Find("DetentionPoint1").gameObject.activeSelf);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void RestartingOpensTheMissionAnew() {
		Start();
		// No RestartButton is shown while the mission runs, so Restart is called on the manager.
		Assert.Null(Find("RestartButton"));
		PlayerLoop.Wait(5);
		Singleton<ClassroomManager>.Instance.Restart();
		PlayerLoop.RunFrames(5);
		// Restart reloads the classroom: paused for placement again, the clock back at its full
		// 180 and GO shown.
		Assert.Equal("Classroom", Application.loadedLevelName);
		Assert.True(Singleton<GameManager>.Instance.IsPaused());
		Assert.Equal(180f, Singleton<ClassroomManager>.Instance.timerScript.timer);
		Assert.NotNull(Find("StartButton"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheDebriefingRewardsAFirstPass() {
		// XPFactor is installed so the debriefing has a mission gadget to use up.
		Start(prepare: () => {
			GadgetStorage xp = Singleton<StorageManager>.Instance.GetGadgetStorage(Config.Gadget.uuids.XPFactor);
			xp.AddAmount(1);
			xp.SetInstalled(true);
			xp.SaveStorage();
		});
		int dollars = ProgressStorage.Instance.GetDollar();
		Singleton<DetentionPointsManager>.Instance.AddDetentionPoints(1);
		Get<TestPointNeedsScript>("Target1").RecalculateTestPointNeeds(Category.A, 2);
		Get<TestPointNeedsScript>("Target1").RecalculateTestPointNeeds(Category.B, 1);
		MissionStorage mission = Singleton<GameManager>.Instance.GetMissionStorage();
		// No frame runs after the last need, so filling it finishes the mission and pays out
		// within the call.
		Assert.True(mission.IsDone());
		// One detention point: grade B.
		Assert.Equal(Config.Mission.grades.B, mission.GetGrade());
		// The dollars gained equal the mission's money, and the Jock and the Cheerleader got the
		// same experience.
		Assert.True(ProgressStorage.Instance.GetDollar() > dollars);
		Assert.Equal(ProgressStorage.Instance.GetDollar() - dollars, mission.GetMoney());
		int xp = Singleton<StorageManager>.Instance.GetCharacterStorage(Config.Character.uuids.Jock).GetExperience();
		Assert.True(xp > 0);
		Assert.Equal(xp, Singleton<StorageManager>.Instance.GetCharacterStorage(Config.Character.uuids.Cheerleader).GetExperience());
		// The mission gadget is used up.
		Assert.Equal(0, Singleton<StorageManager>.Instance.GetGadgetStorage(Config.Gadget.uuids.XPFactor).GetAmount());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void ABetterReplayFromTheDiaryOverwritesTheGrade() {
		// A C grade is already stored for MapTEST1 and the replay uuid points at it, as for a
		// replay from the diary.
		Start(prepare: () => {
			MissionStorage played = Singleton<StorageManager>.Instance.GetMissionStorage("MapTEST1");
			played.SetGrade(Config.Mission.grades.C);
			played.SaveStorage();
			ProgressStorage.Instance.SetReplayUuid("MapTEST1");
		});
		// Done with less than 60% of the time left: grade A.
		Commands.Run("click SpeedButton");
		// Trace: 75 game seconds of 180 leave 105, about 58%, below the 60% that A+ needs, so the
		// grade is A.
		PlayerLoop.Wait(75f / 3);
		Get<TestPointNeedsScript>("Target1").RecalculateTestPointNeeds(Category.A, 2);
		Get<TestPointNeedsScript>("Target1").RecalculateTestPointNeeds(Category.B, 1);
		MissionStorage mission = Singleton<StorageManager>.Instance.GetMissionStorage("MapTEST1");
		// The new A replaces the stored C, which is kept as the old grade.
		Assert.Equal(Config.Mission.grades.A, mission.GetGrade());
		Assert.Equal(Config.Mission.grades.C, mission.GetOldGrade());
		Assert.Equal("MapTEST1", ProgressStorage.Instance.GetLastPlayedMissionName());
		// A replay shows no debriefing and goes back to the club within three frames.
		Assert.Null(Debriefing());
		PlayerLoop.RunFrames(3);
		Assert.Equal("CheatersClub", Application.loadedLevelName);
	}

	[Fact]
	public void TheFirstTutorialPlacesTheSquadAndStartsTheMission() {
		// Opens the first tutorial mission at step 3, part 1; Bubble returns the tutorial bubble's
		// text, compared with the LanguageManager texts.
		Open("cc_tut01", () => {
			TutorialStorage.Instance.SetMissionNumber(1);
			TutorialStorage.Instance.SetStepNumber(3);
			TutorialStorage.Instance.SetPartNumber(1);
		});
		Assert.Equal(Singleton<LanguageManager>.Instance.GetText("Tutorial:Text_4_3_1"), Bubble());
		Commands.Run("click TutorialManager/continueButton");
		PlaceSquad();
		Assert.Equal(Singleton<LanguageManager>.Instance.GetText("Tutorial:Text_4_3_22"), Bubble());
		Commands.Run("click StartButton");
		PlayerLoop.RunFrame();
		Assert.False(Singleton<GameManager>.Instance.IsPaused());
		// GO moves the tutorial on to step 4 and its first text.
		Assert.Equal(4, TutorialStorage.Instance.GetStepNumber());
		Assert.Equal(Singleton<LanguageManager>.Instance.GetText("Tutorial:Text_1_1_1"), Bubble());
		// The janitor's avatar also says when the squad is ready.
		Find("JanitorAvatar").GetComponent<JanitorAvatarScript>().SetSpeachBubble(true, JanitorAvatarScript.state.PlacementDone);
		Assert.Equal("Ready!", Bubble());
		TestGame.AssertNoErrors();
	}
}
