using UnityEngine;
using System.Collections.Generic;

/**
 * This class imports general data for levels, like size and objects
 */
public class XMLLevelImporter : Singleton<XMLLevelImporter>
{
    // name of the level
    private string levelName;
    // setting of the level (e. g. cheaterrsclub or classroom)
    private string levelSetting;
    // width of the map
    private int levelWidth;
    // height of the map
    private int levelHeight;
    // width of the traversable tile array
    private int placesWidth;
    // height of the traversable tile array
    private int placesHeight;
    // defines the timer for the missions
    private float levelTimer;
    // difficulty for that mission
    private Config.Mission.difficulty levelDifficulty;
    // actual category for that mission
    private Config.Mission.types levelCategory;
    // chapter for that mission
    private int levelChapter;

    /// <summary>
    /// Plain setters overwrite the previous value, so the last level loaded determines what the
    /// getters return.
    /// </summary>
    public void SetLevelName(string levelName)
    {
        this.levelName = levelName;
    }
    public void SetLevelSetting( string levelSetting)
    {
        this.levelSetting = levelSetting;
    }

    public void SetLevelWidth(int levelWidth)
    {
        this.levelWidth = levelWidth;
    }

    public void SetLevelHeight(int levelHeight)
    {
        this.levelHeight = levelHeight;
    }

    public void SetLevelPlacesWidth(int placesWidth)
    {
        this.placesWidth = placesWidth;
    }

    public void SetLevelPlacesHeight(int placesHeight)
    {
        this.placesHeight = placesHeight;
    }

    /// <summary>
    /// Stored as given; no check for zero or negative timer values.
    /// </summary>
    public void SetMissionTimer( float timer )
    {
        levelTimer = timer;
    }
    public void SetMissionDifficulty( Config.Mission.difficulty difficulty )
    {
        levelDifficulty = difficulty;
    }
    public void SetMissionCategory( Config.Mission.types category )
    {
        levelCategory = category;
    }
    public void SetMissionChapter( int chapter )
    {
        levelChapter = chapter;
    }

    // returns a Dictionary containing values for x and y
    public Dictionary<string, int> GetLevelFieldAmount()
    {
        Dictionary<string,int> levelFieldAmount = new  Dictionary<string, int>();
        levelFieldAmount.Add("x", levelWidth);
        levelFieldAmount.Add("y", levelHeight);
        return levelFieldAmount;
    }

    // returns a Dictionary containing values for x and y
    public Dictionary<string, int> GetPlacesFieldAmount()
    {
        Dictionary<string,int> placesFieldAmount = new Dictionary<string, int>();
        placesFieldAmount.Add("x", placesWidth);
        placesFieldAmount.Add("y", placesHeight);
        return placesFieldAmount;
    } 
    public string GetLevelSetting()
    {
        return this.levelSetting;
    }


    public Config.Mission.difficulty GetLevelDifficulty()
    {
        return this.levelDifficulty;
    }
    public Config.Mission.types GetLevelCategory()
    {
        return this.levelCategory;
    }
    public int GetMissionChapter()
    {
        return this.levelChapter;
    }
    public float GetMissionTimer()
    {
        return this.levelTimer;
    }
    public string GetLevelName()
    {
        return levelName;
    }
}
