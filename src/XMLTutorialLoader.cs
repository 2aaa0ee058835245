/*
 * Reads the tutorial XML resource and, for the `<mission>` whose "name" attribute equals the level
 * name, builds nested data in three levels: step number, then part number, then tutorial type,
 * then text. That structure is handed to the TutorialManager singleton.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public class XMLTutorialLoader {
	
	public XMLTutorialLoader() {
		
	}
	
	public void LoadTutorialFromXML(string levelName) {
		string filePath = "XML/Tutorial";
		XmlDocument xmlDoc = Helper.GetXml(filePath);
		// A missing document leaves the manager untouched, and so does a level name with no
		// matching mission.
		if (xmlDoc != null) {
			XmlNode node = xmlDoc.SelectSingleNode("tutorials");
			
			foreach (XmlNode childNode in node.ChildNodes) {
				if (childNode.Name == "mission") {
					if (childNode.Attributes.GetNamedItem("name").InnerText == levelName) {
						SetMission(childNode);
					}
				}
			}
		}
	}
	
	void SetMission(XmlNode mission) {
		Dictionary<int, Dictionary<int, Dictionary<Config.Tutorial.types, string>>> tutorialStepsData = new Dictionary<int, Dictionary<int, Dictionary<Config.Tutorial.types, string>>>();
		
		foreach (XmlNode childNode in mission.ChildNodes) {
			SetSteps(childNode, tutorialStepsData);
			// The same dictionary reference is passed again after each step is added, so the
			// manager's last call holds all the steps.
			Singleton<TutorialManager>.Instance.SetSteps(tutorialStepsData);
		}
	}
	
	void SetSteps(XmlNode step, Dictionary<int, Dictionary<int, Dictionary<Config.Tutorial.types, string>>> tutorialStepsData) {
		int stepNumber = Parse.StringToInt (step.Attributes.GetNamedItem("number").InnerText);
		Dictionary<int, Dictionary<Config.Tutorial.types, string>> tutorialPartsData = new Dictionary<int, Dictionary<Config.Tutorial.types, string>>();
		
		foreach (XmlNode childNode in step.ChildNodes) {
			SetParts (childNode, tutorialPartsData);
			
		}
		
		// Parts are filled before the step is registered. A repeated step number makes
		// Dictionary.Add throw.
		tutorialStepsData.Add (stepNumber, tutorialPartsData);
	}
	
	void SetParts(XmlNode part, Dictionary<int, Dictionary<Config.Tutorial.types, string>> tutorialPartsData) {
		int partNumber = Parse.StringToInt(part.Attributes.GetNamedItem("number").InnerText);
		Dictionary<Config.Tutorial.types, string> tutorialPartData = new Dictionary<Config.Tutorial.types, string>();
		
		foreach (XmlNode childNode in part.ChildNodes) {
			// For example, a child with type attribute T and text "Tap here" under part 2 of step
			// 1 ends up as data[1][2][T] = "Tap here". A repeated type within one part throws.
			Config.Tutorial.types type = Parse.StringToEnum<Config.Tutorial.types>(childNode.Attributes.GetNamedItem("type").InnerText);
			tutorialPartData.Add(type, childNode.InnerText);
		}
		
		tutorialPartsData.Add(partNumber, tutorialPartData);
	}
}
