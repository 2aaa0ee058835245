/*
 * Reads a level file from "Maps/" plus the given name and passes its contents to several importer
 * singletons. Level and mission settings go to XMLLevelImporter, and characters and empty places
 * to the character, teacher's pet and empty-place importers. Teachers go to XMLTeacherImporter,
 * room objects to XMLRoomObjectImporter and cutscene actions to XMLIngameCutsceneImporter.
 * LoadLevelFromXML dispatches on the name of each child of the "level" root, so sections are
 * handled in document order and unknown names are ignored. Setters read required child elements
 * directly and check optional ones for null first.
 */
using System.Linq;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

/// <summary>
/// X ml level loader.
/// Load and bind level xml to ingame level
/// </summary>
public class XMLIngameCutsceneLoader
{
	/// <summary>
	/// Fetched in the constructor and fetched again at the start of every LoadLevelFromXML call.
	/// </summary>
	XMLLevelImporter missionLevel;
	
	/// <summary>
	/// Initializes a new instance of the <see cref="XMLIngameCutsceneLoader"/> class.
	/// </summary>
	public XMLIngameCutsceneLoader(){
		missionLevel = Singleton<XMLLevelImporter>.Instance;
	}
	
	/// <summary>
	/// Load and bind level xml to ingame level
	/// </summary>
	public void LoadLevelFromXML(string levelName){
		// Re-read here so the load uses the singleton's current Instance, not only the one
		// captured at construction.
		missionLevel = Singleton<XMLLevelImporter>.Instance;
		string filePath = "Maps/"+levelName;
		XmlDocument xmlDoc = Helper.GetXml(filePath);
		if(xmlDoc!=null){
			XmlNode levelNode = xmlDoc.SelectSingleNode("level");
			// Each child is checked against every section name. A section that appears twice in
			// the file is processed twice, calling the importer again each time.
			foreach(XmlNode node in levelNode.ChildNodes){
				if(node.Name == "chapter"){
					missionLevel.SetMissionChapter(Parse.StringToInt(node.InnerText));
				}
				if(node.Name == "name"){
					SetLevelName(node);
				}
				if(node.Name == "background"){
					SetLevelSetting(node);
				}
				if(node.Name == "missiondata"){
					SetMissionData(node);
				}
				if(node.Name == "places"){
					SetPlaces(node);
				}
				if(node.Name == "teachers"){
					SetTeachers(node);
				}
				if(node.Name == "roomObjects"){
					SetRoomObjects(node);
				}
				if(node.Name == "ingameCutsceneActions"){
					SetIngameCutsceneData(node);
				}
			}
		}
	}
	
	/// <summary>
	/// Set level name
	/// </summary>
	private void SetLevelName(XmlNode node){
		missionLevel.SetLevelName(node.InnerText);
	}
	/// <summary>
	/// Set level setting - setting, width, height
	/// </summary>
	private void SetLevelSetting(XmlNode node){
		// An empty background element is skipped. Otherwise height, width and setting are all
		// required.
		if(node.HasChildNodes){
			
			int height = Parse.StringToInt(node.SelectSingleNode("height").InnerText);
			int width = Parse.StringToInt(node.SelectSingleNode("width").InnerText);
			
			missionLevel.SetLevelSetting(node.SelectSingleNode("setting").InnerText);
			
			missionLevel.SetLevelWidth(width);
			missionLevel.SetLevelHeight(height);
		}
	}
	/// <summary>
	/// Set level place setting - width, height
	/// </summary>
	private void SetLevelPlaces(XmlNode node){
		if(node.HasChildNodes){
			int height = Parse.StringToInt(node.SelectSingleNode("height").InnerText);
			int width = Parse.StringToInt(node.SelectSingleNode("width").InnerText);
			missionLevel.SetLevelPlacesWidth(width);
			missionLevel.SetLevelPlacesHeight(height);
		}
	}
	/// <summary>
	/// Set mission data - missiontype, difficulty, missionTime
	/// </summary>
	private void SetMissionData(XmlNode node){
		if(node.HasChildNodes){
			Config.Mission.types missiontype = Parse.StringToEnum<Config.Mission.types>(node.SelectSingleNode("missiontype").InnerText);
			int difficultyInt = Parse.StringToInt(node.SelectSingleNode("difficulty").InnerText);
			// The parsed "difficulty" integer is a key into Config.Mission.intToDifficulty, which
			// gives the enum value.
			Config.Mission.difficulty missionDifficuly = Config.Mission.intToDifficulty[difficultyInt];
			float missionTimer = Parse.StringToFloat(node.SelectSingleNode("missionTime").InnerText);
			
			missionLevel.SetMissionTimer(missionTimer);
			missionLevel.SetMissionCategory(missiontype);
			missionLevel.SetMissionDifficulty(missionDifficuly);
		}
	}
	
