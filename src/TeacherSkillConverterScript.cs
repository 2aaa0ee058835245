/*
 * Lets the teacher turn a nearby neutral pupil into a temporary teacher's pet. At a waypoint
 * ValidTarget picks a pupil within one field and ExecuteConverting starts a five-second windup.
 * Execute then plays a cloud effect on the pupil, and ConvertCharacter hides the pupil and spawns
 * the pet in its place. Reset runs fourteen seconds later, or on distraction during the windup; it
 * destroys the pet and shows the pupil again. The target, pet and effect fields carry state
 * between these delayed steps.
 */
using System.Collections.Generic;
using UnityEngine;

public class TeacherSkillConverterScript : TeacherSkill {

	private float duration;
	private float convertDuration;
	private float effectDuration;
	private int fieldRange;
	private bool isActive;
	private string teachersPetName;
	private string teachersPetTag;
	private string teachersPetType;
	private Dictionary<string, int> teachersPetViewData;

	// helper objects
	private List<CharacterStatusScript> possibleTargetList = new List<CharacterStatusScript>();
	private GameObject teachersPet;

	// components
	private TeacherScript teacherScript;
	private CharacterStatusScript characterStatusScript;
	private PositionScript positionScript;
	private PositionScript target;
	private EffectAnimation animationEffect;

	// Use this for initialization
	private void Start() {
		this.duration = 14.0f;
		this.convertDuration = 5.0f;
		this.fieldRange = 1;
		this.effectDuration = 1.5f;
		this.teachersPetName = "TeachersPetByWatchdog";
		this.teachersPetTag = "TeachersPet";
		this.teachersPetType = Config.TeacherSkill.Converter.teacherPetType;
		this.teachersPetViewData = Config.TeacherSkill.Converter.teacherPetViewData;
		this.teacherScript = this.GetComponent<TeacherScript>();
		this.animationScript = this.GetComponent<AnimationScript>();
		this.positionScript = this.GetComponent<PositionScript>();
		this.characterStatusScript = this.GetComponent<CharacterStatusScript>();
		this.characterStatusScript.OnStatusAdd += this.OnStatusAdd;
		foreach (GameObject neutralPupil in Singleton<ClassroomRendererManager>.Instance.GetNeutralPupils()) {
            this.possibleTargetList.Add(neutralPupil.GetComponent<CharacterStatusScript>());
        }
    }

	public override void WaypointReached() {
		if (!this.isActive && this.ValidTarget()) {
			this.ExecuteConverting();
		}
	}

	public void ExecuteConverting() {
		this.teacherScript.SetPause(true);
		MasterAudio.FireCustomEvent("Warning");
		this.SaveAnimation();
		this.animationScript.SetAnimation(Config.Animation.prefix.converter, 0f);
		this.SafeInvoke("AnimationLoop", 0.4f);
		// Execute runs after convertDuration (5 s); isActive is still false during this windup, so
		// a Distracted status or Abort calls Reset and ends the conversion.
		this.SafeInvoke("Execute", this.convertDuration);
	}

	public override void Execute() {
		this.animationEffect = Singleton<EffectManager>.Instance.LoadAnimationEffect("NinjaCloud", this.target.gameObject.transform);
        this.animationEffect.SetDepth(1500);
        this.animationEffect.SetPosition(this.target.gameObject.transform.position);
        this.animationEffect.Initialize();
        this.animationEffect.GetAnimator().SetTrigger("ninja");
		MasterAudio.FireCustomEvent("VO_TeacherFemaleMumbling");
		// The pupil is swapped for the pet only after effectDuration (1.5 s), while the cloud
		// effect plays.
		this.SafeInvoke("ConvertCharacter", this.effectDuration);
	}

	private void ConvertCharacter() {
		// The pupil is deactivated rather than destroyed, so Reset can show it again.
		this.target.gameObject.SetActive(false);
		this.CreateTeachersPet(this.target.GetMapCoordinate());
		this.teacherScript.SetPause(false);
		this.SetSavedAnimation();
		this.animationEffect.StopEffect();
		// From here isActive is true, so distraction no longer ends the pet before the 14 s Reset.
		this.SafeInvoke("Reset", this.duration);
	}

