/*
 * Wraps Facebook login and sharing through the Prime31 plugin. FacebookLogin stores the caller's
 * handler, then either starts a read-permission login or, if a session and the logged-in flag both
 * exist, requests the profile at once. On a login, the session-opened event sets the flag and
 * requests the profile with the stored handler. Logout clears the flag so the next FacebookLogin
 * starts a fresh login.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Prime31;

public class ShareManager : Singleton<ShareManager>
{
	private bool initialized = false;
	private bool facebookLoggedIn = false;
	private string facebookExecutePublishMethod;
	/// <summary>
	/// Kept between FacebookLogin and the session-opened event, so a second FacebookLogin call
	/// replaces a handler still waiting on login.
	/// </summary>
	private Action<string, FacebookMeResult> facebookExternalCompletionHandler;
	
	/// <summary>
	/// Constructor
	/// </summary>
	public ShareManager()
	{
	}

	private void Awake()
	{
		DontDestroyOnLoad(cachedGameObject);
	}
	
	public void Initialize()
	{
		initialized = true;
		
		FacebookCombo.init();
		
	}
	
	private void OnEnable()
	{
		FacebookManager.sessionOpenedEvent += FacebookLoginSucceeded;
		FacebookManager.loginFailedEvent += FacebookLoginFailed;
	}
	
	private void OnDisable()
	{
		// Unsubscribing stops the static plugin events from calling this component while it is
		// disabled.
		FacebookManager.sessionOpenedEvent -= FacebookLoginSucceeded;
		FacebookManager.loginFailedEvent -= FacebookLoginFailed;
	}


	public void FacebookLogin(Action<string, FacebookMeResult> completionHandler)
	{
		facebookExternalCompletionHandler = completionHandler;
		// Facebook Me Logged out
		if(!FacebookCombo.isSessionValid() && !facebookLoggedIn)
		{
			FacebookCombo.loginWithReadPermissions(Config.Share.facebookLoginPermissions);
		}
		// Facebook Me Logged in
		else if(FacebookCombo.isSessionValid() && facebookLoggedIn)
		{
			Facebook.instance.getMe(facebookExternalCompletionHandler);
		}
		else // Should never happen
		{
			Debug.Log("Should never happen!");
		}
	}
	
	private void FacebookLoginSucceeded()
	{
		
		// The flag check keeps a repeated session-opened event from requesting the profile twice.
		if(FacebookCombo.isSessionValid() && !facebookLoggedIn)
		{
			facebookLoggedIn = true;
			Facebook.instance.getMe(facebookExternalCompletionHandler);
		}
	}

	public void FacebookShowDialog(Dictionary<string,string> parameters)
	{
		FacebookCombo.showDialog("stream.publish", parameters);
	}

	private void FacebookLoginFailed(P31Error error)
	{
		Debug.Log("Facebook login failed");
		Debug.Log(error);
	}

	public void Logout()
	{
		FacebookCombo.logout();
		facebookLoggedIn = false;
	}
}
