/*
 * Destroys its game object at start unless the app's environment is in the list or the map editor
 * scene is loaded. By default the list holds only Development.
 */
using System.Collections.Generic;

using UnityEngine;

public class EnvironmentScript : CCMonoBehaviour
{
	public List<Config.General.environments> environment = new List<Config.General.environments>
	{
		Config.General.environments.Development
	};

	private void Start()
	{
		if (Application.loadedLevelName != Config.Scene.mapEditor.ToString() && !this.environment.Contains(AppManager.Instance.GetEnvironment()))
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
