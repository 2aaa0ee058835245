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
    public class Drones
    {
        // How long a Drone waits before actually moving after being summoned.
        public const float droneWaitBeforeMovingTime = 1.5f;
        /// <summary>
        /// Keyed by skill level 1 to 4; every per-level table in this class uses the same keys, so
        /// a level missing from one table is missing for that skill level as a whole. Only pupils
        /// tagged NeutralPupil are valid targets at every level.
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
        //  Time between iterations of the gathering it sends over time
        public static Dictionary<int, float> interval = new Dictionary<int, float>
        {
                  {1, 2},    // Skill level 1
                  {2, 2},    // Skill level 2
                  {3, 2},    // Skill level 3
                  {4, 2}     // Skill level 4
        };

        //  Amount of drones summoned
        public static Dictionary<int, int> amount = new Dictionary<int, int>
        {
                  {1, 1},    // Skill level 1
                  {2, 1},    // Skill level 2
                  {3, 2},    // Skill level 3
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

        //  Distance Drone can travel in a second
        public static Dictionary<int, float> droneSpeed = new Dictionary<int, float>
        {
                  {1, 0.25f},   // Skill level 1
                  {2, 0.3f},   // Skill level 2
                  {3, 0.3f},   // Skill level 3
                  {4, 0.3f}    // Skill level 4
        };
        /// <summary>
        /// The field shares its name with the enum type, so the enum is written as
        /// Skills.upgradeConditions to keep it distinct from this dictionary. Level N needs
        /// ResearchLaboratoryLevel N, which makes the laboratory level the cap on the drone level.
        /// </summary>
        public static Dictionary<int, Dictionary<upgradeConditions, int>> upgradeConditions = new Dictionary<int, Dictionary<upgradeConditions, int>> {
            {1, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 1}}},   // Skill level 1
            {2, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 2}}},   // Skill level 2
            {3, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 3}}},   // Skill level 3
            {4, new Dictionary<upgradeConditions, int> {{Skills.upgradeConditions.ResearchLaboratoryLevel, 4}}}    // Skill level 4
        };

        /// <summary>
        /// False means the skill returns after its cooldown, 10 seconds at every level, rather than
        /// being spent on first use.
        /// </summary>
        public static bool singleUse = false;
        /// <summary>
        /// This name string is kept apart from the class name, so renaming the class leaves it
        /// unchanged.
        /// </summary>
        public static string droneName = "Drone";
    }
}
