// Stand-in for the GCM push plug-in. There is no push server, so the device never registers:
// IsRegistered stays false and no callback is ever called. Each call is logged.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class GCM
{
	internal static Action<Dictionary<string, object>> messageCallback;
	internal static Action<string> registeredCallback;
	internal static Action<string> errorCallback;

	public static void Initialize() {
		Debug.Log("GCM.Initialize");
	}

	public static void SetMessageCallback(Action<Dictionary<string, object>> callback) {
		messageCallback = callback;
	}

	public static void SetRegisteredCallback(Action<string> callback) {
		registeredCallback = callback;
	}

	public static void SetErrorCallback(Action<string> callback) {
		errorCallback = callback;
	}

	public static void Register(string[] senderIds) {
		Debug.Log("GCM.Register " + string.Join(", ", senderIds ?? new string[0]) + ": no push server, not registered");
	}

	public static bool IsRegistered() {
		return false;
	}

	public static string GetRegistrationId() {
		return string.Empty;
	}

	public static void ShowToast(string message) {
		Debug.Log("GCM.ShowToast " + message);
	}
}
