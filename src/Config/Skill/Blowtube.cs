/*
 * Per-level tuning tables for a reusable skill. Each is a dictionary keyed 1 to 4, so a caller
 * reads every value with the same key. Most tables cover all four keys, but bounceDuration and
 * bounceFieldRange hold key 4 alone. A separate string-keyed table gives a marker offset for each
 * target name. All fields are static and writable, so a change is seen by every reader in the
 * program.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Config.Skill
{
    public class Blowtube
    {
        /// <summary>
        /// All four keys hold separate lists with the same two tags, so editing one list leaves the
        /// others unchanged.
        /// </summary>
        public static Dictionary<int, List<String>> validTargetTags = new Dictionary<int,List<string>>
        {
            {1, new List<string>
                {
                    "Teacher",
                    "TeachersPet",
                }
            },
            {2, new List<string>
                {
                    "Teacher",
                    "TeachersPet",
                }
            },
            {3, new List<string>
                {
                    "Teacher",
                    "TeachersPet",
                }
            },
            {4, new List<string>
                {
                    "Teacher",
                    "TeachersPet",
                }
            },
        };

        /// <summary>
        /// Example: key 2 gives cooldown 20, duration 12 and delay 0.4. Key 3 lowers the cooldown
        /// to 18 while duration stays 12.
        /// </summary>
        public static Dictionary<int, float> cooldown = new Dictionary<int, float>
        {
            {1, 20},
            {2, 20},
            {3, 18},
            {4, 18}
        };

        public static Dictionary<int, float> duration = new Dictionary<int, float>
        {
            {1, 10},
            {2, 12},
            {3, 12},
            {4, 12}
        };

        public static Dictionary<int, float> delay = new Dictionary<int, float>
        {
            {1, 0.4f},
            {2, 0.4f},
            {3, 0.4f},
            {4, 0.4f}
        };

        public static Dictionary<int, int> upgradeCosts = new Dictionary<int, int>
        {
            {1, 1},
            {2, 1},
            {3, 1},
            {4, 1}
        };

        /// <summary>
        /// Only key 4 is defined here and in bounceFieldRange. Reading any other key with the
        /// indexer throws KeyNotFoundException, so look these up with TryGetValue or ContainsKey.
        /// </summary>
        public static Dictionary<int, float> bounceDuration = new Dictionary<int, float>
        {
            {4, 7},
        };
        public static Dictionary<int, int> bounceFieldRange = new Dictionary<int, int>
        {
            {4, 2},
        };

        /// <summary>
        /// Key n requires ResearchLaboratoryLevel n, for n from 1 to 4.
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

        /// <summary>
        /// Offsets per name: Watchdog and TeachersPet use the zero vector, and every other entry
        /// uses (0, 45, 0). A name missing from this table throws KeyNotFoundException on indexer
        /// lookup.
        /// </summary>
        public static Dictionary<string, Vector3> markerPositions = new Dictionary<string, Vector3>
        {
            {"Teacher1", new Vector3(0f, 45f, 0f)},
            {"Distracted", new Vector3(0f, 45f, 0f)},
            {"Watchdog", new Vector3(0f, 0f, 0f)},
            {"Lovebottom", new Vector3(0f, 45f, 0f)},
            {"DrillInstructor", new Vector3(0f, 45f, 0f)},
            {"Headmaster", new Vector3(0f, 45f, 0f)},
            {"TeachersPet", new Vector3(0f, 0f, 0f)},
            {"Janitor", new Vector3(0f, 45f, 0f)}
        };

        public static bool singleUse = false;
    }
}
