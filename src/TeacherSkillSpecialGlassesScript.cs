/*
 * Runs a teacher ability that may start at a waypoint: a three second warning pauses the teacher
 * with a glasses animation, then Execute enlarges the view detection and reports a view speed of
 * 30 for fifteen seconds before Reset restores the scale. A distraction during the warning or
 * Abort ends it early.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

/**
 * TeacherSkillSpecialGlassesScript is attached to the teacher classroom selection hover object.
 */
public class TeacherSkillSpecialGlassesScript : TeacherSkill
{
	private float triggerChance;
	private float viewConeEnlargement;
	private float duration;
	private float viewSpeed;
	private float warningTime;
	private Vector3 originalViewScale;

	private bool isActive;
	private bool isWarning;

	private TeacherScript teacherScript;
	private CharacterStatusScript characterStatusScript;
	
	private void Start ()
	{
		triggerChance = 12.0f;
		viewConeEnlargement = 130.0f;
		duration = 15.0f;
		viewSpeed = 30.0f;
		startUse = Config.TeacherSkill.SpecialGlasses.startUse;
		warningTime = 3.0f;

		teacherScript = GetComponent<TeacherScript> ();
		animationScript = GetComponent<AnimationScript> ();
		// Captured once here so Reset can return to the unenlarged scale.
		originalViewScale = teacherScript.viewDetection.transform.localScale;
		characterStatusScript = GetComponent<CharacterStatusScript> ();
		characterStatusScript.OnStatusAdd += OnStatusAdd;
	}

	private void OnStatusAdd (CharacterStatusScript.status status)
	{
		if (isWarning && status == CharacterStatusScript.status.Distracted) {
			Reset ();
		}
	}

	public override void WaypointReached ()
	{
		// Random.Range (0, 100) yields 0 to 99, so values 0 through 12 trigger: a 13 percent
		// chance, and never while already active.
		if (!isActive && UnityEngine.Random.Range (0, 100) <= triggerChance) {
			ExecuteWarning ();
		}
	}
	
	public void ExecuteWarning ()
	{
		isWarning = true;
		teacherScript.SetPause (true);
		MasterAudio.FireCustomEvent ("Warning");
		SaveAnimation ();
		this.animationScript.SetAnimation (Config.Animation.prefix.specialGlasses);

		// Loop animation
		SafeInvoke ("LoopAnimation", 1.1f);	

		SafeInvoke ("Execute", warningTime);
	}

	public override void Execute ()
	{
		isWarning = false;
		isActive = true;

		Vector3 scale = originalViewScale;
		// Scales width and height by 130 / 100 and leaves z alone; a scale of (2, 1, 1) becomes
		// (2.6, 1.3, 1). Starting from originalViewScale keeps repeated uses from compounding.
		scale.x *= (viewConeEnlargement / 100.0f);
		scale.y *= (viewConeEnlargement / 100.0f);
		teacherScript.viewDetection.transform.localScale = scale;
		SetSavedAnimation ();
		teacherScript.SetPause (false);
		SafeInvoke ("Reset", duration);
	}

	private void LoopAnimation ()
	{		
		this.animationScript.SetAnimation (Config.Animation.prefix.specialGlassesLoop);
	}

	private void Reset ()
	{
		teacherScript.SetPause (false);
		isWarning = false;
		isActive = false;
		teacherScript.viewDetection.transform.localScale = originalViewScale;
		SafeCancelInvoke ();
	}

	public override bool HasViewSpeedInfluence ()
	{
		// Reports the view speed influence only while the enlargement is on.
		return isActive;
	}

	public override float GetViewSpeed ()
	{
		return viewSpeed;
	}

	private void OnDestroy ()
	{
		characterStatusScript.OnStatusAdd -= OnStatusAdd;
	}

	public override void Abort ()
	{
		// Abort only if the teacher skill happens to be in warning state, most likely has
		// happened in combination of the "random person" queen skill.
		if (isWarning) {
			Reset ();	
		}
	}
}
