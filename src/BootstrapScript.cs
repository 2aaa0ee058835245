/*
 * Sends any scene started directly through the bootstrap scene when no AppManager exists yet,
 * keeping that scene in the static startScene.
 */
using UnityEngine;

public class BootstrapScript : CCMonoBehaviour
{
    public static Config.Scene.uuids startScene = Config.Scene.bootstrap;

    void Awake()
    {
        if (Helper.GetCurrentScene() != Config.Scene.uuids.Bootstrap)
        {
            startScene = Helper.GetCurrentScene();

            if (FindObjectOfType(typeof(AppManager)) == null)
            {
                Application.LoadLevel(Config.Scene.bootstrap.ToString());
            }
        }
    }
}
