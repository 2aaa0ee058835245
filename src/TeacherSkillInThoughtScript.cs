/*
 * Makes the teacher sometimes lose itself in thought. It pauses and switches off both its hear and
 * view detection for fifteen seconds, under a thought particle effect. Execute does the switching
 * and schedules Reset, which undoes it. A Distracted status or Abort while active calls Reset
 * early.
 */
using UnityEngine;

public class TeacherSkillInThoughtScript : TeacherSkill {

	private float triggerChance;
	private float duration;
	private bool isActive;

	// data
	private TeacherScript teacherScript;
	private CharacterStatusScript characterStatusScript;
	private EffectParticleEmitter effectParticleEmitter;

	// Use this for initialization
	private void Start() {
		this.triggerChance = 12;
		this.duration = 15.0f;
        this.teacherScript = this.GetComponent<TeacherScript>();
		this.animationScript = this.GetComponent<AnimationScript>();
		this.characterStatusScript = this.GetComponent<CharacterStatusScript>();
		this.characterStatusScript.OnStatusAdd += this.OnStatusAdd;
    }

	public override void WaypointReached() {
		// Rolls of 0 to 12 pass, 13 of 100.
		if (!this.isActive && Random.Range(0, 100) <= this.triggerChance) {
			this.Execute();
		}
	}

	private void OnStatusAdd(CharacterStatusScript.status status) {
		// Distraction wakes the teacher early, turning detection back on before the fifteen
		// seconds are up.
		if (status == CharacterStatusScript.status.Distracted && this.isActive) {
			this.Reset();
		}
	}

	public override void Execute() {
		this.teacherScript.SetPause(true);
		this.isActive = true;
		// Both detection objects stay inactive until Reset turns them back on.
		this.teacherScript.hearDetection.SetActive(false);
		this.teacherScript.viewDetection.SetActive(false);
		MasterAudio.FireCustomEvent("Warning");
		this.animationScript.SetAnimation(Config.Animation.prefix.inThought, 0f);
        // A new emitter is loaded on each run and placed at the teacher's position, five depth
        // units above its texture.
        this.effectParticleEmitter = Singleton<EffectManager>.Instance.LoadParticleEmitter("InThought", Singleton<ClassroomRendererManager>.Instance.uiContainerTransform);
        this.effectParticleEmitter.SetDepth(this.animationScript.uiTextureComponent.depth + 5);
        this.effectParticleEmitter.SetSpawnPosition(this.cachedGameObject.transform.position);
        this.effectParticleEmitter.StartEffect();
        this.SafeInvoke("Reset", this.duration);
	}

	// invoke
	private void Reset() {
		this.isActive = false;
		this.teacherScript.hearDetection.SetActive(true);
		this.teacherScript.viewDetection.SetActive(true);
		this.animationScript.SetLastAnimation();
        if (this.effectParticleEmitter != null) {
            this.effectParticleEmitter.StopEffect();
        }
        this.SafeCancelInvoke();
		this.teacherScript.SetPause(false);
	}

	private void OnDestroy() {
		this.characterStatusScript.OnStatusAdd -= this.OnStatusAdd;
	}

	// aborts the skill action on game exit, end skill or drag subject
	public override void Abort() {
		if (this.isActive) {
			this.Reset();
		}
	}
}
