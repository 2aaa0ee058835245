/*
 * Fixed values for TimeBandit, which is single use. Its only upgrade condition needs
 * CharacterLevel 1 at the first level.
 */
using System.Collections.Generic;

namespace Config.Skill {

	public class TimeBandit {

		/// <summary>
		/// Plain floats rather than per-level tables.
		/// </summary>
		public static float cooldown = 0f;
		public static float duration = 15f;
		public static float speed = 40f;
		public static float delay = 3f;

		public static bool singleUse = true;

		public static Dictionary<int, Dictionary<Skills.upgradeConditions, int>> upgradeConditions = new Dictionary<int, Dictionary<Skills.upgradeConditions, int>> {
			{ Skills.levels.First, new Dictionary<Skills.upgradeConditions, int> { { Skills.upgradeConditions.CharacterLevel, 1 } } }
		};
	}
}
