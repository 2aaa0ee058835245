/*
 * Sets up the highschool map scene on start. It may launch the one-time map tutorial, then shows a
 * banner, registers atlases and opens or skips the main menu. It then collects tagged room objects
 * and activates one room per available mission. LoadRooms fills a uuid-keyed room dictionary that
 * LoadAvailableMissions reads through GetMissionScript, so rooms must be loaded first. Tutorial
 * state decides which rooms show, which missions load and whether the tutorial janitor survives.
 */
using System.Collections.Generic;

using UnityEngine;

public class HighschoolMapScript : Singleton<HighschoolMapScript>
{
	public GameObject tutorialJanitor;

	public GameObject moneyContainer;

	public GameObject menu;

	public GameObject helpButton;

	/// <summary>
	/// Filled by LoadRooms and read by GetMissionScript. Each tagged room must have a distinct
	/// uuid.
	/// </summary>
	private Dictionary<Config.Room.uuids, RoomMissionScript> roomMissionDictionary = new Dictionary<Config.Room.uuids, RoomMissionScript>();

	private void Start()
	{
		// Records whether the map tutorial was started during this Start call. The janitor check
		// at the end reads it to keep the janitor for step 4_1_1 in that case.
		bool flag = false;
		// The map tutorial plays only once and only after the chapter's missions are finished. It
		// positions tutorial storage at mission 4, part 1, step 1 and saves before running the
		// step actions.
		if (!ProgressStorage.Instance.IsHighshoolMapTutorialPlayed() && !Singleton<TutorialManager>.Instance.IsInTutorial() && ProgressStorage.Instance.GetCurrentProgressEvent() == Config.Progress.progressSteps.ChapterMissionsFinished.ToString())
		{
			XMLTutorialLoader xMLTutorialLoader = new XMLTutorialLoader();
			xMLTutorialLoader.LoadTutorialFromXML("HighshoolMap");
			TutorialStorage.Instance.SetMissionNumber(4);
			TutorialStorage.Instance.SetStepNumber(1);
			TutorialStorage.Instance.SetPartNumber(1);
			TutorialStorage.Instance.SaveStorage();
			Singleton<TutorialManager>.Instance.DoStepActions();
			ProgressStorage.Instance.SetHighshoolMapTutorialPlayed(true);
			ProgressStorage.Instance.SaveStorage();
			flag = true;
		}
		// This runs before the game-started flag is set further down, so on the very first map
		// visit no banner is shown. Inside the tutorial, the banner appears only from mission 2
		// on.
		if (ProgressStorage.Instance.IsGameStarted() && (!Singleton<TutorialManager>.Instance.IsInTutorial() || (Singleton<TutorialManager>.Instance.IsInTutorial() && TutorialStorage.Instance.GetMissionNumber() > 1)))
		{
			Singleton<AATKitManager>.Instance.EnableBanner(Config.App.AATKitPlacement.HighschoolMap, AATKitBinding.BannerAlignment.TopCenter);
		}
		for (int i = 0; i < Config.ResourcePath.highschoolPreset.Count; i++)
		{
			Singleton<HDSDAtlasSwitch>.Instance.RegisterAtlas(Config.ResourcePath.highschoolPreset[i]);
		}
		Singleton<PopupManager>.Instance.LoadPopupController(Config.Popup.uuids.MainMenu);
		// The instant main menu request is consumed once and cleared after opening. Otherwise, the
		// first visit marks the game as started.
		if (Singleton<GameManager>.Instance.IsShowMainMenuInstantSet())
		{
			Singleton<PopupManager>.Instance.OpenMainMenu("InstantIn");
			Singleton<GameManager>.Instance.SetShowMainMenuInstant(false);
		}
		else if (!Singleton<GameManager>.Instance.IsShowMainMenuInstantSet() && !ProgressStorage.Instance.IsGameStarted())
		{
			ProgressStorage.Instance.SetGameStarted(true);
		}
		// Rooms must be indexed before missions are assigned to them.
		this.LoadRooms();
		this.LoadAvailableMissions();
		// During the tutorial the menu stays hidden. Mission 1 loads its tutorial script by
		// mission number and runs its step actions, while later missions only hide the skip
		// button. Outside the tutorial the money display is shown instead.
		if (Singleton<TutorialManager>.Instance.IsInTutorial())
		{
			this.menu.SetActive(false);
			if (TutorialStorage.Instance.GetMissionNumber() == 1)
			{
				XMLTutorialLoader xMLTutorialLoader2 = new XMLTutorialLoader();
				xMLTutorialLoader2.LoadTutorialFromXML(Config.Tutorial.tutorialMissions[TutorialStorage.Instance.GetMissionNumber()]);
				Singleton<TutorialManager>.Instance.DoStepActions();
			}
			else
			{
				Singleton<TutorialManager>.Instance.skippButton.SetActive(false);
			}
		}
		else
		{
			this.moneyContainer.SetActive(true);
		}
		// Outside the tutorial the janitor is always destroyed. Inside it, the janitor is
		// destroyed only on the listed steps, and for 4_1_1 only if the map tutorial was not just
		// started above.
		if (!Singleton<TutorialManager>.Instance.IsInTutorial() || (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("1_1_2")) || (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("2_1_1")) || (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("3_1_1")) || ((Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("4_1_1") && !flag) || (Singleton<TutorialManager>.Instance.IsInTutorial() && Singleton<TutorialManager>.Instance.IsStep("5_1_1"))))
		{
			this.DestroyTutorialJanitor();
		}
	}

