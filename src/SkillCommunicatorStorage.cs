/// <summary>
/// Keeps the communicator skill's per-level numbers. Cooldown, trigger chance and duration go into
/// the attributes. The cooldown extension and reduction are plain fields read once at
/// initialization. All of them are loaded only above level zero; at level 0 the two fields stay 0.
/// </summary>
public class SkillCommunicatorStorage : SkillStorage {
	private float cooldownExtension;
	private float cooldownReduction;
	
	#region Init
    protected override void InitializeUuid()
    {
        uuid = Config.Skills.uuids.Communicator;
    }

    protected override void InitializeSkill()
    {
        singleUse = Config.Skill.Communicator.singleUse;
        upgradeConditions = Config.Skill.Communicator.upgradeConditions;
        upgradeCosts = Config.Skill.Communicator.upgradeCosts;

        if (GetLevel() > 0)
        {
			// These two values bypass influenceableAttributes, so changes made through that store
			// never reach them.
			cooldownExtension = Config.Skill.Communicator.cooldownExtension[GetLevel()];
			cooldownReduction = Config.Skill.Communicator.cooldownReduction[GetLevel()];
			
            influenceableAttributes.SetValue(Config.Skills.attributes.Cooldown,   Config.Skill.Communicator.cooldown[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.TriggerChance,   Config.Skill.Communicator.triggerChance[GetLevel()]);
            influenceableAttributes.SetValue(Config.Skills.attributes.Duration,   Config.Skill.Communicator.duration[GetLevel()]);
        }
    }
	#endregion

	#region Getters
	public float GetDialUpDuration()
	{
		return influenceableAttributes.GetValue(Config.Skills.attributes.Duration);
	}	
	
	public float GetTriggerChance()
	{
		return influenceableAttributes.GetValue(Config.Skills.attributes.TriggerChance);
	}	
	
	public float GetCooldownReduction()
	{
		// Returned negated: a configured reduction of 2 comes back as -2.
		return cooldownReduction * -1;
	}
	
	public float GetCooldownExtension()
	{
		// Returned as configured, unlike the reduction.
		return cooldownExtension;
	}
	#endregion
}
