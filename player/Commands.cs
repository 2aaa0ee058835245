// The typed commands of the start: what the player's screen and touches would do.
//   frames N | wait SECONDS | click NAME | tap NAME | drag NAME NAME [NAME ...] | pick NAME ITEM
//   | call NAME METHOD [ARG] | show | pause | resume | quit
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Commands
{
	public static bool Quitted { get; private set; }

	/// <summary>Opens the first scene, as the player does when the app starts.</summary>
	public static void Boot() {
		Quitted = false;
		PlayerLoop.SceneBuilder = Scenes.Build;
		PlayerLoop.LoadScene(Config.Scene.bootstrap.ToString());
	}

	/// <summary>Runs one command line and returns what it prints.</summary>
	public static string Run(string line) {
		string[] words = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) {
			return "";
		}
		switch (words[0]) {
			case "frames":
				PlayerLoop.RunFrames(int.Parse(words[1], CultureInfo.InvariantCulture));
				return "";
			case "wait":
				PlayerLoop.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
				return "";
			case "click":
				return Send(words[1], "OnClick", null);
			case "tap":
			case "drag":
				return Touch(string.Join(" ", words.Skip(1)));
			case "pick":
				UIPopupList list = Find(words[1])?.GetComponent<UIPopupList>();
				if (list == null || !list.items.Contains(words[2])) {
					return "no popup list " + words[1] + " with item " + words[2] + (list == null ? "" : "; its items: " + string.Join(" ", list.items)) + "\n";
				}
				list.value = words[2];
				return "";
			case "call":
				// As a button's event delegate: public methods only.
				if (Find(words[1])?.GetComponents<MonoBehaviour>().Any(b => b.GetType().GetMethods().Any(m => m.Name == words[2])) == false) {
					return "no public method " + words[2] + " on " + words[1] + "\n";
				}
				return Send(words[1], words[2], words.Length > 3 ? words[3] : null);
			case "show":
				return Show();
			case "pause":
			case "resume":
				PlayerLoop.Pause(words[0] == "pause");
				return "";
			case "quit":
				PlayerLoop.Quit();
				Quitted = true;
				return "";
			default:
				return "unknown command: " + words[0] + "\n";
		}
	}

	/// <summary>The active object of that name; a '/' path picks a child of it.</summary>
	public static GameObject Find(string path) {
		string[] parts = path.Split(new[] { '/' }, 2);
		foreach (GameObject candidate in PlayerLoop.ActiveObjects().Where(g => g.name == parts[0])) {
			Transform found = parts.Length == 1 ? candidate.transform : candidate.transform.Find(parts[1]);
			if (found != null && found.gameObject.activeInHierarchy) {
				return found.gameObject;
			}
		}
		return null;
	}

	/// <summary>A finger down on the first object's point on the screen (the middle of its box, or
	/// its position) for a frame; for a drag, moved on past the drag threshold (1% of the screen's
	/// width) and then over each next object a frame apart; up a frame later.</summary>
	private static string Touch(string names) {
		string[] words = names.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		GameObject[] targets = words.Select(Find).ToArray();
		if (targets.Length == 0 || targets.Contains(null)) {
			return "no active object named " + words.FirstOrDefault(w => Find(w) == null) + "\n";
		}
		Input.mousePosition = Point(targets[0]);
		Input.Press(0);
		PlayerLoop.RunFrame();
		if (targets.Length > 1) {
			Input.mousePosition += new Vector3(Screen.width / 100, 0, 0);
			PlayerLoop.RunFrame();
		}
		foreach (GameObject target in targets.Skip(1)) {
			Input.mousePosition = Point(target);
			PlayerLoop.RunFrame();
		}
		Input.Release(0);
		PlayerLoop.RunFrame();
		return "";
	}

	private static Vector3 Point(GameObject target) {
		Collider box = target.GetComponent<Collider>();
		Vector3 min = target.transform.position, max = min;
		box?.Bounds(out min, out max);
		return Camera.main.WorldToScreenPoint((min + max) / 2);
	}

	private static string Send(string name, string method, string argument) {
		GameObject target = Find(name);
		if (target == null) {
			return "no active object named " + name + "\n";
		}
		target.SendMessage(method, argument);
		return "";
	}

	/// <summary>The screen as text: the scene's name, then each active object carrying a label
	/// or a sprite, with the label's text and the sprite's name.</summary>
	private static string Show() {
		StringBuilder screen = new StringBuilder();
		screen.Append("scene ").Append(Application.loadedLevelName).Append('\n');
		foreach (GameObject g in PlayerLoop.ActiveObjects()) {
			UILabel label = g.GetComponent<UILabel>();
			UISprite sprite = g.GetComponent<UISprite>();
			if ((label != null && label.enabled) || (sprite != null && sprite.enabled)) {
				screen.Append("  ").Append(Path(g.transform));
				if (label != null) {
					screen.Append(" \"").Append((label.text ?? "").Replace("\n", "\\n")).Append('"');
				}
				if (sprite != null) {
					screen.Append(" [").Append(sprite.spriteName).Append(']');
				}
				screen.Append('\n');
			}
		}
		return screen.ToString();
	}

	private static string Path(Transform t) {
		return t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
	}
}
