using System.Collections.Generic;
using UnityEngine;

/**
 * This class imports the data for the teacher character
 */
public class XMLTeacherImporter : CCMonoBehaviour
{

    // UUID of the teacher
    private string teacherUUID = null;

    /// <summary>
    /// All teacher maps are keyed by teacherUUID, so SetTeacherUUID must be called before any other
    /// setter for that teacher.
    /// </summary>
    private Dictionary<string, Vector2> techerPosition = new Dictionary<string, Vector2> ();

    // teacher skill (only for classroom missions)
    private Dictionary<string, Config.TeacherSkills.uuids> teacherSkill = new Dictionary<string, Config.TeacherSkills.uuids> ();

    // viewfocus that the teacher sees at the beginning of a level
    private Dictionary<string, int> techerStartViewFocus = new Dictionary<string, int> ();

    // defines the identification for each teacher instance
    // key-value pairs for type and tag
    private Dictionary<string, Dictionary<string, string>> techerIdentification = new Dictionary<string, Dictionary<string, string>> ();

    // teacher start direction is only used in classroom level
    protected Dictionary<string, string> teacherDirection = new Dictionary<string, string> ();

    //way the teacher moves 
    private Dictionary<string, List<Vector2>> waypoints = new Dictionary<string, List<Vector2>> ();

    // actions he does on the way
    private Dictionary<string, List<Vector4>> actionEvents = new Dictionary<string, List<Vector4>> ();

    // and the corresponding speeds
    private Dictionary<string, List<float>> moveSpeedList = new Dictionary<string, List<float>> ();

    // viewdata contains how much of the teachers view is displayed at the submitted point (relevant for chapter 1)
    private Dictionary<string, List<Dictionary<string, int>>> actionViewDataList = new Dictionary<string, List<Dictionary<string, int>>> ();
    // relevant for classromm chapters
    private Dictionary<string, List<string>> actionTypeList = new Dictionary<string, List<string>> ();
    // time before the teacher does something
    private Dictionary<string, int> timeBeforeAction = new Dictionary<string, int> ();

    // used for textblocks for classroom missions
    private Dictionary<string, List<string>> speachBubbleTextList = new Dictionary<string, List<string>>();

    // used for classroom missions selects a style for the text to speak
    private Dictionary<string, List<string>> textEffectList = new Dictionary<string, List<string>>();


    #region XMLCharacter


