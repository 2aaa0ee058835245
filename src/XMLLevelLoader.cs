/*
 * Reads one level description from an XML resource and pushes its values into a set of importer
 * singletons, returning nothing itself. LoadLevelFromXML walks the children of the level root and
 * hands each known element to a private setter. Places are split by character tag into
 * teachers-pet, target or plain character handlers, and all three run the shared fields through
 * SetCharacter. Teachers, room objects and ingame cutscene actions are handled one child at a
 * time, each child making its own series of setter calls on its importer. Callers read the loaded
 * level back from those importers after the load.
 */
using System.Collections.Generic;
using UnityEngine;

public class XMLLevelLoader {
	
	/// <summary>
	/// Fetched again at the start of every LoadLevelFromXML, so the load always writes into the
	/// instance current at that moment.
	/// </summary>
	private XMLLevelImporter missionLevel;
	
	public XMLLevelLoader () {
		missionLevel = Singleton<XMLLevelImporter>.Instance;
	}
	
	public void LoadLevelFromXML(string levelName) {
		missionLevel = Singleton<XMLLevelImporter>.Instance;
		
		// The level name is appended to a relative folder, e.g. "Level1" gives "Maps/Level1".
		string path = "Maps/" + levelName;
		
		System.Xml.XmlDocument yourXmlDocument = Helper.GetXml(path);
		// A null document ends the load quietly with no importer touched.
		if (yourXmlDocument != null) {
			// The document needs a top-level level element; SelectSingleNode returns null when it
			// is absent.
			System.Xml.XmlNode root = yourXmlDocument.SelectSingleNode("level");
			// Children are handled in document order, and names not matched below are ignored.
			foreach (System.Xml.XmlNode levelValues in root.ChildNodes) {
				if (levelValues.Name == "chapter") {
					// Chapter text must parse as an integer through Parse.StringToInt.
					missionLevel.SetMissionChapter(Parse.StringToInt(levelValues.InnerText));
				}
				if (levelValues.Name == "name") {
					SetLevelName(levelValues);
				}
				// The background element carries the room size and setting, while placegrid below
				// carries only the size of the place grid.
				if (levelValues.Name == "background") {
					SetLevelSetting(levelValues);
				}
				if (levelValues.Name == "placegrid") {
					SetLevelPlaces(levelValues);
				}
				if (levelValues.Name == "missiondata") {
					SetMissionData(levelValues);
				}
				if (levelValues.Name == "places") {
					SetPlaces(levelValues);
				}
				
				if (levelValues.Name == "teachers") {
					SetTeachers(levelValues);
				}
				if (levelValues.Name == "roomObjects") {
					SetRoomObjects(levelValues);
				}
				if (levelValues.Name == "ingameCutsceneActions") {
					SetIngameCutsceneData(levelValues);
				}
				
			}
		}
	}
	
	
	//=============================================================
	// Root
	//-------------------------------------------------------------
	
