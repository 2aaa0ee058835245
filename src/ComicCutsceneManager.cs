/*
 * Shows one comic cutscene on start and then steers the game out of it. At Start it registers the
 * cutscene atlases and makes a cutscene from cutsceneList visible. The cutscene is chosen by the
 * uuid stored in ProgressStorage, or by testCutscene in test mode, and a stored uuid is recorded
 * as played. While OnTouchDownCutscene has listeners, each mouse press raises it once, and
 * releasing the button re-arms it. Cutscene panels report back through CutSceneStatusUpdate: a
 * finished panel advances the current cutscene, and a finished cutscene either starts the end
 * screen or clears the stored uuid and leaves, as SkipCutScene also does.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

//Responsible for containing and setting the current beginning cutscene
public class ComicCutsceneManager : Singleton<ComicCutsceneManager>
{
    public delegate void TouchDownCutscene();
    /// <summary>
    /// Raised by Update on a mouse press, but Update only polls for presses while this has
    /// subscribers.
    /// </summary>
    public event TouchDownCutscene OnTouchDownCutscene;


    public List<CutsceneScript> cutsceneList;

    public bool testmode = false;
    public Config.Cutscenes.comicCutscenesUuid testCutscene = Config.Cutscenes.comicCutscenesUuid.ComicCutscene01;

    public EndScreenScript endScreenScript;

    /// <summary>
    /// Index into cutsceneList set by ShowCutScene; CutSceneStatusUpdate advances panels on this
    /// entry, so it stays 0 if no uuid matched.
    /// </summary>
    private int currentCutsceneIndex = 0;

	public enum panelStatus {
		PanelFinished,
		CutsceneFinished
	}

	/// <summary>
	/// Latch that keeps one held press from raising the event on every frame; it is cleared when
	/// the mouse button is released.
	/// </summary>
	private bool isTouchDown = false;

    /// <summary>
    /// Set together with currentCutsceneIndex and checked against Config.Progress.endCutscenes when
    /// the cutscene finishes.
    /// </summary>
    private Config.Cutscenes.comicCutscenesUuid currentCutscene;

	// Use this for initialization
	void Start () {
        // Every preset atlas is registered before ShowCutScene makes a cutscene visible.
        for (int i = 0; i < Config.ResourcePath.comicCutscenePreset.Count; i++) {
            HDSDAtlasSwitch.Instance.RegisterAtlas(Config.ResourcePath.comicCutscenePreset[i]);
        }
		this.ShowCutScene();
	}

	void Update(){
		if(OnTouchDownCutscene != null ){
			if(!isTouchDown) {
				if (Input.GetMouseButtonDown(0)) {
					OnTouchDownCutscene();
					isTouchDown = true;
				}
            }
		}

		// The release check runs even with no subscribers, so the latch cannot stay set.
		if(isTouchDown){
			if (Input.GetMouseButtonUp(0)) {
				isTouchDown = false;
			}	
		}
	}

    public void ShowCutScene(){
        // Every entry whose uuid matches is made visible, and the last match sets the index; if
        // nothing matches, all entries stay hidden.
        for (int i = 0; i < cutsceneList.Count; i++){

            if (!testmode && cutsceneList[i].uuid == ProgressStorage.Instance.GetComicCutsceneUuid()) {
                // Played uuids are stored as strings; the Contains check keeps each uuid listed
                // once and saves only when the list actually changes.
                if(!ProgressStorage.Instance.GetPlayedComicCutscenes().Contains(ProgressStorage.Instance.GetComicCutsceneUuid().ToString())) {
                    ProgressStorage.Instance.AddPlayedComicCutscene(ProgressStorage.Instance.GetComicCutsceneUuid().ToString());
                    ProgressStorage.Instance.SaveStorage();
                }
                this.cutsceneList[i].SetCutsceneVisible(true);
                currentCutsceneIndex = i;
                currentCutscene = ProgressStorage.Instance.GetComicCutsceneUuid();
            }

            if(testmode && cutsceneList[i].uuid == testCutscene){
                this.cutsceneList[i].SetCutsceneVisible(true);
                currentCutsceneIndex = i;
                currentCutscene = testCutscene;
            }
        }
    }

    public void SkipCutScene() {
        // For the three chapter or ending events, the stored cutscene is cleared and a scene is
        // loaded directly: CheatersClub on a replay, HighschoolMap otherwise. Any other event
        // hands control to ProgressManager by marking CutscenePlayed done.
        if (ProgressStorage.Instance.GetCurrentProgressEvent() == Config.Progress.progressSteps.ChapterMissionsFinished.ToString() || ProgressStorage.Instance.GetCurrentProgressEvent() == Config.Progress.progressSteps.ChapterPreviewFinished.ToString() || ProgressStorage.Instance.GetCurrentProgressEvent() == Config.Progress.progressSteps.GameEndingShown.ToString()) {

            ProgressStorage.Instance.SetComicCutsceneUuid(Config.Cutscenes.comicCutscenesUuid.None);
            ProgressStorage.Instance.SaveStorage();

            if (!ProgressStorage.Instance.IsReplayCutscene()) {
                LoadingScreenManager.Instance.Load(Config.Scene.uuids.HighschoolMap);
            }
            else {
                LoadingScreenManager.Instance.Load(Config.Scene.uuids.CheatersClub);
            }


        } else {
            // In both branches the stored uuid is reset to None and saved before control leaves
            // this manager.
            ProgressStorage.Instance.SetComicCutsceneUuid(Config.Cutscenes.comicCutscenesUuid.None);
            ProgressStorage.Instance.SaveStorage();

            ProgressManager.Instance.SetProgressStepDone(Config.Progress.progressSteps.CutscenePlayed);
        }
    }

    public void CutSceneStatusUpdate(panelStatus status){

        if(status == panelStatus.PanelFinished) {
            this.cutsceneList[currentCutsceneIndex].NextPanel();
        } else if(status == panelStatus.CutsceneFinished) {

            // Cutscenes listed in endCutscenes skip all progress handling and only start the end
            // screen; the stored uuid is not changed on that path.
            if (!Config.Progress.endCutscenes.Contains(currentCutscene)) {
                // Same branching as SkipCutScene, taken once the last panel has finished.
                if (ProgressStorage.Instance.GetCurrentProgressEvent() == Config.Progress.progressSteps.ChapterMissionsFinished.ToString() || ProgressStorage.Instance.GetCurrentProgressEvent() == Config.Progress.progressSteps.ChapterPreviewFinished.ToString() || ProgressStorage.Instance.GetCurrentProgressEvent() == Config.Progress.progressSteps.GameEndingShown.ToString()) {

                    ProgressStorage.Instance.SetComicCutsceneUuid(Config.Cutscenes.comicCutscenesUuid.None);
                    ProgressStorage.Instance.SaveStorage();

                    if (!ProgressStorage.Instance.IsReplayCutscene()) {
                        LoadingScreenManager.Instance.Load(Config.Scene.uuids.HighschoolMap);
                    } else {
                        LoadingScreenManager.Instance.Load(Config.Scene.uuids.CheatersClub);
                    }
                }
                else {
                    ProgressStorage.Instance.SetComicCutsceneUuid(Config.Cutscenes.comicCutscenesUuid.None);
                    ProgressStorage.Instance.SaveStorage();

                    ProgressManager.Instance.SetProgressStepDone(Config.Progress.progressSteps.CutscenePlayed);
                }
            }
            else {
                endScreenScript.StartEndScreen();
            }
        }
    }

}
