using System.Collections.Generic;
using UnityEngine;

/**
 * This importer class imports target values for both slackers in classroom mission. 
 * It basically sets the properties for test points and the behaviour when it should be shown.
 */
public class XMLTargetImporter : XMLCharacterImporter
{

    /// <summary>
    /// Keyed by characterUUID from the base class, so that UUID must be set before these setters
    /// run.
    /// </summary>
    private Dictionary<string, List<List<Dictionary<Config.Classroom.testPointCategories, int>>>> testPointNeeds = new Dictionary<string, List<List<Dictionary<Config.Classroom.testPointCategories, int>>>>();
    private Dictionary<string, float> timeBeforeShow = new Dictionary<string, float>();

    #region XMLCharacter

    // singleton 
    private static XMLTargetImporter instance = null;
    /// <summary>
    /// Lazily looks up the scene instance once and caches it; returns null if none exists in the
    /// scene.
    /// </summary>
    public static XMLTargetImporter Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType(typeof(XMLTargetImporter)) as XMLTargetImporter;
            }
            return instance;
        }
    }

    #endregion
    #region set up methods
    /**
     * Sets the test point needs necessary before show (only for slacker target)
     * 
     * @param testData Lists with the needed test points per category
     */
    public void SetTestPointNeeds(List<List<Dictionary<Config.Classroom.testPointCategories, int>>> testData)
    {


        // First value per character wins; later test point needs for the same UUID are ignored.
        if (!this.testPointNeeds.ContainsKey(characterUUID))
        {
            this.testPointNeeds.Add(characterUUID, testData);
        }

    }
    /**
     * Sets time before slacker position will be evaluated after testpoints are reached
     * 
     * @param timeBeforeShow time in seconds before the target will be put into waiting loop
     */
    public void SetTimeBeforeShow(float timeBeforeShow)
    {
        // Ignores a repeated UUID, keeping the first delay read.
        if (!this.timeBeforeShow.ContainsKey(characterUUID))
        {
            this.timeBeforeShow.Add(characterUUID, timeBeforeShow);
        }

    }
	#endregion
    #region get methods
    /**
     * Returns a Dictionary with testpoint needs
     */
    public Dictionary<string, List<List<Dictionary<Config.Classroom.testPointCategories, int>>>> GetTestPointNeeds()
    {

        return testPointNeeds;
    }
    /**
     * Returns dictionary with timeBeforeShow
     */
    public Dictionary<string, float> GetTimeBeforeShow()
    {
        return timeBeforeShow;
    }

    #endregion
}
