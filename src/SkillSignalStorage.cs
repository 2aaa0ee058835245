/*
 * Loads the signal skill's per-level values. Above level zero, InitializeSkill sets the target
 * tags and the cooldown, duration and delay attributes from tables indexed by GetLevel(). The
 * getters read them back, with the delay exposed as the time of the call effect. At level 0 only
 * upgrade conditions and costs are filled.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillSignalStorage : SkillStorage {
	protected List<string> validTargetTags;


	#region Init
    protected override void InitializeUuid()
    {
        uuid = Config.Skills.uuids.Signal;
    }

    protected override void InitializeSkill()
    {
        singleUse = Config.Skill.Signal.singleUse;
        upgradeConditions = Config.Skill.Signal.upgradeConditions;
        upgradeCosts = Config.Skill.Signal.upgradeCosts;

        // Below level 1 the tag list stays unassigned, so IsValidTargetTag then has no list to
        // search.
        if (GetLevel() > 0)
        {
            validTargetTags = Config.Skill.Signal.validTargetTags[GetLevel()];

            influenceableAttributes.SetValue(Config.Skills.attributes.Cooldown, Config.Skill.Signal.cooldown[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Duration, Config.Skill.Signal.duration[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Delay, Config.Skill.Signal.delay[GetLevel()]);
        }
    }
    #endregion

	#region Getters
	public float GetDistractionDuration()
	{
		return influenceableAttributes.GetValue(Config.Skills.attributes.Duration);
	}

	public List<string> GetValidTargetTags()
	{
		return validTargetTags;
	}
	
	public float GetTimeOfCallEffect()
	{
        // Returns the Delay attribute, loaded from the delay table for the current level.
        return influenceableAttributes.GetValue(Config.Skills.attributes.Delay);
	}
	#endregion

	#region Checking
	public bool IsValidTargetTag(string tag)
	{
		return GetValidTargetTags().Contains(tag);
	}
	#endregion
}
