// The scene table of the start: for each scene in Config/scene.cs, the objects its scripts find
// there (managers and singletons, named and tagged as the scripts look them up). Unity builds these
// from scene files; none exist, so the start builds them. Objects are made in the order their
// Awake and Start must run. Components are named as strings, as AddComponent(string) takes them.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	private static readonly Dictionary<string, Action> table = new Dictionary<string, Action>();

	static Scenes() {
		table["Bootstrap"] = Bootstrap;
		AddClassroom(table);
	}

	public static void Build(string scene) {
		if (table.TryGetValue(scene, out Action build)) {
			build();
		}
		else {
			Debug.Log("Scenes: no scene named " + scene);
		}
	}

	/// <summary>A root object with these components, added in order.</summary>
	public static GameObject Make(string name, params string[] components) {
		GameObject go = new GameObject(name);
		foreach (string component in components) {
			go.AddComponent(component);
		}
		return go;
	}

	/// <summary>A child object of parent with these components.</summary>
	public static GameObject Child(GameObject parent, string name, params string[] components) {
		GameObject go = Make(name, components);
		go.transform.parent = parent.transform;
		return go;
	}

	private static void Bootstrap() {
		Make("Main Camera", "Camera").tag = "MainCamera";
	}

	static partial void AddClassroom(Dictionary<string, Action> scenes);
}