	private void SetLevelName (System.Xml.XmlNode node) {
		// The element's whole inner text is used as the name, with no trimming here.
		missionLevel.SetLevelName(node.InnerText);
	}
	private void SetLevelSetting (System.Xml.XmlNode node) {
		// An empty element is skipped; once it has children, height, width and setting are all
		// required, since a missing one gives a null node whose InnerText is read.
		if ( node.HasChildNodes) {
			int levelHeight = Parse.StringToInt(node.SelectSingleNode("height").InnerText);
			int levelWidth = Parse.StringToInt(node.SelectSingleNode("width").InnerText);
			
			missionLevel.SetLevelSetting(node.SelectSingleNode("setting").InnerText);
			missionLevel.SetLevelWidth(levelWidth);
			missionLevel.SetLevelHeight(levelHeight);
		}
	}
	/// <summary>
	/// Same rule as the background element: children present means height and width must both
	/// exist.
	/// </summary>
	private void SetLevelPlaces (System.Xml.XmlNode node) {
		if ( node.HasChildNodes) {
			int levelHeight = Parse.StringToInt(node.SelectSingleNode("height").InnerText);
			int levelWidth = Parse.StringToInt(node.SelectSingleNode("width").InnerText);
			
			missionLevel.SetLevelPlacesWidth(levelWidth);
			missionLevel.SetLevelPlacesHeight(levelHeight);
		}
	}
	private void SetMissionData (System.Xml.XmlNode node) {
		if ( node.HasChildNodes) {
			// The missiontype text must match a name in Config.Mission.types for the enum parse.
			Config.Mission.types missionCategory = Parse.StringToEnum<Config.Mission.types>(node.SelectSingleNode("missiontype").InnerText);
			
			int difficultyFromXml = Parse.StringToInt(node.SelectSingleNode("difficulty").InnerText);
			// The parsed integer is used to look up Config.Mission.intToDifficulty, so it must be
			// a value that table holds.
			Config.Mission.difficulty missionDifficulty = Config.Mission.intToDifficulty[difficultyFromXml];
			
			// Mission time is read as a float, so fractional values survive here.
			float timer = Parse.StringToFloat(node.SelectSingleNode("missionTime").InnerText);
			
			missionLevel.SetMissionTimer(timer);
			
			missionLevel.SetMissionCategory(missionCategory);
			missionLevel.SetMissionDifficulty(missionDifficulty);
		}
	}
	
	
	//=============================================================
	//=============================================================
	// PLACES
	//-------------------------------------------------------------
	
	private void SetPlaces (System.Xml.XmlNode node) {
		if ( node.HasChildNodes) {
			// Every child of places is treated as one place, in document order.
			foreach (System.Xml.XmlNode placeValue in node.ChildNodes) {
				SetPlace(placeValue);
			}
		}
	}
	private void SetPlace (System.Xml.XmlNode node) {
		// A place may hold a character, an emptyPlace or both; the two checks are independent, so
		// both branches can run for one place.
		if ( node.HasChildNodes) {
			
			
			// For a character the position and placePosition elements are siblings of character on
			// the place node, unlike emptyPlace where they sit inside it.
			if (node.SelectSingleNode("character") != null) {
				
				// POSITION DATA:
				System.Xml.XmlNode posNode = node.SelectSingleNode("position");
				
				// PLACE DATA:
				System.Xml.XmlNode plPosNode = node.SelectSingleNode("placePosition");
				
				// CHECK IF CHARACTER IS TEACHERSPET, TARGET OR BASIC CHARACTER:
				System.Xml.XmlNode characterNode = node.SelectSingleNode("character");
				// The tag picks the handler: "TeachersPet" and "Target" get their own importers,
				// and any other tag falls through to the plain character importer.
				string type = characterNode.SelectSingleNode("tag").InnerText;
				
				
				// TEACHERS PET:
				if (type == "TeachersPet") {
					
					// This importer is passed on to SetCharacter, which expects an
					// XMLCharacterImporter, so teachers pets share the plain character field
					// handling before adding their skillset.
					XMLTeachersPetImporter teachersPet = XMLTeachersPetImporter.Instance;
					
					SetTeachersPet(teachersPet, characterNode, posNode, plPosNode);
				}
				else if (type == "Target") {
					
					XMLTargetImporter target = XMLTargetImporter.Instance;
					
					SetTarget(target, characterNode, posNode, plPosNode);
				} else {
					XMLCharacterImporter character = Singleton<XMLCharacterImporter>.Instance;
					
					SetCharacter(character, characterNode, posNode, plPosNode);
				}
				
			}
			
			
			
			if (node.SelectSingleNode("emptyPlace") != null) {
				
				// EMPTY PLACE:
				System.Xml.XmlNode emptyPlaceNode = node.SelectSingleNode("emptyPlace");
				
				// POSITION DATA:
				System.Xml.XmlNode posNode = emptyPlaceNode.SelectSingleNode("position");
				
				// PLACE DATA:
				System.Xml.XmlNode plPosNode = emptyPlaceNode.SelectSingleNode("placePosition");
				
				XMLEmptyPlaceImporter emptyPlace = Singleton<XMLEmptyPlaceImporter>.Instance;
				
				SetEmptyPlace(emptyPlace, posNode, plPosNode);
			}
			
		}
	}
	
