// The scene table of the start: for each scene in Config/scene.cs, the objects its scripts find
// there (managers and singletons, named and tagged as the scripts look them up). Unity builds these
// from scene files; none exist, so the start builds them. Objects are made in the order their
// Awake and Start must run.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	private static readonly Dictionary<string, Action> table = new Dictionary<string, Action> {
		{ "Bootstrap", Bootstrap },
	};

	public static void Build(string scene) {
		if (table.TryGetValue(scene, out Action build)) {
			build();
		}
		else {
			Debug.Log("Scenes: no scene named " + scene);
		}
	}

	/// <summary>A root object with these components, added in order.</summary>
	public static GameObject Make(string name, params Type[] components) {
		GameObject go = new GameObject(name);
		foreach (Type type in components) {
			go.AddComponent(type);
		}
		return go;
	}

	private static void Bootstrap() {
		Make("Main Camera", typeof(Camera)).tag = "MainCamera";
	}
}
