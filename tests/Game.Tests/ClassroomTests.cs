using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

// The classroom mission (MapTEST1): the Nerd at (4,4) beside a charmed neutral at (4,5) with A2 B1,
// and a target at (4,6) that needs A2, then B1. Built through the start's scene table.
public class ClassroomTests
{
	private static void OpenMission() {
		TestGame.Fresh();
		TestGame.Boot();
		Singleton<GameManager>.Instance.SetMissionStorage(Singleton<StorageManager>.Instance.GetMissionStorage("MapTEST1"));
		Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.uuids.Classroom);
		PlayerLoop.RunFrames(5);
		Assert.Equal("Classroom", Application.loadedLevelName);
	}

	/// <summary>Opens the mission and taps GO.</summary>
	private static void StartMission() {
		OpenMission();
		Commands.Run("click StartButton");
		PlayerLoop.RunFrames(2);
		Assert.False(Singleton<GameManager>.Instance.IsPaused());
	}

	private static PopupMissionDebriefing Debriefing() {
		return Object.FindObjectOfType(typeof(PopupMissionDebriefing)) as PopupMissionDebriefing;
	}

	[Fact]
	public void AStarFindsTheShortestWayAroundTheDesks() {
		OpenMission();
		ArrayList path = Helper.GetMapTilePath(new Vector2(3, 5), new Vector2(5, 5));
		MapGridManagerIso grid = Singleton<MapGridManagerIso>.Instance;
		Vector2[] tiles = path.Cast<MapNode>().Select(node => grid.GetGridIndex(node.position)).Select(index => new Vector2(grid.GetRow(index), grid.GetColumn(index))).ToArray();

		Assert.Equal(new Vector2(3, 5), tiles.First());
		Assert.Equal(new Vector2(5, 5), tiles.Last());
		for (int i = 1; i < tiles.Length; i++) {
			Assert.Equal(1f, Mathf.Abs(tiles[i].x - tiles[i - 1].x) + Mathf.Abs(tiles[i].y - tiles[i - 1].y));
		}
		Assert.DoesNotContain(new Vector2(4, 5), tiles);
		Assert.DoesNotContain(new Vector2(4, 4), tiles);
		Assert.DoesNotContain(new Vector2(4, 6), tiles);
		Assert.Equal(7, tiles.Length);
		TestGame.AssertNoErrors();
	}

	/// <summary>A tap on the pupil's box, as the player touches it.</summary>
	private static void Tap(string name) {
		GameObject.Find(name).GetComponent<BoxCollider>().Bounds(out Vector3 min, out Vector3 max);
		Input.mousePosition = (min + max) / 2;
		Input.Press(0);
		PlayerLoop.RunFrame();
	}

	private static int Points(string name, Config.Classroom.testPointCategories category) {
		return GameObject.Find(name).GetComponent<TestPointScript>().currenTestPoints[category];
	}

	[Fact]
	public void CopiedPointsReachTheTargetThroughTheDistributionLink() {
		StartMission();
		GameObject nerd = GameObject.Find("Nerd");
		nerd.GetComponent<SkillCopyController>().Execute();
		Tap("Neutral1");
		PlayerLoop.Wait(5);
		// The reservoir takes only what the target's current need lacks: A2, not the B point.
		Assert.Equal(0, Points("Neutral1", Config.Classroom.testPointCategories.A));
		Assert.Equal(1, Points("Neutral1", Config.Classroom.testPointCategories.B));
		Assert.Equal(2, Points("Nerd", Config.Classroom.testPointCategories.A));
		Assert.Equal(2, nerd.GetComponent<ReservoirScript>().GetTestPoints()[Config.Classroom.testPointCategories.A]);

		nerd.GetComponent<SkillDistributionLinkController>().Execute();
		Tap("Neutral1");
		Tap("Target1");
		PlayerLoop.Wait(5);
		Assert.Equal(0, nerd.GetComponent<ReservoirScript>().GetTestPoints()[Config.Classroom.testPointCategories.A]);
		Assert.Equal(1, GameObject.Find("Target1").GetComponent<TestPointNeedsScript>().GetCurrentNeedRest()[0][Config.Classroom.testPointCategories.B]);
		Assert.False(Singleton<ClassroomManager>.Instance.IsGameOver());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void FillingEveryNeedOfTheTargetWinsTheMission() {
		StartMission();
		TestPointNeedsScript target = GameObject.Find("Target1").GetComponent<TestPointNeedsScript>();
		target.RecalculateTestPointNeeds(Config.Classroom.testPointCategories.A, 1);
		target.RecalculateTestPointNeeds(Config.Classroom.testPointCategories.A, 1);
		PlayerLoop.RunFrames(2);
		// The first need is filled; the second (B1) is still open.
		Assert.False(Singleton<ClassroomManager>.Instance.IsGameOver());

		target.RecalculateTestPointNeeds(Config.Classroom.testPointCategories.B, 1);
		PlayerLoop.RunFrames(2);
		Assert.True(Singleton<ClassroomManager>.Instance.IsGameOver());
		Assert.True(Singleton<ClassroomManager>.Instance.GetMissionGoals().Values.All(done => done));
		// Done within 60% of the mission time, without detentions: grade A.
		Assert.Equal("GRADE:A", Debriefing().stampSuccessful.text);
		Assert.Equal("", Debriefing().stampFailed.text);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheClockRunningOutEndsTheMissionAfterAFreeze() {
		StartMission();
		Singleton<ClassroomManager>.Instance.ToggleGameSpeed();
		// The Overtime gadget's freeze: the clock stands for 15 seconds of the 180.
		Singleton<ClassroomManager>.Instance.timerScript.FreezeTime(15);
		PlayerLoop.Wait(193f / 3);
		Assert.False(Singleton<ClassroomManager>.Instance.IsGameOver());

		PlayerLoop.Wait(3f / 3);
		Assert.True(Singleton<ClassroomManager>.Instance.IsGameOver());
		Assert.Equal(0f, Singleton<ClassroomManager>.Instance.timerScript.timer);
		Assert.Equal("", Debriefing().stampSuccessful.text);
		Assert.NotEqual("", Debriefing().stampFailed.text);
		TestGame.AssertNoErrors();
	}
}
