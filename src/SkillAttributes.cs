/*
 * Holds one float per skill attribute. SetValue adds or overwrites the entry, and GetValue throws
 * a UnityException for an attribute that was never set instead of returning a default.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillAttributes {
	private Dictionary<Config.Skills.attributes, float> values = new Dictionary<Config.Skills.attributes, float>();
	
	public void SetValue(Config.Skills.attributes attribute, float value) {
		if (values.ContainsKey(attribute)) {
			values[attribute] = value;
		} else {
			values.Add(attribute, value);
		}
	}
	
	public float GetValue(Config.Skills.attributes attribute) {
		if (values.ContainsKey(attribute)) {
			return values[attribute];
		} else {
			throw new UnityException("The attribute " + attribute.ToString() + " is not set within the value dictionary!");
		}
	}
}
