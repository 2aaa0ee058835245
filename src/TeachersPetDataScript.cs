using UnityEngine;

/**
* This Script is placed on a teachers pet object.
*
* @category    ClassroomScene
* @package     MapEditor
*/

public class TeachersPetDataScript : MonoBehaviour {

	/**
	 * contains the teacherPet type
	 * @var enum
	 */
	public Config.MapEditor.teacherPetTypes type;
	
	/**
	 * contains the view direction value from
	 * @var int
	 */
	public int viewDirectionFrom;
	
	/**
	 * contains the view direction value to
	 * @var int
	 */
	public int viewDirectionTo;
	
	/**
	 * contains the view direction focus value
	 * @var int
	 */
	public int viewDirectionFocus;
	
	/**
	 * contains the time between action value from
	 * @var int
	 */
	public int timeBetweenActionFrom;
	
	/**
	 * contains the time between action value to
	 * @var int
	 */
	public int timeBetweenActionTo;
	
	/**
	 * contains the time before action value from
	 * @var int
	 */
	public int timeBeforeActionFrom;
	
	/**
	 * contains the time before action value to
	 * @var int
	 */
	public int timeBeforeActionTo;
	
	/**
	 * contains the action duration value from
	 * @var int
	 */
	public int actionDurationFrom;
	
	/**
	 * contains the action duration value to
	 * @var int
	 */
	public int actionDurationTo;
	
	/**
	 * contains the view speed
	 * @var int
	 */
	public int viewSpeed;

	/**
	 * contains the test points for category A
	 * @var int
	 */
	public int categoryAPoints;
	
	/**
	 * contains the test points for category B
	 * @var int
	 */
	public int categoryBPoints;
	
	/**
	 * contains the test points for category C
	 * @var int
	 */
	public int categoryCPoints;

	/**
	 * contains the uiTexture
	 * @var UITexture
	 */
	UITexture uiTexture;


	void Awake () {
		uiTexture = GetComponent<UITexture>();
	}
	


	/**
	 * Sets the teachers pet image on object creation
	 * 
	 */
	public void SetCharacterType(Config.MapEditor.teacherPetTypes characterType) {

		if(type != characterType) {
			type = characterType;
		}
		
		// The path is the same resolution-based texture path used by the other character scripts.
		Texture imageToLoad = (Texture)Resources.Load("Textures/Animation/" + AppManager.Instance.GetResolution() + "/" + type.ToString() + "/" + type.ToString() + "01");

		uiTexture.mainTexture = imageToLoad;
	}
	
	
	/**
	 * update logic of the loaded prefab
	 * 
	 */
	void Update () {

		// update sprite
		if(uiTexture.mainTexture.name != type.ToString() + "01") {
			SetCharacterType(type);
		}

	}


}
