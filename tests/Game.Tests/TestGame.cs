using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the start does, with PlayerPrefs in a file of the test's own.</summary>
public static class TestGame
{
	private static Dictionary<FieldInfo, object> initialStatics;

	/// <summary>A new install: no stored data, nothing left of the last test.</summary>
	public static void Fresh() {
		string prefs = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + ".prefs");
		Environment.SetEnvironmentVariable("GAME_PLAYERPREFS", prefs);
		File.Delete(prefs);
		Restart();
	}

	/// <summary>What a new start of the app clears: every object, the scripts' static fields (a
	/// cached instance, an event's listeners, the remembered start scene), the plug-ins' listeners
	/// and the PlayerPrefs held in memory, which are read from their file again.</summary>
	public static void Restart() {
		PlayerLoop.Reset();
		PlayerPrefs.Forget();
		GoogleIABManager.ClearHandlers();
		FacebookManager.ClearHandlers();
		if (initialStatics == null) {
			initialStatics = new Dictionary<FieldInfo, object>();
			foreach (Type type in typeof(AppManager).Assembly.GetTypes()) {
				if (!type.IsGenericTypeDefinition) {
					foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (!field.IsLiteral && !field.IsInitOnly) {
							initialStatics[field] = field.GetValue(null);
						}
					}
				}
			}
		}
		foreach (KeyValuePair<FieldInfo, object> field in initialStatics) {
			field.Key.SetValue(null, field.Value);
		}
	}

	/// <summary>Boots from the Bootstrap scene and runs frames until the loading screen has opened
	/// the next scene.</summary>
	public static void Boot(int frames = 30) {
		Commands.Boot();
		PlayerLoop.RunFrames(frames);
	}

	/// <summary>An installed game, started (tutorials done) and saved in the given episode, waiting at the given part for
	/// the given step, with the episodes up to the given one bought and the given number of its
	/// exams passed; booted to the map.</summary>
	public static void SavedGame(int chapter, int part, string step, int unlockedChapter, int examsPassed = 0) {
		Fresh();
		Boot();
		Commands.Run("quit");
		Restart();
		PlayerPrefs.SetInt("Tutorial_store_missionNumber", Config.Tutorial.finishedTutorial);
		PlayerPrefs.SetInt("Progress_store_gameStarted", 1);
		PlayerPrefs.SetInt("Progress_store_highSchoolMapTutorialPlayed", 1);
		PlayerPrefs.SetInt("Progress_store_chapter", chapter);
		PlayerPrefs.SetInt("Progress_store_partNumber", part);
		PlayerPrefs.SetString("Progress_store_currentProgressEvent", step);
		PlayerPrefs.SetInt("Progress_store_chapterUnlocked", unlockedChapter);
		PlayerPrefs.SetInt("Progress_store_successfullMissionsChapter", examsPassed);
		Boot();
	}

	/// <summary>Fails the test with the first exception a script threw.</summary>
	public static void AssertNoErrors() {
		if (PlayerLoop.Errors.Count > 0) {
			throw new Exception("a script threw", PlayerLoop.Errors[0]);
		}
	}
}
