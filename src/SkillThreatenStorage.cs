/*
 * Configures the Threaten skill from per-level config tables. The base Awake calls InitializeUuid
 * before loading saved fields and InitializeSkill after. SetLevel and Reset call InitializeSkill
 * again, so the attributes follow the current level. The getters read the resulting attribute set.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillThreatenStorage : SkillStorage {

	protected List<string> 												validTargetTags;

	protected override void InitializeUuid() {
		uuid = Config.Skills.uuids.Threaten;
	}

	protected override void InitializeSkill() {
		singleUse = Config.Skill.Threaten.singleUse;

		upgradeConditions = Config.Skill.Threaten.upgradeConditions;
		upgradeCosts = Config.Skill.Threaten.upgradeCosts;

		// At level 0 nothing is looked up, so the valid target tags and attribute values keep
		// whatever they held before.
		if(GetLevel() > 0) {
			validTargetTags = Config.Skill.Threaten.validTargetTags[GetLevel()];
			// Trigger chance is optional per level; CanUsePeerPressure treats a UnityException
			// when reading it as the skill lacking peer pressure.
			if(Config.Skill.Threaten.triggerChance.ContainsKey(GetLevel())) {
				influenceableAttributes.SetValue(Config.Skills.attributes.TriggerChance, Config.Skill.Threaten.triggerChance[GetLevel()]);
			}
			influenceableAttributes.SetValue(Config.Skills.attributes.Cooldown, Config.Skill.Threaten.cooldown[GetLevel()]);
			influenceableAttributes.SetValue(Config.Skills.attributes.Duration, Config.Skill.Threaten.duration[GetLevel()]);
			influenceableAttributes.SetValue(Config.Skills.attributes.FieldRange, Config.Skill.Threaten.fieldRange[GetLevel()]);
			influenceableAttributes.SetValue(Config.Skills.attributes.Interval, Config.Skill.Threaten.interval[GetLevel()]);
		}
	}

	/// <summary>
	/// Indicates whether this <see cref="SkillThreatenStorage"/> can use the peer pressure.
	/// </summary>
	/// <returns><c>true</c> if this instance can use peer pressure; otherwise, <c>false</c>.</returns>
	public bool CanUsePeerPressure() {
		// Returns true only if reading TriggerChance raises no UnityException; the value itself is
		// discarded.
		try {
			influenceableAttributes.GetValue(Config.Skills.attributes.TriggerChance);
			return true;
		}
		catch(UnityException) {
			return false;
		}
	}

	public float GetPeerPressureTriggerChance() {
		return influenceableAttributes.GetValue(Config.Skills.attributes.TriggerChance);
	}

	public int GetFieldRange() {
		// Field range is stored as a float and rounded to the nearest int, e.g. 2.6 gives 3.
		return Mathf.RoundToInt(influenceableAttributes.GetValue(Config.Skills.attributes.FieldRange));
	}

	public float GetThreatenInterval() {
		return influenceableAttributes.GetValue(Config.Skills.attributes.Interval);
	}

	public float GetThreatenDuration() {
		return influenceableAttributes.GetValue(Config.Skills.attributes.Duration);
	}

	public List<string> GetValidTargetTags() {
		return validTargetTags;
	}

	public bool IsValidTargetTag(string tag) {
		return (GetValidTargetTags().Contains(tag));
	}
}
