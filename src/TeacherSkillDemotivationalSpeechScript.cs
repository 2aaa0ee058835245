/*
 * Lets the teacher break the temporary charm of a nearby pupil. At a waypoint ValidTarget picks an
 * eligible pupil, and only then is the chance rolled. ExecuteWarning pauses the teacher, marks the
 * pupil Unavailable and schedules Execute five seconds later; Execute drops the charm and calls
 * Reset. Reset removes the Unavailable status and unpauses the teacher, so it ends both a finished
 * and an interrupted speech. skillInProgress tells OnStatusAdd and Abort whether there is anything
 * to undo.
 */
using System.Collections.Generic;
using UnityEngine;

public class TeacherSkillDemotivationalSpeechScript : TeacherSkill {

	private float triggerChance;
	private float warningTime;
	private int fieldRange;

	// helper objects
	private List<CharmingScript> possibleTargetList = new List<CharmingScript>();

	// components
	private TeacherScript teacherScript;
	private CharacterStatusScript characterStatusScript;
	private PositionScript positionScript;

	// runtime objects
	private bool skillInProgress;
	private CharmingScript target;
	private EffectBlinking effectBlinking;

	// Use this for initialization
	private void Start() {
		this.triggerChance = 33;
		this.startUse = Config.TeacherSkill.DemotivationalSpeech.startUse;
		this.fieldRange = 1;
		this.warningTime = 5.0f;
		this.teacherScript = this.GetComponent<TeacherScript>();
		this.animationScript = this.GetComponent<AnimationScript>();
		this.positionScript = this.GetComponent<PositionScript>();
		this.characterStatusScript = this.GetComponent<CharacterStatusScript>();
        this.effectBlinking = Singleton<EffectManager>.Instance.LoadBlinking(this.gameObject);
        this.characterStatusScript.OnStatusAdd += this.OnStatusAdd;
		foreach (GameObject neutralPupil in Singleton<ClassroomRendererManager>.Instance.GetNeutralPupils()) {
            this.possibleTargetList.Add(neutralPupil.GetComponent<CharmingScript>());
        }
    }

	public override void WaypointReached() {
		// ValidTarget runs before the roll, so target is set even when the roll fails; rolls of 0
		// to 33 pass, 34 of 100.
		if (this.ValidTarget() && Random.Range(0, 100) <= this.triggerChance) {
			this.ExecuteWarning();
		}
	}

	private bool ValidTarget() {
		List<CharmingScript> temporaryTargetList = new List<CharmingScript>();
		this.target = null;
		foreach (CharmingScript possibleTarget in this.possibleTargetList) {
			// Eligible pupils are within one field, charmed but not permanently, not a
			// distribution member, and their TestPointScript is not yet processed.
			if (this.positionScript.IsInRange(this.fieldRange, possibleTarget.GetComponent<PositionScript>().GetMapCoordinate(), false) &&
				possibleTarget.IsCharmed() &&
				!possibleTarget.IsPermanentCharmed() &&
				!possibleTarget.GetComponent<CharacterStatusScript>().HasStatus(CharacterStatusScript.status.DistributionMember) &&
				!possibleTarget.GetComponent<TestPointScript>().IsProcessed()) {
				temporaryTargetList.Add(possibleTarget);
			}
		}
		if (temporaryTargetList.Count > 0) {
			this.target = temporaryTargetList[Random.Range(0, temporaryTargetList.Count)];
			return true;
		}
		return false;
	}

	private void OnStatusAdd(CharacterStatusScript.status status) {
		// A Distracted status during the warning ends the speech through Reset, which unpauses the
		// teacher and frees the pupil.
		if (this.skillInProgress && status == CharacterStatusScript.status.Distracted) {
			this.Reset();
		}
	}

	public void ExecuteWarning() {
		this.teacherScript.SetPause(true);
		this.skillInProgress = true;
		MasterAudio.FireCustomEvent("VO_TeacherMaleMumbling");
		// Unavailable is added before the five-second wait, and Reset removes it whether Execute
		// or a distraction ends the speech.
		this.target.GetComponent<CharacterStatusScript>().AddStatus(CharacterStatusScript.status.Unavailable);
		this.animationScript.SetAnimation(Config.Animation.prefix.demotivationalSpeech, 0f);
		this.SafeInvoke("Execute", this.warningTime);
	}

	public override void Execute() {
		this.target.GetComponent<VisualEffectScript>().Drop("Drop");
		this.target.SetCharmingStatus(false);
		this.Reset();
    }

	private void Reset() {
		this.skillInProgress = false;
		this.animationScript.SetLastAnimation();
		this.effectBlinking.StopEffect();
        if (this.target != null) {
            this.target.GetComponent<CharacterStatusScript>().RemoveStatus(CharacterStatusScript.status.Unavailable);
        }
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
