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
    public class Pathfinder
    {
        /// <summary>
        /// Holds one flat list, since this skill has only level 1, and targets the Teacher tag.
        /// </summary>
        public static List<string> validTargetTags = new List<string>() {"Teacher"};
        //  Skill cooldown
        public static float cooldown = 0f;
        //  Duration shortcut is available
        public static float duration = 30;
        /// <summary>
        /// Single use, so the zero cooldown is never applied. The shortcut lasts 30 seconds and
        /// places 2 waypoints.
        /// </summary>
        public static bool singleUse = true;
        //  Amount of waypoints are added on the ground to guide the player
        public static int wayPointAmount = 2;
        /// <summary>
        /// Has only a level 1 entry, gated on CharacterLevel.
        /// </summary>
        public static Dictionary<int, Dictionary<upgradeConditions,int>> upgradeConditions = new Dictionary<int, Dictionary<upgradeConditions, int>>
        {
                  {1, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.CharacterLevel, 1}}},   // Skill level 1
        };
    }
}
