/*
 * Singleton holding the cutscene action list and object name list; each setter replaces the stored
 * list reference as a whole.
 */
using UnityEngine;
using System.Collections.Generic;

public class IngameCutsceneDataManager : Singleton<IngameCutsceneDataManager> {

	public List<Config.Cutscenes.ingameCutsceneActions> actionList;
	public List<string> objectList;

	public void SetActionList(List<Config.Cutscenes.ingameCutsceneActions> actionList){
		this.actionList = actionList;
	}

	public void SetObjectList(List<string> objectList){
		this.objectList = objectList;
	}
}
