/*
 * Holds one static, class-wide two-level string lookup table.
 */
using System.Collections.Generic;


public partial class LanguageCacheGerman
{
	/// <summary>
	/// Outer key picks an inner string-to-string map.
	/// </summary>
	public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>> languageData;
}
