using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the start does, with PlayerPrefs in a file of the test's own.</summary>
public static class TestGame
{
	/// <summary>Throws away the last test's objects and stored data.</summary>
	public static void Fresh() {
		PlayerLoop.Reset();
		string prefs = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + ".prefs");
		Environment.SetEnvironmentVariable("GAME_PLAYERPREFS", prefs);
		File.Delete(prefs);
		PlayerPrefs.Forget();
	}

	/// <summary>Boots from the Bootstrap scene and runs frames until the loading screen has opened
	/// the next scene.</summary>
	public static void Boot(int frames = 30) {
		Commands.Boot();
		PlayerLoop.RunFrames(frames);
	}

	/// <summary>Fails the test with the first exception a script threw.</summary>
	public static void AssertNoErrors() {
		if (PlayerLoop.Errors.Count > 0) {
			throw new Exception("a script threw", PlayerLoop.Errors[0]);
		}
	}
}
