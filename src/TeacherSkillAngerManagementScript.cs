/*
 * Teacher skill that fires when a Distracted status is removed. Warning pauses the teacher and
 * plays the anger animation. After warningTime, Execute restores the saved animation, unpauses,
 * and enlarges the view and hearing detectors. After duration, Reset puts the detectors back.
 * While the skill is active, its move and view speeds override the teacher's. Abort ends an active
 * skill at once.
 */
using UnityEngine;

public class TeacherSkillAngerManagementScript : TeacherSkill
{
	private float viewConeEnlargement;

	private float hearRadiusEnlargement;

	private float duration;

	private float warningTime;

	private float moveSpeed;

	private float viewSpeed;

	private Vector3 originalViewScale;

	private Vector3 originalHearScale;

	private bool isActive;

	private TeacherScript teacherScript;

	private CharacterStatusScript characterStatusScript;

	private void Start()
	{
		// The enlargements are percentages of the original detector scale. The skill warns for 3
		// seconds and then stays active for 10.
		this.viewConeEnlargement = 130f;
		this.hearRadiusEnlargement = 165f;
		this.duration = 10f;
		this.warningTime = 3f;
		this.moveSpeed = 0.3f;
		this.viewSpeed = 35f;
		this.startUse = Config.TeacherSkill.AngerManagement.startUse;
		this.teacherScript = base.GetComponent<TeacherScript>();
		this.animationScript = base.GetComponent<AnimationScript>();
		// The original scales are captured once here. Execute scales from them and Reset restores
		// them, so repeated runs never compound.
		this.originalViewScale = this.teacherScript.viewDetection.transform.localScale;
		this.originalHearScale = this.teacherScript.hearDetection.transform.localScale;
		this.characterStatusScript = base.GetComponent<CharacterStatusScript>();
		this.characterStatusScript.OnStatusRemove += this.OnStatusRemove;
		this.characterStatusScript.OnStatusAdd += this.OnStatusAdd;
	}

	private void OnStatusRemove(CharacterStatusScript.status status)
	{
		// The end of a distraction starts the skill only when it is not already running.
		if (!this.isActive && status == CharacterStatusScript.status.Distracted)
		{
			this.Warning();
		}
	}

	private void OnStatusAdd(CharacterStatusScript.status status)
	{
		if (this.isActive && status == CharacterStatusScript.status.Distracted)
		{
			// A new distraction cancels a running skill and its pending invokes.
			this.Reset();
		}
	}

	public void Warning()
	{
		this.isActive = true;
		this.teacherScript.SetPause(true);
		this.SaveAnimation();
		this.animationScript.SetAnimation(Config.Animation.prefix.angerManagement, 0f, null);
		MasterAudio.FireCustomEvent("VO_Angermanagement");
		// After 1 second the animation switches to its loop, and Execute follows at warningTime.
		this.SafeInvoke("LoopAnimation", 1f);
		this.SafeInvoke("Execute", this.warningTime);
	}

	public override void Execute()
	{
		this.SetSavedAnimation();
		this.teacherScript.SetPause(false);
		this.isActive = true;
		Vector3 localScale = this.originalViewScale;
		// Only x and y are scaled. For example, a view scale of (2, 2, 1) becomes (2.6, 2.6, 1).
		localScale.x *= this.viewConeEnlargement / 100f;
		localScale.y *= this.viewConeEnlargement / 100f;
		this.teacherScript.viewDetection.transform.localScale = localScale;
		Vector3 localScale2 = this.originalHearScale;
		localScale2.x *= this.hearRadiusEnlargement / 100f;
		localScale2.y *= this.hearRadiusEnlargement / 100f;
		this.teacherScript.hearDetection.transform.localScale = localScale2;
		this.SafeInvoke("Reset", this.duration);
	}

	private void LoopAnimation()
	{
		this.animationScript.SetAnimation(Config.Animation.prefix.angerManagementLoop, 0f, null);
	}

	private void Reset()
	{
		this.isActive = false;
		this.teacherScript.SetPause(false);
		this.teacherScript.viewDetection.transform.localScale = this.originalViewScale;
		this.teacherScript.hearDetection.transform.localScale = this.originalHearScale;
		this.SafeCancelInvoke();
	}

	/// <summary>
	/// isActive is already true during the warning, so the speed overrides apply from the warning
	/// through to Reset.
	/// </summary>
	public override bool HasMoveSpeedInfluence()
	{
		return this.isActive;
	}

	public override float GetMoveSpeed()
	{
		return this.moveSpeed;
	}

	public override bool HasViewSpeedInfluence()
	{
		return this.isActive;
	}

	public override float GetViewSpeed()
	{
		return this.viewSpeed;
	}

	private void OnDestroy()
	{
		this.characterStatusScript.OnStatusRemove -= this.OnStatusRemove;
	}

	public override void Abort()
	{
		if (this.isActive)
		{
			this.Reset();
		}
	}
}
