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
    public class GroupCharm
    {
        /// <summary>
        /// Only NeutralPupil targets. Amount and interval together set a rate; at level 2 that is 2
        /// pupils every 1.5 seconds, or about 1.33 pupils a second.
        /// </summary>
        public static Dictionary<int, List<string>> validTargetTags = new Dictionary<int, List<string>>
        {
                  {1, new List<string>{"NeutralPupil"}},  // Skill level 1
                  {2, new List<string>{"NeutralPupil"}},  // Skill level 2
                  {3, new List<string>{"NeutralPupil"}},  // Skill level 3
                  {4, new List<string>{"NeutralPupil"}}   // Skill level 4
        };
        //  Skill cooldown
        public static Dictionary<int, float> cooldown = new Dictionary<int, float>
        {
                  {1, 10},    // Skill level 1
                  {2, 10},    // Skill level 2
                  {3, 10},    // Skill level 3
                  {4, 10}     // Skill level 4
        };
        // How many seconds before it wears off
        public static Dictionary<int, float> duration = new Dictionary<int, float>
        {
                  {1, 90},    // Skill level 1
                  {2, 90},    // Skill level 2
                  {3, 100},   // Skill level 3
                  {4, 100}    // Skill level 4
        };
        // How many pupils it can influence each interval
        public static Dictionary<int, int> amount = new Dictionary<int, int>
        {
                  {1, 1},    // Skill level 1
                  {2, 2},    // Skill level 2
                  {3, 2},   // Skill level 3
                  {4, 2}    // Skill level 4
        };
        // Interval between influencing pupils
        public static Dictionary<int, float> interval = new Dictionary<int, float>
        {
            {1, 1.5f},    // Skill level 1
            {2, 1.5f},    // Skill level 2
            {3, 1.5f},    // Skill level 3
            {4, 1.5f}     // Skill level 4
        };
        //  Max amount of nodes in a cluster it can apply its effect to
        public static Dictionary<int, int> fieldRange = new Dictionary<int, int>
        {
                  {1, 1},    // Skill level 1
                  {2, 1},    // Skill level 2
                  {3, 1},    // Skill level 3,
                  {4, 3}     // Skill level 4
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
        /// Level N needs ResearchLaboratoryLevel N. Only level 4 widens fieldRange, from 1 node to
        /// 3.
        /// </summary>
        public static Dictionary<int, Dictionary<upgradeConditions, int>> upgradeConditions = new Dictionary<int, Dictionary<upgradeConditions, int>> {
            {1, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 1}}},   // Skill level 1
            {2, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 2}}},   // Skill level 2
            {3, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 3}}},   // Skill level 3
            {4, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 4}}}    // Skill level 4
        };
        /// <summary>
        /// The skill is reusable after a 10 second cooldown at every level. The charm lasts 90 or
        /// 100 seconds, so charms can overlap.
        /// </summary>
        public static bool singleUse = false;
    }
}
