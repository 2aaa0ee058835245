/*
 * Per-level tuning tables for a reusable skill whose valid target tags list only NeutralPupil.
 * Every table is keyed 1 to 4 except triggerChance, which holds key 4 alone. The values cover
 * cooldown, duration, an amount, an interval and a field range, plus upgrade costs and unlock
 * rules. The fields are static and writable, so every reader shares them.
 */
using System;
using System.Collections.Generic;

namespace Config.Skill
{
    public class Bribing
    {
        public static Dictionary<int, List<String>> validTargetTags = new Dictionary<int, List<string>>
        {
            {1, new List<string>
                {
                    "NeutralPupil",
                }
            },
            {2, new List<string>
                {
                    "NeutralPupil",
                }
            },
            {3, new List<string>
                {
                    "NeutralPupil",
                }
            },
            {4, new List<string>
                {
                    "NeutralPupil",
                }
            }
        };

        /// <summary>
        /// Mixed 4f and 4 literals both store 4.0, because an int literal converts implicitly to
        /// float.
        /// </summary>
        public static Dictionary<int, float> cooldown = new Dictionary<int, float>
        {
            {1, 4f},
            {2, 4},
            {3, 4},
            {4, 4}
        };

        public static Dictionary<int, float> duration = new Dictionary<int, float>
        {
            {1, 60f},
            {2, 60f},
            {3, 70f},
            {4, 70f}
        };

        /// <summary>
        /// Key 1 gives 3, and keys 2 to 4 give 4.
        /// </summary>
        public static Dictionary<int, int> amount = new Dictionary<int, int>
        {
            {1, 3},
            {2, 4},
            {3, 4},
            {4, 4}
        };

        public static Dictionary<int, float> interval = new Dictionary<int, float>
        {
            {1, 1.5f},
            {2, 1.5f},
            {3, 1.5f},
            {4, 1.5f}
        };

        /// <summary>
        /// Example: key 3 reads duration 70, amount 4, interval 1.5 and fieldRange 2. Key 4 keeps
        /// the first three and doubles fieldRange to 4.
        /// </summary>
        public static Dictionary<int, int> fieldRange = new Dictionary<int, int>
        {
            {1, 2},
            {2, 2},
            {3, 2},
            {4, 4}
        };

        /// <summary>
        /// Only key 4 exists. Indexer reads with keys 1 to 3 throw KeyNotFoundException, so use
        /// TryGetValue.
        /// </summary>
        public static Dictionary<int, float> triggerChance = new Dictionary<int, float>
        {
            {4, 33},
        };

        /// <summary>
        /// Each of the four keys costs 1.
        /// </summary>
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
    }
}
