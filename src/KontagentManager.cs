/*
 * Wraps the Kontagent analytics binding. StartSession opens a session once, using the API key for
 * the current app environment. StopSession closes it, and FireEvent sends custom events only while
 * a session is open. All three do nothing in the editor, while TrackRevenue calls the binding
 * without these checks.
 */
using UnityEngine;
using System.Collections.Generic;

public class KontagentManager : Singleton<KontagentManager>
{
	
	/// <summary>
	/// Guards against starting twice or stopping a session that was never started.
	/// </summary>
	private bool sessionStarted;

	void Awake()
	{
        DontDestroyOnLoad(cachedGameObject);
    }

	public void StartSession()
	{
		if( !Application.isEditor && sessionStarted == false )	{

            string kontagentAppKey = null;
            // The key is looked up by the current AppManager environment.
            kontagentAppKey = Config.App.androidKontagentApiKey[AppManager.Instance.GetEnvironment()];

			KontagentBinding.startSession(kontagentAppKey, false, null, true, null, null, null, null, false);
			KontagentBinding.sendDeviceInformation(null);
			KontagentBinding.applicationAdded(null);		
			// Set only after the start calls, so a later StartSession call is ignored until
			// StopSession clears it.
			sessionStarted = true;
		}
    }

	public void StopSession()
	{
		if( !Application.isEditor && sessionStarted == true )	{
			KontagentBinding.stopSession();
			sessionStarted = false;
		}
    }

	public void FireEvent( string eventName, string st1, string st2, string st3="", string level="", string value="" )
	{
		if( !Application.isEditor && sessionStarted == true && eventName != null )	{
			Dictionary<string,string> customVariables = new Dictionary<string,string>();
			// Empty fields are left out of the event: FireEvent("x", "a", "", level: "3") sends
			// only st1 and l.
			if( st1 != string.Empty ) {
				customVariables.Add("st1",st1);
			}
			if( st2 != string.Empty ) {
				customVariables.Add("st2",st2);
			}
			if( st3 != string.Empty ) {                
				customVariables.Add("st3",st3);
			}
			if( level != string.Empty ) {                
				customVariables.Add("l",level);
			}
			if( value != string.Empty ) {                
				customVariables.Add("v",value);
			}
			KontagentBinding.customEvent(eventName, customVariables);
        }
    }
    
    public void TrackRevenue(float value)
    {
        // Converts to hundredths and truncates when casting to int, so 2.5 is sent as 250.
        value = value * 100;
        KontagentBinding.revenueTracking((int)value, null);
    }
	
}
