/*
 * Uses the Classroom helpers to run each player skill on a freshly started level and check the
 * state it leaves after set stretches of game time. A test calls Start, which takes an optional
 * map name and a prepare callback that can teach an extra skill. It then fires the skill with
 * Execute or a skill-slot click and issues taps, drags and clicks as text commands.
 * PlayerLoop.Wait advances frames so timers run, and the waits sit just short of or just past a
 * skill's durations so the asserts check both sides of each boundary. Every test ends by calling
 * TestGame.AssertNoErrors.
 */
using UnityEngine;
using Xunit;
using static Classroom;
using Category = Config.Classroom.testPointCategories;
using Character = Config.Character.uuids;
using Skills = Config.Skills.uuids;
using Status = CharacterStatusScript.status;

// The player skills, jobs 61 to 78, each used through its controller's Execute (as the radial menu
// and the janitor's slots call it) on MapTEST1 (see Classroom.cs), level 1.
public class SkillTests
{
	/// <summary>
	/// Cooldown asserts compare against this reading, so it has to be taken right after the skill
	/// fires.
	/// </summary>
	private static float Now() {
		return Singleton<TimeManager>.Instance.GetTime(true);
	}

	/// <summary>
	/// Reads one category of the cheater's reservoir, category A when none is given, which is the
	/// category the copy and drone asserts track.
	/// </summary>
	private static int Reservoir(string cheater, Category category = Category.A) {
		return Get<ReservoirScript>(cheater).GetTestPoints()[category];
	}

