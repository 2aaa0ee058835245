/*
 * Maps each supported language uuid to a locale tag (en-US, de-DE) and to a short language key
 * (en, de), with English as the fallback.
 */
using System.Collections.Generic;

namespace Config
{
    /// <summary>
    /// Defines the games laguage mapping betweeen unity and internal uuids.
    /// </summary>
    public class Language
    {
        public enum uuids
        {
            English,
            German
        }

        public const uuids english  = uuids.English;
        public const uuids german   = uuids.German;

        /// <summary>
        /// Equal to english. Both dictionaries hold an entry for every uuids member, so a new
        /// language needs entries in each or indexer lookups throw.
        /// </summary>
        public const uuids fallback = uuids.English;

        public static Dictionary<uuids, string> languageUnityToLanguageTmx = new Dictionary<uuids, string>
        {
            { uuids.English, "en-US" },
            { uuids.German, "de-DE" },
        };

        public static Dictionary<uuids, string> languageUnityToLanguageKey = new Dictionary<uuids, string>
        {
            { uuids.English, "en" },
            { uuids.German, "de" },
        };
    }
}
