using UnityEngine;

/// <summary>
/// Lives across scene changes so that the session flag holds for the whole app run.
/// </summary>
public class MobileAppTrackingManager : Singleton<MobileAppTrackingManager>
{
    bool sessionStarted = false;

    void Awake()
    {
        // make game object invincible >:)
        DontDestroyOnLoad(this.cachedGameObject);
    }

    public void StartSession()
    {
        // Runs at most once per app run and never in the editor, so repeated calls report no
        // duplicate sessions.
        if (!Application.isEditor && !sessionStarted)
        {
            // create variables and set static values
            string matAdvertiserID = string.Empty;
            string matConversionKey = string.Empty;
            matAdvertiserID = "YOUR_MAT_ADVERTISER_ID";
            matConversionKey = "YOUR_MAT_CONVERSION_KEY";


            /// Setup initial parameters, most often, Advertiser ID, Conversion Key, and App-Ids
            MATBinding.Init(matAdvertiserID, matConversionKey);

            // Set app package name if your app doesn't follow the convention of:
            // "com." + Application.companyName + "." + Application.productName
            MATBinding.SetPackageName("com.sybemex.cheats4hire");

            // Set a flag indicating if current user is an existing user or not. Improves install tracking query accuracy.
            if (ProgressStorage.Instance.IsGameStarted())
                MATBinding.SetExistingUser(true);

            // measure the start of a session
            MATBinding.MeasureSession();

            // Set only after the session is measured. Later calls do nothing.
            sessionStarted = true;
        }
    }
}
