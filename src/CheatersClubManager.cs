/*
 * Sets up the club scene on Start in one of two modes. If an ingame cutscene is pending, the menu
 * UI is hidden, a skip button is shown and the cutscene is rendered. Otherwise the normal club and
 * its trophies are rendered, and the visit is counted toward an achievement. On the first visit,
 * that path also grants starter resources and a tutorial once, and it opens the diary popup when a
 * mission or cutscene replay is pending.
 */
using UnityEngine;

public class CheatersClubManager : Singleton<CheatersClubManager> {
	public GameObject skipCutsceneButton;
	public GameObject logo;
	public GameObject menu;
	public GameObject tutorialButton;
	public GameObject viewPort;
	public GameObject exitButton;

	void Start() {
		if (ProgressStorage.Instance.GetIngameCutsceneUuid () != Config.Cutscenes.ingameCutscenesUuid.None) {
			skipCutsceneButton.SetActive (true);
			logo.SetActive (false);
			menu.SetActive (false);
			// Optional in the scene; the other button and panel references are used without a null
			// check.
			if(tutorialButton != null)
				tutorialButton.SetActive(false);
			exitButton.SetActive(false);
			Singleton<CheatersClubRenderManager>.Instance.RenderCheatersClubIngameCutscene(ProgressStorage.Instance.GetIngameCutsceneUuid());

			// These two cutscenes get their own viewport offset and clip range, set after the
			// cutscene is rendered.
			if(ProgressStorage.Instance.GetIngameCutsceneUuid() == Config.Cutscenes.ingameCutscenesUuid.CheatersClubCutscene03) {
				Vector3 position = viewPort.transform.localPosition;
				position.x = 4.0f;
				position.y = -500.0f;
				viewPort.transform.localPosition = position;

				UIPanel tmpPanel = viewPort.GetComponent<UIPanel>();
				tmpPanel.clipRange = new Vector4(-71.0f, 85.0f, -71.0f, 85.0f);
			}

			if(ProgressStorage.Instance.GetIngameCutsceneUuid() == Config.Cutscenes.ingameCutscenesUuid.CheatersClubCutscene05) {
				Vector3 position = viewPort.transform.localPosition;
				position.x = 60.0f;
				position.y = -309.0f;
				viewPort.transform.localPosition = position;
				
				UIPanel tmpPanel = viewPort.GetComponent<UIPanel>();
				tmpPanel.clipRange = new Vector4(-127.0f, -106.0f, -127.0f, -106.0f);
			}
		} else {
			Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.CheatersClubEnteredTheClub15Times, 1);

			Singleton<CheatersClubRenderManager>.Instance.RenderCheatersClub();
			Singleton<TrophyManager>.Instance.InitializeTrophys();

			// BEGIN FirstTimeClub
			if (!ProgressStorage.Instance.EnteredClubFirstTime()) {
				// The flag is set and saved right away, so the grant and the tutorial happen only
				// on the first visit.
				FirstTimeClubResources ();
				Singleton<PopupManager>.Instance.OpenTutorialInfo ("FirstTimeClub", Config.Tutorial.actionNames.None, false);
				ProgressStorage.Instance.SetFirstTimeClubEntered ();
				ProgressStorage.Instance.SaveStorage ();
			}
			// END FirstTimeClub

			// Open JanitorsDiary BEGIN
			if(ProgressStorage.Instance.IsReplayMission() || ProgressStorage.Instance.IsReplayCutscene()) {
				Singleton<PopupManager>.Instance.OpenJanitorsDiary(ProgressStorage.Instance.IsReplayMission(), ProgressStorage.Instance.IsReplayCutscene());
			}
			// Open JanitorsDiary END
		}
	}

	private void FirstTimeClubResources() {
		// The config table needs an entry for every resource value, or the lookup throws. Amounts
		// are added to what is already stored.
		foreach(Config.Resource.uuids consTmp in System.Enum.GetValues(typeof(Config.Resource.uuids))) {
			ResourceStorage rStg = Singleton<StorageManager>.Instance.GetResourceStorage(consTmp);
			rStg.AddAmount(Config.Resource.firstTimeClubResources[consTmp], false);
			rStg.SaveStorage();
		}
	}
}
