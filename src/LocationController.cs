/*
 * Runs a clickable location on top of its storage base. It initializes on Awake and saves after
 * clearing the highlight. A successful upgrade adds a sound, and a click opens the popup matching
 * the location's uuid and fires a tracking event.
 */
using UnityEngine;

public class LocationController : LocationStorage
{
	
	protected void Awake () 
	{
		InitializeLocation();
	}
	
	/*
	 * Remove highlight frome location
	 */
	public void UnHighlight()
	{
		SetHighlight(false);
		// Saves right after clearing so the cleared highlight is kept in storage.
		SaveStorage();
	}	
	
		
	public override bool Upgrade()
	{
		if (base.Upgrade()) {
			MasterAudio.FireCustomEvent("LocationUpgrade");		
			return true;
		}
		return false;
	}
	
	/**
	 * loads the right popup, when the object is clicked. this method is located in the prefab
	 * if game is in ingame cutscene, no alert popup can be opended
	 */
	public void OnClick()
	{	
		// The manager is searched for twice. A click passes when no cutscene manager exists in the
		// scene, or when it reports no running cutscene. Uuids not listed in the switch ignore
		// clicks.
		if (!FindObjectOfType(typeof(IngameCutsceneManager)) || (FindObjectOfType(typeof(IngameCutsceneManager)) && !Singleton<IngameCutsceneManager>.Instance.IsIngameCutscene())) {
			switch (uuid) {
				case (Config.Location.uuids.ResearchLaboratory): Singleton<PopupManager>.Instance.OpenResearchLaboratory(); Singleton<KontagentManager>.Instance.FireEvent(Config.Location.uuids.ResearchLaboratory.ToString(), "cheaters_club", "open_location"); break;
				// Achievements open only in the Development environment and fire no tracking
				// event.
				case (Config.Location.uuids.Achievements): if(AppManager.Instance.GetEnvironment() == Config.General.environments.Development){Singleton<PopupManager>.Instance.OpenAchievements();} break;
				case (Config.Location.uuids.GadgetWorkBench): Singleton<PopupManager>.Instance.OpenGadgetWorkBench(); Singleton<KontagentManager>.Instance.FireEvent(Config.Location.uuids.GadgetWorkBench.ToString(), "cheaters_club", "open_location"); break;
				case (Config.Location.uuids.CheatersClub): Singleton<PopupManager>.Instance.OpenJanitorsDiary(); Singleton<KontagentManager>.Instance.FireEvent(Config.Location.uuids.JanitorsDesk.ToString(), "cheaters_club", "open_location"); break;
				case (Config.Location.uuids.TubeMail): Singleton<PopupManager>.Instance.OpenTubeMail(this); Singleton<KontagentManager>.Instance.FireEvent(Config.Location.uuids.TubeMail.ToString(), "cheaters_club", "open_location"); break;
			}
		}
	}
}
