/*
 * Static settings for a blink effect: a tint per listed Effects.color value and one fixed delay,
 * shared by every reader.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Config.Effect
{
    public class Blinking
    {
        /// <summary>
        /// Alpha is left out, so Unity's three-argument Color constructor sets it to 1.
        /// </summary>
        public static Dictionary<Effects.color, UnityEngine.Color> color = new Dictionary<Effects.color, UnityEngine.Color>
        {
            {Effects.color.Red, new UnityEngine.Color(1f, 0.66f, 0.66f)},
            {Effects.color.Green, new UnityEngine.Color(0.6f, 1f, 0.6f)},
            {Effects.color.Blue, new UnityEngine.Color(0.6f, 1f, 1f)}
        };

        public const float effectDelay = 0.4f;
    }
}
