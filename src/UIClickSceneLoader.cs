/*
 * Loads the configured scene through the loading screen when clicked, unless the game is paused.
 */
using UnityEngine;

/**
 * Simple loader for scenes
 */
public class UIClickSceneLoader : CCMonoBehaviour
{
	public Config.Scene.uuids sceneToLoad = Config.Scene.cheatersClub;
	
	private void OnClick ()
	{
		if (!GameManager.Instance.IsPaused ()) {
			LoadingScreenManager.Instance.Load (sceneToLoad, string.Empty);
		}
	}
}
