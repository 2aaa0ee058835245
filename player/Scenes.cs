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
		// The project's script execution order: the radial menu reads a tap after the skills do,
		// so the tap that picks a skill is not also taken as that skill's target.
		PlayerLoop.ExecutionOrder["RadialMenu"] = 100;
		table["Bootstrap"] = Bootstrap;
		table["HighschoolMap"] = HighschoolMap;
		table["ComicCutscenes"] = ComicCutscenes;
		AddClassroom(table);
		AddClub(table);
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

	/// <summary>Sets a value as a prefab line does: "Comp.member = value".</summary>
	public static GameObject Set(GameObject go, string line) {
		PrefabFile.Assign(go, line, go.name);
		return go;
	}

	private static GameObject Camera(params string[] effects) {
		GameObject camera = Make("Main Camera", "Camera");
		foreach (string effect in effects) {
			camera.AddComponent(effect);
		}
		camera.tag = "MainCamera";
		return camera;
	}

	/// <summary>The persistent set: app, storages, managers and the plug-in wrappers. AppManager
	/// wakes before the storages, so a reset it makes on a new version reaches them, and before
	/// IAPManager, which reads its environment.</summary>
	private static void Bootstrap() {
		Camera();
		UnityEngine.Object.DontDestroyOnLoad(Make("MasterAudio", "MasterAudio"));
		foreach (string wrapper in new[] { "KontagentManager", "AdjustManager", "MobileAppTrackingManager" }) {
			Make(wrapper, wrapper);
		}
		Make("App", "StorageManager", "AppManager", "ProgressStorage", "SettingsStorage", "TutorialStorage", "ResourceManager", "UniRate", "UniRateManager");
		foreach (string manager in new[] { "GameManager", "TimeManager", "LanguageManager", "ProgressManager", "AATKitManager", "ShareManager", "IAPManager", "IrisManager" }) {
			Make(manager, manager);
		}
		Make("LoadingScreenManager", "LoadingScreenManager");
	}

	/// <summary>The school map: PopupManager starts before HighschoolMapScript, which opens the
	/// main menu through it; one MissionRoom object a room.</summary>
	private static void HighschoolMap() {
		Camera("BlurEffect");
		Popups();
		AtlasSwitch();
		Make("AchievementManager", "AchievementManager");
		Tutorial();
		Make("Bootstrap", "BootstrapScript");
		foreach (Config.Room.uuids room in Enum.GetValues(typeof(Config.Room.uuids))) {
			GameObject roomObject = Make(room.ToString(), "UISprite", "BoxCollider", "RoomMissionScript");
			roomObject.tag = "MissionRoom";
			Set(roomObject, "RoomMissionScript.uuid = " + room);
			// A new mission's highlight and the Advanced marker, shown by the room's mission.
			foreach (string mark in new[] { "highlight", "advanced" }) {
				Child(roomObject, mark, "UISprite").SetActive(false);
				Set(roomObject, "RoomMissionScript." + mark + " = @" + mark);
			}
		}
		GameObject map = Make("HighschoolMap", "HighschoolMapScript");
		// The HUD's labels take the HUD font.
		GameObject chapter = Child(map, "Chapter", "UILabel", "UILabelFont", "UIChapterScript");
		Child(chapter, "chapterProgressLabel", "UILabel", "UILabelFont");
		Child(chapter, "chapterGradeLabel", "UILabel", "UILabelFont");
		GameObject janitor = Child(map, "tutorialJanitor", "UISprite", "JanitorAvatarScript");
		Child(janitor, "speechBubble", "UILabel").SetActive(false);
		GameObject money = Child(map, "moneyContainer");
		Child(money, "Dollar", "UILabel", "UILabelFont", "UIDollarScript");
		money.SetActive(false);
		// The map's menu: the club, the shop, help, settings and the cheats, which are there in the
		// Development environment only.
		GameObject menu = Child(map, "menu");
		Child(menu, "ClubButton", "UISprite", "BoxCollider", "UIClickSceneLoader");
		Child(menu, "ShopButton", "UISprite", "BoxCollider", "PopupShopButton");
		Child(menu, "HelpButton", "UISprite", "BoxCollider", "HelpButton");
		GameObject popups = GameObject.Find("PopupManager");
		foreach (string popup in new[] { "Settings", "Cheats" }) {
			Child(menu, popup + "Button", "UISprite", "BoxCollider", "UIButton").GetComponent<UIButton>().onClick.Add(new EventDelegate((MonoBehaviour)popups.GetComponent("PopupManager"), "Open" + popup));
		}
		menu.transform.Find("CheatsButton").gameObject.AddComponent("EnvironmentScript");
		// The debug buttons: the chapter jump, and the first tutorial mission's start.
		GameObject debug = DevelopmentObjects();
		Set(Child(debug, "ChapterJump", "UISprite", "BoxCollider", "UIButton", "ChapterJumpScript"), "UIButton.onClick = ChapterJumpScript.JumpToChapter");
		Set(Child(debug, "PlayTutorial", "UISprite", "BoxCollider", "UIButton", "PlayTutorialScript"), "UIButton.onClick = PlayTutorialScript.StartTutorial");
		// The club's door on the map, shown from chapter 2 on.
		Set(Make("CheatersClubDoor", "UISprite", "BoxCollider", "RoomScript"), "RoomScript.uuid = CheatersClub");
		Set(GameObject.Find("CheatersClubDoor"), "RoomScript.roomScene = CheatersClub");
	}

	/// <summary>The popup frame: the container popups are put in, title, background, the background's
	/// tap area, close button, and the confirm and info prompts with their labels and buttons. It
	/// has the NGUI root's scale, since the popups' slides move in world units; its closing clips
	/// (FadeOut, SlideOut) end with an event that resets the frame. The opening clips show the
	/// frame's close button, which the popup may hide, and the closing ones hide it.</summary>
	public static GameObject Popups() {
		GameObject popups = Make("PopupManager", "Animator", "PopupManager");
		foreach (string clip in new[] { "FadeOut", "SlideOut" }) {
			Set(popups, "Animator.m_ClipEvents = " + clip + ":Reset");
			Set(popups, "Animator.m_ClipStates = " + clip + ":frame=false");
		}
		foreach (string clip in new[] { "FadeIn", "SlideIn", "InstantIn" }) {
			Set(popups, "Animator.m_ClipStates = " + clip + ":frame=true");
		}
		foreach (string name in new[] { "container", "background" }) {
			Child(popups, name);
		}
		Child(popups, "backgroundClickArea", "BoxCollider", "PopupBackgroundClickArea");
		Child(popups, "title", "UILabel");
		Child(popups, "subTitle", "UILabel");
		GameObject frame = Child(popups, "frame");
		Child(frame, "close", "UISprite", "UIButton", "BoxCollider").GetComponent<UIButton>().onClick.Add(new EventDelegate((MonoBehaviour)popups.GetComponent("PopupManager"), "Close"));
		Set(popups, "PopupManager.close = @frame/close");
		frame.SetActive(false);
		GameObject confirm = Child(popups, "confirmContainer");
		Child(confirm, "confirmTitle", "UILabel");
		Child(confirm, "confirmText", "UILabel");
		Button(confirm, "Accept", "Confirm:Accept", popups, "PopupManager.ConfirmAccept");
		Button(confirm, "Decline", "Confirm:Decline", popups, "PopupManager.ConfirmDecline");
		GameObject info = Child(popups, "infoContainer");
		Child(info, "infoTitle", "UILabel");
		Child(info, "infoText", "UILabel");
		Button(info, "Alright", "Confirm:Alright", popups, "PopupManager.InfoAlright");
		foreach (string label in new[] { "confirmContainer/confirmTitle", "confirmContainer/confirmText", "infoContainer/infoTitle", "infoContainer/infoText" }) {
			Set(popups, "PopupManager." + label.Substring(label.IndexOf('/') + 1) + " = @" + label);
		}
		// Scaled once its parts are in, which keep their own scale of 1.
		return Set(popups, "Transform.localScale = 0.002777778,0.002777778,0.002777778");
	}

	/// <summary>The debug objects, kept in the Development environment (and the map editor) only:
	/// the frame rate and the log overlays.</summary>
	public static GameObject DevelopmentObjects() {
		GameObject debug = Make("Debug", "EnvironmentScript");
		Set(Child(debug, "FPS", "UILabel", "FPS"), "FPS.uiLabel = @");
		Child(debug, "VisualDebug", "UILabel", "VisualDebug");
		return debug;
	}

	/// <summary>The HD/SD atlas switch and its reference atlases, one for each of Config.ResourcePath's
	/// atlas names (blank art), which registering points at the HD or SD atlas it loads.</summary>
	public static GameObject AtlasSwitch() {
		GameObject atlasSwitch = Set(Make("HDSDAtlasSwitch", "HDSDAtlasSwitch"), "HDSDAtlasSwitch.referenceAtlasList = ");
		foreach (string atlas in Enum.GetNames(typeof(Config.ResourcePath.spriteAtlasses))) {
			Set(atlasSwitch, "HDSDAtlasSwitch.referenceAtlasList = Atlases/" + atlas);
		}
		return atlasSwitch;
	}

	/// <summary>The tutorial's manager, with its continue button (hidden until a part waits for it).</summary>
	public static GameObject Tutorial() {
		GameObject tutorial = Make("TutorialManager", "TutorialManager");
		Button(tutorial, "continueButton", "Tutorial:ContinueTutorial", "TutorialManager.Continue").SetActive(false);
		return tutorial;
	}

	/// <summary>A labelled button under parent whose click calls "Comp.Method" on parent.</summary>
	public static GameObject Button(GameObject parent, string name, string textKey, string call) {
		return Button(parent, name, textKey, parent, call);
	}

	/// <summary>A labelled button under parent whose click calls "Comp.Method" on target.</summary>
	public static GameObject Button(GameObject parent, string name, string textKey, GameObject target, string call) {
		GameObject button = Child(parent, name, "UILabel", "UILabelTranslatorScript", "UIButton", "BoxCollider");
		button.GetComponent<UILabel>().text = textKey;
		int dot = call.IndexOf('.');
		button.GetComponent<UIButton>().onClick.Add(new EventDelegate((MonoBehaviour)target.GetComponent(call.Substring(0, dot)), call.Substring(dot + 1)));
		return button;
	}

	static partial void AddClassroom(Dictionary<string, Action> scenes);
	static partial void AddClub(Dictionary<string, Action> scenes);
}
