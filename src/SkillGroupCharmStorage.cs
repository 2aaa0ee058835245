/*
 * Loads the group charm skill's per-level values and exposes them through typed getters. Above
 * level zero, InitializeSkill reads target tags plus cooldown, duration, field range, amount and
 * interval from tables indexed by the level. CanUsePeerPressure decides availability by attempting
 * to read a TriggerChance attribute, catching the UnityException if the read fails.
 * GetPeerPressureTriggerChance is meant to follow a true result from it.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillGroupCharmStorage : SkillStorage {
	protected List<string> validTargetTags;


	#region Init
    protected override void InitializeUuid()
    {
        uuid = Config.Skills.uuids.GroupCharm;
    }

    protected override void InitializeSkill()
    {
        singleUse = Config.Skill.GroupCharm.singleUse;
        upgradeConditions = Config.Skill.GroupCharm.upgradeConditions;
        upgradeCosts = Config.Skill.GroupCharm.upgradeCosts;

        // Level 0 keeps only upgrade data, so the tags and attributes below stay unset.
        if (GetLevel() > 0)
        {
            validTargetTags = Config.Skill.GroupCharm.validTargetTags[GetLevel()];

            influenceableAttributes.SetValue(Config.Skills.attributes.Cooldown, Config.Skill.GroupCharm.cooldown[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Duration, Config.Skill.GroupCharm.duration[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.FieldRange, Config.Skill.GroupCharm.fieldRange[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Amount, Config.Skill.GroupCharm.amount[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Interval, Config.Skill.GroupCharm.interval[GetLevel()]);
        }
    }
    #endregion

	#region Getters
	public bool CanUsePeerPressure()
	{
		// The lookup result is thrown away. Success means true, and a UnityException means false.
		try
		{
            influenceableAttributes.GetValue(Config.Skills.attributes.TriggerChance);
			return true;
		}
		catch(UnityException u)
		{
			return false;
		}
	}

    public float GetPeerPressureTriggerChance()
    {
        // Reads the TriggerChance attribute; check CanUsePeerPressure first.
        return influenceableAttributes.GetValue(Config.Skills.attributes.TriggerChance);
    }

	public int GetFieldRange()
	{        
		return Mathf.RoundToInt(influenceableAttributes.GetValue(Config.Skills.attributes.FieldRange));
	}

	public int GetGroupCharmAmount()
	{        
		// The Amount attribute as a count, rounded halves-to-even: 6.5 gives 6.
		return Mathf.RoundToInt(influenceableAttributes.GetValue(Config.Skills.attributes.Amount));
	}

	public float GetGroupCharmInterval()
	{
		return influenceableAttributes.GetValue(Config.Skills.attributes.Interval);
	}

	public float GetGroupCharmDuration()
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
