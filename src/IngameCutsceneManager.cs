/*
 * Plays an in-game cutscene as a sequence of per-character actions. SetCutsceneData supplies
 * object names and actions in matching order, RegisterCharacter maps each character's script to
 * the indices whose name matches, and SetCutsceneStatus(true) starts playback. Each tap release or
 * ActionDone status advances one step and stops the previous character's action. Past the last
 * registered index the cutscene finishes, which either loads the map or marks the progress step
 * done.
 */
using System.Collections.Generic;
using UnityEngine;

/**
* @link Singleton
* @brief Manages ingame cut scenes
*/
public class IngameCutsceneManager : Singleton<IngameCutsceneManager> {

	public enum status {ActionDone};
	
	private List<string> objectNameList;
	private List<Config.Cutscenes.ingameCutsceneActions> actionList;
	private Dictionary<int, IngameCutsceneCharacterScript> characterScriptList = new Dictionary<int, IngameCutsceneCharacterScript>();
	private bool isTouchDown = false;
	private bool firstStep = true;
	private int currentActionIndex;
	private IngameCutsceneCharacterScript currentCharacterScript;
	private bool isCutsceneActive;

	private void Awake() {
		// Only when a GameManager exists outside the cheaters club scene: mission storage is set
		// from the render manager's map name if missing, then the classroom is rendered.
		if (FindObjectOfType(typeof(GameManager)) && Application.loadedLevelName != Config.Scene.cheatersClub.ToString()) {
			if (Singleton<GameManager>.Instance.GetMissionStorage() == null) {
				MissionStorage storage = Singleton<StorageManager>.Instance.GetMissionStorage(Singleton<IngameCutsceneRenderManager>.Instance.MapName);
				Singleton<GameManager>.Instance.SetMissionStorage(storage);
			}
			Singleton<IngameCutsceneRenderManager>.Instance.RenderClassRoom();
		}
	}

	private void Update() {
		if (isCutsceneActive) {
			// A step advances only on a press followed by a release while the cutscene is active.
			if (!isTouchDown && Input.GetMouseButtonDown(0)) {
				isTouchDown = true;
			}
			if (isTouchDown && Input.GetMouseButtonUp(0)) {
				NextAction();
				isTouchDown = false;
			}
		}
	}

	/**
	* @brief Set data for cutscene
	* @param[in] objectNameList
	* @param[in] actionList
	*/
	public void SetCutsceneData(List<string> objectNameList, List<Config.Cutscenes.ingameCutsceneActions> actionList) {
		this.objectNameList = objectNameList;
		this.actionList = actionList;
	}

	/**
	* @brief Register character
	* @param[in] character
	*/
	public void RegisterCharacter(GameObject character) {
		IngameCutsceneCharacterScript script = character.GetComponent<IngameCutsceneCharacterScript>();
		for (int i = 0; i < objectNameList.Count; i++) {
			if (objectNameList[i] == character.name) {
				// A character whose name appears several times fills several indices;
				// Dictionary.Add throws if an index is registered twice.
				characterScriptList.Add(i, script);
			}
		}
	}

	/**
	* @brief Sets status for cutscene, if cutscene is active
	* @param[in] status
	*/
	public void SetCutsceneStatus(bool status) {
		isCutsceneActive = status;
		if (status) {
			NextAction();
		}
	}

	/**
	* @brief Determines wether cut scene is active or not
	* @return true | false
	*/
	public bool IsIngameCutscene() {
		return isCutsceneActive;
	}

    /**
	* @brief Next step in cutscene
	*/
	private void NextAction() {
		// The first call plays index 0 without incrementing; every later call increments first.
		if (!firstStep) {
			currentActionIndex++;
		} else {
			firstStep = false;
		}
		

		// The bound is the number of registered characters, not the length of actionList, so
		// indices 0 to Count-1 must all be registered.
		if (currentActionIndex <= characterScriptList.Count - 1) {
			if (currentCharacterScript != null) {
				currentCharacterScript.StopCurrentAction();
			}
			currentCharacterScript = characterScriptList[currentActionIndex];
			characterScriptList[currentActionIndex].SetNextAction(actionList[currentActionIndex]);
		} else {
			FinishIngameCutscene();
		}
		
	}

	/**
	* @brief Sets current status
	* @param[in] status
	*/
	public void SetStatus(status status) {
		if (status == status.ActionDone) {
			NextAction();
		}
	}

    /**
	* @brief Skips all remaining playback steps and removes cutscene
	*/
	public void SkipCutScene() {
		// Finishes immediately without stopping the current character's action.
		FinishIngameCutscene();
	}

	/**
	* @brief Handling cutscene transition
	*/
	private void FinishIngameCutscene() {
		isCutsceneActive = false;
		// Clears the stored cutscene id, then loads the map if the chapter's missions are finished
		// and otherwise marks CutscenePlayed done.
		ProgressStorage.Instance.SetIngameCutsceneUuid(Config.Cutscenes.ingameCutscenesUuid.None);
		if (ProgressStorage.Instance.GetCurrentProgressEvent() == Config.Progress.progressSteps.ChapterMissionsFinished.ToString()) {
			Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.uuids.HighschoolMap, string.Empty);
		} else {
			Singleton<ProgressManager>.Instance.SetProgressStepDone (Config.Progress.progressSteps.CutscenePlayed);
		}
	}
}
