using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>A classroom mission as the tests play it: opened through GameManager and the loading
/// screen, started with GO, and touched through the start's commands (`tap`, `drag`; a cheater's path
/// is drawn from his feet, NAME/mapTileCollider, over the tiles MapTile-X-Y). Before GO the squad
/// is placed on the free desks through the placement menu, in the desks' order. MapTEST1 takes the
/// whole squad, a desk every two tiles: the Nerd at (2,4) before Neutral1 (2,6, charmed, A2 B1) and
/// Target1 (2,8, needs A2, then B1), the Cheerleader at (4,4) before Neutral2 (4,6, A1), the Jock at
/// (6,4); Teacher1 patrols the back row from (10,2) to (10,8). A skill that reaches one tile is used
/// from the aisle between two desks.</summary>
public static class Classroom
{
	/// <summary>The cheaters placed on a mission's free desks, in the desks' order; the tests of
	/// the others (MapTEST2, the tutorial) place their own, and an Advanced mission seats them.</summary>
	private static readonly Dictionary<string, string[]> squads = new Dictionary<string, string[]> {
		{ "MapTEST1", new[] { "Nerd", "Cheerleader", "Jock" } },
		{ "MapTEST3", new[] { "Nerd", "Jock" } },
		{ "MapTEST4", new[] { "Nerd", "Cheerleader" } },
		{ "MapTEST5", new[] { "Nerd", "Jock" } },
		{ "Resource02", new[] { "Nerd" } },
	};

	public static void Open(string mission = "MapTEST1", Action prepare = null) {
		TestGame.Fresh();
		TestGame.Boot();
		prepare?.Invoke();
		Singleton<GameManager>.Instance.SetMissionStorage(Singleton<StorageManager>.Instance.GetMissionStorage(mission));
		Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.uuids.Classroom);
		PlayerLoop.RunFrames(5);
		Assert.Equal("Classroom", Application.loadedLevelName);
		if (squads.TryGetValue(mission, out string[] squad)) {
			PlaceSquad(squad);
		}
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

	/// <summary>Places the cheaters on the free desks in turn, through the placement menu (the whole
	/// squad if none is named).</summary>
	public static void PlaceSquad(params string[] cheaters) {
		foreach (string cheater in cheaters.Length > 0 ? cheaters : new[] { "Nerd", "Cheerleader", "Jock" }) {
			Place("EmptyPlace", cheater);
		}
	}

	/// <summary>Places a cheater on a free desk, or on a placed cheater, through the placement menu.</summary>
	public static void Place(string desk, string cheater) {
		Commands.Run("click " + desk);
		Commands.Run("tap PlacementMenu/" + cheater + "Piece");
		PlayerLoop.RunFrames(10);
	}

	public static string Bubble() {
		return Find("JanitorAvatar").GetComponent<JanitorAvatarScript>().speechBubble.transform.Find("Text").GetComponent<UILabel>().text;
	}

	public static PopupMissionDebriefing Debriefing() {
		return UnityEngine.Object.FindObjectOfType(typeof(PopupMissionDebriefing)) as PopupMissionDebriefing;
	}
}
