/*
 * Tests the map editor end to end. Each test resets and boots the game and loads the MapEditor
 * scene through the start's commands, drives the editor with `call`, `click` and `tap`, and then
 * checks the scene's objects, the managers' state and the XML files that saving writes under
 * Application.dataPath/Resources. The helpers below wrap that sequence: OpenEditor, Place,
 * Exported and Forget. Seats and Lines reduce an exported level to a comparable string. Tests that
 * overwrite a level file shipped with the game restore it in a finally block, so a failed
 * assertion does not leave it changed.
 */
using System.IO;
using System.Linq;
using System.Xml;
using UnityEngine;
using Xunit;

// The map editor (MapEditor scene): levels are made, opened and saved as the editor's UI calls the
// managers (the start's `call`), its buttons are clicked, and map tiles are tapped (`tap Map/MapTile-X-Y`).
// Edits are made on cc_pract01 (a free desk at 4,4, Neutral1 with A2 B1, Target1 at 4,8, Teacher1
// walking 8,2 to 8,8); MapTEST1, a chapter 1 level, is saved under a new name.
public class MapEditorTests
{
	/// <summary>
	/// The level string is appended to the command unchanged, so extra words pass through as
	/// further arguments, as with "CheatersClubCutscene01 true" below. The five frames let the
	/// loading screen finish before the scene name is checked.
	/// </summary>
	private static void OpenEditor(string level = null) {
		TestGame.Fresh();
		TestGame.Boot();
		Commands.Run("call LoadingScreenManager Load MapEditor");
		PlayerLoop.RunFrames(5);
		Assert.Equal("MapEditor", Application.loadedLevelName);
		if (level != null) {
			Commands.Run("call MapEditorRenderManager RenderClassRoom " + level);
			PlayerLoop.RunFrames(1);
		}
	}

	/// <summary>
	/// The order is needed: the object to place is chosen first, then the click manager is switched
	/// into placement, and only then does the tap on the tile place it. The type is the editor's
	/// category, such as Teacher, RoomObject or PartyMember.
	/// </summary>
	private static void Place(string type, string name, int x, int y) {
		Commands.Run("call ObjectManager SetCurrentObjectToPlace " + type + " " + name);
		Commands.Run("call ClickManager SetState ObjectPlacement");
		Commands.Run("tap Map/MapTile-" + x + "-" + y);
	}

	/// <summary>
	/// Returns null when the file does not exist, which lets a test assert that nothing was
	/// exported and keep a file's previous contents.
	/// </summary>
	private static string Exported(string file) {
		string path = Path.Combine(Application.dataPath, "Resources", file + ".xml");
		return File.Exists(path) ? File.ReadAllText(path) : null;
	}

	/// <summary>
	/// Deleting the export before a test means any file found afterwards was written by that test.
	/// </summary>
	private static void Forget(string file) {
		File.Delete(Path.Combine(Application.dataPath, "Resources", file + ".xml"));
	}

	/// <summary>Each pupil's seat and each free desk in the level's place grid.</summary>
	private static string Seats(string level) {
		// Builds one "uuid:x,y" entry per seat, for example "Nerd:3,5". An emptyPlace node has no
		// uuid and is named EmptyPlace. The position is taken from the node's own placePosition or
		// else from its parent's. The entries are sorted, so two levels compare equal however
		// their seats are ordered in the XML.
		XmlDocument xml = new XmlDocument();
		xml.LoadXml(level);
		return string.Join(" ", xml.SelectNodes("//place/character | //place/emptyPlace").Cast<XmlNode>().Select(seat => (seat["uuid"]?.InnerText.Trim() ?? "EmptyPlace") + ":" + (seat["placePosition"] ?? seat.ParentNode["placePosition"])["x"].InnerText.Trim() + "," + (seat["placePosition"] ?? seat.ParentNode["placePosition"])["y"].InnerText.Trim()).OrderBy(seat => seat));
	}

	/// <summary>
	/// The coordinate comes from the object's PositionScript, so it is the tile the editor placed
	/// it on.
	/// </summary>
	private static Vector2 Tile(string name) {
		return GameObject.Find(name).GetComponent<PositionScript>().GetMapCoordinate();
	}

