/*
 * Loads the fly flap skill's per-level values. Above level zero it reads target tags, cooldown and
 * field range from tables indexed by the level. Simultaneous gathering is turned on when the level
 * appears in the simultaneousGathering collection. At level 0 only upgrade conditions and costs
 * are set.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillFlyFlapStorage : SkillStorage {
	protected List<string> validTargetTags;
	protected bool simultaneousGathering = false;


	#region Init
    protected override void InitializeUuid()
    {
        uuid = Config.Skills.uuids.FlyFlap;
    }

    protected override void InitializeSkill()
    {
        singleUse = Config.Skill.FlyFlap.singleUse;
        upgradeConditions = Config.Skill.FlyFlap.upgradeConditions;
        upgradeCosts = Config.Skill.FlyFlap.upgradeCosts;

        if (GetLevel() > 0)
        {
            validTargetTags = Config.Skill.FlyFlap.validTargetTags[GetLevel()];
			// The flag is set only here and defaults to false, so only listed levels get
			// simultaneous gathering.
			if(Config.Skill.FlyFlap.simultaneousGathering.Contains(GetLevel()))
			{
				simultaneousGathering = true;
			}
			
			influenceableAttributes.SetValue(Config.Skills.attributes.Cooldown, Config.Skill.FlyFlap.cooldown[GetLevel()]);
			influenceableAttributes.SetValue(Config.Skills.attributes.FieldRange, Config.Skill.FlyFlap.fieldRange[GetLevel()]);
        }
    }
    #endregion

	#region Getters
	public bool CanGatherSimultaneously()
	{
		return simultaneousGathering;
	}
	
	public int GetFieldRange()
	{        
		// The float field range rounded to int with halves to even: 4.5 becomes 4.
		return Mathf.RoundToInt(influenceableAttributes.GetValue(Config.Skills.attributes.FieldRange));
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
