using System.Linq;
using UnityEngine;
using Xunit;
using static Classroom;
using Category = Config.Classroom.testPointCategories;
using Status = CharacterStatusScript.status;
using TeacherSkills = Config.TeacherSkills.uuids;

// The teacher skills, jobs 79 to 93: each given to Teacher1 through TeacherScript.SetSkill before
// GO, and set off by its own trigger: the start, a waypoint reached on the patrol (every chance is
// met: the engine's rolls come out lowest) or the end of a distraction. MapTEST4's teacher walks
// from (3,5) to (3,7), between Neutral2 (2,6, A1, charmed) and the Nerd (4,4), Neutral1 (4,6, A2
// B1, not charmed) and Target1 (4,8).
public class TeacherTests
{
	private static TeacherScript Teacher() {
		return Get<TeacherScript>("Teacher1");
	}

	private static ITeacherSkill TeacherSkill() {
		return Teacher().GetSkillComponent();
	}

	private static void Lowest() {
		Rolls(lowest: true);
	}

	private static void CharmNeutral1() {
		Get<CharmingScript>("Neutral1").AddCharmingPoints(Config.Classroom.maxCharmPoints);
		Get<CharmingScript>("Neutral1").SetCharmDelay(60);
	}

	[Fact]
	public void ALullabyAtTheStartSlowsCopying() {
		Start(skill: TeacherSkills.Lullaby);
		PlayerLoop.RunFrame();
		Assert.True(Teacher().IsPause());
		Assert.Equal(2, GameObject.FindObjectsOfType(typeof(EffectParticleEmitter)).Length);
		// Copying takes two seconds more a step.
		Assert.Equal(4f, Find("Nerd").GetComponent<SkillCopyController>().GetCopyInterval());
		PlayerLoop.Wait(3);
		Assert.False(Teacher().IsPause());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AHearingDeviceWidensTheHearingAfterAWarning() {
		Start(prepare: Lowest, skill: TeacherSkills.HearingDevice);
		Vector3 hearing = Teacher().hearDetection.transform.localScale;
		Assert.True(Until(() => Teacher().IsPause(), 4));
		Assert.Equal(hearing, Teacher().hearDetection.transform.localScale);
		PlayerLoop.Wait(3.1f);
		Assert.False(Teacher().IsPause());
		Assert.Equal(hearing.x * 1.65f, Teacher().hearDetection.transform.localScale.x, 3);
		PlayerLoop.Wait(20.2f);
		Assert.Equal(hearing, Teacher().hearDetection.transform.localScale);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void CompensatingAfterADistractionWidensTheViewAndSlowsTheWalk() {
		Start(prepare: Lowest, skill: TeacherSkills.Compensate);
		Vector3 view = Teacher().viewDetection.transform.localScale;
		Get<VisualEffectScript>("Teacher1").Distract(1, null);
		PlayerLoop.Wait(1.1f);
		Assert.Equal(view.x * 1.2f, Teacher().viewDetection.transform.localScale.x, 3);
		Assert.True(TeacherSkill().HasMoveSpeedInfluence());
		Assert.Equal(0.3f, TeacherSkill().GetMoveSpeed());
		PlayerLoop.Wait(30);
		Assert.Equal(view, Teacher().viewDetection.transform.localScale);
		Assert.False(TeacherSkill().HasMoveSpeedInfluence());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AFalseFriendGivesPointsBackAndDiscardsTheTargets() {
		Start("MapTEST4", Lowest, TeacherSkills.FalseFriend);
		// What copies and a delivery have done: two A points taken from Neutral1, one from
		// Neutral2, one given to Target1.
		Get<TestPointScript>("Neutral1").RecalculateTestPoints(-2, Category.A);
		Get<TestPointScript>("Neutral2").RecalculateTestPoints(-1, Category.A);
		Get<TestPointNeedsScript>("Target1").RecalculateTestPointNeeds(Category.A, 1);
		// At his second waypoint, by the target, for five seconds.
		Assert.True(Until(() => Tile("Teacher1") == new Vector2(3, 7) && Teacher().IsPause(), 10));
		PlayerLoop.Wait(5.1f);
		// Two points a category come back, in the pupils' order; the next pupil keeps its charm.
		Assert.Equal(2, Points("Neutral1"));
		Assert.Equal(0, Points("Neutral2"));
		Assert.True(Get<CharmingScript>("Neutral2").IsPermanentCharmed());
		Assert.Equal(2, Get<TestPointNeedsScript>("Target1").GetCurrentNeedRest()[0][Category.A]);
		Assert.False(Teacher().IsPause());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheRestrictorUncharmsTheCopyTargetOfACaughtNerd() {
		Start("MapTEST4", skill: TeacherSkills.Restrictor);
		CharmNeutral1();
		// Unseen while the teacher is distracted, the Nerd steps beside Neutral1 and copies.
		Get<VisualEffectScript>("Teacher1").Distract(2, null);
		Commands.Run("drag Nerd/mapTileCollider MapTile-4-5");
		PlayerLoop.Wait(1);
		Skill("Nerd", Config.Skills.uuids.Copy).Execute();
		Commands.Run("tap Neutral1");
		PlayerLoop.Wait(1.5f);
		Assert.Equal(1, Singleton<DetentionPointsManager>.Instance.GetDetentionPoints());
		Assert.False(Get<CharmingScript>("Neutral1").IsCharmed());
		Assert.True(Teacher().IsPause());
		PlayerLoop.Wait(2);
		Assert.False(Teacher().IsPause());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheRestrictorCatchingANerdStillChoosingHisCopyTargetWalksOn() {
		Start("MapTEST4", skill: TeacherSkills.Restrictor);
		// The teacher turned to the Nerd, behind him.
		Get<ViewScript>("Teacher1").ViewPortFocus(70);
		Skill("Nerd", Config.Skills.uuids.Copy).Execute();
		PlayerLoop.Wait(0.5f);
		Assert.Equal(1, Singleton<DetentionPointsManager>.Instance.GetDetentionPoints());
		Assert.True(Teacher().IsPause());
		PlayerLoop.Wait(2);
		Assert.False(Teacher().IsPause());
		TestGame.AssertNoErrors();
	}

	/// <summary>The teacher sees what lies in front of him: a Nerd copying at his desk behind him
	/// (MapTEST4's teacher at the start looks along +y) is caught once the teacher's view is turned
	/// to him.</summary>
	[Fact]
	public void TheTeacherSeesOnlyWhereHeLooks() {
		Start("MapTEST4");
		Skill("Nerd", Config.Skills.uuids.Copy).Execute();
		PlayerLoop.Wait(0.5f);
		Assert.Equal(0, Singleton<DetentionPointsManager>.Instance.GetDetentionPoints());
		Get<ViewScript>("Teacher1").ViewPortFocus(70);
		PlayerLoop.Wait(0.5f);
		Assert.Equal(1, Singleton<DetentionPointsManager>.Instance.GetDetentionPoints());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AngerManagementWarnsAfterADistractionThenWidensViewAndHearing() {
		Start(prepare: Lowest, skill: TeacherSkills.AngerManagement);
		Vector3 view = Teacher().viewDetection.transform.localScale;
		Vector3 hearing = Teacher().hearDetection.transform.localScale;
		Get<VisualEffectScript>("Teacher1").Distract(1, null);
		PlayerLoop.Wait(1.1f);
		Assert.True(Teacher().IsPause());
		PlayerLoop.Wait(3);
		Assert.False(Teacher().IsPause());
		Assert.Equal(view.x * 1.3f, Teacher().viewDetection.transform.localScale.x, 3);
		Assert.Equal(hearing.x * 1.65f, Teacher().hearDetection.transform.localScale.x, 3);
		Assert.Equal(35f, TeacherSkill().GetViewSpeed());
		PlayerLoop.Wait(10.2f);
		Assert.Equal(view, Teacher().viewDetection.transform.localScale);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void ImmunityMakesTheTeacherUndistractableAfterACharge() {
		Start(prepare: () => { Lowest(); Learn(Config.Character.uuids.Jock, Config.Skills.uuids.Sneeze); }, skill: TeacherSkills.Immunity);
		Assert.True(Until(() => Teacher().IsPause(), 4));
		Assert.False(TeacherSkill().IsUnDistractable());
		PlayerLoop.Wait(3.1f);
		Assert.True(TeacherSkill().IsUnDistractable());
		Assert.True(Teacher().deniedIcon.gameObject.activeSelf);
		Skill("Jock", Config.Skills.uuids.Blowtube).Execute();
		Commands.Run("tap Teacher1");
		PlayerLoop.Wait(1);
		Assert.False(Has("Teacher1", Status.Distracted));
		Skill("Janitor", Config.Skills.uuids.FireAlarm).Execute();
		Assert.False(Has("Teacher1", Status.Distracted));
		Skill("Jock", Config.Skills.uuids.Sneeze).Execute();
		PlayerLoop.Wait(3);
		Assert.False(Has("Teacher1", Status.Distracted));
		// For 15 seconds.
		PlayerLoop.Wait(11);
		Assert.False(TeacherSkill().IsUnDistractable());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void PetBuffForcesTheNearbyPetToWatchWithAWiderCone() {
		Start("MapTEST3", Lowest, TeacherSkills.PetBuff);
		TeachersPetScript pet = Get<TeachersPetScript>("TeacherPet1");
		// At his second waypoint, by the pet: five seconds' wind-up, then the pet warns and
		// watches with a cone of 128%.
		Assert.True(Until(() => Tile("Teacher1") == new Vector2(9, 6) && Teacher().IsPause(), 12));
		Assert.True(Until(() => pet.ViewCone.activeSelf && pet.ViewCone.transform.localScale.x == 2.56f, 12));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void TheConverterTurnsANearbyPupilIntoAPetForAWhile() {
		// Of the two pupils by his first waypoint, the highest roll picks the last.
		Start("MapTEST4", () => Rolls(lowest: false), TeacherSkills.Converter);
		Assert.True(Until(() => Teacher().IsPause(), 4));
		// Five seconds converting, one and a half in a cloud.
		PlayerLoop.Wait(6.6f);
		Assert.Null(Find("Neutral2"));
		GameObject pet = Find("TeachersPetByWatchdog");
		Assert.Equal(new Vector2(2, 6), pet.GetComponent<PositionScript>().GetMapCoordinate());
		Assert.False(Teacher().IsPause());
		PlayerLoop.Wait(14.3f);
		Assert.NotNull(Find("Neutral2"));
		Assert.Null(Find("TeachersPetByWatchdog"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void APunisherTakesACaughtNerdsPointsBackToThePupils() {
		Start("MapTEST4", Lowest, TeacherSkills.Punisher);
		// What a copy has done: two A points from Neutral1 in the Nerd's reservoir.
		Get<TestPointScript>("Neutral1").RecalculateTestPoints(-2, Category.A);
		Get<ReservoirScript>("Nerd").RecalculateReservoirPoints(2, Category.A);
		// Five seconds' warning after his first waypoint, then twenty of punishing.
		Assert.True(Until(() => TeacherSkill().IsPunishingPupil(), 8));
		// Into his view at (3,7), where he looks along +x.
		Commands.Run("drag Nerd/mapTileCollider MapTile-5-4 MapTile-5-7");
		Assert.True(Until(() => Singleton<DetentionPointsManager>.Instance.GetDetentionPoints() == 1, 5));
		Assert.Equal(0, Get<ReservoirScript>("Nerd").GetTestPoints()[Category.A]);
		Assert.Equal(2, Points("Neutral1"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void LovelyAtTheStartMarksEveryPupil() {
		Start(skill: TeacherSkills.Lovely);
		PlayerLoop.RunFrame();
		Assert.True(Teacher().IsPause());
		Assert.True(Get<CharmingScript>("Neutral1").IsLovely());
		Assert.True(Get<CharmingScript>("Neutral2").IsLovely());
		PlayerLoop.Wait(3);
		Assert.False(Teacher().IsPause());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void InThoughtTheTeacherNeitherSeesNorHears() {
		Start(prepare: Lowest, skill: TeacherSkills.InThought);
		Assert.True(Until(() => Teacher().IsPause(), 4));
		Assert.False(Teacher().viewDetection.activeSelf);
		Assert.False(Teacher().hearDetection.activeSelf);
		// A cheater walks by unseen.
		Commands.Run("drag Jock/mapTileCollider MapTile-8-3");
		PlayerLoop.Wait(3);
		Assert.Equal(0, Singleton<DetentionPointsManager>.Instance.GetDetentionPoints());
		PlayerLoop.Wait(12);
		Assert.True(Teacher().viewDetection.activeSelf);
		Assert.False(Teacher().IsPause());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void SpecialGlassesWidenTheViewAndTurnItFaster() {
		Start(prepare: Lowest, skill: TeacherSkills.SpecialGlasses);
		Vector3 view = Teacher().viewDetection.transform.localScale;
		Assert.True(Until(() => Teacher().IsPause(), 4));
		PlayerLoop.Wait(3.1f);
		Assert.Equal(view.x * 1.3f, Teacher().viewDetection.transform.localScale.x, 3);
		Assert.True(TeacherSkill().HasViewSpeedInfluence());
		Assert.Equal(30f, TeacherSkill().GetViewSpeed());
		PlayerLoop.Wait(15);
		Assert.Equal(view, Teacher().viewDetection.transform.localScale);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void ADemotivationalSpeechUncharmsANearbyPupil() {
		Start("MapTEST4", Lowest, TeacherSkills.DemotivationalSpeech);
		CharmNeutral1();
		Assert.True(Until(() => Teacher().IsPause(), 4));
		Assert.True(Has("Neutral1", Status.Unavailable));
		PlayerLoop.Wait(5.1f);
		Assert.False(Get<CharmingScript>("Neutral1").IsCharmed());
		Assert.False(Has("Neutral1", Status.Unavailable));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void EverySkillIsMetInAnEpisodesMissionAtATeacherOfItsType() {
		foreach (var type in Config.TeacherSkills.teacherSkillList) {
			foreach (TeacherSkills skill in type.Value.Where(skill => skill != TeacherSkills.None && skill != TeacherSkills.StayOnTarget)) {
				// As the briefing shows it, then as the level gives it.
				string mission = Enumerable.Range(1, 5).SelectMany(chapter => new XMLMissionLoader().GetMissions(chapter).GetAllMissions().Values)
					.First(storage => storage.GetTeachers().TryGetValue(type.Key, out TeacherSkills given) && given == skill).GetUuid();
				Open(mission);
				GameObject teacher = Singleton<ClassroomRendererManager>.Instance.GetTeacher().Single(candidate => candidate.GetComponent("TeacherSkill" + skill + "Script") != null);
				Assert.Equal(type.Key.ToString(), XMLTeacherImporter.Instance.GetTeacherIdentification()[teacher.name]["type"]);
			}
		}
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void StayOnTargetHasNoScriptAndIsLeftOut() {
		Start(skill: TeacherSkills.StayOnTarget);
		Assert.Null(TeacherSkill());
		Assert.False(Teacher().IsPause());
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AnIntimidatorAtTheStartWeakensCharming() {
		Start(skill: TeacherSkills.Intimidator);
		Assert.Equal(1, Find("Cheerleader").GetComponent<SkillCharmController>().GetCharmAmount());
		PlayerLoop.Wait(0.7f);
		Assert.Equal(2, GameObject.FindObjectsOfType(typeof(EffectAnimation)).Count(effect => effect.name == "EffectAnimationDrop"));
		PlayerLoop.Wait(3);
		Assert.False(Teacher().IsPause());
		TestGame.AssertNoErrors();
	}
}
