/*
 * Fills the UniRate dialog texts from LanguageManager keys at Start. After each scene load it
 * refills them only if SettingsStorage reports a language other than currentLanguage, the one last
 * applied.
 */
using UnityEngine;

public class UniRateManager : Singleton<UniRateManager> {

	//Privates
	private UniRate uniRate;
	private Config.Language.uuids currentLanguage;
	
	void Start(){
		currentLanguage = SettingsStorage.Instance.GetLanguage();

		uniRate = GetComponent<UniRate>();
		ReasignText();
	}
	
	public void ReasignText(){
		uniRate.messageTitle = LanguageManager.Instance.GetText("App:RateTitle");
		uniRate.message = LanguageManager.Instance.GetText("App:RateMessage");
		uniRate.cancelButtonLabel = LanguageManager.Instance.GetText("App:RateCancelButton");
		uniRate.remindButtonLabel = LanguageManager.Instance.GetText("App:RateReminderButton");
		uniRate.rateButtonLabel = LanguageManager.Instance.GetText("App:RateButton");
	}

	void OnLevelWasLoaded(){
		// Skipped until Start has found UniRate, or when the loaded scene has no LanguageManager.
		if(uniRate != null && FindObjectOfType(typeof(LanguageManager))){

			if(currentLanguage != SettingsStorage.Instance.GetLanguage()){
				currentLanguage = SettingsStorage.Instance.GetLanguage();
				ReasignText();
			}
		}
	}
}
