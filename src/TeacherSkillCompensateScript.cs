/*
 * When the teacher loses its Distracted status, it may compensate by widening its view cone for
 * thirty seconds and moving at a fixed speed. OnStatusRemove rolls the chance and calls Execute.
 * Execute pauses the teacher for a one-second animation and scales the view detection object. A
 * delayed Reset restores the scale captured in Start. While isActive is true it blocks a
 * retrigger, and HasMoveSpeedInfluence reports that GetMoveSpeed applies.
 */
using UnityEngine;

public class TeacherSkillCompensateScript : TeacherSkill {

	private float triggerChance;
	private float viewConeEnlargement;
	private float duration;
	private float moveSpeed;
	private Vector3 originalViewScale;
	private bool isActive;

	// components
	private TeacherScript teacherScript;
	private CharacterStatusScript characterStatusScript;

	// Use this for initialization
	private void Start() {
		this.triggerChance = 75;
		this.viewConeEnlargement = 120;
		this.duration = 30.0f;
		this.moveSpeed = 0.3f;
		this.startUse = Config.TeacherSkill.Compensate.startUse;
		this.teacherScript = this.GetComponent<TeacherScript>();
		this.animationScript = this.GetComponent<AnimationScript>();
		this.originalViewScale = this.teacherScript.viewDetection.transform.localScale;
		this.characterStatusScript = this.GetComponent<CharacterStatusScript>();
		this.characterStatusScript.OnStatusRemove += this.OnStatusRemove;
    }

	private void OnStatusRemove(CharacterStatusScript.status status) {
		// Random.Range with ints excludes its upper bound, so rolls are 0 to 99 and 76 of 100 pass
		// the check against 75.
		if (!this.isActive && status == CharacterStatusScript.status.Distracted && Random.Range(0, 100) <= this.triggerChance) {
			this.Execute();
		}
	}

	public override void Execute() {
		this.teacherScript.SetPause(true);
		this.animationScript.SetAnimation(Config.Animation.prefix.compensate, 0f);
		this.SafeInvoke("AfterAnimation", 1f);
		this.isActive = true;
		Vector3 viewScale = this.originalViewScale;
		// The factor 120 / 100 = 1.2 is applied to x and y of the original scale, never the
		// current one, and z is kept; an x of 2 becomes 2.4.
		viewScale.x = viewScale.x * (this.viewConeEnlargement / 100);
		viewScale.y = viewScale.y * (this.viewConeEnlargement / 100);
		this.teacherScript.viewDetection.transform.localScale = viewScale;
		this.SafeInvoke("Reset", this.duration);
	}

	private void AfterAnimation() {
		this.animationScript.SetLastAnimation();
		this.teacherScript.SetPause(false);
	}

	private void Reset() {
		this.isActive = false;
		this.teacherScript.viewDetection.transform.localScale = this.originalViewScale;
		this.SafeCancelInvoke();
	}

	public override bool HasMoveSpeedInfluence() {
		return this.isActive;
	}

	public override float GetMoveSpeed() {
		return this.moveSpeed;
	}

	private void OnDestroy() {
		this.characterStatusScript.OnStatusRemove -= this.OnStatusRemove;
	}
}
