/*
 * Lets the teacher charge for three seconds and then be immune to distraction for fifteen seconds.
 * isInCharge marks the charging phase, in which a Distracted status or Abort resets the skill.
 * isActive marks the immune phase. In that phase IsUnDistractable reports true and the teacher's
 * denied icon stays shown until the delayed Reset hides it.
 */
using UnityEngine;

public class TeacherSkillImmunityScript : TeacherSkill {

	private float triggerChance;
	private float duration;
	private float chargeDuration;
	private bool isActive;
	private bool isInCharge;

	// components
	private TeacherScript teacherScript;
	private CharacterStatusScript characterStatusScript;
    private VisualEffectScript visualeffectScript;


    private void Start() {
		this.triggerChance = 25;
		this.duration = 15.0f;
		this.chargeDuration = 3.0f;
		this.startUse = Config.TeacherSkill.Immunity.startUse;
		this.teacherScript = this.GetComponent<TeacherScript>();
		this.animationScript = this.GetComponent<AnimationScript>();
		this.characterStatusScript = this.GetComponent<CharacterStatusScript>();
		this.characterStatusScript.OnStatusAdd += this.OnStatusAdd;
    }

	public override void WaypointReached() {
		// Rolls of 0 to 25 pass, 26 of 100.
		if (!this.isActive && Random.Range(0, 100) <= this.triggerChance) {
			this.ExecuteCharging();
		}
	}

	private void OnStatusAdd(CharacterStatusScript.status status) {
		// Only the charge is interrupted; once immunity is active, distraction is ignored here.
		if (status == CharacterStatusScript.status.Distracted && this.isInCharge && !this.isActive) {
			this.Reset();
		}
	}

	public void ExecuteCharging() {
		this.teacherScript.SetPause(true);
		this.isInCharge = true;
		MasterAudio.FireCustomEvent("Warning");
		this.SaveAnimation();
		this.animationScript.SetAnimation(Config.Animation.prefix.immunity, 0f);
		this.SafeInvoke("AnimationLoop", 0.4f);
		this.SafeInvoke("Execute", this.chargeDuration);
	}

	// invoke
	public void AnimationLoop() {
		this.animationScript.SetAnimation(Config.Animation.prefix.immunityLoop, 0f);
	}

	public override void Execute() {
		// The teacher moves again during the immune phase.
		this.teacherScript.SetPause(false);
		this.isActive = true;
		// With isInCharge cleared, Abort no longer resets the skill during the immune phase.
		this.isInCharge = false;
		this.SetSavedAnimation();
		this.teacherScript.deniedIcon.gameObject.SetActive(true);
		this.SafeInvoke("Reset", this.duration);
	}

	// invoke
	private void Reset() {
		this.teacherScript.SetPause(false);
		this.isActive = false;
		this.isInCharge = false;
		this.teacherScript.deniedIcon.gameObject.SetActive(false);
		this.SafeCancelInvoke();
	}

	public override bool IsUnDistractable() {
		return this.isActive;
	}

	private void OnDestroy() {
		this.characterStatusScript.OnStatusAdd -= this.OnStatusAdd;
	}

	// aborts the skill action on game exit, end skill or drag subject
	public override void Abort() {
		if (this.isInCharge && !this.isActive) {
			this.Reset();
		}
	}
}
