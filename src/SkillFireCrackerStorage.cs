/*
 * Loads the fire cracker skill's per-level settings and tracks how many crackers remain. Above
 * level zero, InitializeSkill sets the target tags, cooldown, duration and delay, and seeds the
 * charge from the level's cracker amount. It then mirrors the charge into currentCrackerAmount.
 * UpdateCharge changes that counter by one step and pushes it back through SetCharge, so the two
 * stay in step. HaveEnoughCracker reads the counter.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillFireCrackerStorage : SkillStorage {
	protected List<string> validTargetTags;
	/// <summary>
	/// Local copy of the charge. Each change goes through UpdateCharge, which writes it back with
	/// SetCharge.
	/// </summary>
	private int currentCrackerAmount;
	
	#region Init
    protected override void InitializeUuid()
    {
        uuid = Config.Skills.uuids.FireCracker;
    }

    protected override void InitializeSkill()
    {
        singleUse = Config.Skill.FireCracker.singleUse;
        upgradeConditions = Config.Skill.FireCracker.upgradeConditions;
        upgradeCosts = Config.Skill.FireCracker.upgradeCosts;

        if (GetLevel() > 0)
        {
            validTargetTags = Config.Skill.FireCracker.validTargetTags[GetLevel()];
            // Must run before the GetCharge read below, so the counter starts at this level's
            // cracker amount.
            SetCharge(Config.Skill.FireCracker.crackerAmount[GetLevel()]);

            influenceableAttributes.SetValue(Config.Skills.attributes.Cooldown, Config.Skill.FireCracker.cooldown[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Duration, Config.Skill.FireCracker.duration[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Delay, Config.Skill.FireCracker.delay[GetLevel()]);
        }
		
		// Runs at every level. At level 0 it copies whatever charge is already set, since
		// SetCharge was skipped.
		currentCrackerAmount = GetCharge();
    }
    #endregion

	#region Getters
	public int GetFieldRange()
	{        
		return Mathf.RoundToInt(influenceableAttributes.GetValue(Config.Skills.attributes.FieldRange));
	}	
	
	public float GetDetectionRange()
	{        
		// Looked up from the config table by the current level on each call, not stored as an
		// attribute.
		return Config.Skill.FireCracker.detectionRadius[GetLevel()];
	}
	
	public float GetDistractionDuration()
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
	
    public bool HaveEnoughCracker()
	{
		return currentCrackerAmount > 0;
	}

    /*
     * If amount > 0 -> increase
     * else decrease
     */
	public void UpdateCharge(int amount)
	{
        // Only the sign matters: 5 adds one cracker, while 0 and -3 each remove one.
        if (amount > 0)
            {currentCrackerAmount++;}
        else
            {currentCrackerAmount--;}

        SetCharge(currentCrackerAmount);
	}
	#endregion
}
