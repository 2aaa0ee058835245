/*
 * Holds the bees skill's tuning values and serves them to gameplay code. These values come from
 * fixed configuration and do not vary by level. InitializeSkill copies the single-use flag and the
 * target tag list, and stores cooldown, duration and speed as attributes. The getters read those
 * attributes back.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillBeesStorage : SkillStorage {
	protected List<string> validTargetTags;

	#region Init
    protected override void InitializeUuid()
    {
        uuid = Config.Skills.uuids.Bees;
    }

    protected override void InitializeSkill()
    {
        singleUse = Config.Skill.Bees.singleUse;
        validTargetTags = Config.Skill.Bees.validTargetTags;

        influenceableAttributes.SetValue(Config.Skills.attributes.Cooldown, Config.Skill.Bees.cooldown);
        influenceableAttributes.SetValue(Config.Skills.attributes.Duration, Config.Skill.Bees.duration);
		influenceableAttributes.SetValue(Config.Skills.attributes.Speed, Config.Skill.Bees.beesSpeed);
	}
	#endregion

	#region Getters
	public float GetEffectDuration()
	{
		return influenceableAttributes.GetValue(Config.Skills.attributes.Duration);
	}

	public List<string> GetValidTargetTags()
	{
		return validTargetTags;
	}

	public float GetBeesSpeed()
	{
		return influenceableAttributes.GetValue(Config.Skills.attributes.Speed);
	}
	#endregion

	#region Checking
	/// <summary>
	/// True only when the tag is in the configured list. List.Contains compares strings exactly and
	/// case-sensitively, so "Guard" does not match "guard".
	/// </summary>
	public bool IsValidTargetTag(string tag)
	{
		return GetValidTargetTags().Contains(tag);
	}
	#endregion
}