	//=============================================================
	//=============================================================
	// TEACHERS PET
	//-------------------------------------------------------------
	private void SetTeachersPet (XMLTeachersPetImporter teachersPet, System.Xml.XmlNode teachersPetNode, System.Xml.XmlNode positionNode, System.Xml.XmlNode placePostionNode) {
		
		
		// Shared character fields are written first; the skillset is layered on afterwards.
		SetCharacter(teachersPet, teachersPetNode, positionNode, placePostionNode);
		
		
		// SKILLSET:
		if (teachersPetNode.SelectSingleNode("skillset") != null) {
			// SKILLSET NODE:
			System.Xml.XmlNode skillsetNode = teachersPetNode.SelectSingleNode("skillset");
			// SKILL DATA:
			Dictionary<string, int> viewData = new Dictionary<string, int>();
			
			// Each child's element name becomes the key and its text the integer value, e.g. a
			// child named speed holding 3 gives "speed" -> 3; a repeated name makes Dictionary.Add
			// throw.
			foreach (System.Xml.XmlNode skillValues in skillsetNode.ChildNodes) {
				// ADD THE DICTIONARY VALUES TO IT:
				viewData.Add(skillValues.Name, Parse.StringToInt(skillValues.InnerText));
			}
			
			// Only called when a skillset element exists, so pets without one never receive view
			// data.
			teachersPet.SetViewData(viewData);
		}
		
		
	}
	
	//=============================================================
	//=============================================================
	// TARGET
	//-------------------------------------------------------------
	private void SetTarget (XMLTargetImporter target, System.Xml.XmlNode targetNode, System.Xml.XmlNode positionNode, System.Xml.XmlNode placePostionNode) {
		SetCharacter(target, targetNode, positionNode, placePostionNode);
		
		if (targetNode.SelectSingleNode("testPointNeeds") != null) {
			
			// One outer entry per need element, each a list of single-entry dictionaries in
			// document order; a need with two category children yields a list of two one-entry
			// dictionaries.
			List<List<Dictionary<Config.Classroom.testPointCategories,int>>> testPointNeeds = new List<List<Dictionary<Config.Classroom.testPointCategories,int>>>();
			System.Xml.XmlNode testPointNeedsNode = targetNode.SelectSingleNode("testPointNeeds");
			// Stays 0 when no timeBeforeShow element is present; if several are present the last
			// one wins.
			float timeBeforeShow = 0;
			
			foreach (System.Xml.XmlNode needNode in testPointNeedsNode.ChildNodes) {
				// NODES NAME:
				if (needNode.Name == "need") {
					// Giving each category its own dictionary lets the same category appear twice
					// in one need without Add throwing.
					List<Dictionary<Config.Classroom.testPointCategories, int>> testPointValueList = new List<Dictionary<Config.Classroom.testPointCategories,int>>();
					// LOOP THROUGH CATEGORIES:
					foreach (System.Xml.XmlNode categoryValue in needNode.ChildNodes) {
						
						// Every child of a need must carry a category attribute whose text parses
						// to Config.Classroom.testPointCategories.
						Config.Classroom.testPointCategories category = Parse.StringToEnum<Config.Classroom.testPointCategories>(categoryValue.Attributes.GetNamedItem("category").InnerText);
						Dictionary<Config.Classroom.testPointCategories, int> values = new Dictionary<Config.Classroom.testPointCategories, int>();
						
						values.Add(category, Parse.StringToInt(categoryValue.InnerText));
						
						
						testPointValueList.Add(values);
					}
					
					testPointNeeds.Add(testPointValueList);
				}
				
				if (needNode.Name == "timeBeforeShow") {
					timeBeforeShow = Parse.StringToFloat(needNode.InnerText);
				}
			}
			
			// Both setters run only when testPointNeeds exists, so targets without it keep
			// whatever the importer already holds.
			target.SetTestPointNeeds(testPointNeeds);
			target.SetTimeBeforeShow(timeBeforeShow);
		
		}
		
	}
	
