/*
 * Runs a teacher ability that reacts when a pupil using the Copy skill is caught: the teacher
 * pauses, plays the restricted animation and a voice cue, the copy target loses its charm and
 * drops, and two seconds later the teacher resumes with its saved animation. isActive is set true
 * in Start and never cleared, so IsPunishingPupil reports true from then on.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

/**
 * TeacherSkillRestrictorScript is attached to the teacher classroom selection hover object.
 */
public class TeacherSkillRestrictorScript : TeacherSkill
{
	private TeacherScript teacherScript;
	private bool isActive;

	private void Start ()
	{
		isActive = true;
		animationScript = GetComponent<AnimationScript> ();
		teacherScript = GetComponent<TeacherScript> ();	
	}

	public override bool IsPunishingPupil ()
	{
		return isActive;
	}
	
	public override void CaughtCheater (CharacterMainController cheater)
	{
		if (cheater.GetActiveSkill () != null && cheater.GetActiveSkill () == Config.Skills.uuids.Copy) {
			teacherScript.SetPause (true);
			SaveAnimation ();
			this.animationScript.SetAnimation (Config.Animation.prefix.restricted);
			MasterAudio.FireCustomEvent ("VO_Restrictor");
			GameObject copyTarget = cheater.GetComponent<SkillCopyController> ().GetCopyTarget ();
			if (copyTarget != null) {
				copyTarget.GetComponent<CharmingScript> ().SetCharmingStatus (false);
				copyTarget.GetComponent<VisualEffectScript> ().Drop ("Drop");
			}
			SafeInvoke ("AnimationLoop", 0.3f);	
			SafeInvoke ("CancelRestrictorAnimation", 2.0f);	
		}
	}

	public void AnimationLoop ()
	{		
		this.animationScript.SetAnimation (Config.Animation.prefix.restrictedLoop);
	}

	private void CancelRestrictorAnimation ()
	{
		teacherScript.SetPause (false);
		SetSavedAnimation ();
	}
}
