/*
 * Serves the discovery skill's fixed settings, which do not vary by level. InitializeSkill stores
 * only the single-use flag plus cooldown and duration attributes. Target tags and the effect
 * texture are read from configuration on each call rather than cached.
 */
using System.Collections.Generic;

public class SkillDiscoveryStorage : SkillStorage {
    #region Init
    protected override void InitializeUuid()
    {
        uuid = Config.Skills.uuids.Discovery;
    }

    protected override void InitializeSkill()
    {
        singleUse = Config.Skill.Discovery.singleUse;

        influenceableAttributes.SetValue(Config.Skills.attributes.Cooldown, Config.Skill.Discovery.cooldown);
        influenceableAttributes.SetValue(Config.Skills.attributes.Duration, Config.Skill.Discovery.duration);
    }
    #endregion

    #region Getters
	public float GetEffectDuration()
	{
        return influenceableAttributes.GetValue(Config.Skills.attributes.Duration);
	}

	public List<string> GetValidTargetTags()
	{
		// Returns the configuration's own list, so any change a caller makes to it affects every
		// later lookup.
		return Config.Skill.Discovery.validTargetTags;
	}

    public Config.Effects.textures GetEffectTexture()
    {
        return Config.Skill.Discovery.effectTexture;
    }
    #endregion

    #region Checking
    public bool IsValidTargetTag(string tag)
	{
		return GetValidTargetTags().Contains(tag);
	}
    #endregion
}