	//=============================================================
	//=============================================================
	// EMPTY PLACE
	//-------------------------------------------------------------
	private void SetEmptyPlace (XMLEmptyPlaceImporter emptyPlace, System.Xml.XmlNode positionNode, System.Xml.XmlNode placePostionNode) {
	
		// Position type, x and y are required; x and y are parsed as integers before becoming a
		// Vector2.
		string posType = positionNode.SelectSingleNode("type").InnerText;
		int posX = Parse.StringToInt(positionNode.SelectSingleNode("x").InnerText);
		int posY = Parse.StringToInt(positionNode.SelectSingleNode("y").InnerText);
		
		emptyPlace.SetPositionData(posType, new UnityEngine.Vector2(posX,posY));
		
		
		// placePosition is optional, and SetPlaceData is skipped when it is missing.
		if (placePostionNode != null) {
			int plX = Parse.StringToInt(placePostionNode.SelectSingleNode("x").InnerText);
			int plY = Parse.StringToInt(placePostionNode.SelectSingleNode("y").InnerText);
			
			emptyPlace.SetPlaceData(new UnityEngine.Vector2(plX,plY));
		}
	}
	
	//=============================================================
	//=============================================================
	// CHARACTERS
	//-------------------------------------------------------------
	private void SetCharacter (XMLCharacterImporter character, System.Xml.XmlNode characterNode, System.Xml.XmlNode positionNode, System.Xml.XmlNode placePostionNode) {
		
		// uuid and tag are required, while type is optional and falls back to an empty string.
		string uuid = characterNode.SelectSingleNode("uuid").InnerText;
		string tag = characterNode.SelectSingleNode("tag").InnerText;
		string type = string.Empty;
		
		// CHARACTER DATA:
		if (characterNode.SelectSingleNode("type") != null) {
			type = characterNode.SelectSingleNode("type").InnerText;
		}
		
		character.SetCharacterUUID(uuid);
		
		
		// Charm data is applied only when both charmPoints and permanentCharmed exist; either one
		// alone is ignored.
		if (characterNode.SelectSingleNode("charmPoints") != null && characterNode.SelectSingleNode("permanentCharmed") != null) {
			int charmPoints = Parse.StringToInt(characterNode.SelectSingleNode("charmPoints").InnerText);
			bool permanentCharmed = Parse.StringToBool(characterNode.SelectSingleNode("permanentCharmed").InnerText);
		
			character.SetPermanentCharmedStatus(permanentCharmed);
			character.SetCharmPoints(charmPoints);
		}
		
		
		// uuid is passed again here after SetCharacterUUID, together with tag and the possibly
		// empty type.
		character.SetCharacterData(uuid, tag, type);
		
		// POSITION DATA:
		string posType = positionNode.SelectSingleNode("type").InnerText;
		int posX = Parse.StringToInt(positionNode.SelectSingleNode("x").InnerText);
		int posY = Parse.StringToInt(positionNode.SelectSingleNode("y").InnerText);
		
		character.SetPositionData(posType, new UnityEngine.Vector2(posX,posY));
		
		// PLACE DATA:
		
		if (placePostionNode != null) {
			int plX = Parse.StringToInt(placePostionNode.SelectSingleNode("x").InnerText);
			int plY = Parse.StringToInt(placePostionNode.SelectSingleNode("y").InnerText);
			
			character.SetPlaceData(new UnityEngine.Vector2(plX,plY));
		}
		
		
		if (characterNode.SelectSingleNode("testPoints") != null) {
			
			// A single dictionary holds all categories, so a category repeated under testPoints
			// makes Add throw.
			Dictionary<Config.Classroom.testPointCategories, int> values = new Dictionary<Config.Classroom.testPointCategories, int>();
			System.Xml.XmlNode testPointNode = characterNode.SelectSingleNode("testPoints");
			
			// Enumerating an XmlNode yields its child nodes, so each child must carry a category
			// attribute.
			foreach (System.Xml.XmlNode categoryValue in testPointNode) {
				Config.Classroom.testPointCategories category = Parse.StringToEnum<Config.Classroom.testPointCategories>(categoryValue.Attributes.GetNamedItem("category").InnerText);
				
				values.Add(category, Parse.StringToInt(categoryValue.InnerText));
			}
			// The test points are keyed again by the same uuid read at the top of this method.
			character.SetTestPoints(uuid, values);
		
		}
	}
	
