/*
 * Reads "XML/CheatersClub" and stores its waypoint sets in the XMLCheatersClubImporter singleton.
 * LoadCheatersClubFromXML walks each child of "waypointsets". For each waypoint, AddWaypointToList
 * and GetWayPointActionData append one entry to each of five parallel lists, so index i in every
 * list describes the same waypoint. Each finished set goes to the importer under a running index.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// XML cheaters club loader.
/// Load and bind cheaters club xml to ingame cheaters club
/// </summary>
public class XMLCheatersClubLoader
{
	public XMLCheatersClubLoader() { }

	/// <summary>
	/// Load and bind cheaters club xml to ingame cheaters club
	/// </summary>
	public void LoadCheatersClubFromXML()
	{
		string levelName = "CheatersClub";
		string filePath = "XML/"+levelName;
		XmlDocument xmlDoc = Helper.GetXml(filePath);

		// When the document is null, nothing is loaded and no importer setter is called.
		if (xmlDoc != null) {
			XMLCheatersClubImporter cheatersClubImporter = Singleton<XMLCheatersClubImporter>.Instance;
			
			XmlNode levelNode = xmlDoc.SelectSingleNode("cheatersClub");
			
			XmlNode waypointSetsRootNode = levelNode.SelectSingleNode("waypointsets");
			
			// Sets are keyed by their position among waypointsets' children, whatever the element
			// names are. The first child is set 0, the second set 1, and so on.
			int storeWaypointsIndex = 0;
			
			foreach ( XmlNode waypointSetsNode in waypointSetsRootNode.ChildNodes ) {
				List<Vector2> waypointList = new List<Vector2>();
				List<float> moveSpeedList = new List<float>();
				List<Dictionary<string, int>> actionViewDataList = new List<Dictionary<string, int>>();
				List<string> actionTypeList = new List<string>();
				List<string> mapIndexList = new List<string>();
				
				foreach ( XmlNode waypointNode in waypointSetsNode.ChildNodes ) {
					AddWaypointToList(waypointNode, waypointList, moveSpeedList, actionViewDataList, actionTypeList, mapIndexList);
				}
				cheatersClubImporter.SetWaypoint(storeWaypointsIndex, waypointList);
				cheatersClubImporter.SetMoveSpeed(storeWaypointsIndex, moveSpeedList);
				cheatersClubImporter.SetActionViewData(storeWaypointsIndex, actionViewDataList);
				cheatersClubImporter.SetActionTypeList(storeWaypointsIndex, actionTypeList);
				cheatersClubImporter.SetMapIndexList(storeWaypointsIndex, mapIndexList);
				storeWaypointsIndex++;
			}
		}
	}
	
	private void AddWaypointToList(XmlNode waypointNode, List<Vector2> waypointList, List<float> moveSpeedList, List<Dictionary<string, int>> actionViewDataList, List<string> actionTypeList, List<string> mapIndexList)
	{
		int x = Parse.StringToInt(waypointNode.SelectSingleNode("x").InnerText);
		int y = Parse.StringToInt(waypointNode.SelectSingleNode("y").InnerText);
		float moveSpeed = Parse.StringToFloat(waypointNode.SelectSingleNode("moveSpeed").InnerText);
		// A waypoint without a mapIndex element falls back to "Map", so mapIndexList stays the
		// same length as waypointList.
		string mapIndex = "Map";
		
		if ( waypointNode.SelectSingleNode("mapIndex") != null ) {
			mapIndex = waypointNode.SelectSingleNode("mapIndex").InnerText;
		}
		
        waypointList.Add( new Vector2(x, y) );
		moveSpeedList.Add( moveSpeed );
		mapIndexList.Add( mapIndex );
		
		XmlNode actionNode = waypointNode.SelectSingleNode("action");
		GetWayPointActionData(actionNode, actionViewDataList, actionTypeList);
	}
	/// <summary>
	/// Builds one dictionary per waypoint with six required integer keys and an optional
	/// "standViewFocus". If a required element is missing, SelectSingleNode returns null and
	/// reading InnerText throws a NullReferenceException.
	/// </summary>
	private void GetWayPointActionData(XmlNode actionNode, List<Dictionary<string, int>> actionViewDataList, List<string> actionTypeList)
	{
		
		//get view direction from to focus
		Dictionary<string, int> actionViewData = new Dictionary<string, int>();
		
		actionViewData.Add("viewDirectionFrom", Parse.StringToInt(actionNode.SelectSingleNode("viewDirectionFrom").InnerText));
		actionViewData.Add("viewDirectionTo", Parse.StringToInt(actionNode.SelectSingleNode("viewDirectionTo").InnerText));
		actionViewData.Add("viewDirectionFocus", Parse.StringToInt(actionNode.SelectSingleNode("viewDirectionFocus").InnerText));
		//get duration min max
		actionViewData.Add("actionDurationFrom", Parse.StringToInt(actionNode.SelectSingleNode("actionDurationFrom").InnerText));
		actionViewData.Add("actionDurationTo", Parse.StringToInt(actionNode.SelectSingleNode("actionDurationTo").InnerText));
		
		//get view speed
		actionViewData.Add("viewSpeed", Parse.StringToInt(actionNode.SelectSingleNode("viewSpeed").InnerText));
		
		// The "standViewFocus" key exists only when its element does, so readers of this
		// dictionary must check for it.
		if ( actionNode.SelectSingleNode("standViewFocus") != null ) {
			actionViewData.Add("standViewFocus", Parse.StringToInt(actionNode.SelectSingleNode("standViewFocus").InnerText));
		}
		string waypointType = actionNode.SelectSingleNode("type").InnerText;
		
		actionViewDataList.Add(actionViewData);
		// Adding both values here keeps actionViewDataList and actionTypeList index-aligned with
		// the waypoint list.
		actionTypeList.Add(waypointType);
	} 
}
