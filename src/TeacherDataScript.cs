using UnityEngine;

/**
* This Script is placed on a teacher object.
*
* @category    ClassroomScene
* @package     MapEditor
*/

public class TeacherDataScript : MonoBehaviour {

	/**
	 * contains the teacher type
	 * @var enum
	 */	
	public Config.MapEditor.teacherTypes type = Config.MapEditor.teacherTypes.Watchdog;

	/**
	 * contains the time before an action starts
	 * @var float
	 */	
	public float timeBeforeAction;
	
	/**
	 * contains the direction in which the teacher is looking
	 * @var int
	 */	
	public int viewDirection;

	/**
	 * contains the teacher skill string that includes the value id or -1
	 * @var string
	 */	
	public string teacherSkill = string.Empty;

	/**
	 * contains the assigned waypoint color
	 * @var Color
	 */
	public Color wayPointColor;
	
	
	/**
	 * contains the uiTexture
	 * @var UITexture
	 */
	UITexture uiTexture;
	
	
	void Awake () {
		// cached uiTexture
		uiTexture = GetComponent<UITexture>();
		// Runs before any type is set, so a new teacher starts with no skill until
		// SetCharacterType assigns the default.
		SetTeacherSkill(Config.TeacherSkills.uuids.None.ToString());
	}

	/**
	 * Sets the teacher image on object creation
	 * 
	 */
	public void SetCharacterType(Config.MapEditor.teacherTypes characterType) {

		if(type != characterType) {
			// set the type
			type = characterType;
		}
		
		// set the name of the object for better recognition
		name = characterType.ToString();

		// set default teacher skill
		teacherSkill = Config.TeacherSkills.teacherSkillList[characterType][0].ToString();

		// load sprite sheet
		Texture imageToLoad = (Texture)Resources.Load("Textures/Animation/" + AppManager.Instance.GetResolution() + "/" + type.ToString() + "/" + type.ToString() + "01");
		
		uiTexture.mainTexture = imageToLoad;
	}
	
	/**
	 * Sets the teacher skill
	 * 
	 */
	public void SetTeacherSkill(string skill) {
		teacherSkill = skill;
	}

	/**
	 * Sets the time before action
	 * 
	 */
	public void SetTimeBeforeAction(float time) {
		timeBeforeAction = time;
	}

	
	/**
	 * update logic of the loaded prefab
	 * 
	 */
	void Update () {
		// update sprite if value changed
		if(uiTexture.mainTexture.name != type.ToString() + "01") {
			SetCharacterType(type);
		}
	}
}