	/// <summary>
	/// The pet is first parented to a temporary clone of the placement container, which is moved to
	/// the map's zero position. It is then reparented to the root character object. Setting
	/// Transform.parent keeps the world position, so the pet keeps the placement it got inside the
	/// container, and the clone can be destroyed.
	/// </summary>
	private void CreateTeachersPet(Vector2 targetCoordinate) {
		// Set at the moment the pet is created, which switches OnStatusAdd and Abort from
		// resetting to ignoring.
		this.isActive = true;
		GameObject placementDropContainerClone = (GameObject)GameObject.Instantiate(Singleton<PlaceManager>.Instance.placementDropContainer);
		placementDropContainerClone.transform.localScale = Singleton<ClassroomRendererManager>.Instance.GetGlobalScaleFactor();
		int count = Singleton<ClassroomRendererManager>.Instance.GetTeacherPetsCount();
		this.teachersPet = Singleton<ClassroomRendererManager>.Instance.RenderTeacherPet(
				this.teachersPetTag, this.teachersPetName, this.teachersPetType, count, targetCoordinate, new Vector2(99, 99), this.teachersPetViewData);
		this.teachersPet.transform.parent = placementDropContainerClone.transform;
		placementDropContainerClone.transform.parent = Singleton<ClassroomRendererManager>.Instance.uiContainerTransform;
		Vector3 uiFieldZeroPos = Singleton<ClassroomRendererManager>.Instance.GetMap("Map").GetMapZeroPosition();
		placementDropContainerClone.transform.position = new Vector3(uiFieldZeroPos.x, uiFieldZeroPos.y, 0);
		this.teachersPet.transform.parent = Singleton<ClassroomRendererManager>.Instance.rootCharacterObject.transform;
		GameObject.Destroy(placementDropContainerClone);
		TeachersPetScript teachersPetScript = this.teachersPet.GetComponent<TeachersPetScript>();
		teachersPetScript.ShowTeachersPetVisualEffect();
		teachersPetScript.ResetStartDelay();
		// Passes the same 14 s duration as the Reset delay scheduled in ConvertCharacter.
		teachersPetScript.ForceTeachersPetBehavior(this.duration, 100f);
    }

	private bool ValidTarget() {
		List<PositionScript> temporaryTargetList = new List<PositionScript>();
		// Cleared first, so a failed search leaves no stale target; Reset checks it for null.
		this.target = null;
		foreach (CharacterStatusScript possibleTarget in this.possibleTargetList) {
			PositionScript targetPositionScript = possibleTarget.GetComponent<PositionScript>();
			if (this.positionScript.IsInRange(this.fieldRange, targetPositionScript.GetMapCoordinate(), false) &&
				!possibleTarget.HasStatus(CharacterStatusScript.status.DistributionMember) &&
				!possibleTarget.HasStatus(CharacterStatusScript.status.CopyTarget)) {
				temporaryTargetList.Add(targetPositionScript);
			}
		}
		if (temporaryTargetList.Count > 0) {
			// The int overload excludes the upper bound, so any index from 0 to Count - 1 can be
			// drawn.
			this.target = temporaryTargetList[Random.Range(0, temporaryTargetList.Count)];
			return true;
		}
		return false;
	}

	private void OnStatusAdd(CharacterStatusScript.status status) {
		// isActive is false both while idle and during the windup, so a conversion in progress is
		// reset; once the pet exists the distraction is ignored.
		if (status == CharacterStatusScript.status.Distracted && !this.isActive) {
			this.Reset();
		}
	}

	// invoke
	public void AnimationLoop() {
		this.animationScript.SetAnimation(Config.Animation.prefix.converterLoop, 0f);
	}

	private void OnDestroy() {
		this.characterStatusScript.OnStatusAdd -= this.OnStatusAdd;
	}

	// resets the skill
	public void Reset() {
        this.SafeCancelInvoke();
		this.isActive = false;
		this.teacherScript.SetPause(false);
        // During the windup the target is still active, so this only has an effect after
        // ConvertCharacter hid it.
        if (this.target != null) {
            this.target.gameObject.SetActive(true);
        }
        if (this.teachersPet != null) {
			GameObject.Destroy(this.teachersPet);
		}
        if (this.animationEffect != null) {
            this.animationEffect.StopEffect();
        }
	}

	public override void Abort() {
		if (!this.isActive) {
			this.Reset();
		}
	}
}
