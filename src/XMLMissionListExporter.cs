/*
 * Builds a mission index file by reading every level asset under Maps, grouping them by chapter
 * and writing one summary per mission to Resources/XML/MissionTest.xml under the application data
 * path. ExportMissionListToXML clears both dictionaries, fills them through LoadMissions, then
 * opens the writer while WriteMissions reads the stored documents back out. The two dictionaries
 * are keyed by chapter number and hold parallel lists, so the i-th document of a chapter belongs
 * to the i-th file name. The whitespace writes put a newline and a space between elements.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class XMLMissionListExporter : Singleton<XMLMissionListExporter> {
	private Dictionary<int, List<System.Xml.XmlDocument>> missionXMLDocuments = new Dictionary<int, List<System.Xml.XmlDocument>>();
	/// <summary>
	/// Kept in step with missionXMLDocuments: same keys, and lists of equal length in the same
	/// order.
	/// </summary>
	private Dictionary<int, List<string>> missionFileNames = new Dictionary<int, List<string>>();

	public XMLMissionListExporter() {
	}

	public void ExportMissionListToXML() {
		// Clearing first stops a second export from repeating the missions gathered by the
		// previous one.
		missionXMLDocuments.Clear();
		missionFileNames.Clear();
		LoadMissions();
		XmlTextWriter xml = new XmlTextWriter(Application.dataPath + "/Resources/XML/MissionTest.xml", null);
		try {
			xml.WriteStartDocument();
			xml.WriteStartElement("missions");
			xml.WriteWhitespace("\n ");

			// Chapters:
			xml.WriteStartElement("chapters");
			xml.WriteWhitespace("\n ");
			WriteMissions(xml);
			xml.WriteEndElement();
			xml.WriteWhitespace("\n ");

			//End
			xml.WriteEndElement();
			xml.WriteWhitespace("\n ");
			XmlDocument xmlDocument = new XmlDocument();
			// Saving an empty document writes nothing into the writer; closing it writes the file.
			xmlDocument.Save(xml);
		}
		finally {
			xml.Close();
		}
	}

	private void LoadMissions() {
		// Every asset in the Maps folder is treated as a level; each must parse to a document with
		// a level root holding a chapter element.
		UnityEngine.Object[] levelObjects = Resources.LoadAll("Maps/");

		for (int i=0; i<levelObjects.Length; i++) {
			string path = "Maps/"+levelObjects[i].name;

			System.Xml.XmlDocument doc = Helper.GetXml(path);

			System.Xml.XmlNode root = doc.SelectSingleNode("level");

			int chapter = Parse.StringToInt(root.SelectSingleNode("chapter").InnerText);

			// If chapter already added extend the list
			if (missionXMLDocuments.ContainsKey(chapter)) {
				missionXMLDocuments[chapter].Add(doc);
				missionFileNames[chapter].Add(levelObjects[i].name);
			} else {
				List<System.Xml.XmlDocument> newDocList = new List<System.Xml.XmlDocument>();
				newDocList.Add(doc);

				List<string> fileNameList = new List<string>();
				fileNameList.Add(levelObjects[i].name);

				missionXMLDocuments.Add(chapter, newDocList);
				missionFileNames.Add(chapter, fileNameList);
			}
		}
	}

	private void WriteMissions(XmlWriter xml) {

		// Chapters come out in Dictionary enumeration order, with no sorting by number.
		foreach (KeyValuePair<int, List<XmlDocument>> entry in missionXMLDocuments)
		{
			xml.WriteStartElement("chapter");
			xml.WriteAttributeString("name", entry.Key.ToString());
			xml.WriteWhitespace("\n ");

			for (int i = 0; i < entry.Value.Count; i++) {
				xml.WriteStartElement("mission");
				xml.WriteWhitespace("\n ");

				XmlDocument doc = entry.Value[i];
				System.Xml.XmlNode root = doc.SelectSingleNode("level");

				// The mission uuid written out is the asset file name, not a value taken from
				// inside the level.
				xml.WriteElementString("uuid", missionFileNames[entry.Key][i].ToString());
				xml.WriteWhitespace("\n ");

				System.Xml.XmlNode BackgroundNode = root.SelectSingleNode("background");
				xml.WriteElementString("room", BackgroundNode.SelectSingleNode("setting").InnerText);
				xml.WriteWhitespace("\n ");

				System.Xml.XmlNode MissionDataNode = root.SelectSingleNode("missiondata");
				xml.WriteElementString("difficulty", MissionDataNode.SelectSingleNode("difficulty").InnerText);
				xml.WriteWhitespace("\n ");
				// employer is optional and only written when the level has one.
				if (MissionDataNode.SelectSingleNode("employer") != null) {
					xml.WriteElementString("employer", MissionDataNode.SelectSingleNode("employer").InnerText);
					xml.WriteWhitespace("\n ");
				}
				// The level's missionTime is exported under the name timeLimit.
				xml.WriteElementString("timeLimit", MissionDataNode.SelectSingleNode("missionTime").InnerText);
				xml.WriteWhitespace("\n ");

				xml.WriteStartElement("teachers");
				xml.WriteWhitespace("\n ");

				System.Xml.XmlNode TeachersNode = root.SelectSingleNode("teachers");
				// The level must contain a teachers element; each teacher needs a type, while
				// skill is optional.
				if (TeachersNode.HasChildNodes) {
					foreach (System.Xml.XmlNode teacherNode in TeachersNode.ChildNodes) {
						xml.WriteStartElement("teacher");
						xml.WriteWhitespace("\n ");

						xml.WriteElementString("type", teacherNode.SelectSingleNode("type").InnerText);
						xml.WriteWhitespace("\n ");
						
						if (teacherNode.SelectSingleNode("skill") != null) {
							xml.WriteElementString("skill", teacherNode.SelectSingleNode("skill").InnerText);
							xml.WriteWhitespace("\n ");
						}

						xml.WriteEndElement();
						xml.WriteWhitespace("\n ");
					}
				}

				xml.WriteEndElement();
				xml.WriteWhitespace("\n ");

				xml.WriteStartElement("teachersPets");
				xml.WriteWhitespace("\n ");
				System.Xml.XmlNode PlacesNode = root.SelectSingleNode("places");
				if (PlacesNode.HasChildNodes) {
					foreach (System.Xml.XmlNode placeNode in PlacesNode.ChildNodes) {
						// Only places whose character tag is "TeachersPet" are listed, and the
						// character's type text is written for each.
						if (placeNode.SelectSingleNode("character") != null && placeNode.SelectSingleNode("character").SelectSingleNode("tag").InnerText == "TeachersPet") {
							xml.WriteElementString("teachersPet", placeNode.SelectSingleNode("character").SelectSingleNode("type").InnerText);
							xml.WriteWhitespace("\n ");
						}
					}
				}
				xml.WriteEndElement();
				xml.WriteWhitespace("\n ");

				// Closes the mission element; the chapter element is closed after all of its
				// missions.
				xml.WriteEndElement();
				xml.WriteWhitespace("\n ");
			}
			xml.WriteEndElement();
			xml.WriteWhitespace("\n ");
		}
	}
}
