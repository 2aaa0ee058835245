using System.Collections.Generic;
using UnityEngine;

/**
 * This importer class imports pet specific properties
 */
public class XMLTeachersPetImporter : XMLCharacterImporter
{

    // viewspeed holds scan velocity value for view swith value
    private float viewSpeed;
    // Diversion time determines how much time the scan animation should display before going back to base dir
    private float diversionTime;
    // ViewData holds the view settings per pet
    private Dictionary<string, Dictionary<string, int>> viewData = new Dictionary<string, Dictionary<string, int>> ();


    // dictionary containing from , to values 
    private Dictionary<string, Dictionary<string, float>> viewDirection = new Dictionary<string, Dictionary<string, float>> ();

    // These two define time for actions the pet performs
    // e.g. time between the pet is scanning two base dirs
    private Dictionary<string, Dictionary<string, float>> timeBetweenAction = new Dictionary<string, Dictionary<string, float>> ();

    // e.g. how much time does the pet need to swith from one base dir to the next one
    private Dictionary<string, Dictionary<string, float>> actionDuration = new Dictionary<string, Dictionary<string, float>> ();

    #region XMLCharacter

    // Singleton 
    private static XMLTeachersPetImporter instance = null;
    /// <summary>
    /// Cached scene lookup, null when no pet importer exists in the scene.
    /// </summary>
    public static XMLTeachersPetImporter Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType(typeof(XMLTeachersPetImporter)) as XMLTeachersPetImporter;
            }
            return instance;
        }
    }

    #endregion
    #region setup methods
    /**
     * Sets view data dictionary (defines how much the pet can see from the map)
     * e.g. diversion to lower or upper part of map
     */
    public void SetViewData(Dictionary<string, int> viewSettings)
    {
        // First view settings per pet win; later ones are ignored.
        if (!viewData.ContainsKey(characterUUID))
        {
            viewData.Add(characterUUID, viewSettings);
        }
    }

    /**
     * Sets view base directions for pet
     * 
     * @param viewDirectionFrom View position from e.g. 0 or 180
     * @param viewDirectionTo View position to e.g. 270 or 360
     */
    public void SetViewDirection(float viewDirectionFrom, float viewDirectionTo)
    {
        // Stored as a from/to pair, e.g. from 0 to 270.
        Dictionary<string, float> viewDir = new Dictionary<string, float>();
        viewDir.Add("from", viewDirectionFrom);
        viewDir.Add("to", viewDirectionTo);

        // Unlike SetViewData, this uses Add without a check and throws if the same pet UUID is set
        // twice.
        viewDirection.Add(characterUUID, viewDir);

    }

    /**
     * Sets time between actions the pet performs
     */
    public void SetTimeBetweenAction(float timeBetweenActionFrom, float timeBetweenActionTo)
    {

        // From/to pair, read as a range for the time between two actions.
        Dictionary<string, float> actionTime = new Dictionary<string, float>();
        actionTime.Add("from", timeBetweenActionFrom);
        actionTime.Add("to", timeBetweenActionTo);

        // Throws on a repeated UUID.
        timeBetweenAction.Add(characterUUID, actionTime);
    }

    /**
     * Sets time the pet needs for each actions
     */
    public void SetActionDuration(float actionDurationFrom, float actionDurationTo)
    {

        Dictionary<string, float> actionTime = new Dictionary<string, float>();
        actionTime.Add("from", actionDurationFrom);
        actionTime.Add("to", actionDurationTo);

        // Throws on a repeated UUID, like SetTimeBetweenAction.
        actionDuration.Add(characterUUID, actionTime);
    }
	#endregion
    #region get methods

    public Dictionary<string, Dictionary<string, int>> GetViewData()
    {
        return viewData;
    }

    public Dictionary<string, Dictionary<string, float>> GetViewDirections()
    {
        return viewDirection;
    }

    public Dictionary<string, Dictionary<string, float>> GetTimeBetweenAction()
    {
        return timeBetweenAction;
    }

    public Dictionary<string, Dictionary<string, float>> GetActionDuration()
    {
        return actionDuration;
    }
	#endregion
}
