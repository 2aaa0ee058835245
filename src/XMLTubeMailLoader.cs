/*
 * Loads tube mail definitions once from the XML resource "XML/TubeMail" and turns `<tubemail>`
 * entries into TubeMailStorage objects. Entries are grouped under chapter nodes whose "name"
 * attribute holds the chapter number. Callers can collect one chapter into a dictionary keyed by
 * uuid, or find a single entry by its mission text or its uuid. All three lookups walk the same
 * parsed document and share GetTubeMailStorage for building each object.
 */
using UnityEngine;



using System.Collections.Generic;

using System.Xml;



public class XMLTubeMailLoader {
	
	
	/// <summary>
	/// Created once in the constructor and returned by every GetTubeMailDictionary call, so entries
	/// from successive calls accumulate in the same instance.
	/// </summary>
	TubeMailDictionaryScript tubeMailDictionary;
	
	XmlDocument tubeMailXml;
	public XMLTubeMailLoader() {
		
		
		
		tubeMailDictionary = new TubeMailDictionaryScript();
		
		
		
		// Parsed once here; every lookup below reads this document rather than reloading the file.
		tubeMailXml = Helper.GetXml("XML/TubeMail");
		
		
	}
	
	
	
	public TubeMailDictionaryScript GetTubeMailDictionary(int chapterToLoad) {

		

		XmlNode tubeMailNode = tubeMailXml["tubemail"];
		
		
		
		foreach (XmlNode chapter in tubeMailNode.ChildNodes) {
			
			// Every chapter node must carry a numeric "name" attribute, because it is read before
			// the chapter is compared.
			int chapterNumber = Parse.StringToInt(chapter.Attributes["name"].Value);
			
			
			
			
			
			if (chapterNumber == chapterToLoad) {
				
				
				
				foreach (XmlNode tubeMail in chapter.ChildNodes) {
					
					TubeMailStorage tubeMailStorage = GetTubeMailStorage(tubeMail);
					
					
					
					// Keyed by the entry's own uuid. A chapter with no match adds nothing, and the
					// dictionary is returned as it stands.
					tubeMailDictionary.Add(tubeMailStorage.GetUuid(), tubeMailStorage);
					
					
					
				}
				
				
				
			}
			
			
			
		}
		
		
		
		return tubeMailDictionary;
		
		
		
	}
	
	
	
	
	
	public TubeMailStorage GetTubeMailByMission(string mission) {
		
		
		
		XmlNode tubeMailNode = tubeMailXml["tubemail"];
		
		
		
		foreach (XmlNode chapter in tubeMailNode.ChildNodes) {
			
			foreach (XmlNode tubeMail in chapter.ChildNodes) {
				
				// The presence check comes first because entries without a mission child would
				// give a null element here; the first match in document order wins.
				if (tubeMail.SelectSingleNode("mission") != null && tubeMail["mission"].InnerText == mission) {
					
					return GetTubeMailStorage(tubeMail);
					
				}
				
				
				
			}
			
			
			
		}
		
		
		
		return null;
		
		
		
	}
	
	
	
	
	
	
	
	public TubeMailStorage GetTubeMail(string uuid) {
		
		
		
		XmlNode tubeMailNode = tubeMailXml["tubemail"];
		
		
		
		foreach (XmlNode chapter in tubeMailNode.ChildNodes) {
			
			foreach (XmlNode tubeMail in chapter.ChildNodes) {
				
				// Every entry in every chapter is expected to have a uuid child; null is returned
				// when no entry matches.
				if (tubeMail["uuid"].InnerText == uuid) {
					
					return GetTubeMailStorage(tubeMail);
					
				}
				
				
				
			}
			
			
			
		}
		
		
		
		return null;
		
		
		
	}
	
	
	
	
	
	
	
	TubeMailStorage GetTubeMailStorage(XmlNode tubeMailXML) {
		
		
		
		string uuid = tubeMailXML["uuid"].InnerText;
		
		// Optional fields default to a null mission and zero money when their child nodes are
		// missing.
		string mission = null;
		
		int money = 0;
		
		
		
		Config.TubeMail.types type = Parse.StringToEnum<Config.TubeMail.types>( tubeMailXML["type"].InnerText );
		
		
		
		if (tubeMailXML.SelectSingleNode("mission") != null) {
			
			mission = tubeMailXML["mission"].InnerText;
			
		}
		
		
		
		if (tubeMailXML.SelectSingleNode("money") != null) {
			
			money = Parse.StringToInt(tubeMailXML["money"].InnerText);
			
		}
		
		
		
		Dictionary<Config.Resource.uuids, int> resourceDictionary = new Dictionary<Config.Resource.uuids, int>();
		
		
		
		// The resourceList element is required. Each resource maps an enum uuid to an amount, and
		// a repeated resource uuid makes Dictionary.Add throw.
		foreach (XmlNode resource in tubeMailXML["resourceList"].ChildNodes) {
			
			Config.Resource.uuids thisResourceUuid = Parse.StringToEnum<Config.Resource.uuids>( resource["uuid"].InnerText );
			
			int thisResourceAmount = Parse.StringToInt( resource["amount"].InnerText );
			
			resourceDictionary.Add(thisResourceUuid, thisResourceAmount);
			
		}
		
		
		
		TubeMailStorage tubeMailStorage = new TubeMailStorage(uuid);
		
		tubeMailStorage.SetType(type);
		
		tubeMailStorage.SetResourceDictionary(resourceDictionary);
		
		tubeMailStorage.SetMission(mission);
		
		tubeMailStorage.SetMoney(money);
		
		
		
		return tubeMailStorage;
		
		
		
	}
	
	
	
	
	
}
