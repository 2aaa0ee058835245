/*
 * Starts a single Adjust session on device when StartSession is called, never in the editor.
 */
using UnityEngine;

public class AdjustManager : Singleton<AdjustManager>
{
	private bool sessionStarted;

	/* UNITY METHODS */
	#region Unity Methods
		private void Awake()
		{
			DontDestroyOnLoad(cachedGameObject);
		}
	#endregion Unity Methods



	/* PUBLIC METHODS */
	#region Public Methods
		public void StartSession()
		{
			if (!Application.isEditor)
			{
				if (!this.sessionStarted)
				{
					string environmentAppId = string.Empty;
					com.adjust.sdk.AdjustUtil.AdjustEnvironment environment = com.adjust.sdk.AdjustUtil.AdjustEnvironment.Production;
					com.adjust.sdk.AdjustUtil.LogLevel level = com.adjust.sdk.AdjustUtil.LogLevel.Warn;

					// Outside production the session goes to the sandbox with verbose logging;
					// production logs warnings only.
					if (AppManager.Instance.GetEnvironment() != Config.General.environments.Production)
					{
						environment = com.adjust.sdk.AdjustUtil.AdjustEnvironment.Sandbox;
						level = com.adjust.sdk.AdjustUtil.LogLevel.Verbose;
					}

					environmentAppId = "YOUR_ADJUST_APP_TOKEN";

					Adjust.appDidLaunch(environmentAppId, environment, level, false);
					// Later StartSession calls on this instance do nothing.
					this.sessionStarted = true;
				}
			}
		}
	#endregion Public Methods
}
