/*
 * Static tuning for a single-use skill: the target tags it accepts, its cooldown and duration, an
 * unlock rule, and the speed, name and lifetime values for its bees. All fields except the tag
 * list's contents are plain static values that any code can reassign.
 */
using System;
using System.Collections.Generic;

namespace Config.Skill
{
    public class Bees
    {
        public static List<String> validTargetTags = new List<string>
        {
            "Teacher",
            "TeachersPet",
        };

        public static float cooldown = 0;
        public static float duration = 15;
        public static bool singleUse = true;

        /// <summary>
        /// Only key 1 exists, requiring CharacterLevel 1; reading any other key with the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<int, Dictionary<Skills.upgradeConditions, int>> upgradeConditions =
            new Dictionary<int, Dictionary<Skills.upgradeConditions, int>>
            {
                {1, new Dictionary<Skills.upgradeConditions, int>
                    {
                        {Skills.upgradeConditions.CharacterLevel, 1}
                    }
                }
            };

        public static float beesSpeed = 0.45f;

        public static string beesName = "Bees";

        public static float beesTimeToLive = 5f;
    }
}
