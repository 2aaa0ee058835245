/*
 * Lets the player enter the practice mission from the club: a click opens a confirmation unless a
 * cutscene is running, and EnterPracticeMission, named in it, stores the mission and loads the
 * classroom scene.
 */
using UnityEngine;

public class PracticePlaceScript : CCMonoBehaviour
{
	MissionStorage missionStorage;
    
    void Start()
    {
        // Fetched once at start for the fixed practice mission id.
        missionStorage = StorageManager.Instance.GetMissionStorage("cc_pract01");
    }

    void OnClick()
    {
        if (!FindObjectOfType(typeof(IngameCutsceneManager)) || (FindObjectOfType(typeof(IngameCutsceneManager)) && !IngameCutsceneManager.Instance.IsIngameCutscene()))
        {
            PopupManager.Instance.LoadConfirm(gameObject, "EnterPracticeMission", "PracticeMission");
        }
    }

    public void EnterPracticeMission()
    {
		GameManager.Instance.SetMissionStorage(missionStorage);
        LoadingScreenManager.Instance.Load(Config.Scene.classroom, string.Empty);
    }
}