	private void SetIngameCutsceneData(XmlNode node){
		if(node.HasChildNodes){
			foreach(XmlNode childNode in node.ChildNodes){
				SetIngameCutsceneAction(childNode);
			}
		}
	}
	
	/// <summary>
	/// Each action child supplies one action enum parsed from actionName and one object name. Both
	/// go to the cutscene importer in document order.
	/// </summary>
	private void SetIngameCutsceneAction(XmlNode node){
		XMLIngameCutsceneImporter ingameCutscene = Singleton<XMLIngameCutsceneImporter>.Instance;
		
		string actionName = node.SelectSingleNode("actionName").InnerText;
		
		ingameCutscene.SetAction(Parse.StringToEnum<Config.Cutscenes.ingameCutsceneActions>(actionName));
		ingameCutscene.SetObjectName(node.SelectSingleNode("object").InnerText);
	}
	
	/// <summary>
	/// Set places
	/// positions
	/// character
	/// </summary>
	private void SetPlaces(XmlNode node){
		if(node.HasChildNodes){
			foreach(XmlNode childNode in node.ChildNodes){
				SetPlace(childNode);
			}
		}
	}
    /// <summary>
    /// Set places
    /// positions
    /// character
    /// </summary>
    private void SetPlace(XmlNode node){
        // A place may hold a "character", an "emptyPlace", both or neither, and each one present
        // is imported on its own.
        if (node.HasChildNodes) {
			//get the tagname to check
			
			if(node.SelectSingleNode("character") != null){
				XmlNode positionNode = node.SelectSingleNode("position");
				XmlNode placePositionNode = node.SelectSingleNode("placePosition");
				
				XmlNode characterNode = node.SelectSingleNode("character");
				string characterTagName = characterNode.SelectSingleNode("tag").InnerText;
	            XmlNode speachBubbleNode = node.SelectSingleNode("speachBubble");
	            XmlNode wayPointNode = node.SelectSingleNode("waypoints");

	            // Tag "TeachersPet" routes to the pet importer, which also reads a skillset.
	            // Speech bubbles and waypoints are passed on only for other characters.
	            if (characterTagName == "TeachersPet") {
	                XMLTeachersPetImporter importer = XMLTeachersPetImporter.Instance;

	                SetTeachersPet(importer, characterNode, positionNode, placePositionNode);
	            }
	            else {
	                XMLCharacterImporter importer = Singleton<XMLCharacterImporter>.Instance;

	                SetCharacter(importer, characterNode, positionNode, placePositionNode, speachBubbleNode, wayPointNode);
	            }
			}
			
			if(node.SelectSingleNode("emptyPlace") != null){
				XmlNode emptyPlaceNode = node.SelectSingleNode("emptyPlace");
				// Unlike character places, an empty place's position and placePosition are read
				// from inside the emptyPlace element.
				XmlNode positionNode = emptyPlaceNode.SelectSingleNode("position");
				XmlNode placePositionNode = emptyPlaceNode.SelectSingleNode("placePosition");
				
				XMLEmptyPlaceImporter importer = Singleton<XMLEmptyPlaceImporter>.Instance;
				
				SetEmptyPlace(importer, positionNode, placePositionNode);
			}
		}
	}
	
	
	/// <summary>
	/// Imports the pet as a plain character without speech or waypoints, then reads the optional
	/// skillset. Each skillset child's element name becomes a key and its text the integer value. A
	/// repeated element name makes Dictionary.Add throw.
	/// </summary>
	private void SetTeachersPet(XMLTeachersPetImporter teachersPet, XmlNode teachersPetNode, XmlNode positionNode, XmlNode placePostionNode)
	{
		SetCharacter(teachersPet, teachersPetNode, positionNode, placePostionNode);
		//get skillset for pet
		if(teachersPetNode.SelectSingleNode("skillset") != null){
			XmlNode skillSetNode = teachersPetNode.SelectSingleNode("skillset");
			Dictionary<string, int> viewData = new Dictionary<string, int>();
			foreach(XmlNode skillNode in skillSetNode.ChildNodes){
				viewData.Add(skillNode.Name, Parse.StringToInt(skillNode.InnerText));
			}
			teachersPet.SetViewData(viewData);
		}
	}
	
