/*
 * Lets the teacher enlarge its hearing radius for a while after a warning phase. At a waypoint,
 * when idle, a roll starts ExecuteWarning, which pauses the teacher and blinks blue for three
 * seconds. Execute then unpauses the teacher and scales the hear detection object. Reset,
 * scheduled twenty seconds later, restores the scale captured in Start. During the warning, a
 * Distracted status or Abort calls Reset instead.
 */
using UnityEngine;

public class TeacherSkillHearingDeviceScript : TeacherSkill {

	private float triggerChance;
	private float hearRadiusEnlargement;
	private float duration;
	private float warningTime;
	private Vector3 originalHearScale;
	private bool isActive;
	private EffectBlinking effectBlinking;

	// components
	private TeacherScript teacherScript;
	private CharacterStatusScript characterStatusScript;

	// Use this for initialization
	private void Start() {
		this.triggerChance = 25;
		this.hearRadiusEnlargement = 165;
		this.duration = 20.0f;
		this.warningTime = 3.0f;
		this.startUse = Config.TeacherSkill.HearingDevice.startUse;
		this.effectBlinking = Singleton<EffectManager>.Instance.LoadBlinking(this.gameObject);
        this.teacherScript = this.GetComponent<TeacherScript>();
		this.originalHearScale = this.teacherScript.hearDetection.transform.localScale;
		this.animationScript = this.GetComponent<AnimationScript>();
		this.characterStatusScript = this.GetComponent<CharacterStatusScript>();
		this.characterStatusScript.OnStatusAdd += this.OnStatusAdd;
    }

	public override void WaypointReached() {
		// Rolls of 0 to 25 pass, 26 of 100.
		if (!this.isActive && Random.Range(0, 100) <= this.triggerChance) {
			this.ExecuteWarning();
		}
	}

	private void OnStatusAdd(CharacterStatusScript.status status) {
		// isActive is false during the warning, so the warning phase is reset; once the enlarged
		// hearing is active, distraction leaves it running.
		if (status == CharacterStatusScript.status.Distracted && !this.isActive) {
			this.Reset();
		}
	}

	public void ExecuteWarning() {
		this.teacherScript.SetPause(true);
		MasterAudio.FireCustomEvent("Warning");
		this.SaveAnimation();
		this.animationScript.SetAnimation(Config.Animation.prefix.hearingDevice, 0f);
		this.SafeInvoke("AnimationLoop", 0.5f);
		this.effectBlinking.StartEffect(Config.Effects.color.Blue, this.warningTime, 0f);
		this.SafeInvoke("Execute", this.warningTime);
	}

	// invoke
	private void AnimationLoop() {
		this.animationScript.SetAnimation(Config.Animation.prefix.hearingDeviceLoop, 0f);
	}

	public override void Execute() {
		this.teacherScript.SetPause(false);
		this.isActive = true;
		Vector3 hearDetectionScale = this.originalHearScale;
		// The factor is 165 / 100 = 1.65 on x and y of the original scale, so a scale of 2 becomes
		// 3.3; z keeps its value.
		hearDetectionScale.x = hearDetectionScale.x * (this.hearRadiusEnlargement / 100);
		hearDetectionScale.y = hearDetectionScale.y * (this.hearRadiusEnlargement / 100);
		this.teacherScript.hearDetection.transform.localScale = hearDetectionScale;
		this.SetSavedAnimation();
		this.SafeInvoke("Reset", this.duration);
	}

	// invoke
	public void Reset() {
		this.isActive = false;
		this.teacherScript.hearDetection.transform.localScale = this.originalHearScale;
		this.SafeCancelInvoke();
		this.effectBlinking.StopEffect();
		this.teacherScript.SetPause(false);
	}

	private void OnDestroy() {
		this.characterStatusScript.OnStatusAdd -= this.OnStatusAdd;
	}

	// aborts the skill action on game exit, end skill or drag subject
	public override void Abort() {
		if (!this.isActive) {
			this.Reset();
		}
	}
}