	//=============================================================
	//=============================================================
	// TEACHERS
	//-------------------------------------------------------------
	
	private void SetTeachers (System.Xml.XmlNode node) {
		if ( node.HasChildNodes) {
			// Each child of teachers is handed to SetTeacher in document order.
			foreach (System.Xml.XmlNode teacherNode in node.ChildNodes) {
				SetTeacher(teacherNode);
			}
		}
	}
	
	//=============================================================
	//=============================================================
	// ROOM OBJECTS
	//-------------------------------------------------------------
	
	private void SetRoomObjects (System.Xml.XmlNode node) {
		if ( node.HasChildNodes) {
			// Each child of roomObjects becomes one room object.
			foreach (System.Xml.XmlNode ObjectNode in node.ChildNodes) {
				SetRoomObject(ObjectNode);
			}
		}
	}
	
	//=============================================================
	//=============================================================
	// INGAME CUTSCENE ACTIONS
	//-------------------------------------------------------------
	
	private void SetIngameCutsceneData (System.Xml.XmlNode node) {
		if ( node.HasChildNodes) {
			// Each child of ingameCutsceneActions becomes one action.
			foreach (System.Xml.XmlNode ingameCutsceneNode in node.ChildNodes) {
				SetIngameCutsceneAction(ingameCutsceneNode);
			}
		}
	}
	
	private void SetIngameCutsceneAction(System.Xml.XmlNode node) {
		XMLIngameCutsceneImporter xmlIngameCutsceneImporter = Singleton<XMLIngameCutsceneImporter>.Instance;
		
		// actionName must match a name in Config.Cutscenes.ingameCutsceneActions, and an object
		// element is required as well.
		string actionName = node.SelectSingleNode("actionName").InnerText;
				
		xmlIngameCutsceneImporter.SetAction(Parse.StringToEnum<Config.Cutscenes.ingameCutsceneActions>(actionName));
		xmlIngameCutsceneImporter.SetObjectName(node.SelectSingleNode("object").InnerText);
		
	}
	
	//=============================================================
	//=============================================================
	// TEACHERS
	//-------------------------------------------------------------
	