	private void SetTarget(XMLTargetImporter target, XmlNode targetNode, XmlNode positionNode, XmlNode placePostionNode){
		SetCharacter(target, targetNode, positionNode, placePostionNode);
		//get test point needs for target
		if(targetNode.SelectSingleNode("testPointNeeds") != null){
			List<List<Dictionary<Config.Classroom.testPointCategories, int>>> returnValue = new List<List<Dictionary<Config.Classroom.testPointCategories, int>>>();
			XmlNode testPointNeedsNode = targetNode.SelectSingleNode("testPointNeeds");
			float timeBeforeShow = 0;
			foreach(XmlNode needsNode in testPointNeedsNode.ChildNodes){
                if (needsNode.Name == "need") {
                    //need node -> "or" with an immitation of array
                    List<Dictionary<Config.Classroom.testPointCategories, int>> needList = new List<Dictionary<Config.Classroom.testPointCategories, int>>();
                    //category node -> "and" each node is one of multiple conditions
                    foreach (XmlNode categoryNode in needsNode.ChildNodes) {
                        Config.Classroom.testPointCategories categoryName = Parse.StringToEnum<Config.Classroom.testPointCategories>(categoryNode.Attributes.GetNamedItem("category").InnerText);
                        Dictionary<Config.Classroom.testPointCategories, int> categoryGrade = new Dictionary<Config.Classroom.testPointCategories, int>();
                        categoryGrade.Add(categoryName, Parse.StringToInt(categoryNode.InnerText));
                        needList.Add(categoryGrade);
                    }
                    returnValue.Add(needList);
                }
                if (needsNode.Name == "timeBeforeShow") {
                    timeBeforeShow = Parse.StringToFloat(needsNode.InnerText);
                }
            }
			target.SetTestPointNeeds(returnValue);
            target.SetTimeBeforeShow(timeBeforeShow);
		}
	}
	/// <summary>
	/// Only the position element is read here. It supplies a type string and integer x and y.
	/// </summary>
	private void SetEmptyPlace(XMLEmptyPlaceImporter emptyPlace, XmlNode positionNode, XmlNode placePostionNode){
		
		string type = positionNode.SelectSingleNode("type").InnerText;
		int x = Parse.StringToInt(positionNode.SelectSingleNode("x").InnerText);
		int y = Parse.StringToInt(positionNode.SelectSingleNode("y").InnerText);
		
		emptyPlace.SetPositionData(type, new Vector2(x, y));
	}
	/// <summary>
	/// Requires uuid, tag and a position with type, x and y. The optional type defaults to an empty
	/// string when absent, and direction is set only when present.
	/// </summary>
	private void SetCharacter(XMLCharacterImporter character, XmlNode characterNode, XmlNode positionNode, XmlNode placePostionNode, XmlNode speachBubbleNode=null,  XmlNode wayPointNode=null){
		
		string uuid = characterNode.SelectSingleNode("uuid").InnerText;
		string tag = characterNode.SelectSingleNode("tag").InnerText;
		string type = string.Empty;
		string viewDirection = string.Empty;
		
		if(characterNode.SelectSingleNode("type") != null){
			type = characterNode.SelectSingleNode("type").InnerText;
		}
		
		// SetCharacterData and SetCharacterDirection are keyed by this same uuid.
		character.SetCharacterUUID(uuid);
		character.SetCharacterData(uuid, tag, type);
		
		if(characterNode.SelectSingleNode("direction") != null){
			viewDirection = characterNode.SelectSingleNode("direction").InnerText;
			character.SetCharacterDirection(uuid, viewDirection);
		}
		
		//set position with type
		string posType = positionNode.SelectSingleNode("type").InnerText;
		int x = Parse.StringToInt(positionNode.SelectSingleNode("x").InnerText);
		int y = Parse.StringToInt(positionNode.SelectSingleNode("y").InnerText);
		
		character.SetPositionData(posType, new Vector2(x, y));
		
		//get waypoints for character
        if (wayPointNode != null) {
			// If the waypoints element exists but is empty, empty lists are still set. With no
			// element at all, the importer's waypoints and speeds are not touched.
			List<Vector2> waypointList = new List<Vector2>();
			List<float> moveSpeedList = new List<float>();
			
			if (wayPointNode.HasChildNodes) {
				foreach (XmlNode waypointNode in wayPointNode.ChildNodes) {
					// Uses the two-list overload at the end of this class, so no action or map
					// data is read for level characters.
					AddWaypointToList(waypointNode, waypointList, moveSpeedList);
				}
			}
			character.SetWaypoint(waypointList);
			character.SetMoveSpeed(moveSpeedList);
		}
		
        // Each speech bubble child needs both a text and an effect element. The two lists stay
        // index-aligned with one entry per bubble.
        if (speachBubbleNode != null) {
			List<string> speachBubbleTextList = new List<string>();
			List<string> effectList = new List<string>();
			if (speachBubbleNode.HasChildNodes) {
				foreach (XmlNode node in speachBubbleNode.ChildNodes) {
					speachBubbleTextList.Add(node.SelectSingleNode("text").InnerText);
					effectList.Add(node.SelectSingleNode("effect").InnerText);
				}
			}
			character.SetSpeachBubbleText(speachBubbleTextList);
			character.SetTextEffect(effectList);
		}
	}
	/// <summary>
	/// Set all teachers
	/// </summary>
	private void SetTeachers(XmlNode node){
		if(node.HasChildNodes){
			foreach(XmlNode childNode in node.ChildNodes){
				SetTeacher(childNode);
			}
		}
	}
	/// <summary>
	/// Set all room objects
	/// </summary>
	private void SetRoomObjects(XmlNode node){
		if(node.HasChildNodes){
			foreach(XmlNode childNode in node.ChildNodes){
				SetRoomObject(childNode);
			}
		}
	}
	/// <summary>
	/// Set teacher - skill | position
	/// </summary>
	private void SetTeacher(XmlNode teacherNode){
		// A teacher entry with no child nodes is skipped entirely.
		if(teacherNode.HasChildNodes){
			XMLTeacherImporter importer = XMLTeacherImporter.Instance;
			
			importer.SetTeacherUUID(teacherNode.SelectSingleNode("uuid").InnerText);
			//set position with type
			XmlNode positionNode = teacherNode.SelectSingleNode("position");
			
			int x = Parse.StringToInt(positionNode.SelectSingleNode("x").InnerText);
			int y = Parse.StringToInt(positionNode.SelectSingleNode("y").InnerText);
			// This integer viewDirection comes from position and is separate from the optional
			// string "direction" element handled below.
			int viewDirection = Parse.StringToInt(positionNode.SelectSingleNode("viewDirection").InnerText);
			string directionType = string.Empty;
			
			importer.SetPositionData(new Vector2(x, y), viewDirection);
			
			// An empty skill element counts as a missing one, so no skill is set.
			if(teacherNode.SelectSingleNode("skill") != null && teacherNode.SelectSingleNode("skill").InnerText != string.Empty){
				Config.TeacherSkills.uuids skillType = Parse.StringToEnum<Config.TeacherSkills.uuids>( teacherNode.SelectSingleNode("skill").InnerText );
				
				importer.SetSkill(skillType);
			}
			if(teacherNode.SelectSingleNode("direction") != null){
				directionType = teacherNode.SelectSingleNode("direction").InnerText;
				importer.SetTeacherDirection(teacherNode.SelectSingleNode("uuid").InnerText, directionType);
			}
			
			importer.SetTeacherIdentifier( 
				teacherNode.SelectSingleNode("tag").InnerText,
				teacherNode.SelectSingleNode("type").InnerText
			);
			
			// For teachers, waypoints and timeBeforeAction are required, unlike for characters. If
			// waypoints is missing, wayPointsNode is null and the loop below throws.
			XmlNode wayPointsNode = teacherNode.SelectSingleNode("waypoints");
			List<Vector2> waypointList = new List<Vector2>();
			List<float> moveSpeedList = new List<float>();
			
			foreach(XmlNode waypointNode in wayPointsNode.ChildNodes){
				AddWaypointToList(waypointNode, waypointList, moveSpeedList);
			}
			// timeBeforeAction is parsed as an integer, while each waypoint's moveSpeed is parsed
			// as a float.
			int timeBeforeAction = Parse.StringToInt( teacherNode.SelectSingleNode("timeBeforeAction").InnerText );
			importer.SetWaypoint(waypointList);
			importer.SetTimeBeforeAction(timeBeforeAction);
			importer.SetMoveSpeed(moveSpeedList);
			
			XmlNode speachBubbleNode = teacherNode.SelectSingleNode("speachBubble");
			if(speachBubbleNode != null){
				List<string> speachBubbleTextList = new List<string>();
				List<string> effectList = new List<string>();
				foreach(XmlNode node in speachBubbleNode.ChildNodes){
					speachBubbleTextList.Add( node.SelectSingleNode("text").InnerText );
					effectList.Add( node.SelectSingleNode("effect").InnerText );
				}
				importer.SetSpeachBubbleText(speachBubbleTextList);
				importer.SetTextEffect(effectList);
			}
		}
	}
	private void SetRoomObject(XmlNode objectNode){
		
		XMLRoomObjectImporter roomObjectImporter = Singleton<XMLRoomObjectImporter>.Instance;
	
		//get object nodes from xml
		XmlNode tagNode= objectNode.FirstChild;
		
		XmlNode posNode=objectNode.SelectSingleNode("positionMap");
		XmlNode posNode2=objectNode.SelectSingleNode("alpha");
		XmlNode posNode3=objectNode.SelectSingleNode("depth");
		
		// positionMap takes precedence and positionRoom is the fallback, so one of the two must
		// exist.
		if(posNode==null){
			posNode=objectNode.SelectSingleNode("positionRoom");
		}
		Vector2 realPosition=GetObjectPosition(posNode);
		// The UUID is the name attribute joined with the position's text form. Two objects with
		// the same name at different positions therefore get different IDs.
		string objectName=objectNode.Attributes.GetNamedItem("name").InnerText+string.Empty+realPosition;
		// Alpha and depth both default to 1 when their elements are missing.
		float alphaValue=1f;
		int depthValue = 1;
		
		if(posNode2!=null){
			alphaValue=Parse.StringToFloat(posNode2.InnerText);
		}
		if( posNode3 != null ){
			depthValue = Parse.StringToInt(posNode3.InnerText);
		}
		
		roomObjectImporter.SetRoomObjectUUID(objectName);
		roomObjectImporter.SetRoomObjectPosition(realPosition);
		roomObjectImporter.SetRoomObjectAlpha(alphaValue);
		roomObjectImporter.SetRoomObjectDepth( depthValue );
		
		// Map-positioned objects also need a "type" attribute on positionMap, parsed into a map
		// tile type, and are marked as Map obstacles. Room-positioned objects are marked as Room
		// and get no tile type.
		if(posNode.Name=="positionMap"){
			string mapTileType=posNode.Attributes.GetNamedItem("type").InnerText;
			
			roomObjectImporter.SetRoomObjectMapTileType( Parse.StringToEnum<ObstacleManager.mapTileTypes>(mapTileType) );
			roomObjectImporter.SetRoomObjectType( Config.Map.obstacleType.Map );
		}
		else {
			roomObjectImporter.SetRoomObjectType( Config.Map.obstacleType.Room );
		}
		// The tag comes from the object's first child whatever its name, so the tag element must
		// come first in each room object.
		string objTag=tagNode.InnerText;
		roomObjectImporter.SetRoomObjectTag(objTag);
	}
	
	/// <summary>
	/// Parses x and y as floats, whereas waypoints and place positions are parsed as integers.
	/// </summary>
	private Vector2 GetObjectPosition(XmlNode positionNode){
		float x = Parse.StringToFloat(positionNode.SelectSingleNode("x").InnerText);
		float y = Parse.StringToFloat(positionNode.SelectSingleNode("y").InnerText);
		
		return new Vector2(0, 0){
			x = x,
			y = y
		};
	}
	
	/// <summary>
	/// Add waypoint and move speed to list
	/// </summary>
	private void AddWaypointToList(XmlNode waypointNode, List<Vector2> waypointList, List<float> moveSpeedList){
		// Reads the required x, y and moveSpeed and adds one entry to each list, so both lists
		// stay the same length.
		int x = Parse.StringToInt(waypointNode.SelectSingleNode("x").InnerText);
		int y = Parse.StringToInt(waypointNode.SelectSingleNode("y").InnerText);
		float moveSpeed = Parse.StringToFloat(waypointNode.SelectSingleNode("moveSpeed").InnerText);
		
        waypointList.Add( new Vector2(x, y) );
		moveSpeedList.Add( moveSpeed );
	}
}
