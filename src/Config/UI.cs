/*
 * Holds one compile-time constant naming a TrueType font.
 */
using UnityEngine;

namespace Config
{
    public class UI
    {
        public const string trueTypeFont = "Bangers";
    }
}
