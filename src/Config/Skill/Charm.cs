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
    public class Charm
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
        /// 4f and 4 both store 4.0, through implicit int-to-float conversion.
        /// </summary>
        public static Dictionary<int, float> cooldown = new Dictionary<int, float>
        {
            {1, 4f},
            {2, 4},
            {3, 4},
            {4, 4}
        };

        /// <summary>
        /// Keys 1 and 2 give 120, and keys 3 and 4 raise this to 130.
        /// </summary>
        public static Dictionary<int, float> duration = new Dictionary<int, float>
        {
            {1, 120f},
            {2, 120f},
            {3, 130f},
            {4, 130f}
        };

        /// <summary>
        /// Example: key 2 reads amount 3, duration 120, interval 1.5 and fieldRange 1. Key 1
        /// differs only in amount, which is 2.
        /// </summary>
        public static Dictionary<int, int> amount = new Dictionary<int, int>
        {
            {1, 2},
            {2, 3},
            {3, 3},
            {4, 3}
        };

        public static Dictionary<int, float> interval = new Dictionary<int, float>
        {
            {1, 1.5f},
            {2, 1.5f},
            {3, 1.5f},
            {4, 1.5f}
        };

        /// <summary>
        /// Field range is 1 at every key, unlike Bribing, which widens it at key 4.
        /// </summary>
        public static Dictionary<int, int> fieldRange = new Dictionary<int, int>
        {
            {1, 1},
            {2, 1},
            {3, 1},
            {4, 1}
        };

        /// <summary>
        /// Only key 4 exists. Indexer reads with keys 1 to 3 throw KeyNotFoundException, so use
        /// TryGetValue.
        /// </summary>
        public static Dictionary<int, float> triggerChance = new Dictionary<int, float>
        {
            {4, 33},
        };

        public static Dictionary<int, int> upgradeCosts = new Dictionary<int, int>
        {
            {1, 1},
            {2, 1},
            {3, 1},
            {4, 1}
        };

        /// <summary>
        /// Key n requires ResearchLaboratoryLevel n, with each step costing 1 in upgradeCosts.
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
