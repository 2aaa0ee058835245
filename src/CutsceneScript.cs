/*
 * Plays a comic cutscene one panel at a time. Showing it starts the current panel, and each
 * NextPanel call moves forward by one panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class CutsceneScript : CCMonoBehaviour {
    public Config.Cutscenes.comicCutscenesUuid uuid = Config.Cutscenes.comicCutscenesUuid.ComicCutscene01;
	public List<PanelScript> panelList;

	int panelIndex = 0;
	
	// Use this for initialization
	void Start () {
		
	}

    public void SetCutsceneVisible(bool status)
    {
        gameObject.SetActive(true);
        panelList[panelIndex].StartPanel();
	}
	
	public void NextPanel () {
		// On the last panel, a further call reports CutsceneFinished instead of advancing, so
		// panelIndex never passes Count-1.
		if (panelIndex < panelList.Count-1) {
			if (panelList[panelIndex].panelElementsPermanent == false) {
				panelList[panelIndex].HidePanelElemnts();
			}
			panelIndex										+= 1;
			panelList[panelIndex].StartPanel();
		} else {
			Singleton<ComicCutsceneManager>.Instance.CutSceneStatusUpdate(ComicCutsceneManager.panelStatus.CutsceneFinished);
		}
	}
	
}
