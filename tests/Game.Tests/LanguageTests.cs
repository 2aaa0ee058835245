/*
 * Checks the language setting through the settings popup and compares the English and German text
 * tables group by group and key by key. The chapter headline label shows which table the game is
 * using.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The language setting and the two text tables.
public class LanguageTests
{
	private static string Chapter() {
		return GameObject.Find("Chapter").GetComponent<UILabel>().text;
	}

	[Fact]
	public void SettingsSwitchToGermanKeepItAfterARestartAndSwitchBack() {
		TestGame.Fresh();
		TestGame.Boot();
		Commands.Run("click SettingsButton");
		PlayerLoop.RunFrames(5);
		// The language1 button selects German, and thirty frames let the change reach the label.
		// The English headline is checked too, so the test fails if both tables held the same
		// text.
		Commands.Run("click Settings/language1");
		PlayerLoop.RunFrames(30);
		TestGame.AssertNoErrors();
		Assert.Equal(LanguageCacheGerman.languageData["Story"]["Chapter1Headline"], Chapter());
		Assert.NotEqual(LanguageCacheEnglish.languageData["Story"]["Chapter1Headline"], Chapter());

		// Quitting and restarting keeps the stored setting, so German shows on the next boot
		// without any change in settings.
		Commands.Run("quit");
		TestGame.Restart();
		TestGame.Boot();
		Assert.Equal(LanguageCacheGerman.languageData["Story"]["Chapter1Headline"], Chapter());

		Commands.Run("click SettingsButton");
		PlayerLoop.RunFrames(5);
		Commands.Run("click Settings/language2");
		PlayerLoop.RunFrames(30);
		TestGame.AssertNoErrors();
		Assert.Equal(LanguageCacheEnglish.languageData["Story"]["Chapter1Headline"], Chapter());
	}

	/// <summary>Every English group and key has its German text, with the same placeholders that
	/// GetTextReplace fills in.</summary>
	[Fact]
	public void TheGermanTableHoldsEveryEnglishKeyWithItsPlaceholders() {
		List<string> missing = new List<string>();
		foreach (KeyValuePair<string, Dictionary<string, string>> group in LanguageCacheEnglish.languageData) {
			foreach (KeyValuePair<string, string> text in group.Value) {
				// A missing group or key is listed as group:key. A key whose placeholders differ
				// is listed as group:key placeholders. This way one failure names every problem.
				if (!LanguageCacheGerman.languageData.TryGetValue(group.Key, out Dictionary<string, string> german) || !german.TryGetValue(text.Key, out string translation)) {
					missing.Add(group.Key + ":" + text.Key);
				}
				else if (!Placeholders(text.Value).SequenceEqual(Placeholders(translation))) {
					missing.Add(group.Key + ":" + text.Key + " placeholders");
				}
			}
		}
		Assert.Empty(missing);
	}

	private static IEnumerable<string> Placeholders(string text) {
		// Collects each {word} token and sorts the tokens, so the order in a sentence may differ
		// between languages but the tokens and their repeats must match. For example, "{a} and
		// {b}" matches "{b} und {a}".
		return Regex.Matches(text, @"\{\w+\}").Select(m => m.Value).OrderBy(p => p);
	}
}