	[Fact]
	public void ABlowtubeDartDistractsTheTeacherAfterItsFlight() {
		Start();
		Skill("Jock", Skills.Blowtube).Execute();
		// The dart is still in flight right after the tap, so the status is not set yet; it
		// appears within the half-second wait below.
		Commands.Run("tap Teacher1");
		Assert.False(Has("Teacher1", Status.Distracted));
		// The last argument compares the two values rounded to one decimal place, so the frames
		// between firing and this read don't fail it.
		Assert.Equal(Now() + 20, Skill("Jock", Skills.Blowtube).GetCooldownUntil(), 1);
		PlayerLoop.Wait(0.5f);
		Assert.True(Has("Teacher1", Status.Distracted));
		Assert.NotNull(Find("EffectTexthit"));
		// Distracted for 10 seconds.
		PlayerLoop.Wait(10);
		// The status was set at most 0.5 s after the tap, so 10.5 s after the tap the 10-second
		// distraction has run out.
		Assert.False(Has("Teacher1", Status.Distracted));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void CopiedPointsReachTheTargetThroughTheDistributionLink() {
		Start();
		Commands.Run("drag Nerd/mapTileCollider MapTile-2-5");
		// The one-second wait lets the dragged walk end before the skill is used, and the later
		// skills in this file wait after a drag in the same way.
		PlayerLoop.Wait(1);
		Skill("Nerd", Skills.Copy).Execute();
		Commands.Run("tap Neutral1");
		PlayerLoop.Wait(5);
		// The reservoir takes only what the target's current need lacks: A2, not the B point.
		Assert.Equal(0, Points("Neutral1"));
		Assert.Equal(1, Points("Neutral1", Category.B));
		Assert.Equal(2, Points("Nerd"));
		// The two A points taken from Neutral1 now sit in the Nerd's reservoir.
		Assert.Equal(2, Reservoir("Nerd"));

		Commands.Run("drag Nerd/mapTileCollider MapTile-2-4");
		PlayerLoop.Wait(1);
		Skill("Nerd", Skills.DistributionLink).Execute();
		Commands.Run("tap Neutral1");
		// The two taps pick the link's ends, Neutral1 first and Target1 second.
		Commands.Run("tap Target1");
		// Its button pauses the link and resumes it.
		Commands.Run("click Nerd/distributionLinkButtonContainer/ResumePause");
		Assert.True(SkillDistributionLinkController.Instance.IsPaused());
		PlayerLoop.Wait(3);
		// While the link is paused for three seconds, nothing leaves the reservoir.
		Assert.Equal(2, Reservoir("Nerd"));
		Commands.Run("click Nerd/distributionLinkButtonContainer/ResumePause");
		Assert.False(SkillDistributionLinkController.Instance.IsPaused());
		PlayerLoop.Wait(5);
		Assert.Equal(0, Reservoir("Nerd"));
		// Once resumed, the link delivers both A points, and Target1's first current need still
		// lacks only its one B point.
		Assert.Equal(1, Get<TestPointNeedsScript>("Target1").GetCurrentNeedRest()[0][Category.B]);
		// Delivering these points does not end the level.
		Assert.False(Singleton<ClassroomManager>.Instance.IsGameOver());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void CharmAddsPointsEachIntervalUntilThePupilIsCharmed() {
		Start();
		Commands.Run("drag Cheerleader/mapTileCollider MapTile-4-5");
		PlayerLoop.Wait(1);
		Skill("Cheerleader", Skills.Charm).Execute();
		Commands.Run("tap Neutral2");
		Assert.True(Get<CharacterMainController>("Cheerleader").IsCheating());
		PlayerLoop.Wait(1.6f);
		Assert.Equal(2, Get<CharmingScript>("Neutral2").GetCurrentCharmingPoints());
		PlayerLoop.Wait(4.5f);
		Assert.False(Get<CharmingScript>("Neutral2").IsCharmed());
		PlayerLoop.Wait(1.5f);
		// The charm completes between 6.1 s (1.6 + 4.5) and 7.6 s after the tap.
		Assert.True(Get<CharmingScript>("Neutral2").IsCharmed());
		Assert.False(Get<CharacterMainController>("Cheerleader").IsCheating());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheFireAlarmDistractsTeacherAndPet() {
		// MapTEST3 places both the teacher and the pet, and this test calls the Janitor's fire
		// alarm there without teaching it in a prepare callback.
		Start("MapTEST3");
		Skill("Janitor", Skills.FireAlarm).Execute();
		Assert.True(Has("Teacher1", Status.Distracted));
		Assert.True(Has("TeacherPet1", Status.Distracted));
		Assert.False(Skill("Janitor", Skills.FireAlarm).IsUsable());
		// For 15 seconds.
		PlayerLoop.Wait(15.2f);
		Assert.False(Has("Teacher1", Status.Distracted));
		Assert.False(Has("TeacherPet1", Status.Distracted));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheCommunicatorFillsTheReservoirOrFailsAfterTheDialUp() {
		Start(prepare: () => Learn(Character.Nerd, Skills.Communicator));
		Rolls(lowest: true);
		Skill("Nerd", Skills.Communicator).Execute();
		// The cooldown counts from the end of the 5-second dial-up rather than from the use. If
		// Now() reads 100, dialled is 105, and the cooldown ends at 165 on success or at 135 on
		// failure.
		float dialled = Now() + 5;
		// The Nerd stays blocked while the Communicator object exists, and both end when the
		// dial-up ends.
		Assert.True(Get<CharacterMainController>("Nerd").IsBlocked());
		Assert.NotNull(Find("Communicator(Clone)"));
		PlayerLoop.Wait(5.1f);
		// Success: what the targets need, and the cooldown lengthened by 15 seconds.
		Assert.Equal(2, Reservoir("Nerd"));
		Assert.Equal(dialled + 45 + 15, Skill("Nerd", Skills.Communicator).GetCooldownUntil(), 1);
		Assert.False(Get<CharacterMainController>("Nerd").IsBlocked());
		Assert.Null(Find("Communicator(Clone)"));

		// Calling Start again resets the level, so the failure case begins with an empty reservoir
		// and a fresh cooldown.
		Start(prepare: () => Learn(Character.Nerd, Skills.Communicator));
		Rolls(lowest: false);
		Skill("Nerd", Skills.Communicator).Execute();
		dialled = Now() + 5;
		PlayerLoop.Wait(5.1f);
		Assert.Equal(0, Reservoir("Nerd"));
		Assert.NotNull(Find("EffectAnimationReservoirFailed"));
		Assert.Equal(dialled + 45 - 15, Skill("Nerd", Skills.Communicator).GetCooldownUntil(), 1);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheTimeBanditSlowsTimeAndDelaysDetection() {
		Start(prepare: () => Learn(Character.Janitor, Skills.TimeBandit));
		// The learned skill sits in the Janitor's right slot and is fired by clicking that slot,
		// as the Janitor's other learned skills are below.
		Commands.Run("click Janitor/skillSlotRight");
		Assert.Equal(3f, Singleton<ClassroomManager>.Instance.GetDelayedDetection());
		PlayerLoop.Wait(5);
		// Five seconds in, time runs at 0.4, checked to three decimal places.
		Assert.Equal(0.4f, Time.timeScale, 3);
		// 15 seconds of real time, then time speeds up again.
		PlayerLoop.Wait(15);
		Assert.Equal(1f, Time.timeScale);
		// Twenty seconds after use, both the slowed time and the delayed detection have ended.
		Assert.False(Singleton<ClassroomManager>.Instance.IsDetectionDelayed());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void ASignalLuresTheTeacherToTheJock() {
		Start(prepare: () => Learn(Character.Jock, Skills.Signal));
		Skill("Jock", Skills.Signal).Execute();
		Commands.Run("tap Teacher1");
		Assert.True(Get<CharacterMainController>("Jock").IsBlocked());
		PlayerLoop.Wait(12);
		// The teacher stands on the tile below the Jock, distracted.
		Assert.Equal(new Vector2(6, 5), Tile("Teacher1"));
		Assert.True(Has("Teacher1", Status.Distracted));
		Assert.True(Has("Teacher1", Status.Signal));
		// Fifteen seconds later he walks back to where he left his round, and takes it up again.
		Assert.True(Until(() => !Get<TeacherScript>("Teacher1").IsInterrupted(), 15));
		Assert.Equal(new Vector2(10, 2), Tile("Teacher1"));
		Assert.False(Get<CharacterMainController>("Jock").IsBlocked());
		PlayerLoop.Wait(6);
		// Six seconds after he is back at (10, 2) he has left that tile, which shows that his
		// round goes on.
		Assert.NotEqual(new Vector2(10, 2), Tile("Teacher1"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AThreatCharmsThePupilAfterOneInterval() {
		Start(prepare: () => Learn(Character.Cheerleader, Skills.Threaten));
		Commands.Run("drag Cheerleader/mapTileCollider MapTile-4-5");
		PlayerLoop.Wait(1);
		Skill("Cheerleader", Skills.Threaten).Execute();
		Commands.Run("tap Neutral2");
		// The charm lands between 1.9 s and 2.1 s after the tap, so it takes one interval.
		PlayerLoop.Wait(1.9f);
		Assert.False(Get<CharmingScript>("Neutral2").IsCharmed());
		PlayerLoop.Wait(0.2f);
		Assert.True(Get<CharmingScript>("Neutral2").IsCharmed());
		Assert.True(Get<CharmingScript>("Neutral2").IsThreaten());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheSneezeShockwaveDistractsTeacherAndPetInRange() {
		Start("MapTEST3", () => Learn(Character.Jock, Skills.Sneeze));
		Skill("Jock", Skills.Sneeze).Execute();
		Assert.True(Get<CharacterMainController>("Jock").IsBlocked());
		// The sneeze reaches both teacher and pet within three seconds, and the Jock is free to
		// act again by then.
		PlayerLoop.Wait(3);
		Assert.True(Has("Teacher1", Status.Distracted));
		Assert.True(Has("TeacherPet1", Status.Distracted));
		Assert.False(Get<CharacterMainController>("Jock").IsBlocked());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AGroupCharmCharmsEveryFreePupilInRange() {
		Start(prepare: () => Learn(Character.Cheerleader, Skills.GroupCharm));
		Commands.Run("drag Cheerleader/mapTileCollider MapTile-4-5");
		PlayerLoop.Wait(1);
		Skill("Cheerleader", Skills.GroupCharm).Execute();
		// One point each 1.5 seconds, ten to a charm.
		PlayerLoop.Wait(13.6f);
		Assert.False(Get<CharmingScript>("Neutral2").IsCharmed());
		PlayerLoop.Wait(2);
		Assert.True(Get<CharmingScript>("Neutral2").IsCharmed());
		Assert.False(Get<CharacterMainController>("Cheerleader").IsCheating());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void BribingRainsMoneyAndCharmsThePupil() {
		Start(prepare: () => Learn(Character.Cheerleader, Skills.Bribing));
		Skill("Cheerleader", Skills.Bribing).Execute();
		Commands.Run("tap Neutral2");
		Assert.True(Get<CharacterMainController>("Cheerleader").IsBlocked());
		PlayerLoop.Wait(1.1f);
		Assert.NotNull(Find("Money(Clone)"));
		// Three points each 1.5 seconds.
		PlayerLoop.Wait(5);
		Assert.True(Get<CharmingScript>("Neutral2").IsCharmed());
		Assert.False(Get<CharacterMainController>("Cheerleader").IsBlocked());
		PlayerLoop.Wait(1.1f);
		Assert.Null(Find("Money(Clone)"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void DiscoveryCharmsEveryPupilForItsDuration() {
		Start(prepare: () => Learn(Character.Janitor, Skills.Discovery));
		Commands.Run("click Janitor/skillSlotRight");
		Assert.NotNull(Find("DiscoveryWaves"));
		PlayerLoop.Wait(1.6f);
		Assert.True(Get<CharmingScript>("Neutral2").IsCharmed());
		PlayerLoop.Wait(15);
		// Charms from Discovery end when it ends, 16.6 s after use in total.
		Assert.False(Get<CharmingScript>("Neutral2").IsCharmed());
		// The permanently charmed pupil stays so.
		Assert.True(Get<CharmingScript>("Neutral1").IsCharmed());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AFireCrackerIsDroppedPickedUpAndSetOffAtTheTeacher() {
		Start(prepare: () => Learn(Character.Jock, Skills.FireCracker));
		// The teacher looks around three seconds before he sets off.
		Rolls(lowest: false);
		ISkillController cracker = Skill("Jock", Skills.FireCracker);
		// The skill is unusable at the start and usable once the Jock has walked the drag below.
		Assert.False(cracker.IsUsable());
		// By the teacher's way, left before he comes.
		Commands.Run("drag Jock/mapTileCollider MapTile-7-4 MapTile-7-5 MapTile-8-5 MapTile-8-6 MapTile-9-6");
		PlayerLoop.Wait(2.6f);
		Assert.True(cracker.IsUsable());
		cracker.Execute();
		// Using the skill drops a cracker, lowers the charge from 3 to 2 and makes the skill
		// unusable until the cracker is picked up again.
		Assert.Equal(2, cracker.GetCharge());
		Assert.False(cracker.IsUsable());
		Commands.Run("click FireCracker(Clone)");
		PlayerLoop.Wait(0.8f);
		Assert.Equal(3, cracker.GetCharge());
		cracker.Execute();
		PlayerLoop.Wait(0.8f);
		Commands.Run("drag Jock/mapTileCollider MapTile-8-6 MapTile-8-5 MapTile-7-5 MapTile-7-4 MapTile-6-4");
		// The teacher walks by; the button appears and sets the cracker off.
		PlayerLoop.Wait(4);
		Commands.Run("click FireCracker(Clone)/useButton");
		// One frame lets the click take effect before the asserts.
		PlayerLoop.RunFrame();
		Assert.True(Has("Teacher1", Status.Distracted));
		Assert.Null(Find("FireCracker(Clone)"));
		// No detention points were given, so setting off the cracker did not get the Jock caught.
		Assert.Equal(0, Singleton<DetentionPointsManager>.Instance.GetDetentionPoints());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AFlyFlapTakesAllTheRoomLeftInTheReservoir() {
		Start(prepare: () => Learn(Character.Nerd, Skills.FlyFlap));
		Skill("Nerd", Skills.FlyFlap).Execute();
		Commands.Run("tap Neutral1");
		PlayerLoop.Wait(1);
		// After one second the flap has not yet landed, and by 1.2 s it has.
		Assert.Equal(0, Reservoir("Nerd"));
		PlayerLoop.Wait(0.2f);
		// The reservoir takes Neutral1's two A points, which is all the room it has.
		Assert.Equal(2, Reservoir("Nerd"));
		Assert.Equal(0, Points("Neutral1"));
		Assert.False(Get<CharacterMainController>("Nerd").IsBlocked());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void ThePathfinderShowsTheTeachersNextWaypoints() {
		Start(prepare: () => Learn(Character.Janitor, Skills.Pathfinder));
		Commands.Run("click Janitor/skillSlotRight");
		Map map = Singleton<ClassroomRendererManager>.Instance.GetMap();
		MapTileScript next = map.GetTileScript(new Vector2(10, 8));
		// The teacher's tile (10, 2) and his next waypoint (10, 8) are both marked yellow, and
		// only the next one also shows the sub-effect.
		Assert.Equal("EffectMapTileYellow", map.GetTileScript(new Vector2(10, 2)).visualEffect.spriteName);
		Assert.Equal("EffectMapTileYellow", next.visualEffect.spriteName);
		Assert.True(next.visualSubEffect.gameObject.activeSelf);
		// For 30 seconds.
		Commands.Run("click SpeedButton");
		// The wait of 31/3 s relies on the speed button running game time three times faster. That
		// gives 31 s of game time, one second past the 30.
		PlayerLoop.Wait(31f / 3);
		Assert.False(next.visualSubEffect.gameObject.activeSelf);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void BeesFlyFromTheVentToTheTeacher() {
		Start(prepare: () => Learn(Character.Janitor, Skills.Bees));
		Commands.Run("click Janitor/skillSlotRight");
		Assert.NotNull(Find("Bees(Clone)"));
		PlayerLoop.Wait(8);
		Assert.True(Has("Teacher1", Status.Distracted));
		// The swarm stays five seconds, the teacher distracted fifteen.
		PlayerLoop.Wait(5.5f);
		Assert.Null(Find("Bees(Clone)"));
		Assert.True(Has("Teacher1", Status.Distracted));
		TestGame.AssertNoErrors();

		// Every classroom has its vent: a biology room of episode 2.
		Start("MapTEST13", () => Learn(Character.Janitor, Skills.Bees));
		Commands.Run("click Janitor/skillSlotRight");
		Assert.NotNull(Find("Bees(Clone)"));
		PlayerLoop.Wait(8);
		Assert.True(Has("Teacher1", Status.Distracted));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void ADroneFliesToTheCharmedPupilAndCopiesItsPoints() {
		Start(prepare: () => Learn(Character.Nerd, Skills.Drones));
		Skill("Nerd", Skills.Drones).Execute();
		Commands.Run("tap Neutral1");
		Assert.NotNull(Find("Drone(Clone)"));
		Assert.True(Get<CharacterMainController>("Nerd").IsBlocked());
		// A point each 2 seconds once there.
		PlayerLoop.Wait(8);
		Assert.Equal(2, Reservoir("Nerd"));
		Assert.Equal(0, Points("Neutral1"));
		Assert.Equal(1, Points("Neutral1", Category.B));
		Assert.False(Get<CharacterMainController>("Nerd").IsBlocked());
		TestGame.AssertNoErrors();
	}
}
