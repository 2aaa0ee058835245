/*
 * Static settings for a single-use skill whose valid target tags list only NeutralPupil: an effect
 * texture, zero cooldown, duration 15 and one unlock rule at CharacterLevel 1.
 */
using System;
using System.Collections.Generic;

namespace Config.Skill
{
    public class Discovery
    {
        public static Effects.textures effectTexture = Effects.textures.BigWaves;
 
        public static List<String> validTargetTags = new List<string>
        {
            "NeutralPupil",
        };

        public static float cooldown = 0;
        public static float duration = 15;
        public static bool singleUse = true;

        /// <summary>
        /// Only key 1 exists. Other keys need TryGetValue to avoid KeyNotFoundException.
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
    }
}
