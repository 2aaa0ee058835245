using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Persists the skill's level, first-usage time and usage counter under
/// "Skill_&lt;uuid&gt;_&lt;field&gt;"; the other fields are rebuilt from config by InitializeSkill.
/// </summary>
public class SkillStorage : StorageGameObject {

	protected int 							store_level;
	protected int 							store_firstUsage;
	protected int 							store_usageCounter;

	protected Config.Skills.uuids 							uuid;
	protected Dictionary<int, int> 							upgradeCosts;			// level -> upgradeCosts
	protected Dictionary<int, Dictionary<Config.Skills.upgradeConditions, int>> 			upgradeConditions;

	protected bool 											singleUse;
	protected float 										cooldownUntil;
	protected int 											charge = -1;

	protected SkillAttributes								influenceableAttributes = new SkillAttributes();

	/// <summary>
	/// Order matters: the uuid must be set before Initialize, because it becomes the storage sub
	/// key, and the stored level must be loaded before InitializeSkill reads it.
	/// </summary>
	protected virtual void Awake() {
		storageKey = "Skill";
		InitializeUuid();
		Initialize(uuid.ToString());	// uuid muss als storageSubKey hinzugef√ºgt werden
		InitializeSkill();

		// Subclasses that set no costs or conditions still get empty dictionaries, so GetMaxLevel
		// returns 0 instead of throwing.
		if(upgradeCosts == null) {
			upgradeCosts = new Dictionary<int, int>();
		}
		if(upgradeConditions == null) {
			upgradeConditions = new Dictionary<int, Dictionary<Config.Skills.upgradeConditions, int>>();
		}
	}

	/// <summary>
	/// Subclasses must set uuid here; Awake calls this before loading.
	/// </summary>
	protected virtual void InitializeUuid() {}

	/// <summary>
	/// Called again on every level change and reset so that level-dependent attributes follow the
	/// new level.
	/// </summary>
	protected virtual void InitializeSkill() {}

	public int GetLevel() {
		return store_level;
	}

	public int GetSkillFirstUsage() {
		return store_firstUsage;
	}

	/// <summary>
	/// A skill with no upgrade costs has max level 0, so a new skill at level 0 counts as max
	/// level.
	/// </summary>
	public bool IsMaxLevel() {
		return GetLevel() == GetMaxLevel();
	}

	/// <summary>
	/// A first-usage value of zero or less means the skill has not been used yet.
	/// </summary>
	public bool IsNewSkill() {
		return GetSkillFirstUsage() <= 0;
	}

	public Config.Skills.uuids GetUuid() {
		return uuid;
	}

	/// <summary>
	/// Throws UnityException if the subclass never set a Cooldown attribute.
	/// </summary>
	public float GetCooldown() {
		return influenceableAttributes.GetValue(Config.Skills.attributes.Cooldown);
	}

	public float GetCooldownUntil() {
		return cooldownUntil;
	}

	public int GetCharge() {
		return charge;
	}

	public int GetUpgradeCosts(int level) {
		return upgradeCosts[level];
	}

	/// <summary>
	/// Levels are taken to be numbered 1..Count, with one cost entry for each level.
	/// </summary>
	public int GetMaxLevel() {
		return upgradeCosts.Count;
	}

	public Dictionary<Config.Skills.upgradeConditions, int> GetUpgradeConditions(int level) {
		return upgradeConditions[level];
	}

	public Dictionary<int, Dictionary<Config.Skills.upgradeConditions, int>> GetAllUpgradeConditions() {
		return upgradeConditions;
	}

	/// <summary>
	/// Activates the cooldown for the skill. (f.e. after usage) ActivationTime + Cooldown = till when skill is blocked
	/// </summary>
	/// <param name="cooldownAddition">if there will be an additional time (f.e. with a second character) for the cooldown</param>
	public void ActivateCooldown(float cooldownAddition = 0f) {
		// Example: time 100, cooldown 30 and addition 5 block the skill until 135.
		cooldownUntil = TimeManager.Instance.GetTime(true) + GetCooldown() + cooldownAddition;
	}

	/// <summary>
	/// -1 is the default and matches the field's starting value.
	/// </summary>
	public void SetCharge(int chargeAmount = -1) {
		charge = chargeAmount;
	}

	/// <summary>
	/// Recalculates the influenceable attributes for the current skill.
	/// </summary>
	public void Recalculate() {
		// Works on the current attribute values, so each call applies the influences again on top
		// of earlier results unless InitializeSkill has reset them first.
		foreach(SkillInfluences skillInfluences in InfluenceManager.Instance.GetSkillInfluences()) {
			if(skillInfluences.IsInfluenced(GetUuid())) {
				// Global influences are applied first, then the skill's own.
				RecalculateAttributesBySkill(skillInfluences, Config.Skills.uuids.Global);			// global skill hat immer vorrang
				RecalculateAttributesBySkill(skillInfluences, GetUuid());
			}
		}
	}

