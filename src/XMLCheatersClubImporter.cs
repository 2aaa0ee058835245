using UnityEngine;
using System.Collections.Generic;

/**
 * This class imports all data for characters that view from the Cheaters Club (students and painting)
 */
public class XMLCheatersClubImporter : Singleton<XMLCheatersClubImporter>
{
    /// <summary>
    /// Each map is keyed by the caller-supplied index; the first list stored for an index wins and
    /// later ones for the same index are dropped without notice.
    /// </summary>
    private Dictionary<int, List<Vector2>> waypoints = new Dictionary<int, List<Vector2>> ();
    private Dictionary<int, List<Vector4>> actionEvents = new Dictionary<int, List<Vector4>> ();
    private Dictionary<int, List<float>> moveSpeedList = new Dictionary<int, List<float>> ();
    private Dictionary<int, List<Dictionary<string, int>>> actionViewDataList = new Dictionary<int, List<Dictionary<string, int>>> ();
    private Dictionary<int, List<string>> actionTypeList = new Dictionary<int, List<string>> ();
    private Dictionary<int, List<string>> mapIndexList = new Dictionary<int, List<string>>();

    /// <summary>
    /// Keeps the list reference as given, so changes the caller makes to that list afterwards show
    /// up here.
    /// </summary>
    public void SetWaypoint(int index, List<Vector2> waypointList)
    {
        if (!waypoints.ContainsKey (index)) {
            waypoints.Add (index, waypointList);
        }
    }
    /// <summary>
    /// Same first-wins rule as SetWaypoint: a second action list for an existing index is ignored.
    /// </summary>
    public void SetAction (int index, List<Vector4> actionEventList) {
        if (!actionEvents.ContainsKey(index))
        {
            actionEvents.Add (index, actionEventList);
        }

    }

    public void SetMoveSpeed (int index, List<float> moveSpeedList) {
        if (!this.moveSpeedList.ContainsKey (index)) {
            this.moveSpeedList.Add (index, moveSpeedList);
        }
	
    }
    /**
	 * Set the view data (that defines which part out of the whole room is visible) for that NPC
	 * 
	 * @param actionViewDataList List of dictionaries containing the view values
	 */
    public void SetActionViewData (int index, List<Dictionary<string, int>> actionViewDataList) {
        // Duplicate index is ignored rather than replaced, so reloading a level needs fresh
        // storage to take new view data.
        if (!this.actionViewDataList.ContainsKey (index)) {
            this.actionViewDataList.Add (index, actionViewDataList);
        }
	
    }
    /**
	 * Set the transition type for that NPC
	 * 
	 * @para actionTypeList List with the transition type
	 */
    public void SetActionTypeList (int index, List<string> actionTypeList) {
        if (!this.actionTypeList.ContainsKey (index)) {
            this.actionTypeList.Add (index, actionTypeList);
        }
	
    }
	
	public void SetMapIndexList (int index, List<string> mapIndexList) {
		if (!this.mapIndexList.ContainsKey (index)) {
			this.mapIndexList.Add (index, mapIndexList);
		}
		
	}


    /// <summary>
    /// Returns the live dictionary, not a copy; callers that modify it change what every later
    /// reader sees.
    /// </summary>
    public Dictionary<int, List<Vector2>> GetWaypoints ()
    {
        return waypoints;
    }

    public Dictionary<int, List<Vector4>> GetActions ()
    {
        return actionEvents;
    }

    public Dictionary<int, List<float>> GetMoveSpeedList ()
    {
        return moveSpeedList;
    }

    public Dictionary<int, List<Dictionary<string, int>>> GetActionViewDataList ()
    {
        return actionViewDataList;
    }

    public Dictionary<int, List<string>> GetActionTypeList ()
    {
        return actionTypeList;
    }
	
	public Dictionary<int, List<string>> GetMapIndexList()
	{
		return mapIndexList;
	}

}
