/*
 * Static utilities that keep no state of their own. They cover mouse raycasts on the game layer
 * that match a tag, setting a box collider's depth, and loading XML text assets from Resources.
 * They also build pluralized amount text through the language manager, read the current scene and
 * a Unix timestamp, run an A* path over the isometric map grid, and derive a mission grade. Each
 * method reads Camera.main, Resources or singleton managers when it is called.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using System.Collections.Generic;
using System;

public class Helper {

    /// <summary>
    /// Gets the instance id by raycast.
    /// </summary>
    /// <returns>The instance id by raycast.</returns>
    /// <param name="tag">Tag.</param>
    public static int GetInstanceIdByRaycast(string tag)
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // RaycastAll returns every game-layer collider on the ray in no guaranteed order, so the
        // loop compares all tagged hits instead of taking the first.
        RaycastHit[] hits = Physics.RaycastAll(ray, Mathf.Infinity, Config.Layer.game);
        // A default RaycastHit has a null collider, which marks that no tagged hit has been chosen
        // yet.
        RaycastHit hit = new RaycastHit();

        foreach (RaycastHit h in hits)
        {
            // check hitted tag
            if (h.collider.gameObject.tag == tag)
            {
                // find the first collectable floating under mouse pointer
                if (hit.collider == null || hit.collider.gameObject.GetComponent<AnimationScript>().GetAnimationTexture().depth < h.collider.gameObject.GetComponent<AnimationScript>().GetAnimationTexture().depth)
                {
                    // Keeps the tagged hit with the highest animation texture depth, so between
                    // depths 2 and 5 the depth-5 object wins; every tagged object on the ray needs
                    // an AnimationScript, because its texture is read without a check.
                    hit = h;
                }
            }
        }
        // if something was hitted
        if (hit.collider != null)
        {
            // get the instance id
            return hit.collider.GetInstanceID();
        }

        return 0;
    }

    /// <summary>
    /// Hit by raycast.
    /// </summary>
    /// <returns><c>true</c> if object hitted {string}; otherwise, <c>false</c>.</returns>
    /// <param name="tag">Tag.</param>
    public static bool HitByRaycast(string tag)
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit[] hits = Physics.RaycastAll(ray, Mathf.Infinity, Config.Layer.game);
        foreach (RaycastHit h in hits)
        {
            // check hitted tag
            if (h.collider.gameObject.tag == tag)
            {
                // Any tagged hit is enough here; unlike the id lookup, depths are not compared.
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Adjusts the size of the collider.
    /// </summary>
    /// <param name="collider">Collider.</param>
    /// <param name="size">Size.</param>
    public static void AdjustColliderSize(Collider collider, float size)
    {
        // The caller must pass a BoxCollider, since the as cast yields null for any other collider
        // type.
        BoxCollider bc = collider as BoxCollider;
        Vector3 goTempColViewSize = bc.size;

        goTempColViewSize.z = size;

        // Vector3 is a struct, so the size is copied, its z depth is changed, and the copy is
        // assigned back.
        bc.size = goTempColViewSize;
    }

    /// <summary>
    /// Gets the xml.
    /// </summary>
    /// <returns>The xml.</returns>
    /// <param name="filePath">File path.</param>
    public static XmlDocument GetXml(string filePath)
    {
        XmlDocument xmlDocument = new XmlDocument();
        // Resources.Load takes a path under a Resources folder without the extension; a missing or
        // non-text asset gives null and is reported as a UnityException.
        TextAsset directoryXml = Resources.Load(filePath) as TextAsset;
        if (directoryXml == null)
        {
            throw new UnityException("XML file not found: " + filePath);
        }
        xmlDocument.LoadXml(directoryXml.text);

        return xmlDocument;
    }

    /// <summary>
    /// Gets the xml directory.
    /// </summary>
    /// <returns>The xml directory.</returns>
    /// <param name="filePath">File path.</param>
    public static Dictionary<string,XmlDocument> GetXmlDirectory(string filePath)
    {
        // Each loaded asset must be a TextAsset holding valid XML; results are keyed by asset
        // name, so two assets with the same name make Add throw.
        UnityEngine.Object[] directory = Resources.LoadAll(filePath);
        Dictionary<string,XmlDocument> documentDictionary = new Dictionary<string,XmlDocument>();

        foreach (UnityEngine.Object o in directory)
        {
            TextAsset directoryXml = o as TextAsset;
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(directoryXml.text);
            documentDictionary.Add(o.name,xmlDocument);
        }

        return documentDictionary;
    }

    /// <summary>
    /// Gets the amount text. 
    /// The translation key contains the current language group and the amount key.
    /// </summary>
    /// <returns>The amount text.</returns>
    /// <param name="amount">Amount.</param>
    /// <param name="languageTranslationKey">Language translation key.</param>
    public static string GetAmountText(int amount, string languageTranslationKey)
    {
        // The key must contain a colon and splits into a group and a singular word. For G:Apple,
        // amount 0 looks up G:NoApples with no number, 1 gives "1 " plus the text of G:Apple, and
        // 3 gives "3 " plus the text of G:Apples; negative amounts also take the plural branch.
        string[] languageKeys = languageTranslationKey.Split(':');
        string group = languageKeys[0];
        string language = languageKeys[1];

        string result;

        if(amount == 0)
        {
            language = "No" + language + "s";
            result = Singleton<LanguageManager>.Instance.GetText(group + ':' + language);
        }
        else if(amount == 1)
        {
            result = amount + " " + Singleton<LanguageManager>.Instance.GetText(group + ':' + language);
        }
        else 
        {
            language = language + "s";
            result = amount + " " + Singleton<LanguageManager>.Instance.GetText(group + ':' + language);
        }

        return result;
    }

    public static Config.Scene.uuids GetCurrentScene()
    {
        // The loaded scene name must match a member of Config.Scene.uuids.
        return Parse.StringToEnum<Config.Scene.uuids>(Application.loadedLevelName);
    }

    public static int GetTimeStamp()
    {
        TimeSpan t = DateTime.UtcNow - new DateTime(1970, 1, 1);
        // Gives whole seconds since the Unix epoch in UTC; the cast drops any fractional second.
        int timestamp = (int)t.TotalSeconds;
        return timestamp;
    }

    public static ArrayList GetMapTilePath(Vector2 startCoordinate, Vector2 targetCoordinate)
    {
        int xMax = (int) Singleton<ClassroomRendererManager>.Instance.GetMap("Map").GetMapFieldAmounts().x;
        int zMax = (int) Singleton<ClassroomRendererManager>.Instance.GetMap("Map").GetMapFieldAmounts().y;

        // Create grid data
        Singleton<MapGridManagerIso>.Instance.SetGridData(xMax, zMax);
        // The grid is rebuilt on every call from the map's field counts, with the map's y count
        // used as the z extent, before both coordinates are looked up in its index list.
        Singleton<MapGridManagerIso>.Instance.Initialize(null);

        // Read Index List
        int startID = Singleton<MapGridManagerIso>.Instance.GetCoordinateIndexList()[startCoordinate];
        int targetID = Singleton<MapGridManagerIso>.Instance.GetCoordinateIndexList()[targetCoordinate];

        MapNode start = new MapNode(Singleton<MapGridManagerIso>.Instance.GetGridCellCenter(startID));
        MapNode target = new MapNode(Singleton<MapGridManagerIso>.Instance.GetGridCellCenter(targetID));

        return MapAStar.FindPath(start, target);
    }

    public static Config.Mission.grades GetGrade(ClassroomManager.status status)
    {
        // Checks run in order. A game-over status gives F whatever the points are, then two
        // detention points give C and one gives B. Any other point count falls through to the
        // timer, where a done fraction of 0.5 gives A and 0.7 gives A+.
        if (status == ClassroomManager.status.GameOverDetention || status == ClassroomManager.status.GameOverTime)
        {
            return Config.Mission.grades.F;
        }
        else if (Singleton<DetentionPointsManager>.Instance.GetDetentionPoints() == 2)
        {
            return Config.Mission.grades.C;
        }
        else if (Singleton<DetentionPointsManager>.Instance.GetDetentionPoints() == 1)
        {
            return Config.Mission.grades.B;
        }
        else if (Singleton<ClassroomManager>.Instance.timerScript.GetPercentageDone() <= 0.6f)
        {
            return Config.Mission.grades.A;
        }
        else
        {
            return Config.Mission.grades.APlus;
        }
    }
}
