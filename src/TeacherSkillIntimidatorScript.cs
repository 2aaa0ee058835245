/*
 * When executed, plays the intimidator animation and voice line. After 0.6 seconds it switches to
 * the looping animation and triggers the intimidator visual effect. The skill's influences come
 * from config, and component references are taken in Awake.
 */
using UnityEngine;

public class TeacherSkillIntimidatorScript : TeacherSkill {

	// components
    private VisualEffectScript visualEffectScript;

	// Use this for initialization
	private void Awake() {
		this.startUse = Config.TeacherSkill.Intimidator.startUse;
		this.animationScript = this.gameObject.GetComponent<AnimationScript>();
		this.visualEffectScript = this.gameObject.GetComponent<VisualEffectScript>();
    }

	public override SkillInfluences GetSkillInfluences() {
		return Config.TeacherSkill.Intimidator.skillInfluences;
	}

	public override void Execute() {
		this.animationScript.SetAnimation(Config.Animation.prefix.intimidator, 0f);
		MasterAudio.FireCustomEvent("VO_Intimidator");
		this.SafeInvoke("AnimationLoop", 0.6f);
	}

	public void AnimationLoop() {
		this.animationScript.SetAnimation(Config.Animation.prefix.intimidatorLoop, 0f);
        this.visualEffectScript.Intimidator();
	}
}
