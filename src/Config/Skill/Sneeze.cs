/*
 * Per-level tuning tables for the Sneeze skill, each keyed by the Skills.levels constants First
 * through Fourth. Every table has all four levels, so indexing any of them by level is valid.
 */
using System.Collections.Generic;

namespace Config.Skill {
	public class Sneeze {

		/// <summary>
		/// A single value for every level, unlike the tables below.
		/// </summary>
		public const float baseSpeed = 0.05f;

		/// <summary>
		/// All four levels target the same two tags, each in its own list instance.
		/// </summary>
		public static Dictionary<int, List<string>> validTargetTags = new Dictionary<int, List<string>> {
			{ Skills.levels.First, new List<string> { "CharacterTeacher", "CharacterTeachersPet" } },
			{ Skills.levels.Second, new List<string> { "CharacterTeacher", "CharacterTeachersPet" } },
			{ Skills.levels.Third, new List<string> { "CharacterTeacher", "CharacterTeachersPet" } },
			{ Skills.levels.Fourth, new List<string> { "CharacterTeacher", "CharacterTeachersPet" } }
		};
		/// <summary>
		/// 15 at every level.
		/// </summary>
		public static Dictionary<int, float> cooldown = new Dictionary<int, float> {
			{ Skills.levels.First, 15f },
			{ Skills.levels.Second, 15f },
			{ Skills.levels.Third, 15f },
			{ Skills.levels.Fourth, 15f }
		};
		/// <summary>
		/// 12 for levels one and two, 14 for levels three and four.
		/// </summary>
		public static Dictionary<int, float> duration = new Dictionary<int, float> {
			{ Skills.levels.First, 12f },
			{ Skills.levels.Second, 12f },
			{ Skills.levels.Third, 14f },
			{ Skills.levels.Fourth, 14f }
		};
		/// <summary>
		/// 4 at level one and 5 from level two on.
		/// </summary>
		public static Dictionary<int, int> fieldRange = new Dictionary<int, int> {
			{ Skills.levels.First, 4 },
			{ Skills.levels.Second, 5 },
			{ Skills.levels.Third, 5 },
			{ Skills.levels.Fourth, 5 }
		};
		/// <summary>
		/// 1 until level four, which raises it to 1.75.
		/// </summary>
		public static Dictionary<int, float> speed = new Dictionary<int, float> {
			{ Skills.levels.First, 1f },
			{ Skills.levels.Second, 1f },
			{ Skills.levels.Third, 1f },
			{ Skills.levels.Fourth, 1.75f }
		};
		public static Dictionary<int, float> delay = new Dictionary<int, float> {
			{ Skills.levels.First, 1f },
			{ Skills.levels.Second, 1f },
			{ Skills.levels.Third, 1f },
			{ Skills.levels.Fourth, 1f }
		};
		/// <summary>
		/// Every upgrade step costs 1.
		/// </summary>
		public static Dictionary<int, int> upgradeCosts = new Dictionary<int, int> {
			{ Skills.levels.First, 1 },
			{ Skills.levels.Second, 1 },
			{ Skills.levels.Third, 1 },
			{ Skills.levels.Fourth, 1 }
		};
		/// <summary>
		/// Level n needs a ResearchLaboratoryLevel of n, e.g. Third needs 3.
		/// </summary>
		public static Dictionary<int, Dictionary<Skills.upgradeConditions, int>> upgradeConditions = new Dictionary<int, Dictionary<Skills.upgradeConditions, int>> {
			{ Skills.levels.First, new Dictionary<Skills.upgradeConditions, int> { { Skills.upgradeConditions.ResearchLaboratoryLevel, 1 } } },
			{ Skills.levels.Second, new Dictionary<Skills.upgradeConditions, int> { { Skills.upgradeConditions.ResearchLaboratoryLevel, 2 } } },
			{ Skills.levels.Third, new Dictionary<Skills.upgradeConditions, int> { { Skills.upgradeConditions.ResearchLaboratoryLevel, 3 } } },
			{ Skills.levels.Fourth, new Dictionary<Skills.upgradeConditions, int> { { Skills.upgradeConditions.ResearchLaboratoryLevel, 4 } } }
		};

		/// <summary>
		/// Static but not readonly, so a runtime assignment changes it for every reader.
		/// </summary>
		public static bool singleUse = false;
	}
}
