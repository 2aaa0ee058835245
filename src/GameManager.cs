/*
 * Keeps state that lasts across scenes, since the object survives scene loads. It holds a pause
 * flag that is broadcast through the static OnPause event, a main-menu flag, and the
 * MissionStorage that callers hand over.
 */
using UnityEngine;

public class GameManager : Singleton<GameManager> {

    private MissionStorage missionStorage;

    /// <summary>
    /// Listeners get true when pause is enabled and false when it is disabled; the event fires even
    /// if the flag was already in that state.
    /// </summary>
    public delegate void Pause(bool enabled);
    public static event Pause OnPause;
	private bool pause = false;
    /// <summary>
    /// Defaults to true and is read and written only through its two accessors.
    /// </summary>
    private bool showMainMenuInstant = true;

	protected GameManager () {
	}

    void Awake() {
        DontDestroyOnLoad(gameObject);
    }

    public bool IsShowMainMenuInstantSet() {
        return this.showMainMenuInstant;
    }

    public void SetShowMainMenuInstant(bool showMainMenuInstant) {
        this.showMainMenuInstant = showMainMenuInstant;
    }


    public bool IsPaused(){
        return this.pause;
    }

    public void EnablePause() {
        this.pause = true;
        if(OnPause != null) {
            OnPause(true);
        }
    }

    public void DisablePause() {
        this.pause = false;
        if(OnPause != null) {
            OnPause(false);
        }
    }

    public void TogglePause() {
        if(!this.pause) {
            this.EnablePause();
        } else {
            this.DisablePause();
        }
    }

    public void SetMissionStorage(MissionStorage missionStorage) {
        this.missionStorage = missionStorage;
    }

    public void UnsetMissionStorage() {
        this.missionStorage = null;
    }

    public MissionStorage GetMissionStorage() {
        return this.missionStorage;
    }
}
