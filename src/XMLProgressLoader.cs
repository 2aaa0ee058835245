/*
 * Reads XML/Progress and hands the steps of one chapter to ProgressManager. The expected layout is
 * progress, then chapter elements with a number attribute, then part elements with a number, then
 * items with a type attribute. Each part becomes a map from type to text, collected under its part
 * number; a null document changes nothing.
 */
using System;
using System.Collections.Generic;

public class XMLProgressLoader {
	
	public XMLProgressLoader () {
	}
	
	public void LoadProgressFromXML(int chapter) {
		
		string path = "XML/Progress";
		
		System.Xml.XmlDocument yourXmlDocument = Helper.GetXml(path);
		if (yourXmlDocument != null) {
			System.Xml.XmlNode root = yourXmlDocument.SelectSingleNode("progress");
			foreach (System.Xml.XmlNode progress in root.ChildNodes) {
				// The name check runs first, so children that are not chapter need no number
				// attribute.
				if (progress.Name == "chapter" && Parse.StringToInt(progress.Attributes.GetNamedItem("number").InnerText) == chapter) {
					// SET CHAPTER
					SetChapter(progress);
				}
			}
		}
	}
	
	private void SetChapter(System.Xml.XmlNode chapter) {
		Dictionary<int, Dictionary<Config.Progress.types, string>> progressStepsData = new Dictionary<int, Dictionary<Config.Progress.types, string>>();
		
		foreach (System.Xml.XmlNode parts in chapter.ChildNodes) {
			SetParts(parts, progressStepsData);
		}
		
		Singleton<ProgressManager>.Instance.SetSteps(progressStepsData);
	}
	
	private void SetParts(System.Xml.XmlNode part, Dictionary<int, Dictionary<Config.Progress.types, string>> progressStepsData) {
		Dictionary<Config.Progress.types, string> progressData = new Dictionary<Config.Progress.types, string>();
		
		int partNumber = Parse.StringToInt(part.Attributes.GetNamedItem("number").InnerText);
		
		foreach (System.Xml.XmlNode progress in part.ChildNodes) {
			Config.Progress.types type = Parse.StringToEnum<Config.Progress.types>(progress.Attributes.GetNamedItem("type").InnerText);
			
			// A repeated type within one part makes Add throw.
			progressData.Add(type, progress.InnerText);
		}
		
		// A repeated part number within one chapter makes this Add throw.
		progressStepsData.Add(partNumber, progressData);
	}
	
}
