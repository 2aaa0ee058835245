/*
 * Serves the fire alarm skill's fixed target tags and its cooldown and duration attributes, which
 * are copied once from configuration with no per-level variation.
 */
using System.Collections.Generic;

public class SkillFireAlarmStorage : SkillStorage {
	protected List<string> validTargetTags;

	#region Init
    protected override void InitializeUuid()
    {
        uuid = Config.Skills.uuids.FireAlarm;
    }

    protected override void InitializeSkill()
    {
        singleUse = Config.Skill.FireAlarm.singleUse;
		// Keeps a reference to the configured list itself, so IsValidTargetTag sees that list.
		validTargetTags = Config.Skill.FireAlarm.validTargetTags;

		influenceableAttributes.SetValue(Config.Skills.attributes.Cooldown, Config.Skill.FireAlarm.cooldown);
        influenceableAttributes.SetValue(Config.Skills.attributes.Duration, Config.Skill.FireAlarm.duration);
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
	#endregion
	
	#region Checking
	public bool IsValidTargetTag(string tag)
	{
		return GetValidTargetTags().Contains(tag);
	}	
	#endregion
}
