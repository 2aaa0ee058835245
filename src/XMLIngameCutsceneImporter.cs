/*
 * Keeps in-game cutscene actions and object names in two lists, appended in call order and
 * returned as the live lists.
 */
using System.Collections.Generic;
using UnityEngine;

/**
 * This class imports all data for ingame cutscenes, e.g. for the classroom missions
 */

public class XMLIngameCutsceneImporter : Singleton<XMLIngameCutsceneImporter>
{
    /// <summary>
    /// Each call appends, with no duplicate check, so a repeated name is stored twice.
    /// </summary>
    private List<string> objectNameList  = new List<string> ();
    private List<Config.Cutscenes.ingameCutsceneActions> actionList = new List<Config.Cutscenes.ingameCutsceneActions> ();

	public void SetAction( Config.Cutscenes.ingameCutsceneActions action)
    {
        actionList.Add (action);
    }

    public void SetObjectName( string name )
    {
        objectNameList.Add (name);
    }
	
    public List<string> GetObjectNameList()
    {
        // The list itself is returned, so a caller's edits persist.
        return objectNameList;
    }
	
    public List<Config.Cutscenes.ingameCutsceneActions> GetActionList()
    {
        return actionList;
    }
}
