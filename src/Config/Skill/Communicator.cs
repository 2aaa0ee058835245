/*
 * Per-level timing tables for a reusable skill, keyed 1 to 4 so one key selects a row across every
 * table: cooldown, cooldown extension and reduction, trigger chance, duration, cost and unlock
 * rule. All fields are static and writable and are shared by every reader.
 */
using System.Collections.Generic;

namespace Config.Skill
{
    public class Communicator
    {
        /// <summary>
        /// Key 1 has cooldown 45, and keys 2 to 4 drop it to 35.
        /// </summary>
        public static Dictionary<int, float> cooldown = new Dictionary<int, float>
        {
            {1, 45f},
            {2, 35f},
            {3, 35f},
            {4, 35f}
        };

        /// <summary>
        /// Extension and reduction are both 15 at every key.
        /// </summary>
        public static Dictionary<int, float> cooldownExtension = new Dictionary<int, float>
        {
            {1, 15f},
            {2, 15f},
            {3, 15f},
            {4, 15f}
        };

        public static Dictionary<int, float> cooldownReduction = new Dictionary<int, float>
        {
            {1, 15f},
            {2, 15f},
            {3, 15f},
            {4, 15f}
        };

        /// <summary>
        /// Example: key 3 reads cooldown 35, trigger chance 33 and duration 3. Key 4 changes only
        /// the trigger chance, to 50.
        /// </summary>
        public static Dictionary<int, float> triggerChance = new Dictionary<int, float>
        {
            {1, 33f},
            {2, 33f},
            {3, 33f},
            {4, 50f}
        };

        public static Dictionary<int, float> duration = new Dictionary<int, float>
        {
            {1, 5f},
            {2, 5f},
            {3, 3f},
            {4, 3f}
        };

        public static Dictionary<int, int> upgradeCosts = new Dictionary<int, int>
        {
            {1, 1},
            {2, 1},
            {3, 1},
            {4, 1}
        };

        /// <summary>
        /// Key n requires ResearchLaboratoryLevel n.
        /// </summary>
        public static Dictionary<int, Dictionary<Skills.upgradeConditions, int>> upgradeConditions =
            new Dictionary<int, Dictionary<Skills.upgradeConditions, int>>
            {
                {1, new Dictionary<Skills.upgradeConditions, int>
                    {
                        {Skills.upgradeConditions.ResearchLaboratoryLevel, 1}
                    }
                },
                {2, new Dictionary<Skills.upgradeConditions, int>
                    {
                        {Skills.upgradeConditions.ResearchLaboratoryLevel, 2}
                    }
                },
                {3, new Dictionary<Skills.upgradeConditions, int>
                    {
                        {Skills.upgradeConditions.ResearchLaboratoryLevel, 3}
                    }
                },
                {4, new Dictionary<Skills.upgradeConditions, int>
                    {
                        {Skills.upgradeConditions.ResearchLaboratoryLevel, 4}
                    }
                }
            };

        public static bool singleUse = false;

        public static string communicatorName = "Communicator";
    }
}
