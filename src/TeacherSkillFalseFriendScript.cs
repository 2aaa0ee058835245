/*
 * Lets the teacher take test points from a nearby target pupil. At a waypoint ValidTarget picks an
 * in-range target pupil that has test points, and the chance is rolled. Execute starts a particle
 * effect on the target, arms a loss of two points per category and schedules Finished five seconds
 * later. Finished hands points back to the neutral pupils who gave them, ends the permanent charm
 * of those pupils, discards points from the target and calls Reset. testPointLossDictionary holds
 * the remaining loss per category through that loop.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TeacherSkillFalseFriendScript : TeacherSkill {

	private float triggerChance;
	private float duration;
	private int testPointLoss;
	private int fieldRange;
	private float charmDuration;

	// helper objects
	private List<TestPointNeedsScript> possibleTargetList = new List<TestPointNeedsScript>();
	/// <summary>
	/// Neutral pupils act only as givers of test points here; the targets come from
	/// GetTargetPupils. Both lists are filled once in Start.
	/// </summary>
	private List<TestPointScript> neutralPupilList = new List<TestPointScript>();
	private Dictionary<Config.Classroom.testPointCategories, int> testPointLossDictionary = new Dictionary<Config.Classroom.testPointCategories, int>();

	// components
	private TeacherScript teacherScript;
	private CharacterStatusScript characterStatusScript;
	private PositionScript positionScript;

	// runtime objects
	private bool skillInProgress;
	private TestPointNeedsScript target;
	private EffectParticleEmitter effectParticleEmitter;

	// Use this for initialization
	private void Start() {
		this.triggerChance = 33;
		this.duration = 5.0f;
		this.testPointLoss = 2;
		this.startUse = Config.TeacherSkill.FalseFriend.startUse;
		this.fieldRange = 1;
		this.charmDuration = 30.0f;
		this.teacherScript = this.GetComponent<TeacherScript>();
		this.animationScript = this.GetComponent<AnimationScript>();
		this.positionScript = this.GetComponent<PositionScript>();
		this.characterStatusScript = this.GetComponent<CharacterStatusScript>();
        // The emitter is loaded once and reused: Reset only pauses it and Execute restarts it.
        this.effectParticleEmitter = Singleton<EffectManager>.Instance.LoadParticleEmitter(Config.TeacherSkills.uuids.FalseFriend.ToString(), Singleton<ClassroomRendererManager>.Instance.uiContainerTransform);
        this.characterStatusScript.OnStatusAdd += this.OnStatusAdd;
		foreach (GameObject neutralPupil in Singleton<ClassroomRendererManager>.Instance.GetNeutralPupils()) {
            this.neutralPupilList.Add(neutralPupil.GetComponent<TestPointScript>());
        }
      	foreach (GameObject neutralPupil in Singleton<ClassroomRendererManager>.Instance.GetTargetPupils()) {
            this.possibleTargetList.Add(neutralPupil.GetComponent<TestPointNeedsScript>());
        }
      	// Seeds a zero entry for every category, so each later lookup by category finds a key.
      	foreach (Config.Classroom.testPointCategories testPointCategory in Enum.GetValues(typeof(Config.Classroom.testPointCategories))) {
			this.testPointLossDictionary.Add(testPointCategory, 0);
        }
	}

	public override void WaypointReached() {
		// Rolls of 0 to 33 pass, 34 of 100.
		if (this.ValidTarget() && UnityEngine.Random.Range(0, 100) <= this.triggerChance) {
			this.Execute();
		}
	}

	private bool ValidTarget() {
		List<TestPointNeedsScript> temporaryTargetList = new List<TestPointNeedsScript>();
		this.target = null;
		foreach (TestPointNeedsScript possibleTarget in this.possibleTargetList) {
			if (this.positionScript.IsInRange(this.fieldRange, possibleTarget.GetComponent<PositionScript>().GetMapCoordinate(), false) &&
				possibleTarget.HasTestPoints()) {
				temporaryTargetList.Add(possibleTarget);
			}
		}
		if (temporaryTargetList.Count > 0) {
			this.target = temporaryTargetList[UnityEngine.Random.Range(0, temporaryTargetList.Count)];
			return true;
		}
		return false;
	}

	private void OnStatusAdd(CharacterStatusScript.status status) {
		// A Distracted status while the skill is in progress ends it through Reset, which unpauses
		// the teacher and pauses the emitter.
		if (this.skillInProgress && status == CharacterStatusScript.status.Distracted) {
			this.Reset();
		}
	}

	public override void Execute() {
        this.skillInProgress = true;
        // Drawn five depth units above the target's texture.
        this.effectParticleEmitter.SetDepth(this.target.GetComponent<UITexture>().depth + 5);
        this.effectParticleEmitter.SetSpawnPosition(this.target.transform.position);
        this.effectParticleEmitter.StartEffect();
		foreach (Config.Classroom.testPointCategories testPointCategory in Enum.GetValues(typeof(Config.Classroom.testPointCategories))) {
			// Rearmed to 2 in every category on each run, since Finished counts the entries down.
			this.testPointLossDictionary[testPointCategory] = this.testPointLoss;
        }
		this.teacherScript.SetPause(true);
		MasterAudio.FireCustomEvent("VO_TeacherMaleMumbling");
		this.animationScript.SetAnimation(Config.Animation.prefix.falseFriend, 0f);
		this.SafeInvoke("Finished", this.duration);
	}

	private void Finished() {
	   	// For each category in the target's current need, points are returned to givers first.
	   	// Then the full testPointLoss of 2 is discarded from the target, independent of the amount
	   	// returned.
	   	foreach (KeyValuePair<Config.Classroom.testPointCategories, int> actualNeed in this.target.GetActualCurrentNeed()) {
		   	// try to give back test points
		   	foreach (TestPointScript neutralPupil in this.neutralPupilList) {
			   	int handedOverTestPoints = neutralPupil.GetHandedOverTestPoints(actualNeed.Key);
			   	if (handedOverTestPoints > 0) {
				   	// Example with a loss of 2: a pupil who handed over 1 gives back 1 and leaves
				   	// 1. The next one, who handed over 3, gives back the remaining 1, the entry
				   	// becomes 0 and the loop breaks.
				   	if (handedOverTestPoints < this.testPointLossDictionary[actualNeed.Key]) {
					   	neutralPupil.RecalculateTestPoints(handedOverTestPoints, actualNeed.Key);
					   	this.testPointLossDictionary[actualNeed.Key] -= handedOverTestPoints;
				   	} else {
					   	neutralPupil.RecalculateTestPoints(this.testPointLossDictionary[actualNeed.Key], actualNeed.Key);
					   	this.testPointLossDictionary[actualNeed.Key] = 0;
				   	}
				   	// handle charmed pupil
				   	if (neutralPupil.GetCharmingScript().IsPermanentCharmed()) {
					   	// prevent the charming from starting during falseFriend time
					   	neutralPupil.GetCharmingScript().SetPermanentCharmingStatus(false, true);
					   	// The permanent charm is replaced by a normal charm with a 30 s delay.
					   	// This applies to each pupil that returns points, before the break check.
					   	neutralPupil.GetCharmingScript().SetCharmingStatus(true);
						neutralPupil.GetCharmingScript().SetCharmDelay(this.charmDuration);
				   	}
				   	// Pupils with nothing handed over are skipped without touching their charm.
				   	if (this.testPointLossDictionary[actualNeed.Key] == 0) {
					   	break;
				   	}
			   	}
            }
		   	// if theres left test points destroy them
		   	this.target.DiscardTestPoints(this.testPointLoss, actualNeed.Key);
       	}
		this.Reset();
	}

	private void Reset() {
		this.skillInProgress = false;
		this.animationScript.SetLastAnimation();
        this.effectParticleEmitter.PauseEffect();
        this.SafeCancelInvoke();
		this.teacherScript.SetPause(false);
	}

	private void OnDestroy() {
		this.characterStatusScript.OnStatusAdd -= this.OnStatusAdd;
	}

	// aborts the skill action on game exit, end skill or drag subject
	public override void Abort() {
		if (this.skillInProgress) {
			this.Reset();
		}
	}
}
