/*
 * Loads the sneeze skill's per-level values. Above level zero, InitializeSkill sets the target
 * tags and the cooldown, duration, delay, speed and field range attributes from tables indexed by
 * the level. The getters read these back as floats. The one exception is the shockwave base speed,
 * a fixed constant not drawn from configuration or attributes.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillSneezeStorage : SkillStorage {
	protected List<string> validTargetTags;

	#region Init
    protected override void InitializeUuid()
    {
        uuid = Config.Skills.uuids.Sneeze;
    }

    protected override void InitializeSkill()
    {
        singleUse = Config.Skill.Sneeze.singleUse;
        upgradeConditions = Config.Skill.Sneeze.upgradeConditions;
        upgradeCosts = Config.Skill.Sneeze.upgradeCosts;

        if (GetLevel() > 0)
        {
            validTargetTags = Config.Skill.Sneeze.validTargetTags[GetLevel()];

            influenceableAttributes.SetValue(Config.Skills.attributes.Cooldown, Config.Skill.Sneeze.cooldown[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Duration, Config.Skill.Sneeze.duration[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Delay, Config.Skill.Sneeze.delay[GetLevel()]);
			influenceableAttributes.SetValue(Config.Skills.attributes.Speed, Config.Skill.Sneeze.speed[GetLevel()]);
			influenceableAttributes.SetValue(Config.Skills.attributes.FieldRange, Config.Skill.Sneeze.fieldRange[GetLevel()]);
        }
    }
    #endregion

	#region Getters
	public float GetDistractionDuration()
	{
		return influenceableAttributes.GetValue(Config.Skills.attributes.Duration);
	}

	public float GetShockwaveSpeed()
	{
		return influenceableAttributes.GetValue(Config.Skills.attributes.Speed);
	}
	
	public float GetShockwaveBaseSpeed()
	{
		// Fixed constant: it ignores level and attribute changes, unlike GetShockwaveSpeed.
		return 0.05f;
	}

	public float GetBuildUpDelay()
	{
		return influenceableAttributes.GetValue(Config.Skills.attributes.Delay);
	}

	public float GetFieldRange()
	{
		// Returned as a float without rounding, so 2.5 stays 2.5.
		return influenceableAttributes.GetValue(Config.Skills.attributes.FieldRange);
	}

	public List<string> GetValidTargetTags()
	{
		return validTargetTags;
	}
	#endregion

	#region Checking
	public bool IsValidTargetTag(string tag)
	{
		// Needs a level above zero, because validTargetTags is assigned only then.
		return GetValidTargetTags().Contains(tag);
	}	
	#endregion
}
