// Stand-in for the AATKit ad plug-in's binding. Ads are not rebuilt: each call is logged and the
// placements made are kept; no ad ever loads, so the plug-in never calls back (OnHaveAd etc.).
using System.Collections.Generic;
using UnityEngine;

public static class AATKitBinding
{
	public enum BannerAlignment {
		TopCenter
	}

	public enum PlacementSize {
		Banner,
		Fullscreen
	}

	/// <summary>The placements made, by name, with their size.</summary>
	internal static readonly Dictionary<string, PlacementSize> placements = new Dictionary<string, PlacementSize>();
	/// <summary>The placements currently added to the view.</summary>
	internal static readonly HashSet<string> shown = new HashSet<string>();

	public static void Init(string callbackObjectName) {
		Debug.Log("AATKitBinding.Init " + callbackObjectName);
	}

	public static void InitWithTestMode(string callbackObjectName, int testAppId) {
		Debug.Log("AATKitBinding.InitWithTestMode " + callbackObjectName + " " + testAppId);
	}

	public static void SetDebugEnabled() {
		Debug.Log("AATKitBinding.SetDebugEnabled");
	}

	public static void CreatePlacement(string placementName, PlacementSize size) {
		Debug.Log("AATKitBinding.CreatePlacement " + placementName + " " + size);
		placements[placementName] = size;
	}

	public static void StartPlacementAutoReload(string placementName) {
		Debug.Log("AATKitBinding.StartPlacementAutoReload " + placementName);
		shown.Add(placementName);
	}

	public static void AddPlacementToView(string placementName) {
		Debug.Log("AATKitBinding.AddPlacementToView " + placementName);
		shown.Add(placementName);
	}

	public static void RemovePlacementFromView(string placementName) {
		Debug.Log("AATKitBinding.RemovePlacementFromView " + placementName);
		shown.Remove(placementName);
	}

	public static void SetPlacementAlignment(string placementName, BannerAlignment alignment) {
		Debug.Log("AATKitBinding.SetPlacementAlignment " + placementName + " " + alignment);
	}

	public static void ReloadPlacement(string placementName) {
		Debug.Log("AATKitBinding.ReloadPlacement " + placementName);
	}

	public static void ShowPlacement(string placementName) {
		Debug.Log("AATKitBinding.ShowPlacement " + placementName);
	}
}
