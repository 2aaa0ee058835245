/*
 * Runs a teacher ability that may start at a waypoint: a warning phase pauses the teacher and
 * shows an effect, then after five seconds Execute sets skillInProgress and shows a red effect for
 * twenty seconds. While it runs, catching the Nerd takes all of the Nerd's test points and hands
 * them back to neutral pupils who had given points away. A distraction during the warning, or
 * Abort, ends it early through Reset, which also ends the running phase. Start subscribes to
 * status and z-index events and OnDestroy unsubscribes them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DarkTonic.MasterAudio;

/**
 * TeacherSkillPunisherScript is attached to the teacher classroom selection hover object.
 */
public class TeacherSkillPunisherScript : TeacherSkill
{
	private float triggerChance;
	private float duration;
	private float warningTime;
	private float charmDuration;

	private TeacherScript teacherScript;
	private CharacterStatusScript characterStatusScript;
	private PositionScript positionScript;

	private bool skillInProgress;
	private bool skillInWarning;

	private EffectBlinking effectBlinking;
	private CharacterMainController cheater;
	private EffectParticleEmitter effectParticleEmitter;
	private EffectParticleEmitter effectParticleEmitterRed;

	/// <summary>
	/// Filled once in Start from the classroom's neutral pupils; this order is the order in which
	/// reallocated points are handed out.
	/// </summary>
	private List<TestPointScript> neutralPupilList = new List<TestPointScript> ();

	private void Start ()
	{
		triggerChance = 33.0f;
		duration = 20.0f;
		warningTime = 5.0f;
		startUse = Config.TeacherSkill.Punisher.startUse;
		charmDuration = 30.0f;

		teacherScript = GetComponent<TeacherScript> ();
		animationScript = GetComponent<AnimationScript> ();
		characterStatusScript = GetComponent<CharacterStatusScript> ();
		positionScript = GetComponent<PositionScript> ();

		foreach (GameObject go in ClassroomRendererManager.Instance.GetNeutralPupils()) {
			neutralPupilList.Add (go.GetComponent<TestPointScript> ());
		}

		effectParticleEmitter = EffectManager.Instance.LoadParticleEmitter (Config.TeacherSkills.uuids.Punisher.ToString (), ClassroomRendererManager.Instance.uiContainerTransform);
		effectParticleEmitterRed = EffectManager.Instance.LoadParticleEmitter (Config.TeacherSkills.uuids.Punisher.ToString () + "Red", ClassroomRendererManager.Instance.uiContainerTransform);

		characterStatusScript.OnStatusAdd += OnStatusAdd;
		positionScript.OnZIndexChange += OnZIndexChange;
	}

	/// <summary>
	/// Only adjusts the red effect while it is running, keeping it five above the teacher's new z
	/// index.
	/// </summary>
	private void OnZIndexChange (int zIndex)
	{
		if (effectParticleEmitterRed != null && effectParticleEmitterRed.IsStarted ()) {
			effectParticleEmitterRed.SetDepth (zIndex + 5);
		}
	}

	public override void WaypointReached ()
	{
		// Random.Range (0, 100) yields 0 to 99, so values 0 through 33 trigger: a 34 percent
		// chance, and never while the skill is running.
		if (!skillInProgress && UnityEngine.Random.Range (0, 100) <= triggerChance) {
			ExecuteWarning ();
		}
	}

	private void Update ()
	{
		// Moves the red effect to the teacher every frame while it runs.
		if (effectParticleEmitterRed != null && effectParticleEmitterRed.IsStarted ()) {
			effectParticleEmitterRed.SetSpawnPosition (transform.position);
		}
	}

	private void OnStatusAdd (CharacterStatusScript.status status)
	{
		// A distraction during the warning cancels the skill before Execute fires.
		if (skillInWarning && status == CharacterStatusScript.status.Distracted) {
			Reset ();
		}
	}

	public override void Execute ()
	{
		// Clearing the warning flag first means a distraction from now on no longer cancels the
		// skill.
		skillInWarning = false;

		skillInProgress = true;
		this.animationScript.SetLastAnimation ();

		effectParticleEmitter.PauseEffect ();
		effectParticleEmitterRed.SetDepth (this.animationScript.uiTextureComponent.depth + 5);
		effectParticleEmitterRed.SetSpawnPosition (transform.position);
		effectParticleEmitterRed.StartEffect ();
		// Reset ends the running phase after twenty seconds.
		SafeInvoke ("Reset", duration);
		teacherScript.SetPause (false);
	}

