// The Classroom scene: the managers, importers and HUD objects the classroom's scripts look up. The
// room itself (map, pupils, teachers, desks) is built at run time by ClassroomRendererManager from
// Maps/<mission>.xml and Prefabs/Classroom. Objects are made in the order their Awake must run:
// the managers ClassroomManager.Awake renders through come before it, and XMLCharacterImporter
// before its subclasses, so a lookup of the base class finds it first.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	static partial void AddClassroom(Dictionary<string, Action> scenes) {
		scenes["Classroom"] = Classroom;
	}

	private static void Classroom() {
		Camera("BlurEffect");
		Make("TutorialManager", "TutorialManager");
		Make("PopupManager", "Animator", "PopupManager");
		Set(Make("HDSDAtlasSwitch", "HDSDAtlasSwitch"), "HDSDAtlasSwitch.referenceAtlasList = ");
		Make("AchievementManager", "AchievementManager");
		Make("TouchManager", "TouchManager");
		Make("TouchStateManager", "TouchStateManager");
		Make("AnimationManager", "AnimationManager");
		Make("EffectManager", "EffectManager");
		Make("FullscreenEffect", "UISprite", "EffectFullscreen").tag = "FullscreenEffect";
		GameObject detention = Make("DetentionPoints", "DetentionPointsManager");
		detention.tag = "DetentionPointContainer";
		for (int i = 1; i <= 3; i++) {
			Child(detention, "DetentionPoint" + i, "UISprite", "Animator");
		}
		// The skills' progress bar, shown at GO: a marker for each cheater and two for the janitor.
		GameObject progressBar = Make("ProgressBar", "ProgressbarManager");
		foreach (string character in new[] { "Nerd", "Cheerleader", "Jock", "Janitor1", "Janitor2" }) {
			GameObject marker = Child(progressBar, character + "Marker", "UISprite", "ProgressbarMarkerScript");
			bool janitorMarker = character.StartsWith("Janitor");
			Set(marker, "ProgressbarMarkerScript.uuid = " + (janitorMarker ? "None" : character));
			Set(progressBar, (janitorMarker ? "ProgressbarManager.janitorMarkerList = @" : "ProgressbarManager.markerList = @") + marker.name);
			marker.SetActive(false);
		}
		progressBar.SetActive(false);
		Make("GadgetManager", "GadgetManager");
		Make("InfluenceManager", "InfluenceManager");
		Make("MapGridManagerIso", "MapGridManagerIso");
		foreach (string importer in new[] { "XMLLevelImporter", "XMLCharacterImporter", "XMLTargetImporter", "XMLTeachersPetImporter", "XMLEmptyPlaceImporter", "XMLTeacherImporter", "XMLRoomObjectImporter" }) {
			Make(importer, importer);
		}

		GameObject timer = Make("Timer", "UILabel", "Animator", "TimerScript");
		Set(timer, "TimerScript.timerLabel = @");
		Set(timer, "TimerScript.animator = @");
		GameObject radialMenu = Make("RadialMenu", "RadialMenu");
		foreach (string piece in new[] { "radialMenuPieceLeft", "radialMenuPieceMiddleLeft", "radialMenuPieceMiddle", "radialMenuPieceMiddleRight", "radialMenuPieceRight" }) {
			GameObject pieceObject = Child(radialMenu, piece, "UISprite", "BoxCollider", "RadialMenuPiece");
			pieceObject.tag = "RadialMenu";
			pieceObject.layer = 20;
			Child(pieceObject, "icon", "UISprite");
			Child(pieceObject, "label", "UILabel");
			Set(pieceObject, "RadialMenuPiece.chargeList = ");
		}
		GameObject janitor = Make("Janitor", "JanitorCharacterController");
		Child(janitor, "skillSlotLeft", "UISprite", "SkillSlotJanitorScript");
		Child(janitor, "skillSlotRight", "UISprite", "SkillSlotJanitorScript");
		Set(janitor, "JanitorCharacterController.uuid = Janitor");
		GameObject cards = Make("CardContainer", "Animator", "CardContainerScript");
		Set(cards, "CardContainerScript.skillCardScriptList = ");
		GameObject start = Make("StartButton", "UISprite", "BoxCollider", "StartMissionScript", "UIButton");
		Set(start, "UIButton.onClick = StartMissionScript.OnButtonClick");
		Link(start, "StartMissionScript.timer", timer.GetComponent("TimerScript"));
		Link(start, "StartMissionScript.janitorController", janitor.GetComponent("JanitorCharacterController"));
		Link(start, "StartMissionScript.cardContainerScript", cards.GetComponent("CardContainerScript"));
		Link(start, "StartMissionScript.progressBar", progressBar);
		GameObject placeManager = Make("PlaceManager", "PlaceManager");
		Link(placeManager, "PlaceManager.startMissionScript", start.GetComponent("StartMissionScript"));
		Link(placeManager, "PlaceManager.cardContainerScript", cards.GetComponent("CardContainerScript"));

		// The UI root: NGUI scales it to 1/360 of a 720 pixel high screen, and the room is drawn
		// in its pixel units.
		GameObject uiRoot = Set(Make("UI Root"), "Transform.localScale = 0.002777778,0.002777778,0.002777778");
		GameObject renderer = Make("ClassroomRendererManager", "ClassroomRendererManager");
		Link(renderer, "ClassroomRendererManager.uiContainerTransform", uiRoot.transform);
		GameObject classroom = Make("ClassroomManager", "ClassroomManager");
		Link(classroom, "ClassroomManager.timerScript", timer.GetComponent("TimerScript"));
		Link(classroom, "ClassroomManager.radialMenu", radialMenu.GetComponent("RadialMenu"));
		Make("Bootstrap", "BootstrapScript");
	}

	/// <summary>Points a script's field at an object of the scene, as the inspector wires it:
	/// "Comp.field".</summary>
	private static void Link(GameObject owner, string member, UnityEngine.Object value) {
		int dot = member.IndexOf('.');
		Component component = owner.GetComponent(member.Substring(0, dot));
		FieldInfo field = component.GetType().GetField(member.Substring(dot + 1), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		field.SetValue(component, value);
	}
}
