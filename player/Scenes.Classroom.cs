// The Classroom scene: the managers, importers and HUD objects the classroom's scripts look up. The
// room itself (map, pupils, teachers, desks) is built at run time by ClassroomRendererManager from
// Maps/<mission>.xml and Prefabs/Classroom. Objects are made in the order their Awake must run:
// the managers ClassroomManager.Awake renders through come before it, and XMLCharacterImporter
// before its subclasses, so a lookup of the base class finds it first. HUD positions are UI pixels
// under the UI root (the screen's centre is 0,0); the card and gadget menus sit left of the room.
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
		GameObject tutorial = Tutorial();
		GameObject popups = Popups();
		// In a tutorial mission the pause button is gone; the tutorial's skip button opens the pause
		// popup, which holds "Skip Tutorial".
		Child(tutorial, "skippButton", "UISprite", "UIButton", "BoxCollider").GetComponent<UIButton>().onClick.Add(new EventDelegate((MonoBehaviour)popups.GetComponent("PopupManager"), "OpenPause"));
		AtlasSwitch();
		Make("AchievementManager", "AchievementManager");
		DevelopmentObjects();
		Make("TouchManager", "TouchManager");
		Make("TouchStateManager", "TouchStateManager");
		Make("AnimationManager", "AnimationManager");
		Make("EffectManager", "EffectManager");
		Make("FullscreenEffect", "UITexture", "EffectFullscreen").tag = "FullscreenEffect";
		GameObject detention = Make("DetentionPoints", "DetentionPointsManager");
		detention.tag = "DetentionPointContainer";
		for (int i = 1; i <= 3; i++) {
			Child(detention, "DetentionPoint" + i, "UISprite", "Animator");
		}
		// What the tutorial highlights when it speaks of detention points.
		Child(detention, "TutorialDetentionPoints", "UISprite").tag = "TutorialDetentionPoints";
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

		GameObject timer = Make("Timer", "UILabel", "UILabelFont", "Animator", "TimerScript");
		Set(timer, "TimerScript.timerLabel = @");
		Set(timer, "TimerScript.animator = @");
		// The skill menu over a tapped cheater: five pieces in an arc, nearer to the camera than
		// the pupils under it, even than one whose box the game raises (2000 deep, so 1000 out).
		GameObject radialMenu = Make("RadialMenu", "RadialMenu");
		string[] pieces = { "radialMenuPieceLeft", "radialMenuPieceMiddleLeft", "radialMenuPieceMiddle", "radialMenuPieceMiddleRight", "radialMenuPieceRight" };
		for (int i = 0; i < pieces.Length; i++) {
			GameObject pieceObject = Child(radialMenu, pieces[i], "UISprite", "BoxCollider", "RadialMenuPiece");
			pieceObject.tag = "RadialMenu";
			pieceObject.layer = 20;
			Set(pieceObject, "Transform.localPosition = " + (i - 2) * 45 + "," + (i == 0 || i == 4 ? 0 : i == 2 ? 60 : 40) + ",0");
			Set(pieceObject, "BoxCollider.size = 40,40,1");
			Set(pieceObject, "BoxCollider.center = 0,0,-1500");
			Child(pieceObject, "icon", "UISprite");
			Child(pieceObject, "label", "UILabel");
			// A sprite a charge: FireCracker, the one skill with charges, holds three.
			Set(pieceObject, "RadialMenuPiece.chargeList = ");
			for (int charge = 1; charge <= 3; charge++) {
				Set(Child(pieceObject, "charge" + charge, "UISprite"), "Transform.localPosition = " + (charge - 2) * 12 + ",-24,0");
				Set(pieceObject, "RadialMenuPiece.chargeList = @charge" + charge);
			}
		}
		GameObject janitor = Make("Janitor", "JanitorCharacterController");
		Set(Child(janitor, "skillSlotLeft", "UISprite", "BoxCollider", "SkillSlotJanitorScript"), "SkillSlotJanitorScript.iconSprite = @");
		Set(Child(janitor, "skillSlotRight", "UISprite", "BoxCollider", "SkillSlotJanitorScript"), "SkillSlotJanitorScript.iconSprite = @");
		Set(janitor, "JanitorCharacterController.uuid = Janitor");
		// The janitor's avatar: the tutorial speaks through its speech bubble.
		GameObject avatar = Make("JanitorAvatar", "UISprite", "JanitorAvatarScript");
		Set(avatar, "JanitorAvatarScript.uiSprite = @");
		Child(Child(avatar, "speechBubble", "UISprite"), "Text", "UILabel").transform.parent.gameObject.SetActive(false);

		// The UI root: NGUI scales it to 1/360 of a 720 pixel high screen, and the room is drawn
		// in its pixel units.
		GameObject uiRoot = Set(Make("UI Root"), "Transform.localScale = 0.002777778,0.002777778,0.002777778");
		Attach(radialMenu, uiRoot);
		GameObject decoration = Attach(Make("Decoration"), uiRoot);
		GameObject cards = Cards(janitor);
		Attach(Gadgets(cards), uiRoot);
		Attach(cards, uiRoot);
		GameObject start = Make("StartButton", "UISprite", "BoxCollider", "StartMissionScript", "UIButton");
		Set(start, "UIButton.onClick = StartMissionScript.OnButtonClick");
		Link(start, "StartMissionScript.timer", timer.GetComponent("TimerScript"));
		Link(start, "StartMissionScript.janitorController", janitor.GetComponent("JanitorCharacterController"));
		Link(start, "StartMissionScript.cardContainerScript", cards.GetComponent("CardContainerScript"));
		Link(start, "StartMissionScript.progressBar", progressBar);
		Link(start, "StartMissionScript.skillSelectionObject", cards);
		Make("PauseButton", "UISprite", "BoxCollider", "PauseButtonScript").tag = "PauseButton";
		// Help, top right; the classroom hides it in a tutorial and at GO.
		GameObject help = Attach(Set(Make("HelpButton", "UISprite", "BoxCollider", "HelpButton"), "Transform.localPosition = 440,320,0"), uiRoot);
		Set(help, "BoxCollider.size = 40,40,1");
		// Buttons wired to the classroom: three times the speed, and a new try (practice only).
		GameObject speed = Make("SpeedButton", "UISprite", "BoxCollider", "UIButton");
		GameObject restart = Make("RestartButton", "UISprite", "BoxCollider", "UIButton");

		// The character menu of the placement phase, opened over a desk: one piece a cheater.
		GameObject placementMenu = Make("PlacementMenu", "PlacementMenu");
		Set(placementMenu, "PlacementMenu.placementMenuPieceList = ");
		string[] cheaters = { "Nerd", "Cheerleader", "Jock" };
		for (int i = 0; i < cheaters.Length; i++) {
			GameObject piece = Child(placementMenu, cheaters[i] + "Piece", "UISprite", "BoxCollider", "PlacementMenuPeace");
			piece.tag = "PlacementMenu";
			piece.layer = 20;
			Set(piece, "Transform.localPosition = " + (i - 1) * 60 + ",30,0");
			Set(piece, "BoxCollider.size = 50,50,1");
			// Nearer to the camera than the desks under the menu, and than a placed cheater's box,
			// which the game raises.
			Set(piece, "BoxCollider.center = 0,0,-1500");
			Set(piece, "PlacementMenuPeace.uuid = " + cheaters[i]);
			Set(placementMenu, "PlacementMenu.placementMenuPieceList = @" + piece.name);
		}
		Attach(placementMenu, uiRoot).SetActive(false);
		GameObject placeManager = Make("PlaceManager", "PlaceManager");
		Link(placeManager, "PlaceManager.startMissionScript", start.GetComponent("StartMissionScript"));
		Link(placeManager, "PlaceManager.cardContainerScript", cards.GetComponent("CardContainerScript"));
		Link(placeManager, "PlaceManager.placementMenuContainer", placementMenu.GetComponent("PlacementMenu"));

		GameObject renderer = Make("ClassroomRendererManager", "ClassroomRendererManager");
		Link(renderer, "ClassroomRendererManager.uiContainerTransform", uiRoot.transform);
		Link(renderer, "ClassroomRendererManager.rootDecorationObject", decoration);
		Link(renderer, "ClassroomRendererManager.skillSelectionContainer", cards);
		Link(renderer, "ClassroomRendererManager.pauseButton", GameObject.Find("PauseButton"));
		Link(renderer, "ClassroomRendererManager.helpButton", help);
		GameObject classroom = Make("ClassroomManager", "ClassroomManager");
		Link(classroom, "ClassroomManager.timerScript", timer.GetComponent("TimerScript"));
		Link(classroom, "ClassroomManager.radialMenu", radialMenu.GetComponent("RadialMenu"));
		Link(classroom, "ClassroomManager.restart", restart);
		Link(speed.GetComponent<UIButton>(), classroom, "ToggleGameSpeed");
		Link(restart.GetComponent<UIButton>(), classroom, "Restart");
		Make("Bootstrap", "BootstrapScript");
	}

	/// <summary>The cards of the placement phase: one a cheater with its two skill slots, and the
	/// list of the chosen cheater's skills, whose panels are dragged onto the slots (layer 21).</summary>
	private static GameObject Cards(GameObject janitor) {
		GameObject cards = Make("CardContainer", "Animator", "CardContainerScript");
		Set(cards, "CardContainerScript.skillCardScriptList = ");
		GameObject list = Child(cards, "SkillSelection", "SkillSelectionContainerScript");
		Set(list, "SkillSelectionContainerScript.skillPanelList = ");
		Link(list, "SkillSelectionContainerScript.containerScript", cards.GetComponent("CardContainerScript"));
		GameObject ghost = Child(list, "dragSkillSelectionGhost", "UISprite");
		ghost.SetActive(false);
		// A panel a skill of the chosen cheater; the last one, shown for the Nerd only, tells of
		// the distribution link he always has and is not dragged.
		for (int i = 0; i < 5; i++) {
			GameObject panel = Layer21(Child(list, i < 4 ? "SkillPanel" + (i + 1) : "SkillPanelDistributionLink", "UISprite", "BoxCollider", "SkillPanelScript"), -560, 200 - i * 70);
			Set(panel, "SkillPanelScript.skillPanelBackground = @");
			if (i < 4) {
				panel.AddComponent("SkillSelectionDragScript");
				Link(panel, "SkillSelectionDragScript.skillSelectionContainerScript", list.GetComponent("SkillSelectionContainerScript"));
				Link(panel, "SkillSelectionDragScript.dragSkillSelectionGhost", ghost.GetComponent("UISprite"));
			}
			Set(list, "SkillSelectionContainerScript.skillPanelList = @" + panel.name);
		}
		string[] cheaters = { "Nerd", "Cheerleader", "Jock" };
		for (int c = 0; c < cheaters.Length; c++) {
			GameObject card = Child(cards, cheaters[c] + "Card", "UISprite", "BoxCollider", "SkillSelectionCardScript", "UIButton");
			Set(card, "Transform.localPosition = -440," + (200 - c * 140) + ",0");
			Set(card, "SkillSelectionCardScript.cardName = " + cheaters[c]);
			Set(card, "SkillSelectionCardScript.skillSlotList = ");
			Set(card, "UIButton.onClick = SkillSelectionCardScript.ClickOnCard");
			Link(card, "SkillSelectionCardScript.containerScript", cards.GetComponent("CardContainerScript"));
			Link(card, "SkillSelectionCardScript.skillSelectionContainerScript", list.GetComponent("SkillSelectionContainerScript"));
			Link(card, "SkillSelectionCardScript.janitorController", janitor.GetComponent("JanitorCharacterController"));
			for (int s = 0; s < 2; s++) {
				GameObject slot = Layer21(Child(card, "SkillSlot" + (s + 1), "UISprite", "BoxCollider", "SkillSlotScript"), s * 70 - 35, -40);
				slot.tag = "SkillSelection";
				Set(slot, "SkillSlotScript.skillSlotSprite = @");
				Set(slot, "SkillSlotScript.characterUuid = " + cheaters[c]);
				Link(slot, "SkillSlotScript.skillSelectionCardScript", card.GetComponent("SkillSelectionCardScript"));
				Set(card, "SkillSelectionCardScript.skillSlotList = @" + slot.name);
			}
			Set(cards, "CardContainerScript.skillCardScriptList = @" + card.name);
		}
		return cards;
	}

	/// <summary>The gadget card with its slot, the list of the mission gadgets to drag onto the
	/// slot, and the button that uses the installed gadget during the mission.</summary>
	private static GameObject Gadgets(GameObject cards) {
		GameObject gadget = Make("Gadget", "UISprite", "BoxCollider", "GadgetScript");
		Set(gadget, "Transform.localPosition = -440,-260,0");
		Set(gadget, "GadgetScript.icon = @");
		GameObject card = Child(cards, "GadgetCard", "UISprite", "BoxCollider", "GadgetSelectionCardScript");
		Set(card, "Transform.localPosition = -440,-220,0");
		Link(card, "GadgetSelectionCardScript.containerScript", cards.GetComponent("CardContainerScript"));
		GameObject slot = Layer21(Child(card, "GadgetSlot", "UISprite", "BoxCollider", "GadgetSlotScript"), 0, -40);
		slot.tag = "SkillSelection";
		Set(slot, "GadgetSlotScript.gadgetSlotSprite = @");
		Link(slot, "GadgetSlotScript.gadgetScript", gadget.GetComponent("GadgetScript"));
		Link(card, "GadgetSelectionCardScript.gadgetSlot", slot.GetComponent("GadgetSlotScript"));
		GameObject list = Child(cards, "GadgetSelection", "GadgetSelectionContainerScript");
		Set(list, "GadgetSelectionContainerScript.gadgetPanelList = ");
		Link(list, "GadgetSelectionContainerScript.containerScript", cards.GetComponent("CardContainerScript"));
		Link(list, "GadgetSelectionContainerScript.gadgetCardScript", card.GetComponent("GadgetSelectionCardScript"));
		Link(card, "GadgetSelectionCardScript.gadgetSelectionContainerScript", list.GetComponent("GadgetSelectionContainerScript"));
		Link(slot, "GadgetSlotScript.gadgetSelectionContainerScript", list.GetComponent("GadgetSelectionContainerScript"));
		GameObject ghost = Child(list, "dragGadgetSelectionGhost", "UISprite");
		ghost.SetActive(false);
		for (int i = 0; i < 4; i++) {
			GameObject panel = Layer21(Child(list, "GadgetPanel" + (i + 1), "UISprite", "BoxCollider", "GadgetPanelScript", "GadgetSelectionDragScript"), -640, 200 - i * 70);
			Link(panel, "GadgetSelectionDragScript.gadgetSelectionContainerScript", list.GetComponent("GadgetSelectionContainerScript"));
			Link(panel, "GadgetSelectionDragScript.gadgetCardScript", card.GetComponent("GadgetSelectionCardScript"));
			Link(panel, "GadgetSelectionDragScript.dragGadgetSelectionGhost", ghost.GetComponent("UISprite"));
			Set(list, "GadgetSelectionContainerScript.gadgetPanelList = @" + panel.name);
		}
		return gadget;
	}

	/// <summary>Puts a HUD object under the UI root, in its pixel units.</summary>
	private static GameObject Attach(GameObject hud, GameObject uiRoot) {
		Vector3 position = hud.transform.localPosition;
		hud.transform.parent = uiRoot.transform;
		hud.transform.localScale = Vector3.one;
		hud.transform.localPosition = position;
		return hud;
	}

	/// <summary>A menu item that the drag scripts find on layer 21, at that UI position.</summary>
	private static GameObject Layer21(GameObject item, int x, int y) {
		item.layer = 21;
		Set(item, "Transform.localPosition = " + x + "," + y + ",0");
		Set(item, "BoxCollider.size = 60,60,1");
		return item;
	}

	/// <summary>A button's event delegate calling a method of a script elsewhere in the scene.</summary>
	private static void Link(UIButton button, GameObject target, string method) {
		button.onClick.Add(new EventDelegate((MonoBehaviour)target.GetComponent(target.name), method));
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
