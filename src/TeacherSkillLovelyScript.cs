/*
 * When executed, plays the lovely animation, voice line and visual effect together. After two
 * seconds, AnimationEnd returns the teacher to its previous animation through SetLastAnimation.
 */
using UnityEngine;

public class TeacherSkillLovelyScript : TeacherSkill {

	// components
    private VisualEffectScript visualEffectScript;

	// Use this for initialization
	private void Awake() {
		this.startUse = Config.TeacherSkill.Lovely.startUse;
		this.animationScript = this.gameObject.GetComponent<AnimationScript>();
		this.visualEffectScript = this.gameObject.GetComponent<VisualEffectScript>();
		}

	public override void Execute() {
        this.animationScript.SetAnimation(Config.Animation.prefix.lovely, 0f);
		MasterAudio.FireCustomEvent("VO_Lovely");
		this.SafeInvoke("AnimationEnd", 2.0f);
		this.visualEffectScript.Lovely();
	}

	// invoke
	public void AnimationEnd() {
        this.animationScript.SetLastAnimation();
	}
}
