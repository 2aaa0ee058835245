// Stand-in for the Kontagent analytics plug-in's binding: each call is logged, nothing is sent.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Every call only writes a log line and sends nothing; sessionStarted merely follows startSession
/// and stopSession.
/// </summary>
public static class KontagentBinding
{
	/// <summary>Whether a session is running (startSession until stopSession).</summary>
	internal static bool sessionStarted;

	public static void startSession(string apiKey, bool testMode, string senderId, bool enableAcquisitionTracking, string customId, string apiServer, string fbAppId, string accountId, bool debugMode) {
		Debug.Log("KontagentBinding.startSession");
		sessionStarted = true;
	}

	public static void stopSession() {
		Debug.Log("KontagentBinding.stopSession");
		sessionStarted = false;
	}

	public static void sendDeviceInformation(Dictionary<string, string> optionalParams) {
		Debug.Log("KontagentBinding.sendDeviceInformation");
	}

	public static void applicationAdded(Dictionary<string, string> optionalParams) {
		Debug.Log("KontagentBinding.applicationAdded");
	}

	public static void customEvent(string eventName, Dictionary<string, string> optionalParams) {
		string fields = optionalParams == null ? "" : string.Join(", ", optionalParams.Select(p => p.Key + "=" + p.Value));
		Debug.Log("KontagentBinding.customEvent " + eventName + " {" + fields + "}");
	}

	public static void revenueTracking(int value, Dictionary<string, string> optionalParams) {
		Debug.Log("KontagentBinding.revenueTracking " + value);
	}
}
