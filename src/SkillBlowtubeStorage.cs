/*
 * Loads the blowtube skill's per-level settings and serves them to gameplay code. InitializeSkill
 * always sets the upgrade data. It fills the target tags, cooldown, duration and delay only above
 * level zero, indexing each config table by GetLevel(). Bounce settings are optional per level,
 * and CanBounce tests for them.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillBlowtubeStorage : SkillStorage {
	protected List<string> validTargetTags;
	protected int bounceFieldRange;
	/// <summary>
	/// NaN marks "no bounce at this level". NaN never equals itself, so test it with float.IsNaN,
	/// never with ==.
	/// </summary>
	protected float bounceDuration = float.NaN;

    #region Init
	protected override void InitializeUuid()
	{
		uuid = Config.Skills.uuids.Blowtube;
	}

    protected override void InitializeSkill()
    {
        singleUse = Config.Skill.Blowtube.singleUse;
        upgradeConditions = Config.Skill.Blowtube.upgradeConditions;
        upgradeCosts = Config.Skill.Blowtube.upgradeCosts;

        // At level 0 only the upgrade data is set. validTargetTags stays unassigned, so
        // IsValidTargetTag needs a level above zero.
        if (GetLevel() > 0)
        {
            validTargetTags = Config.Skill.Blowtube.validTargetTags[GetLevel()];
			
			// A level missing from the bounceDuration table leaves bounceDuration at NaN and
			// bounceFieldRange at 0. For example, if only level 3 has an entry, levels 1 and 2
			// cannot bounce.
			if(Config.Skill.Blowtube.bounceDuration.ContainsKey(GetLevel()))
			{
	            bounceDuration = Config.Skill.Blowtube.bounceDuration[GetLevel()];
				bounceFieldRange = Config.Skill.Blowtube.bounceFieldRange[GetLevel()];
			}
			
            influenceableAttributes.SetValue(Config.Skills.attributes.Cooldown, Config.Skill.Blowtube.cooldown[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Duration, Config.Skill.Blowtube.duration[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Delay, Config.Skill.Blowtube.delay[GetLevel()]);
        }
    }
    #endregion

	#region Getters
	public bool CanBounce()
	{
		return !float.IsNaN(bounceDuration);
	}

	public float GetBounceDistrationDuration()
	{
		return bounceDuration;
	}

	public int GetBounceFieldRange()
	{
		return bounceFieldRange;
	}

	public float GetDistractionDuration()
	{
		return influenceableAttributes.GetValue(Config.Skills.attributes.Duration);
	}

	/// <summary>
	/// Reads the Delay attribute, which InitializeSkill fills from the delay table.
	/// </summary>
	public float GetTimeOfFlight()
	{
		return influenceableAttributes.GetValue(Config.Skills.attributes.Delay);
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
