/*
 * Lets the teacher strengthen a teacher's pet standing near it. At a waypoint, when idle,
 * ValidTarget picks a pet within one field and ExecuteBuffing pauses the teacher for a five-second
 * animation. Execute then aborts the pet's current action, forces its teacher's-pet behaviour with
 * the view enlargement and calls Reset. Reset unpauses the teacher and restores its saved
 * animation. A Distracted status or Abort during those five seconds calls Reset early.
 */
using System.Collections.Generic;
using UnityEngine;

public class TeacherSkillPetBuffScript : TeacherSkill {

	private float viewConeEnlargement;
	private float duration;
	private float buffDuration;
	private int fieldRange;
	private bool isActive;

	// helper objects
	private List<TeachersPetScript> possibleTargetList = new List<TeachersPetScript>();

	// components
	private TeacherScript teacherScript;
	private CharacterStatusScript characterStatusScript;
	private PositionScript positionScript;
	private TeachersPetScript target;

	// Use this for initialization
	private void Start() {
		this.viewConeEnlargement = 128;
		this.duration = 10.0f;
		this.buffDuration = 5.0f;
		this.fieldRange = 1;
		this.teacherScript = this.GetComponent<TeacherScript>();
		this.animationScript = this.GetComponent<AnimationScript>();
		this.positionScript = this.GetComponent<PositionScript>();
		this.characterStatusScript = this.GetComponent<CharacterStatusScript>();
		this.characterStatusScript.OnStatusAdd += this.OnStatusAdd;
		foreach (GameObject teachersPet in Singleton<ClassroomRendererManager>.Instance.GetTeachersPets()) {
			if (teachersPet != null) {
				TeachersPetScript teachersPetScript = teachersPet.GetComponent<TeachersPetScript>();
				if (teachersPetScript != null) {
					this.possibleTargetList.Add(teachersPetScript);
				}
			}
		}
    }

	public override void WaypointReached() {
		if (!this.isActive && this.ValidTarget()) {
			this.ExecuteBuffing();
		}
	}

	public void ExecuteBuffing() {
		// Set at the start of the buffing phase, so a repeat waypoint does not start a second buff
		// and a distraction can interrupt it.
		this.isActive = true;
		this.teacherScript.SetPause(true);
		MasterAudio.FireCustomEvent("Warning");
		this.SaveAnimation();
		this.animationScript.SetAnimation(Config.Animation.prefix.petBuff, 0f);
		this.SafeInvoke("AnimationLoop", 0.2f);
		this.SafeInvoke("Execute", this.buffDuration);
	}

	private void AnimationLoop() {
		this.animationScript.SetAnimation(Config.Animation.prefix.petBuffLoop, 0f);
	}

	public override void Execute() {
        this.target.Abort();
		// Passes 10 s and 128, the same slots the converter skill fills with its own 14 s duration
		// and 100.
		this.target.ForceTeachersPetBehavior(this.duration, this.viewConeEnlargement);
		MasterAudio.FireCustomEvent("VO_TeacherFemaleMumbling");
		this.Reset();
	}

	private bool ValidTarget() {
		List<TeachersPetScript> temporaryTargetList = new List<TeachersPetScript>();
		this.target = null;
		foreach (TeachersPetScript possibleTarget in this.possibleTargetList) {
			if (this.positionScript.IsInRange(this.fieldRange, possibleTarget.GetComponent<PositionScript>().GetMapCoordinate(), false)) {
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
		if (status == CharacterStatusScript.status.Distracted && this.isActive) {
			this.Reset();
		}
	}

	public void OnDestroy() {
		this.characterStatusScript.OnStatusAdd -= this.OnStatusAdd;
	}

	private void Reset() {
        this.SafeCancelInvoke();
		this.isActive = false;
		this.teacherScript.SetPause(false);
		this.SetSavedAnimation();
	}

	public override void Abort() {
		if (this.isActive) {
			this.Reset();
		}
	}
}