	public void DestroyTutorialJanitor()
	{
		UnityEngine.Object.Destroy(this.tutorialJanitor);
	}

	/// <summary>
	/// Every object tagged MissionRoom needs a RoomMissionScript, and Dictionary.Add throws on a
	/// repeated uuid. The resource room and cheaters club are always hidden. In tutorial mission 1
	/// all rooms are hidden. Otherwise rooms start greyed out until a mission activates them.
	/// </summary>
	private void LoadRooms()
	{
		GameObject[] array = GameObject.FindGameObjectsWithTag("MissionRoom");
		foreach (GameObject gameObject in array)
		{
			RoomMissionScript component = gameObject.GetComponent<RoomMissionScript>();
			this.roomMissionDictionary.Add(component.uuid, component);
			if (component.GetUuid() == Config.Room.uuids.ResourceRoom || component.GetUuid() == Config.Room.uuids.CheatersClub)
			{
				component.gameObject.SetActive(false);
			}
			else if (Singleton<TutorialManager>.Instance.IsInTutorial() && TutorialStorage.Instance.GetMissionNumber() == 1)
			{
				component.gameObject.SetActive(false);
			}
			else
			{
				component.EnableRoom(false);
			}
		}
	}

	/// <summary>
	/// Outside the tutorial, or from tutorial mission 2 on, the chapter's filtered missions are
	/// placed in their rooms. A mission missing from the stored current list is new and gets a
	/// saved highlight. The list is then replaced with this round's uuids, so the highlight is set
	/// only the first time a mission appears. Tutorial mission 1 instead activates the single
	/// mission named for that mission number.
	/// </summary>
	private void LoadAvailableMissions()
	{
		if (!Singleton<TutorialManager>.Instance.IsInTutorial() || (Singleton<TutorialManager>.Instance.IsInTutorial() && TutorialStorage.Instance.GetMissionNumber() > 1))
		{
			int chapter = ProgressStorage.Instance.GetChapter();
			XMLMissionLoader xMLMissionLoader = new XMLMissionLoader();
			MissionDictionaryScript missions = xMLMissionLoader.GetMissions(chapter);
			Dictionary<string, MissionStorage> availableMissions = missions.GetAvailableMissions();
			List<string> list = new List<string>();
			foreach (KeyValuePair<string, MissionStorage> item in availableMissions)
			{
				MissionStorage value = item.Value;
				RoomMissionScript missionScript = this.GetMissionScript(value.GetRoom());
				list.Add(value.GetUuid());
				if (!ProgressStorage.Instance.GetCurrentMissionList().Contains(value.GetUuid()))
				{
					missionScript.SetHighlight(true);
					missionScript.SaveStorage();
				}
				missionScript.ActivateMission(value);
			}
			ProgressStorage.Instance.SetCurrentMissionList(list);
		}
		else
		{
			int missionNumber = TutorialStorage.Instance.GetMissionNumber();
			MissionStorage missionStorage = Singleton<StorageManager>.Instance.GetMissionStorage(Config.Tutorial.tutorialMissions[missionNumber]);
			RoomMissionScript missionScript2 = this.GetMissionScript(missionStorage.GetRoom());
			missionScript2.ActivateMission(missionStorage);
		}
	}

	/// <summary>
	/// Throws KeyNotFoundException if no tagged room in the scene carries this uuid.
	/// </summary>
	private RoomMissionScript GetMissionScript(Config.Room.uuids room)
	{
		return this.roomMissionDictionary[room];
	}
}
