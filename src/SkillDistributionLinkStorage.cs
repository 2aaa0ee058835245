/// <summary>
/// Holds the distribution link skill's fixed settings. InitializeSkill caches the package texture
/// and single-use flag and stores cooldown, speed and amount as attributes. Package speed and test
/// point count come from those attributes. The path-hide base speed is read straight from
/// configuration on each call, so attribute changes do not affect it.
/// </summary>
public class SkillDistributionLinkStorage : SkillStorage {
	#region Private variables
	private Config.Effects.textures packageTexture;
	#endregion
	
	#region Init
    protected override void InitializeUuid()
    {
        uuid = Config.Skills.uuids.DistributionLink;
    }

    protected override void InitializeSkill()
    {
        packageTexture = Config.Skill.DistributionLink.packageTexture;
        singleUse = Config.Skill.DistributionLink.singleUse;

        influenceableAttributes.SetValue(Config.Skills.attributes.Cooldown, Config.Skill.DistributionLink.cooldown);
        influenceableAttributes.SetValue(Config.Skills.attributes.Speed, Config.Skill.DistributionLink.speed);
		influenceableAttributes.SetValue(Config.Skills.attributes.Amount, Config.Skill.DistributionLink.amount);
    }
    #endregion

	#region Getters
	public float GetPackageMoveSpeed()
	{
        return influenceableAttributes.GetValue(Config.Skills.attributes.Speed);
	}

    public float GetPathHideBaseSpeed()
    {
        // Read straight from configuration, not from an attribute.
        return Config.Skill.DistributionLink.pathHideBaseSpeed;
    }

    public int GetPackageTestPointAmount()
    {
        // Converts the Amount attribute to a count with RoundToInt. Halves go to even, so 3.5
        // becomes 4.
        return UnityEngine.Mathf.RoundToInt(influenceableAttributes.GetValue(Config.Skills.attributes.Amount));
	}
	
	public Config.Effects.textures GetPackageTexture()
	{
		return packageTexture;
	}
	#endregion
}
