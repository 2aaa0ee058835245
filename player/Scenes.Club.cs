// The cheaters club, the ingame cutscene and the map editor scenes of the start's table. The club's
// floors, its wandering characters and a club cutscene's cast are built at run time by
// CheatersClubRenderManager (XML/CheatersClub, Maps/CheatersClubCutsceneNN, Prefabs/CheatersClub);
// an ingame cutscene's room by IngameCutsceneRenderManager (Maps/IngameCutsceneNN,
// Prefabs/IngameCutscenes); a level in the editor by MapEditorRenderManager (Prefabs/MapEditor).
// Here are the managers and the fixed objects of each scene, in the order their Awake and Start
// must run. XMLCharacterImporter comes before its subclasses, so a lookup of the base class finds
// it first.
using System;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	static partial void AddClub(Dictionary<string, Action> scenes) {
		scenes["CheatersClub"] = CheatersClub;
		scenes["IngameCutscenes"] = IngameCutscenes;
		scenes["MapEditor"] = MapEditor;
	}

	private static readonly string[] cutsceneImporters = { "XMLLevelImporter", "XMLCharacterImporter", "XMLTeachersPetImporter", "XMLEmptyPlaceImporter", "XMLTeacherImporter", "XMLRoomObjectImporter", "XMLIngameCutsceneImporter" };

	/// <summary>The club: the floors and wanderers are rendered into the scrolled viewport; the
	/// locations, the practice place, the trophy spots and the menu are fixed. CheatersClubManager
	/// starts after PopupManager, whose frame its first-visit info opens, and before
	/// CheatersClubScript and the share button, which ask whether a cutscene runs.</summary>
	private static void CheatersClub() {
		Camera("BlurEffect");
		Tutorial();
		Popups();
		AtlasSwitch();
		DevelopmentObjects();
		Make("AchievementManager", "AchievementManager");
		Make("GadgetManager", "GadgetManager");
		Make("AnimationManager", "AnimationManager");
		Make("EffectManager", "EffectManager");
		Make("XMLCheatersClubImporter", "XMLCheatersClubImporter");
		foreach (string importer in cutsceneImporters) {
			Make(importer, importer);
		}
		GameObject cutscenes = Make("IngameCutsceneManager", "IngameCutsceneManager");

		// The UI root, scaled once its children are in: they keep NGUI's pixel units.
		GameObject uiRoot = Make("UIRoot");
		// The scrolled view of the club: the screen's 1280 by 720 pixels show part of it, and a drag
		// over it moves it.
		GameObject viewport = Child(uiRoot, "viewport", "UIPanel", "UIDraggablePanel");
		viewport.GetComponent<UIPanel>().clipRange = new Vector4(0, 0, 1280, 720);
		GameObject container = Child(viewport, "Container");
		foreach (Config.Location.uuids uuid in new[] { Config.Location.uuids.ResearchLaboratory, Config.Location.uuids.Achievements, Config.Location.uuids.GadgetWorkBench, Config.Location.uuids.CheatersClub, Config.Location.uuids.TubeMail }) {
			GameObject location = Child(viewport, uuid.ToString(), "UISprite", "BoxCollider");
			location.tag = "Location";
			location.AddComponent<LocationController>().uuid = uuid;
		}
		// The tube mail is on the second floor, out of the first view.
		Set(viewport.transform.Find("TubeMail").gameObject, "Transform.localPosition = 1100,-300,0");
		Child(viewport, "PracticePlace", "UISprite", "BoxCollider", "PracticePlaceScript");
		// As many trophy spots as the club's top level shows; those of the current level are shown.
		GameObject trophies = Make("TrophyManager", "TrophyManager");
		IList spots = NewList(trophies, "TrophyManager", "trophySpots");
		for (int i = 0; i < 8; i++) {
			GameObject spot = Child(viewport, "TrophySpot" + i, "BoxCollider");
			spot.tag = "TrophySpot";
			Child(spot, "uiSprite", "UISprite").SetActive(false);
			GameObject marker = Child(spot, "marker", "UITexture", "BoxCollider", "CharacterStatusScript", "VisualEffectScript");
			Set(marker, "VisualEffectScript.characterStatusScript = @");
			Child(spot, "circle", "UISprite");
			spot.AddComponent<TrophySpotScript>();
			spots.Add(spot.GetComponent<TrophySpotScript>());
			spot.SetActive(false);
		}
		GameObject highlight = Child(viewport, "tubeMailHighlight", "UISprite");
		highlight.SetActive(false);

		GameObject menu = Child(uiRoot, "menu");
		GameObject share = Child(menu, "Share", "UISprite", "BoxCollider");
		// Help, top right; gone during a club cutscene.
		Set(Set(Child(menu, "HelpButton", "UISprite", "BoxCollider", "HelpButton"), "Transform.localPosition = 440,320,0"), "BoxCollider.size = 40,40,1");
		Child(uiRoot, "logo", "UISprite");
		Set(Child(uiRoot, "Exit", "UISprite", "BoxCollider", "UIClickSceneLoader"), "UIClickSceneLoader.sceneToLoad = HighschoolMap");
		GameObject skip = Button(uiRoot, "SkipCutscene", "Misc:Skip", cutscenes, "IngameCutsceneManager.SkipCutScene");
		skip.SetActive(false);
		Set(uiRoot, "Transform.localScale = 0.002777778,0.002777778,0.002777778");

		GameObject renderer = Make("CheatersClubRenderManager", "CheatersClubRenderManager");
		Link(renderer, "CheatersClubRenderManager.uiRoot", uiRoot.transform);
		Link(renderer, "CheatersClubRenderManager.uiContainerTransform", container.transform);
		IList wanderers = NewList(renderer, "CheatersClubRenderManager", "characterPrefabs");
		foreach (string wanderer in new[] { "Nerd", "Cheerleader" }) {
			wanderers.Add(Resources.Load("Prefabs/CheatersClub/Characters/" + wanderer));
		}

		GameObject manager = Make("CheatersClubManager", "CheatersClubManager");
		Link(manager, "CheatersClubManager.skipCutsceneButton", skip);
		Link(manager, "CheatersClubManager.logo", uiRoot.transform.Find("logo").gameObject);
		Link(manager, "CheatersClubManager.menu", menu);
		Link(manager, "CheatersClubManager.viewPort", viewport);
		Link(manager, "CheatersClubManager.exitButton", uiRoot.transform.Find("Exit").gameObject);

		share.AddComponent<ShareScript>();
		GameObject club = Make("CheatersClubScript", "CheatersClubScript");
		Link(club, "CheatersClubScript.viewport", viewport.transform);
		Link(club, "CheatersClubScript.tubeMailHighlight", highlight);
		Link(club, "CheatersClubScript.tubeMailHighlightTarget", viewport.transform.Find("TubeMail"));
		Link(club, "CheatersClubScript.tubeMailHighlightSprite", highlight.GetComponent("UISprite"));
		Make("Bootstrap", "BootstrapScript");
	}

	/// <summary>An ingame cutscene: IngameCutsceneManager wakes last and has the room of
	/// Maps/IngameCutsceneNN rendered into the UI root, then plays its actions; the skip button ends
	/// it. PopupManager is here because the progress step after the cutscene may open a popup.</summary>
	private static void IngameCutscenes() {
		Camera("BlurEffect");
		Tutorial();
		Popups();
		AtlasSwitch();
		DevelopmentObjects();
		Make("GadgetManager", "GadgetManager");
		Make("AnimationManager", "AnimationManager");
		foreach (string importer in cutsceneImporters) {
			Make(importer, importer);
		}
		GameObject uiRoot = Set(Make("UIRoot"), "Transform.localScale = 0.002777778,0.002777778,0.002777778");
		GameObject renderer = Make("IngameCutsceneRenderManager", "IngameCutsceneRenderManager");
		Link(renderer, "IngameCutsceneRenderManager.uiContainerTransform", uiRoot.transform);
		GameObject manager = Make("IngameCutsceneManager", "IngameCutsceneManager");
		Button(uiRoot, "Skip", "Misc:Skip", manager, "IngameCutsceneManager.SkipCutScene");
		Make("Bootstrap", "BootstrapScript");
	}

	/// <summary>The map editor: its managers, the importers a level is read through, the
	/// exporters, the classroom and club view roots a level is rendered into, the status label and
	/// the save and show buttons, and a decoration standing in the room, which registers itself as
	/// an obstacle. A level is made or opened by the editor's UI (CreateMap, RenderClassRoom).</summary>
	private static void MapEditor() {
		Camera();
		AtlasSwitch();
		DevelopmentObjects();
		Tutorial();
		foreach (string manager in new[] { "ObstacleManager", "LevelDataManager", "IngameCutsceneDataManager", "MapGridManagerIso", "XMLLevelExporter", "XMLMissionListExporter" }) {
			Make(manager, manager);
		}
		// PlaceManager holds the level's seat grid; its Start enables the classroom's start button,
		// whose own parts never run here.
		GameObject places = Make("PlaceManager", "PlaceManager");
		GameObject start = Child(places, "startMissionScript", "UISprite", "StartMissionScript");
		Child(start, "timer", "TimerScript").SetActive(false);
		Child(start, "janitorController", "JanitorCharacterController").SetActive(false);
		Child(start, "cardContainerScript", "CardContainerScript").SetActive(false);
		Child(places, "cardContainerScript", "CardContainerScript").SetActive(false);
		Child(places, "placementMenuContainer", "PlacementMenu").SetActive(false);
		foreach (string importer in cutsceneImporters) {
			Make(importer, importer);
		}
		Make("XMLTargetImporter", "XMLTargetImporter");

		GameObject uiRoot = Set(Make("UIRoot"), "Transform.localScale = 0.002777778,0.002777778,0.002777778");
		GameObject scene = Child(uiRoot, "Scene");
		GameObject decoration = Child(scene, "Decoration");
		Child(decoration, "Timetable", "UISprite", "ObstacleAutoSave");
		GameObject clubRoot = Set(Make("UIRootCheatersClub"), "Transform.localScale = 0.002777778,0.002777778,0.002777778");
		GameObject clubScene = Child(clubRoot, "SceneCheatersClub");
		GameObject clubContainer = Child(clubScene, "ContainerCheatersClub");
		GameObject clubDecoration = Child(clubScene, "DecorationCheatersClub");
		clubScene.SetActive(false);
		GameObject renderer = Make("MapEditorRenderManager", "MapEditorRenderManager");
		Link(renderer, "MapEditorRenderManager.rootSceneObject", scene);
		Link(renderer, "MapEditorRenderManager.rootDecorationObject", decoration);
		Link(renderer, "MapEditorRenderManager.uiRoot", uiRoot.transform);
		Link(renderer, "MapEditorRenderManager.uiContainerTransform", uiRoot.transform);
		Link(renderer, "MapEditorRenderManager.rootSceneObjectCheatersClub", clubScene);
		Link(renderer, "MapEditorRenderManager.rootDecorationObjectCheatersClub", clubDecoration);
		Link(renderer, "MapEditorRenderManager.uiRootCheatersClub", clubRoot.transform);
		Link(renderer, "MapEditorRenderManager.uiContainerTransformCheatersClub", clubContainer.transform);

		GameObject objects = Make("ObjectManager", "ObjectManager");
		Set(objects, "ObjectManager.characterContainerPrefab = Prefabs/MapEditor/CharacterContainer");
		Set(objects, "ObjectManager.roomObjectContainerPrefab = Prefabs/MapEditor/RoomObjectContainer");
		GameObject wayPoints = Make("WayPointManager", "WayPointManager");
		Set(wayPoints, "WayPointManager.wayPointPrefab = Prefabs/MapEditor/WayPoint");
		Set(wayPoints, "WayPointManager.wayPointDelteButtonPrefab = Prefabs/MapEditor/WayPointDeleteButton");
		Child(wayPoints, "wayPointDeleteContainer");
		GameObject clicks = Make("ClickManager", "ClickManager");
		Child(clicks, "statusLableObject", "UILabel");
		Child(clicks, "statusLableObjectCheatersClub", "UILabel");
		Make("MapEditorManager", "MapEditorManager");

		// The editor's buttons, one under the other at the screen's top left (in world units), clear
		// of the map, which is drawn from the screen's middle to the right.
		GameObject menu = Make("Menu");
		Set(Child(menu, "Save", "UISprite", "BoxCollider", "SaveMissionScript", "UIButton"), "UIButton.onClick = SaveMissionScript.SaveMission");
		Set(Child(menu, "ShowWayPoints", "UISprite", "BoxCollider", "WayPointShowScript", "UIButton"), "UIButton.onClick = WayPointShowScript.WayPointShow");
		Set(Child(menu, "ShowDecoration", "UISprite", "BoxCollider", "DecorationShowScript", "UIButton"), "UIButton.onClick = DecorationShowScript.DecorationShow");
		for (int i = 0; i < menu.transform.childCount; i++) {
			Set(Set(menu.transform.GetChild(i).gameObject, "Transform.localPosition = -1.1," + (0.85f - i * 0.2f).ToString(CultureInfo.InvariantCulture) + ",0"), "BoxCollider.size = 0.3,0.15,1");
		}
	}
}
