/*
 * Static, writable tuning values for a reusable skill: a package texture, a cooldown, two speeds,
 * an amount and a pause between distributions.
 */
using UnityEngine;

namespace Config.Skill
{
    public class DistributionLink
    {
        public static Effects.textures packageTexture = Effects.textures.PackageIcon;

        public static float cooldown = 1f;

        public static bool singleUse = false;

        public static float speed = 0.25f;

        public static float pathHideBaseSpeed = 0.44f;

        public static int amount = 2;

        public static float distributionPause = 1f;
    }
}
