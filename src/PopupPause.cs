/*
 * Runs the in-game pause popup. Initialize hides the classroom skill selection container and
 * pauses the game, unless the touch state is cheater placement, skill selection or gadget
 * selection. It then copies the stored music and sound settings into the toggles and their
 * checkmarks. The toggle handlers registered in Awake write every change back to SettingsStorage.
 * Close undoes whichever of those two paths Initialize took. Reset hides the popup and folds the
 * paper plane view, which dims the settings and exit labels while it is open.
 */
using UnityEngine;

public class PopupPause: CCMonoBehaviour, IPopupController {

	/*
	 * Public
	 * 
	 */
	public UIToggle music;
	public UIToggle soundEffects;
	public GameObject paperPlane;
	public GameObject paperPlaneOpen;
	public UILabel settings;
	public UILabel exit;
	public GameObject checkmarkSound;
	public GameObject checkmarkMusic;

	/*
	 * Private
	 * 
	 */
	private bool paperPlaneIsOpen;

	/// <summary>
	/// Registering here, before any toggle change can fire, means SaveMusic and SaveSoundEffects
	/// run as onChange callbacks, which is where UIToggle.current is set.
	/// </summary>
	private void Awake(){

		// Initialize Toggle Buttons Event Methods
		EventDelegate.Add(this.music.onChange, SaveMusic);
		EventDelegate.Add(this.soundEffects.onChange, SaveSoundEffects);
	}

	public void Initialize(){

		// Close Skill Selection
		if(FindObjectOfType(typeof(ClassroomRendererManager))) {
			// The manager can exist while its container reference is null, so both are checked
			// before hiding it.
			if(Singleton<ClassroomRendererManager>.Instance.skillSelectionContainer != null) {
				Singleton<ClassroomRendererManager>.Instance.skillSelectionContainer.SetActive(false);
			}
		}
		
		// Do not allow the pause mode if the player is in the cheater mode placement state
		if (!Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.CheaterPlacement) 
			&& !Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillSelection) 
			&& !Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.GadgetSelection)) {
			// Pausing is skipped in the three selection states so their own touch state stays
			// current; Close checks the same three states to show the container again instead of
			// unpausing.
			Singleton<GameManager>.Instance.EnablePause();
			Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.PauseGame);
		}

		// Current setting display
		this.music.startsActive = SettingsStorage.Instance.GetMusic();
		this.soundEffects.startsActive = SettingsStorage.Instance.GetSoundEffects();
		
		// Checkmarks are only switched on here; SaveMusic and SaveSoundEffects set them to match
		// every later change.
		if (this.music.startsActive) {
			this.checkmarkMusic.SetActive(true);
		}
		if (this.soundEffects.startsActive) {
			this.checkmarkSound.SetActive(true);
		}
		
		this.gameObject.SetActive(true);
		
	}

	/// <summary>
	/// UIToggle.current is the toggle raising onChange, so the stored value and checkmark only
	/// match the music toggle when this runs from the callback registered in Awake.
	/// </summary>
	public void SaveMusic(){
		SettingsStorage.Instance.SetMusic(UIToggle.current.value);
		this.checkmarkMusic.SetActive(UIToggle.current.value);
	}	

	public void SaveSoundEffects(){
		SettingsStorage.Instance.SetSoundEffects(UIToggle.current.value);
		this.checkmarkSound.SetActive(UIToggle.current.value);
	}

	public void SkipTutorial() {
		// The finished tutorial number is saved before the map scene loads, so the skip holds
		// after the scene change.
		TutorialStorage.Instance.SetMissionNumber(Config.Tutorial.finishedTutorial);
		TutorialStorage.Instance.SaveStorage();
		Singleton<LoadingScreenManager>.Instance.Load(Config.Scene.highschoolMap, string.Empty);
	}
	
	public void Continue(){
		Singleton<PopupManager>.Instance.Close(true);
	}

	public void OpenPaperPlane(){
		// The guard makes repeated opens no-ops; 0.25 alpha dims the labels behind the open plane.
		if(!this.paperPlaneIsOpen) {
			this.paperPlane.SetActive(false);
			this.paperPlaneOpen.SetActive(true);
			this.settings.alpha = 0.25f;
			this.exit.alpha = 0.25f;
			this.paperPlaneIsOpen = true;
		}
	}

	/// <summary>
	/// Unguarded, so it also restores the closed look and full label alpha when the plane is
	/// already closed, which Reset relies on.
	/// </summary>
	public void ClosePaperPlane(){
		this.paperPlaneOpen.SetActive(false);
		this.paperPlane.SetActive(true);
		this.settings.alpha = 1f;
		this.exit.alpha = 1f;
		this.paperPlaneIsOpen = false;
	}

	public void Exit() {
		Singleton<PopupManager>.Instance.Reset();
		Singleton<LoadingScreenManager>.Instance.ReturnToLastScene();
	}
	
	public void Restart() {
		Singleton<LoadingScreenManager>.Instance.Reload();
	}
	
	public void Reset() {
		this.gameObject.SetActive(false);
		ClosePaperPlane();
	}
	
	public void Close() {
		
		// Reset touch state and time
		if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.PauseGame)) {
			Singleton<GameManager>.Instance.DisablePause();
			Singleton<TouchStateManager>.Instance.ResetState(TouchStateManager.states.PauseGame, 0f);
		}
		// If from skill selection or cheater placement
		else if (Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.CheaterPlacement) 
		    || Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.SkillSelection) 
		    || Singleton<TouchStateManager>.Instance.IsCurrentState(TouchStateManager.states.GadgetSelection)) {
			// Selection path: Initialize hid the container without pausing, so only the container
			// is shown again here.
			if(FindObjectOfType(typeof(ClassroomRendererManager))) {
				Singleton<ClassroomRendererManager>.Instance.skillSelectionContainer.SetActive(true);
			}
		}
	}

	public void AcceptConfirm(){
	}
}
