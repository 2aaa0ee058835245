/*
 * Registers the device for push notifications through the GCM plugin and reports the registration
 * id to the Iris directory service. Awake initializes GCM, installs the message, registration and
 * error callbacks, and starts registration. Update polls on devices until GCM reports a
 * registration, then runs RegisteredCallback once as a coroutine. That coroutine posts the token
 * and locale with Basic authentication and sets deviceRegistered when the request succeeds.
 * RegisterForNotification does the same for a raw byte token, sent as hex to a device-token path.
 */
using System.Collections;
using UnityEngine;
using System;

public class IrisManager : Singleton<IrisManager>
{
    
    private string _text = "(null)"; //Our sample object just keeps the last message
    
    //Our notification message       
    private static Action<string> cs;
    
    //Was device registered?
    private bool deviceRegistered;
    //GCM Registration Id
    private string registrationIDGCM = String.Empty;
    private bool requestStarted = false;
	
    void Awake()
    {
        // The object survives scene loads, so the callbacks installed below keep a live receiver.
        DontDestroyOnLoad(cachedGameObject);
        //Init
        GCM.Initialize();
        
        //Set actions
        //Set notification message action
        
        GCM.SetMessageCallback(delegate(System.Collections.Generic.Dictionary<string, object> table)
                               {
            //Set notification message callback call
            GCM.ShowToast("Cheats 4 Hire");
            // Each incoming message replaces _text with one "key=value" line per payload entry.
            _text = "Message: " + Environment.NewLine;
            foreach( string s in table.Keys )
            {
                _text += s + "=" + table[s] + Environment.NewLine;
            }
        }
        );
	
        //Set registration action
        GCM.SetRegisteredCallback(delegate(string registrationId) { 
            // Update later overwrites this with GCM.GetRegistrationId before sending.
            registrationIDGCM = registrationId; 
        }
        );
        //Set error action
        GCM.SetErrorCallback(delegate(string error) {
            Debug.Log("Register-Error: " + error);
        }
        );
        
        GCM.Register(new string[]{"YOUR_GCM_SENDER_ID"});	
    }
    
    void Update()
    {
        if(!Application.isEditor)
        {

            // requestStarted is set right after the coroutine starts and nothing here resets it,
            // so at most one request is sent per run, whether or not it succeeds.
            if (!deviceRegistered && !requestStarted && GCM.IsRegistered() )  {
                registrationIDGCM = GCM.GetRegistrationId ();
                StartCoroutine(RegisteredCallback(registrationIDGCM));
                requestStarted = true;
            }
        }
    }
    
	
    //--------Iris-------//
    public IEnumerator RegisteredCallback(String token)
    {
        WWWForm form = new WWWForm();
        
        //set header
        Hashtable headers = form.headers;
        // HTTP Basic credentials: the ASCII bytes of "user:secret" encoded as Base64 and prefixed
        // with "Basic ".
        string base64Auth= System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("YOUR_API_USER:" + "YOUR_API_SECRET"));
        headers["Method"] = "POST";
        headers["Authorization"] = "Basic " + base64Auth;
        headers["Accept"] = "applicaton/json";
        // Local time with its UTC offset, formatted as day name, day, month name, year and time.
        headers["Date"] = DateTime.Now.ToString("ddd, dd MMM yyyy HH:mm:ss zzz");
        
        string hexToken = token;
        form.AddField("alias",hexToken);
        // The current Unity language is mapped to a locale key through Config; a language missing
        // from that map throws KeyNotFoundException.
        string langKey = Config.Language.languageUnityToLanguageKey [SettingsStorage.Instance.GetLanguage()];
        form.AddField("locale",langKey);
        
        // The token is sent both as the "alias" form field and as the last path segment.
        WWW request = new WWW("https://iris.example/api/gcm_tokens/" + hexToken, form.data, headers);
        yield return request;
        // A null or empty error string counts as success.
        if(request.error == null || request.error == string.Empty){
            deviceRegistered = true;
        }
    }
    
    /* Register device at the Iris directory service
    * token = id of a device like device token */
    public IEnumerator RegisterForNotification(byte[] token)
    {
        WWWForm form = new WWWForm();
        
        //set header
        Hashtable headers = form.headers;
        string base64Auth= System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("YOUR_API_USER:" + "YOUR_API_SECRET"));
        headers["Method"] = "POST";
        headers["Authorization"] = "Basic " + base64Auth;
        headers["Accept"] = "applicaton/json";
        headers["Date"] = DateTime.Now.ToString("ddd, dd MMM yyyy HH:mm:ss zzz");
        
        // Each byte becomes two hex digits with the dashes removed: bytes 0x1A, 0x2B give "1A-2B",
        // then "1A2B".
        string hexToken = BitConverter.ToString(token).Replace("-", string.Empty);
        form.AddField("alias",hexToken);
        string langKey = Config.Language.languageUnityToLanguageKey [SettingsStorage.Instance.GetLanguage()];
        form.AddField("locale",langKey);
        
        WWW request = new WWW("https://iris.example/api/device_tokens/" + hexToken, form.data, headers);
        yield return request;
        // Unlike RegisteredCallback, only a null error counts as success here.
        if(request.error == null){
            deviceRegistered = true;
        }
    }
    
}
