/*
 * Loads the copy skill's per-level settings and exposes them to gameplay code. Above level zero,
 * InitializeSkill reads target tags, cooldown, field range, amount and interval from tables
 * indexed by GetLevel(). It also turns on simultaneous gathering when the level is listed in the
 * simultaneousGathering collection. At level 0 only the upgrade data is filled.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillCopyStorage : SkillStorage {
	protected List<string> validTargetTags;
	/// <summary>
	/// Defaults to false and is only ever switched on during initialization, never back off.
	/// </summary>
	protected bool simultaneousGathering = false;

	#region Init
    protected override void InitializeUuid()
    {
        uuid = Config.Skills.uuids.Copy;
    }

    protected override void InitializeSkill()
    {
        singleUse = Config.Skill.Copy.singleUse;
        upgradeConditions = Config.Skill.Copy.upgradeConditions;
        upgradeCosts = Config.Skill.Copy.upgradeCosts;

        if (GetLevel() > 0)
        {
            validTargetTags = Config.Skill.Copy.validTargetTags[GetLevel()];
			
			// Membership test on a list of levels: if it holds {2, 3}, levels 2 and 3 gather
			// simultaneously and level 1 does not.
			if(Config.Skill.Copy.simultaneousGathering.Contains(GetLevel()))
			{
				simultaneousGathering = true;
			}

            influenceableAttributes.SetValue(Config.Skills.attributes.Cooldown, Config.Skill.Copy.cooldown[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.FieldRange, Config.Skill.Copy.fieldRange[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Amount, Config.Skill.Copy.amount[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Interval, Config.Skill.Copy.interval[GetLevel()]);
        }
    }
    #endregion

	#region Getters
	public int GetCopyAmount()
	{        
		// Amount is kept as a float attribute. RoundToInt makes it a count, rounding halves to
		// even: 2.5 becomes 2.
		return Mathf.RoundToInt(influenceableAttributes.GetValue(Config.Skills.attributes.Amount));
	}
	
	public bool CanGatherSimultaneously()
    {
        return simultaneousGathering;
    }
	
	public int GetFieldRange()
	{        
		return Mathf.RoundToInt(influenceableAttributes.GetValue(Config.Skills.attributes.FieldRange));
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
	/// <summary>
	/// Throws if called at level 0, because validTargetTags is then unassigned.
	/// </summary>
	public bool IsValidTargetTag(string tag)
	{
		return GetValidTargetTags().Contains(tag);
	}
	#endregion
}