	public void ExecuteWarning ()
	{
		teacherScript.SetPause (true);
		skillInWarning = true;

		effectParticleEmitter.SetDepth (this.animationScript.uiTextureComponent.depth + 5);
		effectParticleEmitter.SetSpawnPosition (transform.position);
		effectParticleEmitter.StartEffect ();
		MasterAudio.FireCustomEvent ("Warning");
		this.animationScript.SetAnimation (Config.Animation.prefix.stand);
		SafeInvoke ("Execute", warningTime);
	}

	public void AnimationLoop ()
	{	
		this.animationScript.SetAnimation (Config.Animation.prefix.punisherLoop);
	}

	public override bool IsPunishingPupil ()
	{
		return skillInProgress;
	}

	public override void CaughtCheater (CharacterMainController cheater)
	{	
		// Only the Nerd is punished, and only during the running phase.
		if (cheater.GetUuid () == Config.Character.uuids.Nerd && skillInProgress) {
			this.cheater = cheater;
			ExecuteCaughtAnimation ();

			// remove test points from cheater and reallocate to neutral pupils
			foreach (Config.Classroom.testPointCategories testPointCategory in Enum.GetValues (typeof(Config.Classroom.testPointCategories))) {
				// Takes the cheater's whole total for this category, then hands it to neutral
				// pupils in list order, each up to what they had handed over. With 10 points and
				// pupils who handed over 4 and 8, the first gets 4 and the second 6. Points no
				// pupil can take stay removed.
				int pointsToReallocate = cheater.GetReservoirScript ().GetTestPoints () [testPointCategory];
				cheater.GetReservoirScript ().RecalculateReservoirPoints (pointsToReallocate * -1, testPointCategory, false);
		
				foreach (TestPointScript neutralPupil in neutralPupilList) {
					int stolenTestPoints = neutralPupil.GetHandedOverTestPoints (testPointCategory);
					if (stolenTestPoints > 0) {
						if (stolenTestPoints < pointsToReallocate) {
							neutralPupil.RecalculateTestPoints (stolenTestPoints, testPointCategory);
							pointsToReallocate -= stolenTestPoints;
						}
						else {
							neutralPupil.RecalculateTestPoints (pointsToReallocate, testPointCategory);
							pointsToReallocate = 0;
						}
						// A permanently charmed pupil who gets points back loses the permanent
						// charm and is charmed instead for charmDuration, 30 seconds.
						if (neutralPupil.GetCharmingScript ().IsPermanentCharmed ()) {
							neutralPupil.GetCharmingScript ().SetPermanentCharmingStatus (false, true);
							neutralPupil.GetCharmingScript ().SetCharmingStatus (true);
							neutralPupil.GetCharmingScript ().SetCharmDelay (charmDuration);
						}
						if (pointsToReallocate == 0) {		
							break;
						}
					}
				}
			}
		}
	}

	private void ExecuteCaughtAnimation ()
	{
		// Timeline after the catch: looping pose at 0.3 seconds, drop effect at 1 second, saved
		// animation restored and teacher resumed at 2 seconds.
		SaveAnimation ();
		teacherScript.SetPause (true);
		SafeInvoke ("StartDropEffect", 1.0f);
		this.animationScript.SetAnimation (Config.Animation.prefix.punisher);
		SafeInvoke ("AnimationLoop", 0.3f);
		SafeInvoke ("CaughtFinished", 2.0f);	
	}

	private void CaughtFinished ()
	{
		SetSavedAnimation ();
		teacherScript.SetPause (false);
	}

	private void StartDropEffect ()
	{
		// cheater is only set by CaughtCheater, so it stays null until a Nerd has been caught.
		if (cheater != null) {
			cheater.GetVisualEffectScript ().Drop ("DropSingle");
		}
	}

	private void Reset ()
	{
		// Reached from the duration timer, a distraction during the warning, or Abort.
		skillInProgress = false;
		skillInWarning = false;
		effectParticleEmitter.PauseEffect ();
		effectParticleEmitterRed.PauseEffect ();
		SafeCancelInvoke ();
		teacherScript.SetPause (false);
	}

	private void OnDestroy ()
	{
		characterStatusScript.OnStatusAdd -= OnStatusAdd;
		positionScript.OnZIndexChange -= OnZIndexChange;
	}

	public override void Abort ()
	{
		// Abort only if the teacher skill happens to be in warning state, most likely has
		// happened in combination of the "random person" queen skill.
		if (skillInWarning) {
			Reset ();	
		}
	}
}