	[Fact]
	public void CreatingALevelDrawsAnEmptyRoomAndExportsItAtOnce() {
		Forget("Maps/Level01");
		OpenEditor();
		Commands.Run("call MapEditorManager CreateMap Level01 HistoryRoom");
		// A classroom is an 11 by 11 grid, which makes 121 tiles under Map.
		Assert.Equal(11 * 11, GameObject.Find("Map").transform.childCount);
		string level = Exported("Maps/Level01");
		Assert.Contains("<setting>HistoryRoom</setting>", level);
		// A new room has no seats yet, so the export has no place element.
		Assert.DoesNotContain("<place>", level);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void ACreatedClubLevelHasBothFloorsAndTakesTheClubsCharacters() {
		OpenEditor();
		Commands.Run("call MapEditorManager CreateMap Club01 CheatersClub");
		// A club level has a 15 by 15 ground floor (225 tiles) and a separate 15 by 11 top floor
		// (165 tiles).
		Assert.Equal(15 * 15, GameObject.Find("Map").transform.childCount);
		Assert.Equal(15 * 11, GameObject.Find("MapTopFloor").transform.childCount);
		Assert.True(Singleton<ObjectManager>.Instance.IsCheatersClub());
		Assert.NotNull(GameObject.Find("SceneCheatersClub"));
		Assert.Null(GameObject.Find("Scene"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void OpeningALevelShowsItsCharactersWithTheirDataAndTheTeachersWaypoints() {
		OpenEditor("cc_pract01");
		string screen = Commands.Run("show");
		Assert.Contains("Neutral1/testPoints/categoryAObject/categoryALabelObject \"2\"", screen);
		Assert.Contains("Neutral1/testPoints/categoryBObject/categoryBLabelObject \"1\"", screen);
		Assert.Equal(new Vector2(4, 4), Tile("EmptyPlace"));
		Assert.Equal(new Vector2(4, 8), Tile("Target1"));
		// A waypoint's tile name carries its tile, its teacher and its index, and its label shows
		// the index.
		Assert.Contains("Map/MapTile-8-2-WP-Teacher1-0/WayPoint_Teacher1_0 \"0\"", screen);
		Assert.Contains("Map/MapTile-8-8-WP-Teacher1-1/WayPoint_Teacher1_1 \"1\"", screen);
		Assert.Equal(Config.Room.uuids.MathsRoom, Singleton<LevelDataManager>.Instance.levelSetting);
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void PlacingPutsTheChosenCharacterOrObjectOnTheTappedTile() {
		OpenEditor();
		Commands.Run("call MapEditorManager CreateMap Level02 MathsRoom");
		Place("Teacher", "Watchdog", 3, 3);
		Assert.Equal(new Vector2(3, 3), Tile("Watchdog"));
		Assert.Equal(Config.MapEditor.teacherTypes.Watchdog, GameObject.Find("Watchdog").GetComponent<TeacherDataScript>().type);
		Assert.Contains("statusLableObject \"Idle \"", Commands.Run("show"));

		Place("RoomObject", "Trashcan", 6, 2);
		Assert.Equal(new Vector2(6, 2), Tile("Trashcan"));
		Assert.Single(Singleton<ObstacleManager>.Instance.GetObstcaleTypeListByType(Config.Map.obstacleType.Map));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void AnObjectsButtonsMoveItToATappedTileAndDeleteIt() {
		OpenEditor("cc_pract01");
		Commands.Run("click Target1");
		Commands.Run("click Target1/moveButton");
		// Clicking a character shows its buttons. The move button then waits for the tile tap that
		// moves it.
		Commands.Run("tap Map/MapTile-2-2");
		Assert.Equal(new Vector2(2, 2), Tile("Target1"));

		Commands.Run("click Neutral1");
		// Selecting Neutral1 removes Target1's buttons, so only one object's buttons are shown at
		// a time.
		Assert.Null(Commands.Find("Target1/moveButton"));
		Commands.Run("click Neutral1/deleteButton");
		// A frame is run before checking, so the deletion has taken effect.
		PlayerLoop.RunFrame();
		Assert.Null(GameObject.Find("Neutral1"));
		Assert.False(Singleton<ObjectManager>.Instance.GetCharacterObjectList().ContainsKey("Neutral1"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void ATeachersWaypointsAreDrawnOnTappedTilesDeletedAndHidden() {
		OpenEditor("cc_pract01");
		Commands.Run("click Distracted");
		Commands.Run("click Distracted/wayPointButton");
		// The new waypoint is numbered 2, so Distracted already had waypoints 0 and 1. The second
		// click on the button ends drawing.
		Commands.Run("tap Map/MapTile-5-5");
		Assert.Contains("WayPoint_Distracted_2 \"2\"", Commands.Run("show"));
		Commands.Run("click Distracted/wayPointButton");

		Commands.Run("click Distracted/wayPointDeleteButton");
		// In delete mode, tapping a waypoint's tile removes only that waypoint; Distracted's
		// stays.
		Commands.Run("tap Map/MapTile-8-8-WP-Teacher1-1");
		PlayerLoop.RunFrame();
		string screen = Commands.Run("show");
		Assert.DoesNotContain("WayPoint_Teacher1_1", screen);
		Assert.Contains("WayPoint_Distracted_2", screen);

		// ShowWayPoints toggles: the first click hides every waypoint and the second shows them
		// again.
		Commands.Run("click ShowWayPoints");
		Assert.DoesNotContain("WayPoint_", Commands.Run("show"));
		Commands.Run("click ShowWayPoints");
		Assert.Contains("WayPoint_Teacher1_0", Commands.Run("show"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void DecorationCanBeHiddenAndShownAgain() {
		OpenEditor("cc_pract01");
		Place("RoomObject", "Trashcan", 6, 2);
		Commands.Run("click ShowDecoration");
		Assert.Null(GameObject.Find("Trashcan"));
		Commands.Run("click ShowDecoration");
		Assert.NotNull(GameObject.Find("Trashcan"));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void ADecorationStandingInTheRoomRegistersItselfAsAnObstacleAfterTwoSeconds() {
		OpenEditor();
		ObstacleManager obstacles = Singleton<ObstacleManager>.Instance;
		Assert.Empty(obstacles.GetObstcaleTypeListByType(Config.Map.obstacleType.Room));
		// The timetable registers itself only after two seconds, so the Room list is empty before
		// the wait.
		PlayerLoop.Wait(2);
		int timetable = Assert.Single(obstacles.GetObstcaleTypeListByType(Config.Map.obstacleType.Room));
		Assert.Equal("Timetable", obstacles.GetObstacleTag(timetable));
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void SavingExportsTheEditedLevelWithItsChapterAndTheMissionListOfAllLevels() {
		Forget("Maps/Edited01");
		Forget("XML/MissionTest");
		OpenEditor("MapTEST1");
		Commands.Run("call LevelDataManager SetLevelName Edited01");
		Place("RoomObject", "Trashcan", 6, 2);
		// Waiting two seconds first lets the timetable register, so the save exports it alongside
		// the placed trashcan.
		PlayerLoop.Wait(2);
		Commands.Run("click Save");

		string level = Exported("Maps/Edited01");
		Assert.Contains("<chapter>1</chapter>", level);
		Assert.Contains("<uuid>Neutral1</uuid>", level);
		Assert.Contains("<tag>Trashcan</tag>", level);
		Assert.Contains("<positionMap type=\"Normal\">", level);
		Assert.Contains("<tag>Timetable</tag>", level);
		// Splitting on the tag gives one more part than there are tags: "a<waypoint>b<waypoint>c"
		// gives 3 parts, so 2 waypoints.
		Assert.Equal(2, level.Split("<waypoint>").Length - 1);
		// The desks stand two tiles apart, as the exporter counts seats: everyone keeps his seat.
		Assert.Equal(Seats(((TextAsset)Resources.Load("Maps/MapTEST1")).text), Seats(level));
		string missions = Exported("XML/MissionTest");
		Assert.Contains("<chapter name=\"1\">", missions);
		Assert.Contains("<uuid>MapTEST1</uuid>", missions);
		// A second save writes the list afresh: each level is listed once, not twice.
		Commands.Run("click Save");
		// Skipping the part before the first occurrence leaves exactly one part when MapTEST1 is
		// listed once.
		Assert.Single(Exported("XML/MissionTest").Split("<uuid>MapTEST1</uuid>").Skip(1));
		TestGame.AssertNoErrors();
	}

	/// <summary>A cutscene level saved from the editor keeps every actor's lines, the teacher's too,
	/// and the cutscene plays them from the saved file.</summary>
	[Fact]
	public void ACutsceneLevelSavesWithItsLinesAndPlaysThemBack() {
		// This test saves over the shipped cutscene file, so its text is kept and written back in
		// the finally block.
		string path = Path.Combine(Application.dataPath, "Resources", "Maps", "IngameCutscene05.xml");
		string original = File.ReadAllText(path);
		try {
			OpenEditor();
			Commands.Run("call MapEditorRenderManager RenderClassRoom IngameCutscene05 true");
			Commands.Run("call LevelDataManager SetLevelName IngameCutscene05");
			Commands.Run("click Save");
			string saved = Exported("Maps/IngameCutscene05");
			// The saved text differs from the shipped file, but every speech bubble's speaker and
			// text must survive in the same order.
			Assert.NotEqual(original, saved);
			Assert.Equal(Lines(original), Lines(saved));

			Commands.Run("call App SetIngameCutsceneUuid IngameCutscene05");
			Commands.Run("call LoadingScreenManager Load IngameCutscenes");
			// Frames are run for up to 15 seconds until the actor's bubble shows the line read
			// from the saved file.
			Assert.True(Classroom.Until(() => Commands.Run("show").Contains("Lovebottom/speachBubble/speachBubbleLabel \"Sure! What's on your mind?\""), 15));
			TestGame.AssertNoErrors();
		}
		finally {
			File.WriteAllText(path, original);
			Forget("XML/MissionTest");
		}
	}

	/// <summary>
	/// Pairs each speech bubble's text with the uuid found two levels up, its speaker. Lines keep
	/// their document order, so a reordering makes the strings differ.
	/// </summary>
	private static string Lines(string level) {
		XmlDocument xml = new XmlDocument();
		xml.LoadXml(level);
		return string.Join("|", xml.SelectNodes("//speachBubbleText").Cast<XmlNode>().Select(line => line.ParentNode.ParentNode["uuid"]?.InnerText.Trim() + ":" + line["text"].InnerText.Trim()));
	}

	[Fact]
	public void EachListedCharacterAndRoomObjectCanBePlaced() {
		OpenEditor();
		Commands.Run("call MapEditorManager CreateMap Level03 MathsRoom");
		string[] characters = { "PartyMember Nerd", "PartyMember Jock", "PartyMember Cheerleader", "Teacher Headmaster", "TeachersPet TeacherPet1", "NeutralPupil Neutral1", "Target Target1" };
		for (int i = 0; i < characters.Length; i++) {
			// The characters are placed along row 8 in columns 2 to 8, one tile each, so none of
			// them replaces another.
			Place(characters[i].Split(' ')[0], characters[i].Split(' ')[1], i + 2, 8);
		}
		Assert.Equal(characters.Length, Singleton<ObjectManager>.Instance.GetCharacterObjectList().Count);
		foreach (Config.MapEditor.commonObjects roomObject in System.Enum.GetValues(typeof(Config.MapEditor.commonObjects))) {
			// Every room object is placed on the same tile in turn, and each is checked right
			// after its own placement.
			Place("RoomObject", roomObject.ToString(), 5, 5);
			Assert.NotNull(GameObject.Find(roomObject.ToString()));
		}
		// CreateMap exports at once, so the level file is deleted at the end.
		Forget("Maps/Level03");
		TestGame.AssertNoErrors();
	}

	[Fact]
	public void ALevelCreatedWithTheScenesTimetableLoadsBackInTheEditorAndPlaysInTheClassroom() {
		string original = Exported("Maps/MapTEST5");
		try {
			OpenEditor();
			// Waiting first lets the scene's timetable register before the map is created, so the
			// new level is saved with it.
			PlayerLoop.Wait(2);
			Commands.Run("call MapEditorManager CreateMap MapTEST5 PhysicsRoom");
			Place("PartyMember", "Nerd", 4, 4);
			Place("RoomObject", "Globedesk", 6, 2);
			Commands.Run("click Save");
			// Reopening the editor loads the level from the file just saved, not from what is in
			// memory.
			OpenEditor("MapTEST5");
			Assert.Equal(new Vector2(6, 2), Tile("Globedesk"));
			Assert.Contains("Decoration/Timetable [Timetable]", Commands.Run("show"));
			TestGame.AssertNoErrors();

			// Classroom.Open places the Nerd on the level's one free desk before GO is clicked.
			Classroom.Open("MapTEST5");
			Commands.Run("click StartButton");
			PlayerLoop.Wait(1);
			Assert.Contains("UI Root/RoomObjectContainer/Globedesk [Globedesk]", Commands.Run("show"));
			Assert.NotNull(GameObject.Find("Timetable"));
			TestGame.AssertNoErrors();
		}
		finally {
			File.WriteAllText(Path.Combine(Application.dataPath, "Resources", "Maps/MapTEST5.xml"), original);
		}
	}

	[Fact]
	public void ACutsceneOpensWithItsActorsLinesAndWaypointsAndSavesWithoutAMissionList() {
		Forget("Maps/ClubCut01");
		Forget("XML/MissionTest");
		OpenEditor("CheatersClubCutscene01 true");
		Assert.Equal(new Vector2(5, 5), Tile("Nerd"));
		Commands.Run("call LevelDataManager SetLevelName ClubCut01");
		Commands.Run("click Save");

		string level = Exported("Maps/ClubCut01");
		Assert.Contains("<chapter>2</chapter>", level);
		Assert.Contains("<text>CheatersClubCutscene01Nerd01</text>", level);
		Assert.Contains("<text>CheatersClubCutscene01Janitor03</text>", level);
		// The cutscene's waypoints and actions are exported with it: 5 waypoint tags and 11 action
		// tags.
		Assert.Equal(5, level.Split("<waypoint>").Length - 1);
		Assert.Equal(11, level.Split("<action>").Length - 1);
		// A cutscene level is saved without writing the mission list.
		Assert.Null(Exported("XML/MissionTest"));
		TestGame.AssertNoErrors();
	}
}