	/// <summary>
	/// Gets + Sets the skill to the next level and substract skillpoints from the stock.
	/// </summary>
	/// <param name="characterStorage">Character storage.</param>
	public void Upgrade(CharacterStorage characterStorage) {
		// The level is raised before the cost is read, so the cost taken is the one for the new
		// level: going from 2 to 3 charges upgradeCosts[3].
		int level = store_level + 1;
		SetLevel(level);

		// Play Sound
		MasterAudio.FireCustomEvent("LocationUpgrade");

		characterStorage.SubstractSkillPoints(GetUpgradeCosts(GetLevel()));
	}

	public void SetLevel(int level) {
		// Only throws when already at the max and above 0; level 0 with max 0 can still be set.
		if(IsMaxLevel() && GetLevel() > 0) {
			throw new UnityException("The skill can't be upgraded. It's already on the highest level!");
		}
		store_level = level;
		// Rebuilds the level-dependent attributes for the new level.
		InitializeSkill();
	}

	public void SetSkillFirstUsage(int timeStamp) {
		store_firstUsage = timeStamp;
	}

	/// <summary>
	/// Checks if the skill can be upgraded to the given level
	/// </summary>
	/// <returns><c>true</c>, if upgradeable was ised, <c>false</c> otherwise.</returns>
	/// <param name="characterStorage">Character storage.</param>
	/// <param name="locationStorage">Location storage.</param>
	/// <param name="level">Level.</param>
	public bool IsUpgradeable(CharacterStorage characterStorage, LocationStorage locationStorage, int level) {
		// level uebersteigt das Maximumlevel
		if(level > GetMaxLevel()) {
			// Levels up to and including the max are allowed.
			return false;
		}

		// level ueberspringt ein Level
		if((level - GetLevel()) > 1) {
			// Only the next level, the current one or a lower one gets past this check; a jump of
			// two or more is refused.
			return false;
		}

		// Anforderungen pruefen
		foreach(KeyValuePair<int, Dictionary<Config.Skills.upgradeConditions, int>> upgradeCondition in upgradeConditions) {
			// Levels with no condition entry have no requirements.
			if(upgradeCondition.Key == level) {
				foreach(KeyValuePair<Config.Skills.upgradeConditions, int> condition in upgradeCondition.Value) {
					switch (condition.Key) {
						case Config.Skills.upgradeConditions.ResearchLaboratoryLevel:
							if(locationStorage.GetLevel() < condition.Value) {
								return false;
							}
							break;

						case Config.Skills.upgradeConditions.Chapter:
							if(ProgressStorage.Instance.GetChapter() < condition.Value) {
								return false;
							}
							break;

						case Config.Skills.upgradeConditions.CharacterLevel:
							if (characterStorage.GetLevel() < condition.Value) {
								return false;
							}
							break;
					}
				}
			}
		}

		// Condition types not listed in the switch are ignored and do not block the upgrade.
		return true;
	}

	/// <summary>
	/// Adds (or substracts, mutliply, divided, ...) the influenceable attribute through the given skill.
	/// </summary>
	/// <param name="skillInfluences">Unlocked upgrade.</param>
	/// <param name="skill">Skill.</param>
	private void RecalculateAttributesBySkill(SkillInfluences skillInfluences, Config.Skills.uuids skill) {
		// A skill with no operators in this influence is left unchanged.
		if(skillInfluences.GetOperatorValues(skill) != null) {
			foreach(KeyValuePair<Config.Skills.attributes, Config.General.influenceOperator> attributeValues in skillInfluences.GetOperatorValues(skill)) {
				try {
					float influenceValue = skillInfluences.GetValue(skill, attributeValues.Key);
					// Throws UnityException when the attribute was never set; the catch below then
					// skips only that attribute.
					float actualAttributeValue = influenceableAttributes.GetValue(attributeValues.Key);
					switch(attributeValues.Value) {
						case Config.General.influenceOperator.Addition:
							actualAttributeValue += influenceValue;
							break;
						
						case Config.General.influenceOperator.Substraction:
							actualAttributeValue -= influenceValue;
							break;
						
						case Config.General.influenceOperator.Multiplication:
							actualAttributeValue *= influenceValue;
							break;
						
						case Config.General.influenceOperator.Division:
							// A zero influence value gives infinity or NaN here.
							actualAttributeValue /= influenceValue;
							break;
					}
					influenceableAttributes.SetValue(attributeValues.Key, actualAttributeValue);
				}
				catch(UnityException) {
					// Attributwert wurde nicht gefunden. In dem Fall nichts tun, gutes Kind.
				}
			}
		}
	}

	public bool IsSingleUse() {
		return singleUse;
	}

	/// <summary>
	/// Unlike the other setters, this one saves at once.
	/// </summary>
	public void AddingUsageCounter() {
		store_usageCounter++;
		SaveStorage();
	}

	public int GetUsageCounter() {
		return store_usageCounter;
	}

	/// <summary>
	/// Not saved here; the caller must call SaveStorage for the reset to persist.
	/// </summary>
	public void Reset() {
		store_level = 0;
		store_firstUsage = 0;
		store_usageCounter = 0;
		InitializeSkill();
	}
}