    // Singleton 
    private static XMLTeacherImporter instance = null;
    /// <summary>
    /// Cached scene lookup; stays null while no XMLTeacherImporter is in the scene, and every
    /// caller must handle that.
    /// </summary>
    public static XMLTeacherImporter Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType(typeof(XMLTeacherImporter)) as XMLTeacherImporter;
            }
            return instance;
        }
    }

    #endregion
    #region setup methods
    /// <summary>
    /// Overwrites the current key only; earlier teachers' entries stay in the dictionaries.
    /// </summary>
    public void SetTeacherUUID(string uuid)
    {
        teacherUUID = uuid;
    }

    /**
     * Sets identifier for teacher instance such as it´s type
     */
    public void SetTeacherIdentifier(string tag, string type)
    {
        // With teacherUUID still null, ContainsKey throws ArgumentNullException, so a UUID must be
        // set first.
        if (!techerIdentification.ContainsKey(teacherUUID))
        {
            // Stores type and tag under fixed keys "type" and "tag" for lookup by those names.
            Dictionary<string, string> charIds = new Dictionary<string, string>();
            charIds.Add("type", type);
            charIds.Add("tag", tag);
            techerIdentification.Add(teacherUUID, charIds);
        }
    }

    /**
     * Sets the direction of the teacher before he reaches his first waypoint (only classroom)
     * 
     * @param teacherDirectionValue Direction string e.g. up, left, right, nw-right
     */
    public void SetTeacherDirection(string teacherUUID, string teacherDirectionValue)
    {
        if (!teacherDirection.ContainsKey(teacherUUID))
        {
            teacherDirection.Add(teacherUUID, teacherDirectionValue);
        }
    }

    /**
     * Sets teachers start position and view focus
     * 
     * @param position Vector2 containing x and y coordinates
     * @param startViewFocus Int value for x, y or z axes in TeacherView
     */
    public void SetPositionData(Vector2 position, int startViewFocus)
    {
        // Position and view focus are checked separately, so one can be set even when the other
        // already exists.
        if (!this.techerPosition.ContainsKey(teacherUUID))
        {
            this.techerPosition.Add(teacherUUID, position);
        }
        if (!this.techerStartViewFocus.ContainsKey(teacherUUID))
        {
            this.techerStartViewFocus.Add(teacherUUID, startViewFocus);
        }
    }

    /**
     * Sets teacher skill (only for classroom)
     */
    public void SetSkill(Config.TeacherSkills.uuids teacherSkill)
    {
        // First skill per teacher wins; repeats are ignored.
        if (!this.teacherSkill.ContainsKey(teacherUUID))
        {
            this.teacherSkill.Add(teacherUUID, teacherSkill);
        }
    }

    /**
     * Sets a list of waypoints the teacher will move along
     * 
     * @param waypointList Vector2 positions to move to during the game
     */
    public void SetWaypoint(List<Vector2> waypointList)
    {
        if (!waypoints.ContainsKey(teacherUUID))
        {
            waypoints.Add(teacherUUID, waypointList);
        }
    }

    /**
     * Sets a list of actions the teacher will execute during the game
     * 
     * @param actionEventList Vector4 values describing each action
     */
    public void SetAction(List<Vector4> actionEventList)
    {
        // Actions, waypoints and speeds live in separate maps keyed the same way; their lists are
        // stored as given with no length check.
        if (!actionEvents.ContainsKey(teacherUUID))
        {
            actionEvents.Add(teacherUUID, actionEventList);
        }

    }

    /**
     * Sets a list of move speed values the teacher will pass on the way
     * 
     * @param moveSpeedList List of speed values 
     */
    public void SetMoveSpeed(List<float> moveSpeedList)
    {
        if (!this.moveSpeedList.ContainsKey(teacherUUID))
        {
            this.moveSpeedList.Add(teacherUUID, moveSpeedList);
        }

    }

    /**
     * Sets a list of text blocks the teacher will say (classroom only)
     */
    public void SetSpeachBubbleText(List<string> textList)
    {
        // Text blocks pair with SetTextEffect entries by position, so both lists should be
        // supplied in matching order.
        if (!speachBubbleTextList.ContainsKey(teacherUUID))
        {
            speachBubbleTextList.Add(teacherUUID, textList);
        }
    }
    /**
     * Sets the corresponding effects for text blocks from above
     */
    public void SetTextEffect(List<string> effectList)
    {
        if (!textEffectList.ContainsKey(teacherUUID))
        {
            textEffectList.Add(teacherUUID, effectList);
        }
    }

    /**
     * Sets the view data (that defines which part out of the whole room is visible) for that NPC (chapter 1)
     * 
     * @param actionViewDataList List of dictionaries containing the view values
     */
    public void SetActionViewData(List<Dictionary<string, int>> actionViewDataList)
    {
        if (!this.actionViewDataList.ContainsKey(teacherUUID))
        {
            this.actionViewDataList.Add(teacherUUID, actionViewDataList);
        }

    }
    /**
     * Sets the transition type for that NPC
     * 
     * @para actionTypeList List with the transition type
     */
    public void SetActionTypeList(List<string> actionTypeList)
    {
        if (!this.actionTypeList.ContainsKey(teacherUUID))
        {
            this.actionTypeList.Add(teacherUUID, actionTypeList);
        }

    }
    /**
     * Sets time before next action
     * 
     * @param timeBeforeAction actual time in seconds
     */
    public void SetTimeBeforeAction(int timeBeforeAction)
    {
        // Whole seconds only, since the value is an int.
        if (!this.timeBeforeAction.ContainsKey(teacherUUID))
        {
            this.timeBeforeAction.Add(teacherUUID, timeBeforeAction);
        }

    }
    #endregion
    #region get methods
    /// <summary>
    /// Getters return the live dictionaries, so callers share and can mutate the stored data.
    /// </summary>
    public Dictionary<string, Vector2> GetPositionData()
    {
        return techerPosition;
    }
    public Dictionary<string, Config.TeacherSkills.uuids> GetSkillData()
    {
        return teacherSkill;
    }
    public Dictionary<string, Dictionary<string, string>> GetTeacherIdentification()
    {
        return techerIdentification;
    }
    public Dictionary<string, List<Vector2>> GetWaypoints()
    {
        return waypoints;
    }

    public Dictionary<string, List<Vector4>> GetActions()
    {
        return actionEvents;
    }

    public Dictionary<string, List<float>> GetMoveSpeedList()
    {
        return moveSpeedList;
    }

    public Dictionary<string, List<Dictionary<string, int>>> GetActionViewDataList()
    {
        return actionViewDataList;
    }

    public Dictionary<string, List<string>> GetActionTypeList()
    {
        return actionTypeList;
    }

    public Dictionary<string, int> GetTimeBeforeAction()
    {
        return timeBeforeAction;
    }
    public Dictionary<string, int> GetStartViewFocus()
    {
        return techerStartViewFocus;
    }

    public Dictionary<string, List<string>> GetSpeachBubbleTexts()
    {
        return this.speachBubbleTextList;
    }

    public Dictionary<string, List<string>> GetTextEffectList()
    {
        return textEffectList;
    }

    public Dictionary<string, string> GetTeacherDirection()
    {
        return this.teacherDirection;
    }
    #endregion
}
