/*
 * Runs the AATKit ad SDK from a scene object that survives scene loads. Start opens one SDK
 * session and creates every placement in Config.App.aatkitPlacements. It does this only on device,
 * and only while both the current and the unlocked chapter are at most 1. Test mode is used
 * outside production. sessionStarted then gates the banner and interstitial calls, which track
 * which placements have begun auto-reload and which banners are on screen. The SDK callbacks
 * arrive on the On* methods, keyed by placement name.
 */
using UnityEngine;
using System.Collections.Generic;

public class AATKitManager : Singleton<AATKitManager>
{
	/* VARIABLES */
	#region Variables
		private bool sessionStarted;
		/// <summary>
		/// Entries are never removed, so a banner that was disabled is later re-added to the view
		/// instead of being started again.
		/// </summary>
		private List<Config.App.AATKitPlacement> initializedPlacements = new List<Config.App.AATKitPlacement>();
		/// <summary>
		/// A placement with no entry counts as hidden.
		/// </summary>
		private Dictionary<Config.App.AATKitPlacement, bool> bannerVisible = new Dictionary<Config.App.AATKitPlacement, bool>();
	#endregion Variables



	/* UNITY METHODS */
	#region Unity Methods
		private void Awake()
		{
			DontDestroyOnLoad(cachedGameObject);
		}

		private void Start()
		{
			// In the editor sessionStarted stays false, so every public call below does nothing.
			if (!Application.isEditor)
			{
				if (!this.sessionStarted)
				{
					// Players past chapter 1 get no session. The enable methods repeat this check,
					// so advancing mid-session blocks new ads, while banners already visible stay
					// until disabled.
					if(ProgressStorage.Instance.GetChapter() <= 1 && ProgressStorage.Instance.GetUnlockedChapter() <= 1)
					{
						if (AppManager.Instance.GetEnvironment() == Config.General.environments.Production)
						{
							AATKitBinding.Init(gameObject.name);
						}
						else
						{
							AATKitBinding.InitWithTestMode(gameObject.name, 18);
							AATKitBinding.SetDebugEnabled();
						}

						foreach(KeyValuePair<Config.App.AATKitPlacement, AATKitBinding.PlacementSize> placement in Config.App.aatkitPlacements)
						{
							// Placements are registered under their enum's ToString name, the same
							// string every later SDK call here uses.
							AATKitBinding.CreatePlacement(placement.Key.ToString(), placement.Value);
						}

						this.sessionStarted = true;
					}
				}
			}
		}
	#endregion Unity Methods



	/* PRIVATE METHODS */
	#region Private Methods
		private bool IsInitialized(Config.App.AATKitPlacement placement)
		{
			if (this.initializedPlacements.Contains(placement))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	#endregion Private Methods



	/* PUBLIC METHODS */
	#region Public Methods
		public bool IsBannerVisible(Config.App.AATKitPlacement placement)
		{
			if (this.bannerVisible.ContainsKey(placement))
			{
				return this.bannerVisible[placement];
			}
			else
			{
				return false;
			}
		}

		public void EnableBanner(Config.App.AATKitPlacement placement, AATKitBinding.BannerAlignment bannerAlignment = AATKitBinding.BannerAlignment.TopCenter)
		{
			if (this.sessionStarted)
			{
				if(ProgressStorage.Instance.GetChapter() <= 1 && ProgressStorage.Instance.GetUnlockedChapter() <= 1)
				{
					if (!IsBannerVisible(placement))
					{
						// The first show of a placement starts auto-reload; later shows, after
						// DisableBanner, only attach it to the view again.
						if (!IsInitialized(placement))
						{
							AATKitBinding.StartPlacementAutoReload(placement.ToString());
							this.initializedPlacements.Add(placement);
						}
						else
						{
							AATKitBinding.AddPlacementToView(placement.ToString());
						}

						// Visibility must be set first, because SetBannerAlignment ignores banners
						// not marked visible.
						this.bannerVisible[placement] = true;
						this.SetBannerAlignment(placement, bannerAlignment);
					}
				}
			}
		}

		public void DisableBanner(Config.App.AATKitPlacement banner)
		{
			if (this.sessionStarted)
			{
				if (IsBannerVisible(banner))
				{
					AATKitBinding.RemovePlacementFromView(banner.ToString());
					this.bannerVisible[banner] = false;
				}
			}
		}

		public void SetBannerAlignment(Config.App.AATKitPlacement banner, AATKitBinding.BannerAlignment bannerAlignment)
		{
			if (this.sessionStarted)
			{
				if (IsBannerVisible(banner))
				{
					AATKitBinding.SetPlacementAlignment(banner.ToString(), bannerAlignment);
				}
			}
		}

		/// <summary>
		/// This only reloads the placement; OnHaveAd calls ShowPlacement once the SDK reports a
		/// fullscreen ad.
		/// </summary>
		public void EnableInterstitial(Config.App.AATKitPlacement interstitial)
		{
			if (this.sessionStarted)
			{
				if(ProgressStorage.Instance.GetChapter() <= 1 && ProgressStorage.Instance.GetUnlockedChapter() <= 1)
				{
					AATKitBinding.ReloadPlacement(interstitial.ToString());
				}
			}
		}

		/* SDK EVENTS */
		#region SDK Events
			public void OnHaveAd(string placementName)
			{

				// The name is parsed back to the enum to find its size, and a name missing from
				// the config map makes the dictionary lookup throw. Non-fullscreen placements get
				// a TopCenter alignment, while fullscreen ones are shown at once.
				if(Config.App.aatkitPlacements[Parse.StringToEnum<Config.App.AATKitPlacement>(placementName)] != AATKitBinding.PlacementSize.Fullscreen)
				{
					// Do a default alignment to avoid a rendering problem that caused no advertisement from showing up in banner
					AATKitBinding.SetPlacementAlignment(placementName, AATKitBinding.BannerAlignment.TopCenter);
				}
				else
				{
					AATKitBinding.ShowPlacement(placementName);
				}
				
				if (AppManager.Instance.GetEnvironment() != Config.General.environments.Production)
				{
					Debug.Log("onHaveAd event: " + placementName);
				}
			}

			public void OnNoAd(string placementName)
			{
				// These callbacks only log, and only outside production.
				if (AppManager.Instance.GetEnvironment() != Config.General.environments.Production)
				{
					Debug.Log("onNoAd event: " + placementName);
				}
			}

			public void OnPauseForAd(string placementName)
			{
				if (AppManager.Instance.GetEnvironment() != Config.General.environments.Production)
				{
					Debug.Log("onPauseForAd event: " + placementName);
				}
			}

			public void OnResumeAfterAd(string placementName)
			{
				if (AppManager.Instance.GetEnvironment() != Config.General.environments.Production)
				{
					Debug.Log("onResumeAfterAd event: " + placementName);
				}
			}

			public void OnShowingEmpty(string placementName)
			{
				if (AppManager.Instance.GetEnvironment() != Config.General.environments.Production)
				{
					Debug.Log("onShowingEmpty event: " + placementName);
				}
			}

			public void OnOrientationChange(string orientation)
			{
				if (AppManager.Instance.GetEnvironment() != Config.General.environments.Production)
				{
					Debug.Log("onOrientationChange event: " + orientation);
				}
			}
		#endregion SDK Events
	#endregion Public Methods
}
