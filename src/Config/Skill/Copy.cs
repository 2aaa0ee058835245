/*
 * Per-level tuning tables for a reusable skill whose valid target tags list only NeutralPupil. The
 * tables are keyed 1 to 4 and cover cooldown, field range, interval, amount, upgrade costs and
 * unlock rules. A separate list, simultaneousGathering, holds bare numbers rather than a
 * key-to-value map. All fields are static and writable, so every reader shares them.
 */
using System;
using System.Collections.Generic;

namespace Config.Skill
{
    public class Copy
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
        /// Field range stays 1 and interval stays 2 at every key.
        /// </summary>
        public static Dictionary<int, int> fieldRange = new Dictionary<int, int>
        {
            {1, 1},
            {2, 1},
            {3, 1},
            {4, 1}
        };

        public static Dictionary<int, float> interval = new Dictionary<int, float>
        {
            {1, 2f},
            {2, 2f},
            {3, 2f},
            {4, 2f}
        };

        /// <summary>
        /// Amount grows with the key as 1, 2, 3 and stays 3 at key 4. Example: key 2 reads amount
        /// 2, interval 2, fieldRange 1 and cooldown 4.
        /// </summary>
        public static Dictionary<int, int> amount = new Dictionary<int, int>
        {
            {1, 1},
            {2, 2},
            {3, 3},
            {4, 3}
        };

        public static Dictionary<int, int> upgradeCosts = new Dictionary<int, int>
        {
            {1, 1},
            {2, 1},
            {3, 1},
            {4, 1}
        };

        /// <summary>
        /// A list rather than a dictionary holding the single value 4, so a membership check such
        /// as Contains(4) is true and Contains(3) is false.
        /// </summary>
        public static List<int> simultaneousGathering = new List<int>
        {
            4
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