	private void SetTeacher(System.Xml.XmlNode teacherNode) {
		// A teacher with no children is skipped; otherwise uuid, position with x, y and
		// viewDirection, tag, type, waypoints and timeBeforeAction are all required.
		if ( teacherNode.HasChildNodes) {
			XMLTeacherImporter xmlTeacherImporter = XMLTeacherImporter.Instance;
			xmlTeacherImporter.SetTeacherUUID(teacherNode.SelectSingleNode("uuid").InnerText);
			
			System.Xml.XmlNode teacherPositionNode = teacherNode.SelectSingleNode("position");
			int posX = Parse.StringToInt(teacherPositionNode.SelectSingleNode("x").InnerText);
			int posY = Parse.StringToInt(teacherPositionNode.SelectSingleNode("y").InnerText);
			int viewDirection = Parse.StringToInt(teacherPositionNode.SelectSingleNode("viewDirection").InnerText);
			
			xmlTeacherImporter.SetPositionData(new Vector2(posX,posY), viewDirection);
			
			// A skill element with empty text is treated like a missing one, so the enum parse
			// never sees an empty string.
			if (teacherNode.SelectSingleNode("skill") != null && teacherNode.SelectSingleNode("skill").InnerText != string.Empty) {
				Config.TeacherSkills.uuids skillUuid = Parse.StringToEnum<Config.TeacherSkills.uuids>(teacherNode.SelectSingleNode("skill").InnerText);
				xmlTeacherImporter.SetSkill(skillUuid);
			}
			
			xmlTeacherImporter.SetTeacherIdentifier(teacherNode.SelectSingleNode("tag").InnerText, teacherNode.SelectSingleNode("type").InnerText);
			
			// WAYPOINTS:
			// VARIABLES:
			List<Vector2> waypointList = new List<Vector2>();
			List<float> moveSpeedList = new List<float>();
			
			List<Dictionary<string,int>> actionViewDataList = new List<Dictionary<string, int>>();
			List<string> actionTypeList = new List<string>();
			// WAYPOINTS NODE:
			System.Xml.XmlNode waypointsNode = teacherNode.SelectSingleNode("waypoints");
			
			// The waypoints element is required; each child must provide x, y and moveSpeed.
			foreach (System.Xml.XmlNode waypointValue in waypointsNode.ChildNodes) {
				AddWaypointToList(waypointValue, waypointList, moveSpeedList, actionViewDataList, actionTypeList);
			}
			
			int timeBeforeAction = Parse.StringToInt(teacherNode.SelectSingleNode("timeBeforeAction").InnerText);
			
			// All five lists are handed over even when empty, after every waypoint has been read.
			xmlTeacherImporter.SetWaypoint(waypointList);
			xmlTeacherImporter.SetTimeBeforeAction(timeBeforeAction);
			xmlTeacherImporter.SetMoveSpeed(moveSpeedList);
			xmlTeacherImporter.SetActionViewData(actionViewDataList);
			xmlTeacherImporter.SetActionTypeList(actionTypeList);
		}
	}
	
	//=============================================================
	//=============================================================
	// ROOM OBJECTS
	//-------------------------------------------------------------
	private void SetRoomObject(System.Xml.XmlNode objectNode) {
		XMLRoomObjectImporter xmlRoomObjectImporter = Singleton<XMLRoomObjectImporter>.Instance;
		
		// The tag is taken from the first child node whatever its name, so the tag element has to
		// come first inside each object element.
		System.Xml.XmlNode tagNode = objectNode.FirstChild;
		
		System.Xml.XmlNode posNode = objectNode.SelectSingleNode("positionMap");
		System.Xml.XmlNode alphaNode = objectNode.SelectSingleNode("alpha");
		System.Xml.XmlNode depthNode = objectNode.SelectSingleNode("depth");
		
		// LOOK FOR POSITIONROOM IF POSITIONMAP EMPTY
		if (posNode == null) {
			// positionMap is preferred and positionRoom is the fallback; one of them must exist,
			// because GetObjectPosition reads x and y from the node it is given.
			posNode = objectNode.SelectSingleNode("positionRoom");
		}
		
		Vector2 pos = GetObjectPosition(posNode);
		
		// The id is the name attribute followed by the Vector2's ToString text, so same-named
		// objects at different positions get distinct ids, while same name and same position
		// collide.
		string combinedUUID = objectNode.Attributes.GetNamedItem("name").InnerText + string.Empty + pos.ToString();
		
		// Alpha and depth both default to 1 when their elements are missing.
		float alpha = 1f;
		if (alphaNode != null) {
			alpha = Parse.StringToFloat(alphaNode.InnerText);
		}
		
		int depth = 1;
		if (depthNode != null) {
			depth = Parse.StringToInt(depthNode.InnerText);
		}
		
		xmlRoomObjectImporter.SetRoomObjectUUID(combinedUUID);
		xmlRoomObjectImporter.SetRoomObjectPosition(pos);
		xmlRoomObjectImporter.SetRoomObjectAlpha(alpha);
		xmlRoomObjectImporter.SetRoomObjectDepth(depth);
		
		// The name of the chosen node records which branch was taken; map objects also need a type
		// attribute that parses to ObstacleManager.mapTileTypes.
		if (posNode.Name == "positionMap") {
			string posType = posNode.Attributes.GetNamedItem("type").InnerText;
			
			xmlRoomObjectImporter.SetRoomObjectMapTileType(Parse.StringToEnum<ObstacleManager.mapTileTypes>(posType));
			xmlRoomObjectImporter.SetRoomObjectType(Config.Map.obstacleType.Map);
		}else{
			xmlRoomObjectImporter.SetRoomObjectType(Config.Map.obstacleType.Room);
		}
		
		string tag = tagNode.InnerText;
		
		xmlRoomObjectImporter.SetRoomObjectTag(tag);
	}
	
