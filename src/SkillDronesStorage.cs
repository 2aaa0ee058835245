/*
 * Loads the drones skill's per-level values and exposes them to gameplay code. Above level zero,
 * InitializeSkill reads target tags, cooldown, amount, interval and drone speed from tables
 * indexed by the level. It enables simultaneous gathering for levels listed in the
 * simultaneousGathering collection. At level 0 only the upgrade conditions and costs are set,
 * leaving the tags unassigned and the attributes unset.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillDronesStorage : SkillStorage {
	protected List<string> validTargetTags;
	protected bool simultaneousGathering = false;

	#region Init
    protected override void InitializeUuid()
    {
        uuid = Config.Skills.uuids.Drones;
    }

    protected override void InitializeSkill()
    {
        singleUse = Config.Skill.Drones.singleUse;
        upgradeConditions = Config.Skill.Drones.upgradeConditions;
        upgradeCosts = Config.Skill.Drones.upgradeCosts;

        if (GetLevel() > 0)
        {
            validTargetTags = Config.Skill.Drones.validTargetTags[GetLevel()];
			
			// The collection lists levels, not flags: a level present in it turns gathering on,
			// and absent levels keep the false default.
			if(Config.Skill.Drones.simultaneousGathering.Contains(GetLevel()))
			{
				simultaneousGathering = true;
			}

            influenceableAttributes.SetValue(Config.Skills.attributes.Cooldown, Config.Skill.Drones.cooldown[GetLevel()]);
			influenceableAttributes.SetValue(Config.Skills.attributes.Amount, Config.Skill.Drones.amount[GetLevel()]);
			influenceableAttributes.SetValue(Config.Skills.attributes.Interval, Config.Skill.Drones.interval[GetLevel()]);
			// The config table is droneSpeed, but the value lands in the shared Speed attribute
			// that GetDroneSpeed reads.
			influenceableAttributes.SetValue(Config.Skills.attributes.Speed, Config.Skill.Drones.droneSpeed[GetLevel()]);
        }
    }
    #endregion

	#region Getters
	public int GetCopyAmount()
	{        
		// The Amount attribute rounded to an int, halves to even: 1.5 gives 2, 2.5 gives 2.
		return Mathf.RoundToInt(influenceableAttributes.GetValue(Config.Skills.attributes.Amount));
	}

	public float GetDroneSpeed()
	{
		return influenceableAttributes.GetValue(Config.Skills.attributes.Speed);
	}

	public bool CanGatherSimultaneously()
    {
        return simultaneousGathering;
    }

	public float GetCopyInterval()
	{
		return influenceableAttributes.GetValue(Config.Skills.attributes.Interval);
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
