/*
 * Per-level tuning tables for the Threaten skill, keyed by the Skills.levels constants. Most
 * tables cover all four levels, and level-independent values sit in plain static fields.
 */
using System.Collections.Generic;

namespace Config.Skill {
	public class Threaten {

		/// <summary>
		/// Every level targets only the NeutralPupil tag.
		/// </summary>
		public static Dictionary<int, List<string>> validTargetTags = new Dictionary<int, List<string>> {
			{ Skills.levels.First, new List<string> { "NeutralPupil" } },
			{ Skills.levels.Second, new List<string> { "NeutralPupil" } },
			{ Skills.levels.Third, new List<string> { "NeutralPupil" } },
			{ Skills.levels.Fourth, new List<string> { "NeutralPupil" } }
		};
		/// <summary>
		/// 6 for levels one to three, dropping to 4 at level four.
		/// </summary>
		public static Dictionary<int, float> cooldown = new Dictionary<int, float> {
			{ Skills.levels.First, 6f },
			{ Skills.levels.Second, 6f },
			{ Skills.levels.Third, 6f },
			{ Skills.levels.Fourth, 4f }
		};
		/// <summary>
		/// Rises 90, 95, 100, then stays at 100 for level four.
		/// </summary>
		public static Dictionary<int, float> duration = new Dictionary<int, float> {
			{ Skills.levels.First, 90f },
			{ Skills.levels.Second, 95f },
			{ Skills.levels.Third, 100f },
			{ Skills.levels.Fourth, 100f }
		};
		public static Dictionary<int, float> interval = new Dictionary<int, float> {
			{ Skills.levels.First, 2f },
			{ Skills.levels.Second, 2f },
			{ Skills.levels.Third, 2f },
			{ Skills.levels.Fourth, 2f }
		};
		public static Dictionary<int, int> fieldRange = new Dictionary<int, int> {
			{ Skills.levels.First, 1 },
			{ Skills.levels.Second, 1 },
			{ Skills.levels.Third, 1 },
			{ Skills.levels.Fourth, 1 }
		};
		/// <summary>
		/// Only level four has an entry, so the Dictionary indexer throws KeyNotFoundException for
		/// lower levels.
		/// </summary>
		public static Dictionary<int, float> triggerChance = new Dictionary<int, float> {
			{ Skills.levels.Fourth, 33f }
		};
		public static Dictionary<int, int> upgradeCosts = new Dictionary<int, int> {
			{ Skills.levels.First, 1 },
			{ Skills.levels.Second, 1 },
			{ Skills.levels.Third, 1 },
			{ Skills.levels.Fourth, 1 }
		};
		/// <summary>
		/// Level n needs a ResearchLaboratoryLevel of n.
		/// </summary>
		public static Dictionary<int, Dictionary<Skills.upgradeConditions, int>> upgradeConditions = new Dictionary<int, Dictionary<Skills.upgradeConditions, int>> {
			{ Skills.levels.First, new Dictionary<Skills.upgradeConditions, int> { { Skills.upgradeConditions.ResearchLaboratoryLevel, 1 } } },
			{ Skills.levels.Second, new Dictionary<Skills.upgradeConditions, int> { { Skills.upgradeConditions.ResearchLaboratoryLevel, 2 } } },
			{ Skills.levels.Third, new Dictionary<Skills.upgradeConditions, int> { { Skills.upgradeConditions.ResearchLaboratoryLevel, 3 } } },
			{ Skills.levels.Fourth, new Dictionary<Skills.upgradeConditions, int> { { Skills.upgradeConditions.ResearchLaboratoryLevel, 4 } } }
		};

		public static bool singleUse = false;
		/// <summary>
		/// One delay shared by every level.
		/// </summary>
		public static float distributionLinkDelay = 1.5f;
	}
}
