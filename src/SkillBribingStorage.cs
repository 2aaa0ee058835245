/*
 * Loads the bribing skill's per-level values into attributes and exposes them as typed getters.
 * Above level zero, InitializeSkill sets the target tags plus cooldown, duration, field range,
 * amount and interval. Trigger chance is set only for levels that have a triggerChance entry.
 * CanUsePeerPressure reports whether that optional attribute can be read, so callers check it
 * before calling GetPeerPressureTriggerChance.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillBribingStorage : SkillStorage {
	protected List<string> validTargetTags;

	#region Init
	protected override void InitializeUuid()
    {
		uuid = Config.Skills.uuids.Bribing;
    }

    protected override void InitializeSkill()
    {
        singleUse = Config.Skill.Bribing.singleUse;
        upgradeConditions = Config.Skill.Bribing.upgradeConditions;
        upgradeCosts = Config.Skill.Bribing.upgradeCosts;

        // Level 0 keeps only the upgrade data. Target tags stay unassigned, and so do every
        // attribute set below.
        if (GetLevel() > 0)
        {
            validTargetTags = Config.Skill.Bribing.validTargetTags[GetLevel()];

			// Levels absent from the triggerChance table never get a TriggerChance attribute. That
			// absence is what CanUsePeerPressure detects.
			if (Config.Skill.Bribing.triggerChance.ContainsKey(GetLevel()))
			{
                influenceableAttributes.SetValue(Config.Skills.attributes.TriggerChance, Config.Skill.Bribing.triggerChance[GetLevel()]);
			}

            influenceableAttributes.SetValue(Config.Skills.attributes.Cooldown, Config.Skill.Bribing.cooldown[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Duration, Config.Skill.Bribing.duration[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.FieldRange, Config.Skill.Bribing.fieldRange[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Amount, Config.Skill.Bribing.amount[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Interval, Config.Skill.Bribing.interval[GetLevel()]);
        }
    }
    #endregion

	#region Getters

	public bool CanUsePeerPressure()
	{
		// The value read here is discarded. Only whether GetValue throws a UnityException matters,
		// and a throw maps to false.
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
        return influenceableAttributes.GetValue(Config.Skills.attributes.TriggerChance);
    }

	public int GetFieldRange()
	{        
		// Field range is stored as a float and rounded with Mathf.RoundToInt, which sends halves
		// to the even integer: 2.5 becomes 2 and 3.5 becomes 4.
		return Mathf.RoundToInt(influenceableAttributes.GetValue(Config.Skills.attributes.FieldRange));
	}

	public int GetBribingAmount()
	{        
		return Mathf.RoundToInt(influenceableAttributes.GetValue(Config.Skills.attributes.Amount));
	}

	public float GetBribingInterval()
	{
		return influenceableAttributes.GetValue(Config.Skills.attributes.Interval);
	}

	public float GetBribingDuration()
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
