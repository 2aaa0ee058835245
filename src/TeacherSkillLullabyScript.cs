/*
 * When executed, plays the lullaby animation, a yawn and the lullaby visual effect. After 0.6
 * seconds it switches to the looping lullaby animation. The skill's influences are read from
 * config, and component references are taken in Awake.
 */
using UnityEngine;

public class TeacherSkillLullabyScript : TeacherSkill {

	// components
    private VisualEffectScript visualEffectScript;

	// Use this for initialization
	private void Awake() {
		this.startUse = Config.TeacherSkill.Lullaby.startUse;
		this.animationScript = this.gameObject.GetComponent<AnimationScript>();
		this.visualEffectScript = this.gameObject.GetComponent<VisualEffectScript>();
	}

	public override SkillInfluences GetSkillInfluences() {
		return Config.TeacherSkill.Lullaby.skillInfluences;
	}

	public override void Execute() {
        this.animationScript.SetAnimation(Config.Animation.prefix.lullaby, 0f);
		MasterAudio.FireCustomEvent("VO_Yawn");
		this.SafeInvoke("AnimationLoop", 0.6f);
		this.visualEffectScript.Lullaby();
	}

	// invoke
	public void AnimationLoop() {
        this.animationScript.SetAnimation(Config.Animation.prefix.lullabyLoop, 0f);
	}
}
