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
    public class Signal
    {
        /// <summary>
        /// Targets only the Teacher tag. The teacherMoveSpeed field is one value shared by all
        /// levels, not a per-level table.
        /// </summary>
        public static Dictionary<int, List<string>> validTargetTags = new Dictionary<int, List<string>>
        {
                  {1, new List<string>{"Teacher"}},  // Skill level 1
                  {2, new List<string>{"Teacher"}},  // Skill level 2
                  {3, new List<string>{"Teacher"}},  // Skill level 3
                  {4, new List<string>{"Teacher"}}   // Skill level 4
        };
        //  Teacher move speed
        public static float teacherMoveSpeed = 0.3f;
        //  Skill cooldown
        public static Dictionary<int, float> cooldown = new Dictionary<int, float>
        {
                  {1, 35},    // Skill level 1
                  {2, 35},    // Skill level 2
                  {3, 30},    // Skill level 3
                  {4, 30}     // Skill level 4
        };

        //  Duration effect is active
        public static Dictionary<int, float> duration = new Dictionary<int, float>
        {
                  {1, 15},    // Skill level 1
                  {2, 17},    // Skill level 2
                  {3, 17},    // Skill level 3
                  {4, 19}     // Skill level 4
        };

        //  Delay before the effect kicks in
        public static Dictionary<int, float> delay = new Dictionary<int, float>
        {
                  {1, 1.8f},    // Skill level 1
                  {2, 1.8f},    // Skill level 2
                  {3, 1.8f},    // Skill level 3
                  {4, 1.8f}     // Skill level 4
        };

        //  Law Scale upgrade level
        public static Dictionary<int, int> upgradeCosts = new Dictionary<int, int>
        {
                  {1, 1},    // Skill level 1
                  {2, 1},    // Skill level 2
                  {3, 1},    // Skill level 3
                  {4, 1}     // Skill level 4
        };
        /// <summary>
        /// Level N needs ResearchLaboratoryLevel N. This initializer ends with a trailing comma,
        /// which C# allows.
        /// </summary>
        public static Dictionary<int, Dictionary<upgradeConditions,int>> upgradeConditions = new Dictionary<int, Dictionary<upgradeConditions, int>> {
            {1, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 1}}},   // Skill level 1
            {2, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 2}}},   // Skill level 2
            {3, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 3}}},   // Skill level 3
            {4, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 4}}},    // Skill level 4
        };
        /// <summary>
        /// The skill is reusable. At level 1 a 15 second effect against a 35 second cooldown leaves
        /// 20 seconds without the effect, counted before the 1.8 second delay. At level 4 the
        /// effect lasts 19 seconds against a 30 second cooldown.
        /// </summary>
        public static bool singleUse = false;
    }
}
