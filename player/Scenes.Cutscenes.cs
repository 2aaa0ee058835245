// The comic cutscene scene of the start's table. A comic's panels and their speech bubbles are
// scene content; here each cutscene gets a panel for every "<cutscene>PanelNN" group of bubble keys
// in the English text table, and each bubble a label that the translator fills.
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
			foreach (IGrouping<string, string> panelKeys in texts.Keys.Where(k => k.StartsWith(uuid + "Panel")).GroupBy(k => k.Substring(0, uuid.ToString().Length + 7))) {
				GameObject panel = Child(cutscene, panelKeys.Key.Substring(uuid.ToString().Length), "UITexture", "PanelScript");
				IList elements = NewList(panel, "PanelScript", "panelElementList");
				foreach (string key in panelKeys) {
					GameObject bubble = Child(panel, key.Substring(panelKeys.Key.Length), "UILabel", "UILabelTranslatorScript", "PanelElementScript");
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