	//=============================================================
	//=============================================================
	// Helperfunctions for getting Data
	//-------------------------------------------------------------
	
	private Vector2 GetObjectPosition(System.Xml.XmlNode positionNode) {
		
		Vector2 position = new Vector2(0, 0);
		// Room object coordinates are read as floats, so fractional positions are kept.
		position.x = Parse.StringToFloat(positionNode.SelectSingleNode("x").InnerText);
		position.y = Parse.StringToFloat(positionNode.SelectSingleNode("y").InnerText);
	
		return position;
	}
	
	private void AddWaypointToList (System.Xml.XmlNode waypointNode, List<Vector2> waypointList, List<float> moveSpeedList, List<Dictionary<string,int>> actionViewDataList, List<string> actionTypeList) {
		
		// Waypoint coordinates are parsed as integers, while moveSpeed is read as a float.
		int x = Parse.StringToInt(waypointNode.SelectSingleNode("x").InnerText);
		int y = Parse.StringToInt(waypointNode.SelectSingleNode("y").InnerText);
		float moveSpeed = Parse.StringToFloat(waypointNode.SelectSingleNode("moveSpeed").InnerText);
		
		waypointList.Add(new Vector2(x,y));
		moveSpeedList.Add(moveSpeed);
		
		// The action element may be absent, and GetWayPointActionData then adds nothing to either
		// list.
		System.Xml.XmlNode actionNode = waypointNode.SelectSingleNode("action");
		GetWayPointActionData(actionNode, actionViewDataList, actionTypeList);
	}
	
	private void GetWayPointActionData (System.Xml.XmlNode actionNode, List<Dictionary<string,int>> actionViewDataList, List<string> actionTypeList) {
		
		// The six keys below are required once an action exists, standViewFocus is optional, and a
		// type element is required; with no action the empty dictionary is simply dropped.
		Dictionary<string, int> viewData = new Dictionary<string, int>();
		if (actionNode != null) {
			viewData.Add("viewDirectionFrom", Parse.StringToInt(actionNode.SelectSingleNode("viewDirectionFrom").InnerText));
			viewData.Add("viewDirectionTo", Parse.StringToInt(actionNode.SelectSingleNode("viewDirectionTo").InnerText));
			viewData.Add("viewDirectionFocus", Parse.StringToInt(actionNode.SelectSingleNode("viewDirectionFocus").InnerText));
			viewData.Add("actionDurationFrom", Parse.StringToInt(actionNode.SelectSingleNode("actionDurationFrom").InnerText));
			viewData.Add("actionDurationTo", Parse.StringToInt(actionNode.SelectSingleNode("actionDurationTo").InnerText));
			viewData.Add("viewSpeed", Parse.StringToInt(actionNode.SelectSingleNode("viewSpeed").InnerText));
			
			if (actionNode.SelectSingleNode("standViewFocus") != null) {
				viewData.Add("standViewFocus", Parse.StringToInt(actionNode.SelectSingleNode("standViewFocus").InnerText));
			}
			
			string actionType = actionNode.SelectSingleNode("type").InnerText;
			
			actionViewDataList.Add(viewData);
			actionTypeList.Add(actionType);
		}
	}
}
