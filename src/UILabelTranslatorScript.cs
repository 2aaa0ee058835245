using UnityEngine;

/**
 * UI Text label script.
 * Loads the text from the language pack and pass it to the UILabel component.
 */
public class UILabelTranslatorScript : CCMonoBehaviour
{		
	public bool ignoreGlobalFont = false; // needed if a UILabel is used as a child widget from UIAtlas.
	
	private Config.Language.uuids currentLanguage;
	private UILabel uiLabel;
	private string languageKey;
	
	private void Awake ()
	{
		// Without a LanguageManager in the scene, the label and the font are left untouched.
		if (FindObjectOfType (typeof(LanguageManager))) {
			currentLanguage = SettingsStorage.Instance.GetLanguage ();
			uiLabel = GetComponent<UILabel> ();
			// The text set in the editor serves as the translation key. It is read once in Awake
			// and kept for later language changes.
			languageKey = uiLabel.text;
			if (!ignoreGlobalFont) {
				// Make sure that the UI label gets the right true type font.
				uiLabel.trueTypeFont = ResourceManager.Instance.GetFont ("Bangers");
			}
			ReplaceText ();
		}
	}
	
	private void ReplaceText ()
	{
		uiLabel.text = LanguageManager.Instance.GetText (languageKey);
	}

	private void OnEnable ()
	{
		if (FindObjectOfType (typeof(LanguageManager))) {
			// Retranslates only when the language changed while the object was disabled.
			if (currentLanguage != SettingsStorage.Instance.GetLanguage ()) {
				currentLanguage = SettingsStorage.Instance.GetLanguage ();
				ReplaceText ();
			}
		}
	}
}
