/*
 * Serves the pathfinder skill's fixed settings: target tags, cooldown and duration copied once
 * from configuration, and a waypoint count read from configuration on each call. None of these
 * vary by level.
 */
using System.Collections.Generic;

public class SkillPathfinderStorage : SkillStorage {
	protected List<string> validTargetTags;

    #region Init
    protected override void InitializeUuid()
    {
        uuid = Config.Skills.uuids.Pathfinder;
    }

    protected override void InitializeSkill()
    {
        singleUse = Config.Skill.Pathfinder.singleUse;
        validTargetTags = Config.Skill.Pathfinder.validTargetTags;

        influenceableAttributes.SetValue(Config.Skills.attributes.Cooldown, Config.Skill.Pathfinder.cooldown);
        influenceableAttributes.SetValue(Config.Skills.attributes.Duration, Config.Skill.Pathfinder.duration);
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
	
	public int GetWayPointAmount()
	{
		// Read directly from configuration on each call, not through an attribute.
		return Config.Skill.Pathfinder.wayPointAmount;
	}
    #endregion
}
