using UnityEngine;
using System.Collections.Generic;
using static Config.Skills;

namespace Config.Skill
{
    /// <summary>
    /// Skill specific variables.
    /// All times are in seconds, all distances are in meters.
    /// Per Skill level
    ///                                                 1
    /// </summary>
    public class FireAlarm
    {
        /// <summary>
        /// Holds one flat list instead of a per-level table, since this skill has only level 1. It
        /// matches both the Teacher and TeachersPet tags.
        /// </summary>
        public static List<string> validTargetTags = new List<string>() {"Teacher", "TeachersPet"};
        //  Skill cooldown
        public static float cooldown = 0f;
        //  Duration of the alarm once a character passes by
        public static float duration = 15;
        /// <summary>
        /// Single use, so the zero cooldown never comes into play between uses.
        /// </summary>
        public static bool singleUse = true;
        /// <summary>
        /// Has only a level 1 entry, gated on CharacterLevel rather than on the laboratory level.
        /// </summary>
        public static Dictionary<int, Dictionary<upgradeConditions,int>> upgradeConditions = new Dictionary<int, Dictionary<upgradeConditions, int>>
        {
                  {1, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.CharacterLevel, 1}}},   // Skill level 1
        };
    }
}
