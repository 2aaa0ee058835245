using UnityEngine;
using System.Collections.Generic;
using static Config.Skills;

namespace Config.Skill
{
    /// <summary>
    /// Skill specific variables.
    /// All times are in seconds, all distances are in meters.
    /// Per Skill level
    ///                                1      2      3      4
    /// </summary>
    public class FireCracker
    {
        /// <summary>
        /// Targets use the CharacterTeacher tag, which is a different string from the Teacher tag
        /// in the FireAlarm, Pathfinder and Signal tables.
        /// </summary>
        public static Dictionary<int, List<string>> validTargetTags = new Dictionary<int, List<string>>
        {
                  {1, new List<string>{"CharacterTeacher"}},  // Skill level 1
                  {2, new List<string>{"CharacterTeacher"}},  // Skill level 2
                  {3, new List<string>{"CharacterTeacher"}},  // Skill level 3
                  {4, new List<string>{"CharacterTeacher"}}   // Skill level 4
        };
        //  Skill cooldown
        public static Dictionary<int, float> cooldown = new Dictionary<int, float>
        {
                  {1, 6},    // Skill level 1
                  {2, 4},    // Skill level 2
                  {3, 4},    // Skill level 3
                  {4, 4}     // Skill level 4
        };
        //  Automatic detection radius
        public static Dictionary<int, float> detectionRadius = new Dictionary<int, float>
        {
                  {1, 100},    // Skill level 1
                  {2, 100},    // Skill level 2
                  {3, 100},    // Skill level 3
                  {4, 150}     // Skill level 4
        };
        // Duration of the effect if hitting teacher
        public static Dictionary<int, float> duration = new Dictionary<int, float>
        {
                  {1, 14},
                  {2, 14},
                  {3, 17},
                  {4, 17}
        };
        //  Delay before casing when coming in contact with teacher, in seconds
        public static Dictionary<int, float> delay = new Dictionary<int, float>
        {
                  {1, 0.4f},
                  {2, 0.4f},
                  {3, 0.4f},
                  {4, 0.4f}
        };
        //  Law Scale upgrade level
        public static Dictionary<int, int> upgradeCosts = new Dictionary<int, int>
        {
                  {1, 1},    // Skill level 1
                  {2, 1},    // Skill level 2
                  {3, 1},    // Skill level 3
                  {4, 1}     // Skill level 4
        };
        // Duration of the effect after it bounces first time
        public static Dictionary<int, float> bounceDuration = new Dictionary<int, float>
        {
            {4, 7}
        };
        /// <summary>
        /// Only level 4 has an entry here and in bounceDuration, so a lookup for levels 1 to 3
        /// finds no key and must be guarded. At level 4 the bounce reaches 2 nodes against a
        /// fieldRange of 1, and it lasts 7 seconds against the 17 second direct hit.
        /// </summary>
        public static Dictionary<int, int> bounceFieldRange = new Dictionary<int, int>
        {
            {4, 2}
        };
        //  Max amount of nodes in a cluster it can apply its effect to
        public static Dictionary<int, int> fieldRange = new Dictionary<int, int>
        {
                  {1, 1},    // Skill level 1
                  {2, 1},    // Skill level 2
                  {3, 1},    // Skill level 3,
                  {4, 1}     // Skill level 4
        };
        /// <summary>
        /// Level N needs ResearchLaboratoryLevel N, in the same way as the other laboratory-gated
        /// skills.
        /// </summary>
        public static Dictionary<int, Dictionary<upgradeConditions, int>> upgradeConditions = new Dictionary<int, Dictionary<upgradeConditions, int>> {
            {1, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 1}}},   // Skill level 1
            {2, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 2}}},   // Skill level 2
            {3, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 3}}},   // Skill level 3
            {4, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 4}}}    // Skill level 4
        };

        //  Amount of crackers owned
        public static Dictionary<int, int> crackerAmount = new Dictionary<int, int>
        {
                  {1, 3},    // Skill level 1
                  {2, 3},    // Skill level 2
                  {3, 3},    // Skill level 3
                  {4, 3}     // Skill level 4
        };
        /// <summary>
        /// The crackerAmount table gives 3 crackers at every level. This name string is kept apart
        /// from the class name.
        /// </summary>
        public static string crackerName = "FireCracker";
        /// <summary>
        /// The skill is reusable; the cooldown drops from 6 seconds at level 1 to 4 seconds from
        /// level 2 onward.
        /// </summary>
        public static bool singleUse = false;
    }
}
