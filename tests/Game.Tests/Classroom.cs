using System;
using UnityEngine;
using Xunit;

/// <summary>A classroom mission as the tests play it: opened through GameManager and the loading
/// screen, started with GO, and touched through the engine's input hooks and the start's commands.
/// MapTEST1 holds the whole squad, a desk every two tiles: the Nerd at (2,4) before Neutral1 (2,6,
/// charmed, A2 B1) and Target1 (2,8, needs A2, then B1), the Cheerleader at (4,4) before Neutral2
/// (4,6, A1), the Jock at (6,4); Teacher1 patrols the back row from (10,2) to (10,8). A skill that
/// reaches one tile is used from the aisle between two desks.</summary>
public static class Classroom
{
	public static void Open(string mission = "MapTEST1", Action prepare = null) {
		TestGame.Fresh();
		TestGame.Boot();
		prepare?.Invoke();
		Singleton<GameManager>.Instance.SetMissionStorage(Singleton<StorageManager>.Instance.GetMissionStorage(mission));
		Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.uuids.Classroom);
		PlayerLoop.RunFrames(5);
		Assert.Equal("Classroom", Application.loadedLevelName);
	}

	/// <summary>Opens the mission, gives Teacher1 a skill if asked, and taps GO.</summary>
	public static void Start(string mission = "MapTEST1", Action prepare = null, Config.TeacherSkills.uuids skill = Config.TeacherSkills.uuids.None) {
		Open(mission, prepare);
		Get<TeacherScript>("Teacher1").SetSkill(skill);
		Commands.Run("click StartButton");
		PlayerLoop.RunFrames(2);
		Assert.False(Singleton<GameManager>.Instance.IsPaused());
	}

	/// <summary>A skill learnt and put in the character's second slot (the janitor's right one),
	/// after the skill selection tutorial.</summary>
	public static void Learn(Config.Character.uuids character, Config.Skills.uuids skill) {
		SkillStorage skillStorage = Singleton<StorageManager>.Instance.GetSkillStorage(skill);
		skillStorage.SetLevel(1);
		skillStorage.SaveStorage();
		CharacterStorage characterStorage = Singleton<StorageManager>.Instance.GetCharacterStorage(character);
		characterStorage.SetSkillSet(new System.Collections.Generic.List<Config.Skills.uuids> { Config.Character.startSkill[character], skill });
		characterStorage.SaveStorage();
		TutorialStorage.Instance.AddPlayedTutorialMission("3");
		TutorialStorage.Instance.SaveStorage();
	}

	/// <summary>Every roll of the engine's random comes out lowest (every chance met) or highest
	/// (none met).</summary>
	public static void Rolls(bool lowest) {
		UnityEngine.Random.generator = new FixedRolls(lowest);
	}

	private class FixedRolls : System.Random
	{
		private readonly bool lowest;

		public FixedRolls(bool lowest) {
			this.lowest = lowest;
		}

		public override int Next(int min, int max) {
			return lowest ? min : max - 1;
		}

		public override double NextDouble() {
			return lowest ? 0 : 1;
		}
	}

	/// <summary>Runs frames until the condition holds, for at most that many seconds.</summary>
	public static bool Until(Func<bool> condition, float seconds) {
		for (float waited = 0; waited < seconds && !condition(); waited += PlayerLoop.FrameStep) {
			PlayerLoop.RunFrame();
		}
		return condition();
	}

	public static GameObject Find(string name) {
		return GameObject.Find(name);
	}

	public static T Get<T>(string name) {
		return GameObject.Find(name).GetComponent<T>();
	}

	public static ISkillController Skill(string character, Config.Skills.uuids skill) {
		return Find(character).GetComponent("Skill" + skill + "Controller") as ISkillController;
	}

	public static bool Has(string name, CharacterStatusScript.status status) {
		return Get<CharacterStatusScript>(name).HasStatus(status);
	}

	public static int Points(string name, Config.Classroom.testPointCategories category = Config.Classroom.testPointCategories.A) {
		return Get<TestPointScript>(name).currenTestPoints[category];
	}

	public static Vector2 Tile(string name) {
		return Get<PositionScript>(name).GetMapCoordinate();
	}

	public static Vector3 Center(GameObject target) {
		target.GetComponent<BoxCollider>().Bounds(out Vector3 min, out Vector3 max);
		return (min + max) / 2;
	}

	public static void Mouse(Vector3 world) {
		Input.mousePosition = Camera.main.WorldToScreenPoint(world);
	}

	/// <summary>A finger down and up on the object's box.</summary>
	public static void Tap(string name) {
		Tap(Find(name));
	}

	public static void Tap(GameObject target) {
		Mouse(Center(target));
		Input.Press(0);
		PlayerLoop.RunFrame();
		Input.Release(0);
		PlayerLoop.RunFrame();
	}

	/// <summary>A finger pressed on one object, moved onto another and lifted.</summary>
	public static void Drag(GameObject from, Vector3 to) {
		Mouse(Center(from));
		Input.Press(0);
		PlayerLoop.RunFrame();
		Mouse(to);
		PlayerLoop.RunFrames(2);
		Input.Release(0);
		PlayerLoop.RunFrame();
	}

	/// <summary>A path drawn with the finger from the cheater's tile over the given tiles (the
	/// tiles between two of them are filled in), then walked.</summary>
	public static void Walk(string cheater, params int[] tiles) {
		Map map = Singleton<ClassroomRendererManager>.Instance.GetMap();
		GameObject character = Find(cheater);
		Vector3 start = Center(character);
		Vector3 tile = map.GetTilePosition(Tile(cheater));
		Mouse(start);
		Input.Press(0);
		PlayerLoop.RunFrame();
		// Past the drag threshold, still on the cheater's own tile.
		Input.mousePosition += new Vector3(11, 0, 0);
		PlayerLoop.RunFrame();
		for (int i = 0; i < tiles.Length; i += 2) {
			Mouse(start + map.GetTilePosition(new Vector2(tiles[i], tiles[i + 1])) - tile);
			PlayerLoop.RunFrame();
		}
		Input.Release(0);
		PlayerLoop.RunFrame();
	}

	/// <summary>Places a cheater on a free desk through the placement menu.</summary>
	public static void Place(GameObject desk, string cheater) {
		desk.SendMessage("OnClick");
		PlayerLoop.RunFrame();
		Tap(Find("PlacementMenu").transform.Find(cheater + "Piece").gameObject);
		PlayerLoop.RunFrames(10);
	}

	public static string Bubble() {
		return Find("JanitorAvatar").GetComponent<JanitorAvatarScript>().speechBubble.transform.Find("Text").GetComponent<UILabel>().text;
	}

	public static PopupMissionDebriefing Debriefing() {
		return UnityEngine.Object.FindObjectOfType(typeof(PopupMissionDebriefing)) as PopupMissionDebriefing;
	}
}
