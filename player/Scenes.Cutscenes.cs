// The comic cutscene scene of the start's table. A comic's panels and their speech bubbles are
// scene content; here each cutscene gets the panels numbered up to its last "<cutscene>PanelNN" bubble
// key in the English text table (a panel without keys is a picture alone), and each bubble a label
// that the translator fills.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	private static void ComicCutscenes() {
		Camera("BlurEffect");
		AtlasSwitch();
		DevelopmentObjects();
		Popups();
		Tutorial();
		// The end screen stores the completed game's achievement.
		Make("AchievementManager", "AchievementManager");
		Make("Bootstrap", "BootstrapScript");
		GameObject manager = Make("ComicCutsceneManager", "ComicCutsceneManager");
		IList cutscenes = NewList(manager, "ComicCutsceneManager", "cutsceneList");
		Dictionary<string, string> texts = LanguageCacheEnglish.languageData["Cutscenes"];
		foreach (Config.Cutscenes.comicCutscenesUuid uuid in Enum.GetValues(typeof(Config.Cutscenes.comicCutscenesUuid))) {
			if (uuid == Config.Cutscenes.comicCutscenesUuid.None) {
				continue;
			}
			GameObject cutscene = Child(manager, uuid.ToString(), "CutsceneScript");
			Set(cutscene, "CutsceneScript.uuid = " + uuid);
			IList panels = NewList(cutscene, "CutsceneScript", "panelList");
			string[] keys = texts.Keys.Where(k => k.StartsWith(uuid + "Panel")).ToArray();
			int lastPanel = keys.Max(k => int.Parse(k.Substring(uuid.ToString().Length + 5, 2)));
			for (int number = 1; number <= lastPanel; number++) {
				string panelName = "Panel" + number.ToString("00");
				GameObject panel = Child(cutscene, panelName, "UITexture", "PanelScript");
				IList elements = NewList(panel, "PanelScript", "panelElementList");
				foreach (string key in keys.Where(k => k.StartsWith(uuid + panelName))) {
					GameObject bubble = Child(panel, key.Substring((uuid + panelName).Length), "UILabel", "UILabelTranslatorScript", "PanelElementScript");
					bubble.GetComponent<UILabel>().text = "Cutscenes:" + key;
					elements.Add(bubble.GetComponent("PanelElementScript"));
					bubble.SetActive(false);
				}
				panels.Add(panel.GetComponent("PanelScript"));
				panel.SetActive(false);
			}
			cutscenes.Add(cutscene.GetComponent("CutsceneScript"));
			cutscene.SetActive(false);
		}
		GameObject endScreen = Child(manager, "endScreenScript", "UISprite", "EndScreenScript");
		Child(endScreen, "label", "UILabel");
		Child(endScreen, "subLabel", "UILabel", "UILabelTranslatorScript").GetComponent<UILabel>().text = "Misc:ThankYouForPlaying";
		endScreen.transform.Find("subLabel").gameObject.SetActive(false);
		endScreen.SetActive(false);
		Button(manager, "Skip", "Misc:Skip", "ComicCutsceneManager.SkipCutScene");
	}

	/// <summary>Gives the script's list field a new empty list, as a scene's inspector list is,
	/// and returns it.</summary>
	private static IList NewList(GameObject go, string component, string field) {
		Component script = go.GetComponent(component);
		if (script == null) {
			return new List<object>();
		}
		FieldInfo info = script.GetType().GetField(field);
		IList list = (IList)Activator.CreateInstance(info.FieldType);
		info.SetValue(script, list);
		return list;
	}
}
