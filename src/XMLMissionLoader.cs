/*
 * Loads the mission index from XML/Missions once at construction and turns its entries into
 * MissionStorage objects. The expected layout is missions, then chapters, then chapter elements
 * carrying a numeric name attribute, each holding mission elements. The two GetMissions overloads
 * replace the stored dictionary with a fresh one on every call, so a dictionary already returned
 * is not refilled by later calls.
 */
using System.Xml;
public class XMLMissionLoader {
	private MissionDictionaryScript missionDictionary;
	private XmlDocument missionXml;

	public XMLMissionLoader() {
		missionDictionary = new MissionDictionaryScript();
		missionXml = Helper.GetXml("XML/Missions");
	}
	// Gets the missions from the given chapter
	public MissionDictionaryScript GetMissions(int chapterToLoad) {
		missionDictionary = new MissionDictionaryScript();
		XmlNode root = missionXml["missions"];
		XmlNode chapters = root["chapters"];
		foreach(XmlNode chapter in chapters.ChildNodes) {
			// Each chapter's name attribute must parse as an integer; it becomes the chapter
			// number of every mission under it.
			int number = Parse.StringToInt(chapter.Attributes["name"].Value);
			if (number == chapterToLoad) {
				foreach(XmlNode missionXML in chapter.ChildNodes) {
					var mission = GetMissionData(missionXML, number);
					// Missions are keyed by their uuid text.
					missionDictionary.Add(mission.GetUuid(), mission);
				}
			}
		}
		return missionDictionary;
	}
	public MissionDictionaryScript GetMissions() {
		missionDictionary = new MissionDictionaryScript();
		XmlNode root = missionXml["missions"];
		XmlNode chapters = root["chapters"];
		foreach(XmlNode chapter in chapters.ChildNodes) {
			int number = Parse.StringToInt(chapter.Attributes["name"].Value);
			foreach(XmlNode missionXML in chapter.ChildNodes) {
				var mission = GetMissionData(missionXML, number);
				missionDictionary.Add(mission.GetUuid(), mission);
			}
		}
		return missionDictionary;
	}
	public MissionStorage GetMission(string uuid) {
		XmlNode root = missionXml["missions"];
		XmlNode chapters = root["chapters"];
		foreach(XmlNode chapter in chapters.ChildNodes) {
			int number = Parse.StringToInt(chapter.Attributes["name"].Value);
			foreach(XmlNode missionXML in chapter.ChildNodes) {
				// The first mission whose uuid matches is returned; null when none does.
				if (missionXML["uuid"].InnerText == uuid) {
					return GetMissionData(missionXML, number);
				}
			}
		}
		return null;
	}

	private MissionStorage GetMissionData(XmlNode missionXML, int chapter) {
		string uuid = missionXML["uuid"].InnerText;
		// type, room, difficulty and timeLimit elements are all required, and timeLimit is parsed
		// as an integer.
		Config.Mission.types type = Parse.StringToEnum<Config.Mission.types>(missionXML["type"].InnerText);
		Config.Room.uuids rm = Parse.StringToEnum<Config.Room.uuids>(missionXML["room"].InnerText);
		int diff = Parse.StringToInt(missionXML["difficulty"].InnerText);
		int tl = Parse.StringToInt(missionXML["timeLimit"].InnerText);

		var mission = new MissionStorage(uuid);
		mission.SetType(type);
		mission.SetRoom(rm);
		mission.SetDifficulty(Config.Mission.intToDifficulty[diff]);
		mission.SetTimeLimit(tl);
		mission.SetChapter(chapter);

		foreach(XmlNode teacher in missionXML["teachers"].ChildNodes) {
			var type1 = Parse.StringToEnum<Config.MapEditor.teacherTypes>(teacher["type"].InnerText);
			// Every teacher entry needs a skill element here, since it is read without a null
			// check.
			var uuid1 = Parse.StringToEnum<Config.TeacherSkills.uuids>(teacher["skill"].InnerText);
			mission.AddTeacher(type1, uuid1);
		}
		foreach(XmlNode teacherPet in missionXML["teachersPets"].ChildNodes) {
			var type1 = Parse.StringToEnum<Config.MapEditor.teacherPetTypes>(teacherPet.InnerText);
			mission.AddTeachersPet(type1);
		}

		return mission;
	}
}
