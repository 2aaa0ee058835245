/*
 * Configures the TimeBandit skill with fixed config values that don't depend on level. Cooldown,
 * duration, delay and speed are overwritten each time InitializeSkill runs, which discards any
 * earlier Recalculate results for them.
 */
using UnityEngine;

public class SkillTimeBanditStorage : SkillStorage {

	protected override void InitializeUuid() {
		uuid = Config.Skills.uuids.TimeBandit;
	}

	protected override void InitializeSkill() {
		singleUse = Config.Skill.FireAlarm.singleUse;

		influenceableAttributes.SetValue(Config.Skills.attributes.Cooldown, Config.Skill.TimeBandit.cooldown);
		influenceableAttributes.SetValue(Config.Skills.attributes.Duration, Config.Skill.TimeBandit.duration);
		influenceableAttributes.SetValue(Config.Skills.attributes.Delay, Config.Skill.TimeBandit.delay);
		influenceableAttributes.SetValue(Config.Skills.attributes.Speed, Config.Skill.TimeBandit.speed);
	}

	public float GetEffectDuration() {
		return influenceableAttributes.GetValue(Config.Skills.attributes.Duration);
	}

	public float GetCaughtDelay() {
		return influenceableAttributes.GetValue(Config.Skills.attributes.Delay);
	}

	public float GetSpeedSlowdown() {
		// Speed is kept as a percentage and returned as a fraction, e.g. 40 gives 0.4.
		return influenceableAttributes.GetValue(Config.Skills.attributes.Speed) / 100;
	}
}
