/*
 * Records modifiers for skills as a value and an operator for each skill and attribute, kept in
 * two parallel nested dictionaries that AddInfluence fills together. Influences added without a
 * skill go under Global, and once a Global influence exists, IsInfluenced reports true for any
 * skill.
 */
using System.Collections.Generic;

public class SkillInfluences {
	
	private Dictionary<Config.Skills.uuids, Dictionary<Config.Skills.attributes, float>> values = new Dictionary<Config.Skills.uuids, Dictionary<Config.Skills.attributes, float>>();
	private Dictionary<Config.Skills.uuids, Dictionary<Config.Skills.attributes, Config.General.influenceOperator>> operatorValues = new Dictionary<Config.Skills.uuids, Dictionary<Config.Skills.attributes, Config.General.influenceOperator>>();
	
	public bool IsInfluenced(Config.Skills.uuids skill) {
		return values.ContainsKey(skill) || values.ContainsKey(Config.Skills.uuids.Global);
	}
	
	public SkillInfluences AddInfluence(Config.Skills.attributes attribute, Config.General.influenceOperator influenceOperator, float value) {
		return AddInfluence(Config.Skills.uuids.Global, attribute, influenceOperator, value);
	}
	
	public SkillInfluences AddInfluence(Config.Skills.uuids skill, Config.Skills.attributes attribute, Config.General.influenceOperator influenceOperator, float value) {
		if (!values.ContainsKey(skill)) {
			values.Add(skill, new Dictionary<Config.Skills.attributes, float>());
			operatorValues.Add(skill, new Dictionary<Config.Skills.attributes, Config.General.influenceOperator>());
		}
		
		// Dictionary.Add throws if this skill already has an influence for the attribute, so each
		// pair can be added only once.
		values[skill].Add(attribute, value);
		operatorValues[skill].Add(attribute, influenceOperator);
		
		return this;
	}
	
	public Dictionary<Config.Skills.attributes, Config.General.influenceOperator> GetOperatorValues(Config.Skills.uuids skill) {
		// For a skill with no influences of its own, this returns null rather than an empty
		// dictionary, even when IsInfluenced is true through Global.
		return operatorValues.ContainsKey(skill) ? operatorValues[skill] : null;
	}
	
	public float GetValue(Config.Skills.uuids skill, Config.Skills.attributes attribute) {
		return values[skill][attribute];
	}
}
