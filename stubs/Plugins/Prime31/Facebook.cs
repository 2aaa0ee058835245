// Stand-in for the Prime31 Facebook plug-in (Facebook, FacebookCombo, FacebookManager,
// FacebookMeResult, Prime31.P31Error). A sign-in service that is not rebuilt: the session is never
// valid, a login fails at once (loginFailedEvent, raised synchronously) and a profile request
// answers with an error. Each call is logged; nothing is sent anywhere.
using System;
using System.Collections.Generic;
using Prime31;
using UnityEngine;

namespace Prime31
{
	public class P31Error
	{
		private readonly string message;

		public P31Error(string message) {
			this.message = message;
		}

		public override string ToString() {
			return message;
		}
	}
}

public static class FacebookCombo
{
	public static void init() {
		Debug.Log("FacebookCombo.init");
	}

	public static bool isSessionValid() {
		return false;
	}

	public static void loginWithReadPermissions(string[] permissions) {
		Debug.Log("FacebookCombo.loginWithReadPermissions " + string.Join(", ", permissions ?? new string[0]));
		FacebookManager.LoginFailed(new P31Error("Facebook sign-in is not available"));
	}

	public static void logout() {
		Debug.Log("FacebookCombo.logout");
	}

	public static void showDialog(string dialogType, Dictionary<string, string> parameters) {
		Debug.Log("FacebookCombo.showDialog " + dialogType);
	}
}

public static class FacebookManager
{
	public static event Action sessionOpenedEvent;
	public static event Action<P31Error> loginFailedEvent;

	internal static void LoginFailed(P31Error error) {
		loginFailedEvent?.Invoke(error);
	}

	/// <summary>No handlers: for a test that starts anew.</summary>
	internal static void ClearHandlers() {
		sessionOpenedEvent = null;
		loginFailedEvent = null;
	}
}

public class Facebook
{
	public static readonly Facebook instance = new Facebook();

	/// <summary>Asks for the signed-in user's profile; no one is signed in.</summary>
	public void getMe(Action<string, FacebookMeResult> completionHandler) {
		Debug.Log("Facebook.getMe");
		completionHandler?.Invoke("Not signed in to Facebook", null);
	}
}

public class FacebookMeResult
{
	public string name;
}
