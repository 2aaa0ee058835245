using UnityEngine;
using System.Collections;
using DarkTonic.MasterAudio;
using System.Collections.Generic;

/// <summary>
/// Lives across scene changes, so lastScene and the loading screen stay available to every Load
/// call.
/// </summary>
public class LoadingScreenManager : Singleton<LoadingScreenManager> 
{
	protected LoadingScreenManager()
	{
	}

	public GameObject loadingScreen = null;
	private Config.Scene.uuids lastScene = Config.Scene.highschoolMap;

	void Awake ()
	{
        // make game object invincible >:)
        DontDestroyOnLoad(gameObject);
	}

	void Start()
	{
        // A start scene other than bootstrap is loaded directly. Otherwise the game starts on the
        // highschool map.
        if (BootstrapScript.startScene != Config.Scene.bootstrap)
		{
			Load(BootstrapScript.startScene);
		} else 
		{
            
			Load(Config.Scene.highschoolMap);
		}
	}

    /// <summary>
    /// loads scene
    /// </summary>
    /// <param name="scene">scene object</param>
    /// <param name="popup">popup identifier, defaults to empty</param>
    public void Load(Config.Scene.uuids scene, string popup = "")
    {
        // disable aatkit banner 
        foreach (KeyValuePair<Config.App.AATKitPlacement, AATKitBinding.PlacementSize> placementData in Config.App.aatkitPlacements)
        {
            AATKitManager.Instance.DisableBanner(placementData.Key);
        }

        Show();

        // Assets the old scene no longer references are freed while the loading screen covers the
        // view.
        Resources.UnloadUnusedAssets();
        
        // Only a real change of scene is remembered. Reloading the same scene or leaving bootstrap
        // keeps the earlier value, so ReturnToLastScene never leads back to bootstrap.
        if (Helper.GetCurrentScene() != scene && Helper.GetCurrentScene() != Config.Scene.bootstrap)
            lastScene = Helper.GetCurrentScene();

        // The scene is loaded by its enum name, so each uuids member must match a scene name in
        // the build.
        StartCoroutine(AsyncLevelLoad(scene.ToString(), popup));
    }

    /// <summary>
    /// loads a level asynchronously
    /// </summary>
    /// <param name="sceneToLoad">name of scene to load</param>
    /// <param name="popup">popup to load</param>
    /// <returns>null</returns>
    IEnumerator AsyncLevelLoad(string sceneToLoad, string popup)
    {
        AsyncOperation async = Application.LoadLevelAsync(sceneToLoad);
        yield return async;
        
        // With an empty popup nothing opens after loading.
        if (popup != string.Empty)
        {
            // Short pause after the load, then the popup string is sent as a method name to
            // PopupManager. It must name one of its public methods, such as OpenShop.
            yield return new WaitForSeconds(0.4f);
            PopupManager.Instance.gameObject.SendMessage(popup);
        }
    }

    /// <summary>
    /// shows loading screen
    /// </summary>
    public void Show()
    {
        // WaitForSeconds follows the time scale, so a scene left paused at 0 would hold the popup
        // wait forever.
        ResetTimeScale();
        // Moved to the camera so the screen covers whatever the camera sees.
        loadingScreen.transform.position = Camera.main.transform.position;
        loadingScreen.SetActive(true);
        Camera.main.backgroundColor = Color.black;
    }

    /// <summary>
    /// hides loading screen
    /// </summary>
    public void Hide()
    {
        loadingScreen.SetActive(false);
    }

    /// <summary>
    /// reload current scene
    /// </summary>
    public void Reload()
    {
        Load(Helper.GetCurrentScene());
    }

    /// <summary>
    /// reset the time scale for the scene change
    /// </summary>
    private void ResetTimeScale()
    {
        Time.timeScale = 1;
    }

    /// <summary>
    /// load last scene
    /// </summary>
    public void ReturnToLastScene() 
    {
        Load(lastScene);
    }

    // gets called when an scene is loaded
    public void OnLevelWasLoaded()
    {
        // only the classroom can have a pause function
        if (Helper.GetCurrentScene() != Config.Scene.uuids.Classroom)
        {
            GameManager.Instance.DisablePause();
        }

        // Show happens in Load and Hide only here, so the loading screen spans the whole switch.
        Hide();
    }
}
