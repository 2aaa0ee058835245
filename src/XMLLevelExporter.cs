/*
 * Writes the level open in the editor to an XML file under the project's Resources/Maps folder.
 * The file has one "level" element holding level data, character places, teachers, room objects
 * and, for in-game cutscenes, a list of scripted actions. ExportLevelToXML is the entry point. It
 * first fills the characterTransform array and, for normal levels, runs CalculatePlaceGrid, which
 * fills placeGridData and the grid size fields that the later writer methods read. Every writer
 * method appends to one forward-only XmlTextWriter, so the call order is the element order in the
 * file, and each method must close every element it opens.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using UnityEditor;
using UnityEngine;

/// <summary>
/// Singleton whose fields carry the state of one export between its private methods;
/// ExportLevelToXML overwrites them on each run, and they are not passed as arguments.
/// </summary>
public class XMLLevelExporter : Singleton<XMLLevelExporter> {
	public XMLLevelExporter() {}
	/// <summary>
	/// Grid size written into the "placegrid" element. CalculatePlaceGrid resets both to zero and
	/// squares them at its end. When CalculatePlaceGrid is not run (in-game cutscenes and the
	/// cheaters club branch), they keep the values of the last export that did run it.
	/// </summary>
	int placeGridRows;
	int placeGridColoumns;
	string levelName = string.Empty;
	/// <summary>
	/// Filled by ExportLevelToXML before any writer runs and read twice by ExportCharacters. It can
	/// hold the root and nested plain transforms; only objects carrying one of the tags tested in
	/// ExportCharacters are written.
	/// </summary>
	Transform[] characterTransform;
	/// <summary>
	/// Maps a character's instance ID to its column and row index in the place grid, as computed by
	/// CalculatePlaceGrid. The writer methods fall back to the position (1,1) for any character
	/// missing here.
	/// </summary>
	Dictionary<int,Vector2> placeGridData = new Dictionary<int, Vector2>();
	
	/// <summary>
	/// The name is trimmed of spaces only, so "Level 1 " gives "Level 1.xml". The writer is created
	/// with a null encoding, so it writes UTF-8 and replaces any existing file of that name. If a
	/// later step throws, the finally block still closes the writer, leaving a partly written file.
	/// </summary>
	public void ExportLevelToXML(string levelName) {
		this.levelName = levelName;
		XmlTextWriter xml = new XmlTextWriter(Application.dataPath + "/Resources/Maps/" + levelName.Trim(new char[] { ' ' }) + ".xml",null);
		try {
			xml.WriteStartDocument();
			xml.WriteStartElement("level");    
			xml.WriteWhitespace("\n ");
		
			// Normal levels read characters from the editor's character root. The cheaters club
			// level instead gathers every object in the scene that has an IngameCutsceneScript,
			// and it never computes a place grid.
			if(!Singleton<ObjectManager>.Instance.IsCheatersClub()) {
			
				// get all Characters
				GameObject characterObject = Singleton<MapEditorRenderManager>.Instance.rootCharacterObject;
				// GetComponentsInChildren returns the root's own transform as well as those of its
				// active descendants.
				characterTransform = characterObject.GetComponentsInChildren<Transform>();
			
				// In-game cutscenes write no placePosition elements for these kinds of character,
				// so the grid is skipped for them; teachers are filtered out inside
				// CalculatePlaceGrid.
				if(!Singleton<ObjectManager>.Instance.IsIngameCutscene()) {
					// calculate Placegrids
					CalculatePlaceGrid(characterTransform);
				}
			}
			else {
				// for cheaters club where all stuff is rendered as ingame cutscene :(
				IngameCutsceneScript[] characterObjects = FindObjectsOfType(typeof(IngameCutsceneScript)) as IngameCutsceneScript[];
			
				// Places in the XML follow the order in which FindObjectsOfType returned the
				// scripts.
				characterTransform = new Transform[characterObjects.Length];
				for(int i = 0; i < characterObjects.Length; ++i) {
					characterTransform[i] = characterObjects[i].gameObject.transform;
				}
			}
		
			// export all Data
			ExportLevelData(xml);
			ExportCharacters(xml);
			ExportRoomObjects(xml);
		
			// Cutscene actions come after roomObjects, still inside the level element.
			if(Singleton<ObjectManager>.Instance.IsIngameCutscene()) {
				ExportIngameCutsceneData(xml);
			}
		
		
			// write final XMLFile
			xml.WriteEndElement();
			xml.WriteWhitespace("\n ");
		
			// Called after the root element is closed; WriteXMLToFile closes the writer, which
			// flushes everything written so far to the file.
			WriteXMLToFile(xml);
		}
		finally {
			// Runs on success and on any exception thrown above.
			xml.Close();
		}
	

	}
	
	/// <summary>
	/// The XmlDocument created here has no nodes; the level content was already written to the
	/// writer directly, and Close flushes it to disk.
	/// </summary>
	void WriteXMLToFile(XmlTextWriter xml) {
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.Save(xml);
		xml.Close();
	}
	
	/// <summary>
	/// Must run after CalculatePlaceGrid, because the placegrid element reads placeGridColoumns and
	/// placeGridRows.
	/// </summary>
	void ExportLevelData(XmlTextWriter xml) {
		xml.WriteElementString("chapter", Singleton<LevelDataManager>.Instance.chapter.ToString());
		xml.WriteWhitespace("\n ");
		
		// only important for ingame cutscene
		if(Singleton<ObjectManager>.Instance.IsIngameCutscene()) {
			xml.WriteElementString("category",Singleton<LevelDataManager>.Instance.missionCategory.ToString());
			xml.WriteWhitespace("\n ");
		}
		
		xml.WriteStartElement("background");    
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("setting",Singleton<LevelDataManager>.Instance.levelSetting.ToString());
		xml.WriteWhitespace("\n ");
		// The background size is a fixed 11 by 11 and does not depend on the map or the character
		// positions.
		xml.WriteElementString("width","11");
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("height","11");
		xml.WriteWhitespace("\n ");
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		xml.WriteStartElement("placegrid");    
		xml.WriteWhitespace("\n ");
		// Width is the number of columns and height the number of rows; after a successful
		// CalculatePlaceGrid both are equal.
		xml.WriteElementString("width",placeGridColoumns.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("height",placeGridRows.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		xml.WriteStartElement("missiondata");    
		xml.WriteWhitespace("\n ");
		// Difficulty is the configured value for missionDifficulty. A key missing from
		// Config.Mission.difficultyLevel falls back to "1".
		if(Config.Mission.difficultyLevel.ContainsKey(Singleton<LevelDataManager>.Instance.missionDifficulty)) {
			xml.WriteElementString("difficulty",Config.Mission.difficultyLevel[Singleton<LevelDataManager>.Instance.missionDifficulty].ToString());
			xml.WriteWhitespace("\n ");
		}
		else {
			xml.WriteElementString("difficulty","1");
			xml.WriteWhitespace("\n ");
		}
		// missiontype repeats missionCategory for every level, while the category element above is
		// written only for cutscenes.
		xml.WriteElementString("missiontype",Singleton<LevelDataManager>.Instance.missionCategory.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("missionTime",Singleton<LevelDataManager>.Instance.missionTimer.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
	}
	
	/// <summary>
	/// Turns the map coordinates of non-teacher characters into column and row indexes of a grid
	/// whose cells lie two map units apart. It records the bounds and a per-X, per-Y lookup of
	/// objects, numbers the lattice that starts at (lowestX, lowestY) in steps of two, then looks
	/// up each object's cell. Example: X values 2, 4, 6 and Y values 3, 5 give 3 columns and 2
	/// rows; (2,3) becomes (0,0), (6,5) becomes (2,1), and both sizes end as 3.
	/// </summary>
	void CalculatePlaceGrid(Transform[] characterTransform) {
		// Outer key is the integer X, inner key the integer Y; the value is the object standing on
		// that cell.
		Dictionary<int,Dictionary<int,GameObject>> placeGridXAxis = new Dictionary<int,Dictionary<int, GameObject>>();
		// Reset first, so a level that fails the bound checks below exports size 0 and no entries
		// rather than the previous level's grid.
		placeGridData.Clear();
		placeGridRows = 0;
		placeGridColoumns = 0;
		// get highest and lowest X and Y
		int highestX = 0;
		int highestY = 0;
		// Lowest values start at 20 and highest at 0, so lowest never ends above 20 and highest
		// never below 0. For example, characters only at X 22 and 24 leave lowestX at 20, and
		// columns are then counted from 20.
		int lowestX = 20;
		int lowestY = 20;
		for(int i = 0; i < characterTransform.Length; ++i) {
			// Teachers stand outside the seat grid. Objects without a PositionScript, such as
			// plain child transforms, are skipped as well.
			if(characterTransform[i].gameObject.tag != "Teacher") {
				PositionScript posScript = characterTransform[i].gameObject.GetComponent<PositionScript>();
				
				if(posScript != null) {
					// Every comparison and key below truncates the coordinate to int, so 3.7
					// counts as 3.
					Vector2 tempVector = posScript.GetMapCoordinate();
					
					if(highestX < (int)tempVector.x) {
						highestX = (int)tempVector.x;
					}
					
					if(highestY < (int)tempVector.y) {
						highestY = (int)tempVector.y;
					}
					
					if(lowestX > (int)tempVector.x) {
						lowestX = (int)tempVector.x;
					}
					
					if(lowestY > (int)tempVector.y) {
						lowestY = (int)tempVector.y;
					}
					
					if(placeGridXAxis.ContainsKey((int)tempVector.x)) {
						Dictionary<int,GameObject> xAxis = placeGridXAxis[(int)tempVector.x];
						
						// Dictionary.Add throws ArgumentException when two counted objects share
						// the same integer cell, which aborts the whole export.
						xAxis.Add((int)tempVector.y,characterTransform[i].gameObject);
						placeGridXAxis[(int)tempVector.x] = xAxis;
					}
					else {
						Dictionary<int,GameObject> xAxis = new Dictionary<int, GameObject>();
						
						xAxis.Add((int)tempVector.y,characterTransform[i].gameObject);
						placeGridXAxis.Add((int)tempVector.x,xAxis);
					}
				}
			}
		}
		// only if lowest and highest X are both even or both odd
		if( ((lowestX % 2 == 0) && (highestX % 2 == 0)) || ((lowestX % 2 != 0)  && (highestX % 2 != 0))) {
			// set array to highest Vector2
			if((highestX > 0) && (highestY > 0)) {
				// calculate rows and coloumns
				placeGridRows = (int)(highestY - lowestY) / 2 + 1;
				// This point is reached only when lowestX and highestX have the same parity and
				// both highest values are positive; otherwise the grid stays empty. Integer
				// division counts the cells: X from 2 to 6 gives (6-2)/2+1 = 3 columns, and an odd
				// span such as Y from 3 to 6 gives 3/2+1 = 2 rows.
				placeGridColoumns = (int)(highestX - lowestX) / 2 + 1;
				
				// Indexed by raw map coordinates, so it spans 0 to highest on each axis. A
				// negative coordinate would make the writes below throw IndexOutOfRangeException.
				Vector2[,] placeGridPositionArray = new Vector2[(highestX + 1),(highestY + 1)];
				
				// Walks the lattice column by column, stepping two map units each time and
				// resetting Y to lowestY for each new column.
				int tempDictionaryX = lowestX;
				int tempDictionaryY = lowestY;
				
				// save in Array
				for(int i = 0; i < placeGridColoumns; ++i) {
					for(int j = 0; j < placeGridRows; ++j) {
						// Each lattice cell gets its column i and row j; cells between lattice
						// steps keep the default (0,0).
						placeGridPositionArray[tempDictionaryX,tempDictionaryY] = new Vector2((float)i,(float)j);
						
						tempDictionaryY += 2;
					}
					
					tempDictionaryY = lowestY;
					tempDictionaryX += 2;
				}
				
				// The map is rebuilt for every grid export, so stale instance IDs from an earlier
				// layout are dropped.
				placeGridData.Clear();
				
				foreach(KeyValuePair<int,Dictionary<int,GameObject>> tempKeyValuePair in placeGridXAxis) {
					int tempX = tempKeyValuePair.Key;
					Dictionary<int,GameObject> xAxis = tempKeyValuePair.Value;
					
					foreach(KeyValuePair<int,GameObject> placeGridKeyValuePair in xAxis) {
						// save placegrid data in dictionary
						int tempY = placeGridKeyValuePair.Key;
						GameObject placeObject = placeGridKeyValuePair.Value;
						// An object whose X or Y is off the step-two lattice reads an unfilled
						// cell and gets (0,0), the same index as the first lattice cell.
						Vector2 tempPlaceGridPosition = placeGridPositionArray[tempX,tempY];

						
						// The writer methods look the index up again by instance ID.
						placeGridData.Add(placeObject.GetInstanceID(),tempPlaceGridPosition);
					}
				}
				
				// The grid is squared to the larger size, so 3 columns and 2 rows become 3 by 3.
				// Only the sizes written to placegrid change; the stored indexes stay as they are.
				if(placeGridColoumns != placeGridRows) {
					if(placeGridColoumns > placeGridRows) {
						placeGridRows = placeGridColoumns;
					}
					else {
						placeGridColoumns = placeGridRows;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Makes two passes over the same array, so every place is written before the separate teachers
	/// element. Tags are compared exactly, and an object with none of these tags is not written.
	/// </summary>
	void ExportCharacters(XmlTextWriter xml) {
		xml.WriteStartElement("places");
		xml.WriteWhitespace("\n ");
		for(int i = 0; i < characterTransform.Length; ++i) {
			// export all characters
			if(characterTransform[i].gameObject.tag == "NeutralPupil") {
				ExportNeutralPupils(xml,characterTransform[i].gameObject);
			} 
			if(characterTransform[i].gameObject.tag == "TeachersPet") {
				ExportTeacherPets(xml, characterTransform[i].gameObject);
			}
			if(characterTransform[i].gameObject.tag == "PartyMember") {
				ExportPartyMember(xml, characterTransform[i].gameObject);
			}
			if(characterTransform[i].gameObject.tag == "Employer") {
				// Objects tagged Employer are written by ExportTarget, which labels them "Target".
				ExportTarget(xml,characterTransform[i].gameObject);
			}
			if(characterTransform[i].gameObject.tag == "EmptyPlace") {
				ExportEmptyPlace(xml,characterTransform[i].gameObject);
			}
		}
		
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		xml.WriteStartElement("teachers");    
		xml.WriteWhitespace("\n "); 
		// The second pass writes only teachers, inside their own element.
		for(int i = 0; i < characterTransform.Length; ++i) {
			if(characterTransform[i].gameObject.tag == "Teacher") {
				ExportTeacher(xml,characterTransform[i].gameObject);
			}
		}
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
	}
	
	/// <summary>
	/// Writes one teacher element: position with view direction, identity data, a waypoint list
	/// and, in cutscenes, speech bubble texts. The object needs a TeacherDataScript and a
	/// PositionScript. The uuid is the GameObject's name.
	/// </summary>
	void ExportTeacher(XmlTextWriter xml, GameObject teacher) {
		TeacherDataScript teacherDataScript = teacher.GetComponent<TeacherDataScript>();
		PositionScript teacherPositionScript = teacher.GetComponent<PositionScript>();
		
		xml.WriteStartElement("teacher");
		xml.WriteWhitespace("\n "); 
		xml.WriteStartElement("position");    
		xml.WriteWhitespace("\n "); 
		xml.WriteElementString("x",teacherPositionScript.GetMapCoordinate().x.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("y",teacherPositionScript.GetMapCoordinate().y.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("viewDirection",teacherDataScript.viewDirection.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("uuid",teacher.name);
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("tag","Teacher");
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("type",teacherDataScript.type.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("skill",teacherDataScript.teacherSkill);
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("timeBeforeAction",teacherDataScript.timeBeforeAction.ToString());
		xml.WriteWhitespace("\n ");
		
		xml.WriteStartElement("waypoints");    
		xml.WriteWhitespace("\n "); 
		
		// WayPointManager stores waypoints by instance ID. A null list gives an empty waypoints
		// element, and the order of the returned collection sets the order in the file.
		if(Singleton<WayPointManager>.Instance.GetWayPointListByTeacherInstanceId(teacher.GetInstanceID()) != null) {
			foreach(KeyValuePair<int,GameObject> kvp in Singleton<WayPointManager>.Instance.GetWayPointListByTeacherInstanceId(teacher.GetInstanceID())) {
				TeacherWayPointScript teacherWayPoint = kvp.Value.GetComponent<TeacherWayPointScript>();
				
				xml.WriteStartElement("waypoint");
				xml.WriteWhitespace("\n "); 
				xml.WriteElementString("x",teacherWayPoint.coordinate.x.ToString());
				xml.WriteWhitespace("\n ");
				xml.WriteElementString("y",teacherWayPoint.coordinate.y.ToString());
				xml.WriteWhitespace("\n ");
				xml.WriteElementString("moveSpeed",teacherWayPoint.moveSpeed.ToString());
				xml.WriteWhitespace("\n ");
				
				// Outside cutscenes each waypoint carries an action block with view and duration
				// settings; cutscene waypoints store only position and speed.
				if(!Singleton<ObjectManager>.Instance.IsIngameCutscene()) {
					xml.WriteStartElement("action");
					xml.WriteWhitespace("\n ");
					xml.WriteElementString("type",teacherWayPoint.teacherWayPointAction.ToString());
					xml.WriteWhitespace("\n ");
					xml.WriteElementString("standViewFocus",teacherWayPoint.standViewFocus.ToString());
					xml.WriteWhitespace("\n ");
					xml.WriteElementString("viewDirectionFrom",teacherWayPoint.viewDirectionFrom.ToString());
					xml.WriteWhitespace("\n ");
					xml.WriteElementString("viewDirectionTo",teacherWayPoint.viewDirectionTo.ToString());
					xml.WriteWhitespace("\n ");
					xml.WriteElementString("viewDirectionFocus",teacherWayPoint.viewDirectionFocus.ToString());
					xml.WriteWhitespace("\n ");
					xml.WriteElementString("actionDurationFrom",teacherWayPoint.actionDurationFrom.ToString());
					xml.WriteWhitespace("\n ");
					xml.WriteElementString("actionDurationTo",teacherWayPoint.actionDurationTo.ToString());
					xml.WriteWhitespace("\n ");
					xml.WriteElementString("viewSpeed",teacherWayPoint.viewSpeed.ToString());
					xml.WriteWhitespace("\n ");
					xml.WriteEndElement();
					xml.WriteWhitespace("\n ");
				}
				
				xml.WriteEndElement();
				xml.WriteWhitespace("\n ");
			}
		}
		
		
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		
		// In cutscenes the teacher needs an IngameCutsceneScript. Text i is paired with effect i,
		// so textEffectList needs at least as many entries as speachBubbleText.
		if(Singleton<ObjectManager>.Instance.IsIngameCutscene()) {

			xml.WriteStartElement("speachBubble");
			xml.WriteWhitespace("\n ");
			

			IngameCutsceneScript script = teacher.GetComponent<IngameCutsceneScript>();
			for(int i = 0; i < script.speachBubbleText.Count; ++i) {
				xml.WriteStartElement("speachBubbleText");
				xml.WriteWhitespace("\n ");
				xml.WriteElementString("text",script.speachBubbleText[i]);
				xml.WriteWhitespace("\n ");
				xml.WriteElementString("effect",script.textEffectList[i].ToString());
				xml.WriteWhitespace("\n ");
				xml.WriteEndElement();
				xml.WriteWhitespace("\n ");
			}
			xml.WriteEndElement();
			xml.WriteWhitespace("\n ");
		}
		
		
		// Closes the teacher element opened at the start.
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
	}
	
	/// <summary>
	/// The character element repeats the GameObject name as uuid, tag and type. Normal levels get a
	/// placePosition from the grid. Cutscenes instead get waypoints without action blocks and a
	/// speachBubble list, built the same way as for teachers.
	/// </summary>
	void ExportPartyMember(XmlTextWriter xml, GameObject partyMember) {
		PositionScript partyMemberPositionScript = partyMember.GetComponent<PositionScript>();
		
		xml.WriteStartElement("place");
		xml.WriteWhitespace("\n "); 
		
		xml.WriteStartElement("character");
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("uuid",partyMember.name);
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("tag",partyMember.name);
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("type",partyMember.name);
		xml.WriteWhitespace("\n ");
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		xml.WriteStartElement("position");
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("x",partyMemberPositionScript.GetMapCoordinate().x.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("y",partyMemberPositionScript.GetMapCoordinate().y.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("type","table");
		xml.WriteWhitespace("\n ");
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		
		if(!Singleton<ObjectManager>.Instance.IsIngameCutscene()) {
			xml.WriteStartElement("placePosition");
			xml.WriteWhitespace("\n "); 
			// Falls back to (1,1) when the grid was not computed, failed its bound checks, or
			// holds no entry for this object.
			if(placeGridData.ContainsKey(partyMember.GetInstanceID())) {
				xml.WriteElementString("x",placeGridData[partyMember.GetInstanceID()].x.ToString());
				xml.WriteWhitespace("\n ");
				xml.WriteElementString("y",placeGridData[partyMember.GetInstanceID()].y.ToString());
				xml.WriteWhitespace("\n ");
			}
			else {
				xml.WriteElementString("x","1");
				xml.WriteWhitespace("\n ");
				xml.WriteElementString("y","1");
				xml.WriteWhitespace("\n ");
			}
			xml.WriteEndElement();
			xml.WriteWhitespace("\n ");
		}
		else {
			
			xml.WriteStartElement("waypoints");    
			xml.WriteWhitespace("\n "); 
			
			// Uses the teacher lookup with the party member's own instance ID, so the waypoint
			// manager keys both kinds of object the same way.
			if(Singleton<WayPointManager>.Instance.GetWayPointListByTeacherInstanceId(partyMember.GetInstanceID()) != null) {
				foreach(KeyValuePair<int,GameObject> kvp in Singleton<WayPointManager>.Instance.GetWayPointListByTeacherInstanceId(partyMember.GetInstanceID())) {
					TeacherWayPointScript teacherWayPoint = kvp.Value.GetComponent<TeacherWayPointScript>();
					
					xml.WriteStartElement("waypoint");
					xml.WriteWhitespace("\n "); 
					xml.WriteElementString("x",teacherWayPoint.coordinate.x.ToString());
					xml.WriteWhitespace("\n ");
					xml.WriteElementString("y",teacherWayPoint.coordinate.y.ToString());
					xml.WriteWhitespace("\n ");
					xml.WriteElementString("moveSpeed",teacherWayPoint.moveSpeed.ToString());
					xml.WriteWhitespace("\n ");
					
					xml.WriteEndElement();
					xml.WriteWhitespace("\n ");
				}
			}
			
			
			
			xml.WriteEndElement();
			xml.WriteWhitespace("\n ");
			
			xml.WriteStartElement("speachBubble");
			xml.WriteWhitespace("\n ");
			
			// The same pairing as for teachers: text i with effect i.
			IngameCutsceneScript script = partyMember.GetComponent<IngameCutsceneScript>();
			for(int i = 0; i < script.speachBubbleText.Count; ++i) {
				xml.WriteStartElement("speachBubbleText");
				xml.WriteWhitespace("\n ");
				xml.WriteElementString("text",script.speachBubbleText[i]);
				xml.WriteWhitespace("\n ");
				xml.WriteElementString("effect",script.textEffectList[i].ToString());
				xml.WriteWhitespace("\n ");
				xml.WriteEndElement();
				xml.WriteWhitespace("\n ");
			}
			xml.WriteEndElement();    
			xml.WriteWhitespace("\n ");
		}
		
		
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
	}
	
	/// <summary>
	/// Writes a character with type, skillset ranges and three test point values, then position and
	/// placePosition. Unlike the other place kinds, placePosition is written even in cutscenes,
	/// where placeGridData is not recomputed for this export.
	/// </summary>
	void ExportTeacherPets(XmlTextWriter xml, GameObject teacherPet) {
		TeachersPetDataScript teacherPetDataSCript = teacherPet.GetComponent<TeachersPetDataScript>();
		PositionScript teacherPetPositionScript = teacherPet.GetComponent<PositionScript>();
		
		xml.WriteStartElement("place");
		xml.WriteWhitespace("\n "); 
		
		xml.WriteStartElement("character");
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("uuid",teacherPet.name);
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("tag","TeachersPet");
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("type",teacherPetDataSCript.type.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteStartElement("skillset");
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("viewDirectionFrom",teacherPetDataSCript.viewDirectionFrom.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("viewDirectionTo",teacherPetDataSCript.viewDirectionTo.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("viewDirectionFocus",teacherPetDataSCript.viewDirectionFocus.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("timeBetweenActionFrom",teacherPetDataSCript.timeBetweenActionFrom.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("timeBetweenActionTo",teacherPetDataSCript.timeBetweenActionTo.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("timeBeforeActionFrom",teacherPetDataSCript.timeBeforeActionFrom.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("timeBeforeActionTo",teacherPetDataSCript.timeBeforeActionTo.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("actionDurationFrom",teacherPetDataSCript.actionDurationFrom.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("actionDurationTo",teacherPetDataSCript.actionDurationTo.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("viewSpeed",teacherPetDataSCript.viewSpeed.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		xml.WriteStartElement("testPoints");
		xml.WriteWhitespace("\n ");
		xml.WriteStartElement("points");
		// The attribute must come before WriteString; once content is written, XmlTextWriter
		// throws InvalidOperationException on a new attribute.
		xml.WriteAttributeString("category","A");
		xml.WriteString(teacherPetDataSCript.categoryAPoints.ToString());
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		xml.WriteStartElement("points");
		xml.WriteAttributeString("category","B");
		xml.WriteString(teacherPetDataSCript.categoryBPoints.ToString());
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		xml.WriteStartElement("points");
		xml.WriteAttributeString("category","C");
		xml.WriteString(teacherPetDataSCript.categoryCPoints.ToString());
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		// Closes testPoints; the next end closes character.
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		xml.WriteStartElement("position");
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("x",teacherPetPositionScript.GetMapCoordinate().x.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("y",teacherPetPositionScript.GetMapCoordinate().y.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("type","table");
		xml.WriteWhitespace("\n ");
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		xml.WriteStartElement("placePosition");    
		xml.WriteWhitespace("\n "); 
		if(placeGridData.ContainsKey(teacherPet.GetInstanceID())) {
			xml.WriteElementString("x",placeGridData[teacherPet.GetInstanceID()].x.ToString());
			xml.WriteWhitespace("\n ");
			xml.WriteElementString("y",placeGridData[teacherPet.GetInstanceID()].y.ToString());
			xml.WriteWhitespace("\n ");
		}
		else {
			xml.WriteElementString("x","1");
			xml.WriteWhitespace("\n ");
			xml.WriteElementString("y","1");
			xml.WriteWhitespace("\n ");
		}
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
	}
	
	/// <summary>
	/// In normal levels the character element holds type, charm data and test points. In cutscenes
	/// it holds only uuid and tag and is followed by a speachBubble element. Each branch closes
	/// character itself.
	/// </summary>
	void ExportNeutralPupils(XmlTextWriter xml,GameObject neutralPupil) {
		NeutralPupilDataScript neutralPupilScript = neutralPupil.GetComponent<NeutralPupilDataScript>();
		PositionScript neutralPupilPositionSCript = neutralPupil.GetComponent<PositionScript>();
		
		xml.WriteStartElement("place");
		xml.WriteWhitespace("\n "); 
		
		xml.WriteStartElement("character");
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("uuid",neutralPupil.name);
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("tag","NeutralPupil");
		xml.WriteWhitespace("\n ");
		if(!Singleton<ObjectManager>.Instance.IsIngameCutscene()) {
			xml.WriteElementString("type",neutralPupilScript.type.ToString());
			xml.WriteWhitespace("\n ");
			xml.WriteElementString("charmPoints",neutralPupilScript.charmPoints.ToString());
			xml.WriteWhitespace("\n ");
			xml.WriteElementString("permanentCharmed",neutralPupilScript.permanentCharmed.ToString());
			xml.WriteWhitespace("\n ");
			xml.WriteStartElement("testPoints");
			xml.WriteWhitespace("\n ");
			xml.WriteStartElement("points");
			xml.WriteAttributeString("category","A");
			xml.WriteString(neutralPupilScript.categoryAPoints.ToString());
			xml.WriteEndElement();
			xml.WriteWhitespace("\n ");
			xml.WriteStartElement("points");
			xml.WriteAttributeString("category","B");
			xml.WriteString(neutralPupilScript.categoryBPoints.ToString());
			xml.WriteEndElement();
			xml.WriteWhitespace("\n ");
			xml.WriteStartElement("points");
			xml.WriteAttributeString("category","C");
			xml.WriteString(neutralPupilScript.categoryCPoints.ToString());
			xml.WriteEndElement();
			xml.WriteWhitespace("\n ");
			xml.WriteEndElement();
			xml.WriteWhitespace("\n ");
			xml.WriteEndElement();
			xml.WriteWhitespace("\n ");
		}
		else {
			// Closes character early, so speachBubble becomes a child of place and not of
			// character.
			xml.WriteEndElement();
			xml.WriteWhitespace("\n ");
			xml.WriteStartElement("speachBubble");
			xml.WriteWhitespace("\n ");
			
			IngameCutsceneScript script = neutralPupil.GetComponent<IngameCutsceneScript>();
			for(int i = 0; i < script.speachBubbleText.Count; ++i) {
				xml.WriteStartElement("speachBubbleText");
				xml.WriteWhitespace("\n ");
				xml.WriteElementString("text",script.speachBubbleText[i]);
				xml.WriteWhitespace("\n ");
				xml.WriteElementString("effect",script.textEffectList[i].ToString());
				xml.WriteWhitespace("\n ");
				xml.WriteEndElement();
				xml.WriteWhitespace("\n ");
			}
			xml.WriteEndElement();
			xml.WriteWhitespace("\n ");
		}
		// Position is written in both branches.
		xml.WriteStartElement("position");
		xml.WriteWhitespace("\n "); 
		xml.WriteElementString("x",neutralPupilPositionSCript.GetMapCoordinate().x.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("y",neutralPupilPositionSCript.GetMapCoordinate().y.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("type","table");
		xml.WriteWhitespace("\n ");
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		
		if(!Singleton<ObjectManager>.Instance.IsIngameCutscene()) {
			xml.WriteStartElement("placePosition");    
			xml.WriteWhitespace("\n "); 
			if(placeGridData.ContainsKey(neutralPupil.GetInstanceID())) {
				xml.WriteElementString("x",placeGridData[neutralPupil.GetInstanceID()].x.ToString());
				xml.WriteWhitespace("\n ");
				xml.WriteElementString("y",placeGridData[neutralPupil.GetInstanceID()].y.ToString());
				xml.WriteWhitespace("\n ");
			}
			else {
				xml.WriteElementString("x","1");
				xml.WriteWhitespace("\n ");
				xml.WriteElementString("y","1");
				xml.WriteWhitespace("\n ");
			}
			xml.WriteEndElement();
			xml.WriteWhitespace("\n ");
		}
		
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
	}
	
	/// <summary>
	/// The needs string is parsed into a list of category-to-points maps. Each map becomes one need
	/// element holding one points element per category, named by the enum member. Example: maps
	/// {A:3} and {B:1, C:2} give two need elements, the second holding two points elements. An
	/// empty list leaves only timeBeforeShow inside testPointNeeds.
	/// </summary>
	void ExportTarget(XmlTextWriter xml,GameObject target) {
		TargetDataScript targetDataScript = target.GetComponent<TargetDataScript>();
		PositionScript targetPositionScript = target.GetComponent<PositionScript>();
		List<Dictionary<Config.Classroom.testPointCategories,int>> needList = MapEditorHelper.ParseNeedStringToList(targetDataScript.needs);
		
		xml.WriteStartElement("place");
		xml.WriteWhitespace("\n "); 
		
		xml.WriteStartElement("character");
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("uuid",target.name);
		xml.WriteWhitespace("\n ");
		// Written as "Target" although the scene tag is "Employer".
		xml.WriteElementString("tag","Target");
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("type",targetDataScript.type.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteStartElement("testPointNeeds");
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("timeBeforeShow",targetDataScript.timeBeforeShowing.ToString());
		xml.WriteWhitespace("\n ");
		for(int i = 0; i < needList.Count; ++i) {
			xml.WriteStartElement("need");
			xml.WriteWhitespace("\n ");
			foreach(KeyValuePair<Config.Classroom.testPointCategories,int> needKeyValuePair in needList[i]) {
				xml.WriteStartElement("points");
				xml.WriteAttributeString("category",needKeyValuePair.Key.ToString());
				xml.WriteString(needKeyValuePair.Value.ToString());
				xml.WriteEndElement();
				xml.WriteWhitespace("\n ");
			}
			xml.WriteEndElement();
			xml.WriteWhitespace("\n ");
		}
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		xml.WriteStartElement("position");
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("x",targetPositionScript.GetMapCoordinate().x.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("y",targetPositionScript.GetMapCoordinate().y.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("type","table");
		xml.WriteWhitespace("\n ");
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		
		xml.WriteStartElement("placePosition");
		xml.WriteWhitespace("\n "); 
		// Falls back to (1,1) when no grid entry exists; placePosition is written here even in
		// cutscenes.
		if(placeGridData.ContainsKey(target.GetInstanceID())) {
			xml.WriteElementString("x",placeGridData[target.GetInstanceID()].x.ToString());
			xml.WriteWhitespace("\n ");
			xml.WriteElementString("y",placeGridData[target.GetInstanceID()].y.ToString());
			xml.WriteWhitespace("\n ");
		}
		else {
			xml.WriteElementString("x","1");
			xml.WriteWhitespace("\n ");
			xml.WriteElementString("y","1");
			xml.WriteWhitespace("\n ");
		}
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
	}
	
	/// <summary>
	/// No character element; position and placePosition nest inside an emptyPlace element within
	/// place.
	/// </summary>
	void ExportEmptyPlace(XmlTextWriter xml, GameObject emptyPlace) {
		PositionScript emptyPlacePositionScript = emptyPlace.GetComponent<PositionScript>();
		
		xml.WriteStartElement("place");
		xml.WriteWhitespace("\n "); 
		
		xml.WriteStartElement("emptyPlace");
		xml.WriteWhitespace("\n ");
		xml.WriteStartElement("position");
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("x",emptyPlacePositionScript.GetMapCoordinate().x.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("y",emptyPlacePositionScript.GetMapCoordinate().y.ToString());
		xml.WriteWhitespace("\n ");
		xml.WriteElementString("type","table");
		xml.WriteWhitespace("\n ");
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		
		if(!Singleton<ObjectManager>.Instance.IsIngameCutscene()) {
			xml.WriteStartElement("placePosition");
			xml.WriteWhitespace("\n "); 
			if(placeGridData.ContainsKey(emptyPlace.GetInstanceID())) {
				xml.WriteElementString("x",placeGridData[emptyPlace.GetInstanceID()].x.ToString());
				xml.WriteWhitespace("\n ");
				xml.WriteElementString("y",placeGridData[emptyPlace.GetInstanceID()].y.ToString());
				xml.WriteWhitespace("\n ");
			}
			else {
				xml.WriteElementString("x","1");
				xml.WriteWhitespace("\n ");
				xml.WriteElementString("y","1");
				xml.WriteWhitespace("\n ");
			}
			xml.WriteEndElement();
			xml.WriteWhitespace("\n ");
		}	
		

		// Closes emptyPlace; the following end closes place.
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
	}
	
	/// <summary>
	/// Map-bound obstacles are written before room-bound ones, all inside one roomObjects element.
	/// </summary>
	void ExportRoomObjects(XmlTextWriter xml) {
		xml.WriteStartElement("roomObjects");
		xml.WriteWhitespace("\n ");
		
		ExportMapBindedObjects(xml);
		ExportPositionBindedObjects(xml);
		
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
	}
	
	void ExportMapBindedObjects(XmlTextWriter xml) {
		// Returns obstacle IDs of the Map type. Each ID is passed back to ObstacleManager for the
		// name, tag, sprite and position.
		List<int> obstacleTypeList = Singleton<ObstacleManager>.Instance.GetObstcaleTypeListByType(Config.Map.obstacleType.Map);
		CreateObjectXML(xml,obstacleTypeList,Config.Map.obstacleType.Map);
	}
	
	void ExportPositionBindedObjects(XmlTextWriter xml) {
		List<int> obstacleTypeList = Singleton<ObstacleManager>.Instance.GetObstcaleTypeListByType(Config.Map.obstacleType.Room);
		CreateObjectXML(xml,obstacleTypeList,Config.Map.obstacleType.Room);
	}
	
	/// <summary>
	/// Writes one object element per obstacle ID. Room obstacles get positionRoom, and Map
	/// obstacles get positionMap with a tile type attribute.
	/// </summary>
	void CreateObjectXML(XmlTextWriter xml, List<int> obstacleTypeList, Config.Map.obstacleType objectType) {
		for(int i = 0; i < obstacleTypeList.Count; ++i) {
			xml.WriteStartElement("object");
			// The name attribute must follow WriteStartElement directly, before the whitespace,
			// since attributes are only allowed before content.
			xml.WriteAttributeString("name",Singleton<ObstacleManager>.Instance.GetObstacleExportName(obstacleTypeList[i]).ToString());
			xml.WriteWhitespace("\n ");
			xml.WriteElementString("tag",Singleton<ObstacleManager>.Instance.GetObstacleTag(obstacleTypeList[i]));
			xml.WriteWhitespace("\n ");
			
			// get colors and positions
			GameObject obstacleObject = Singleton<ObstacleManager>.Instance.GetObstacleObject(obstacleTypeList[i]);
			// The obstacle object must carry a UISprite. Only the alpha of its color and its depth
			// are stored, not the RGB values.
			UISprite tempSprite = obstacleObject.GetComponent<UISprite>();
			float tempColor = tempSprite.color.a;
			int tempDepth = tempSprite.depth;
			
			// float.ToString uses the current culture, so the decimal separator depends on the
			// machine running the export.
			xml.WriteElementString("alpha",tempColor.ToString());
			xml.WriteWhitespace("\n ");
			xml.WriteElementString("depth",tempDepth.ToString());
			xml.WriteWhitespace("\n ");
			
			// differentiate between the two types and save them in xml file
			if(objectType == Config.Map.obstacleType.Room) {
				xml.WriteStartElement("positionRoom");
			}
			else {
				xml.WriteStartElement("positionMap");
				// The type attribute is written straight after the start tag, before any content,
				// for the same reason as the name attribute.
				xml.WriteAttributeString("type",Singleton<ObstacleManager>.Instance.GetObstcaleMapTileTypeList(obstacleTypeList[i]).ToString());
			}
			
			xml.WriteWhitespace("\n ");
			xml.WriteElementString("x",Singleton<ObstacleManager>.Instance.GetObstcalePosition(obstacleTypeList[i]).x.ToString());
			xml.WriteWhitespace("\n ");
			xml.WriteElementString("y",Singleton<ObstacleManager>.Instance.GetObstcalePosition(obstacleTypeList[i]).y.ToString());
			xml.WriteWhitespace("\n ");
			// Closes positionRoom or positionMap; the next line closes object.
			xml.WriteEndElement();
			xml.WriteEndElement();
			xml.WriteWhitespace("\n ");
		}
	}
	
	/*
	 * the ingame cutscene scripting stuff
	 */
	void ExportIngameCutsceneData(XmlTextWriter xml) {
		
		xml.WriteStartElement("ingameCutsceneActions");
		xml.WriteWhitespace("\n ");
		
		// Action i is paired with object i. The loop runs to objectList.Count, so actionList must
		// have at least as many entries.
		for(int i = 0; i < Singleton<IngameCutsceneDataManager>.Instance.objectList.Count; ++i) {
			xml.WriteStartElement("action");
			xml.WriteWhitespace("\n ");
			xml.WriteElementString("actionName",Singleton<IngameCutsceneDataManager>.Instance.actionList[i].ToString());
			xml.WriteWhitespace("\n ");
			xml.WriteElementString("object",Singleton<IngameCutsceneDataManager>.Instance.objectList[i].ToString());
			xml.WriteWhitespace("\n ");
			xml.WriteEndElement();
			xml.WriteWhitespace("\n ");
		}
		xml.WriteEndElement();
		xml.WriteWhitespace("\n ");
	}
}
