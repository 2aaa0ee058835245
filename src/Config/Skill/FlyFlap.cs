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
    public class FlyFlap
    {
        /// <summary>
        /// Only NeutralPupil targets at every level. The fieldRange table stays at 2 nodes, so
        /// upgrades change only the cooldown, going from 20 to 15 to 10 seconds.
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
                  {1, 20},    // Skill level 1
                  {2, 15},    // Skill level 2
                  {3, 10},    // Skill level 3
                  {4, 10}     // Skill level 4
        };

        //  Max amount of nodes in a cluster it can apply its effect to
        public static Dictionary<int, int> fieldRange = new Dictionary<int, int>
        {
                  {1, 2},    // Skill level 1
                  {2, 2},    // Skill level 2
                  {3, 2},    // Skill level 3,
                  {4, 2}     // Skill level 4
        };

        //  Law Scale upgrade level
        public static Dictionary<int, int> upgradeCosts = new Dictionary<int, int>
        {
                  {1, 1},    // Skill level 1
                  {2, 1},    // Skill level 2
                  {3, 1},    // Skill level 3
                  {4, 1}     // Skill level 4
        };
        // Levels where more than 1 skill can be gathered during interval
        public static List<int> simultaneousGathering = new List<int>{4};
        /// <summary>
        /// Level N needs ResearchLaboratoryLevel N. Level 4 is also the only level listed in
        /// simultaneousGathering.
        /// </summary>
        public static Dictionary<int, Dictionary<upgradeConditions, int>> upgradeConditions = new Dictionary<int, Dictionary<upgradeConditions, int>> {
            {1, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 1}}},   // Skill level 1
            {2, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 2}}},   // Skill level 2
            {3, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 3}}},   // Skill level 3
            {4, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 4}}}    // Skill level 4
        };
        /// <summary>
        /// The skill is reusable after its cooldown.
        /// </summary>
        public static bool singleUse = false;
    }
}
