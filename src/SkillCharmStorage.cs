/*
 * Loads the charm skill's settings for the current level and exposes them through typed getters.
 * Upgrade conditions and costs are set at every level. Target tags and the cooldown, duration,
 * field range, amount and interval attributes are set only above level zero. An optional trigger
 * chance exists only for levels listed in its config table. CanUsePeerPressure reports whether it
 * was set, guarding GetPeerPressureTriggerChance.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillCharmStorage : SkillStorage {
	protected List<string> validTargetTags;


	#region Init
    protected override void InitializeUuid()
    {
		uuid = Config.Skills.uuids.Charm;
    }

    protected override void InitializeSkill()
    {
        singleUse = Config.Skill.Charm.singleUse;
        upgradeConditions = Config.Skill.Charm.upgradeConditions;
        upgradeCosts = Config.Skill.Charm.upgradeCosts;

        if (GetLevel() > 0)
        {
            validTargetTags = Config.Skill.Charm.validTargetTags[GetLevel()];

			// Presence of this key decides whether peer pressure is available at this level.
			if (Config.Skill.Charm.triggerChance.ContainsKey(GetLevel()))
			{
				influenceableAttributes.SetValue(Config.Skills.attributes.TriggerChance, Config.Skill.Charm.triggerChance[GetLevel()]);
			}

            influenceableAttributes.SetValue(Config.Skills.attributes.Cooldown, Config.Skill.Charm.cooldown[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Duration, Config.Skill.Charm.duration[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.FieldRange, Config.Skill.Charm.fieldRange[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Amount, Config.Skill.Charm.amount[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Interval, Config.Skill.Charm.interval[GetLevel()]);
        }
    }
    #endregion

	#region Getters
	public bool CanUsePeerPressure()
	{
		// Returns true if the attribute can be read. A UnityException from the lookup is taken to
		// mean it was never set.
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
		return Mathf.RoundToInt(influenceableAttributes.GetValue(Config.Skills.attributes.FieldRange));
	}

	public int GetCharmAmount()
	{        
		// Rounded to the nearest int, with halves going to even: an amount of 4.5 yields 4.
		return Mathf.RoundToInt(influenceableAttributes.GetValue(Config.Skills.attributes.Amount));
	}

	public float GetCharmInterval()
	{
		return influenceableAttributes.GetValue(Config.Skills.attributes.Interval);
	}

	public float GetCharmDuration()
	{
		return influenceableAttributes.GetValue(Config.Skills.attributes.Duration);
	}

	public List<string> GetValidTargetTags()
	{
		return validTargetTags;
	}
	#endregion

	#region Checking
	/// <summary>
	/// Depends on validTargetTags, which is assigned only above level zero.
	/// </summary>
	public bool IsValidTargetTag(string tag)
	{
		return GetValidTargetTags().Contains(tag);
	}
	#endregion
}
