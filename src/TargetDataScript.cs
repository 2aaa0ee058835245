using UnityEngine;
using Config;


/**
* This Script is placed on a target object.
*
* @category    ClassroomScene
* @package     MapEditor
*/

public class TargetDataScript : MonoBehaviour {


	/**
	 * contains the needs for unlocking target in format: 1|A:1#B:12
	 * @var string
	 */
	public string needs = "1|A:1#B:12|C:1";

	/**
	 * contains the time in seconds before target appears
	 * @var float
	 */
	public float timeBeforeShowing;
	
	/**
	 * contains the target type
	 * @var enum
	 */
	public MapEditor.targetTypes type;
	

	/**
	 * contains the uiTexture
	 * @var UITexture
	 */
	UITexture uiTexture;
	
	
	
	/// <summary>
	/// Needs format is "index|Cat:points#Cat:points", as read by
	/// MapEditorHelper.ParseNeedStringToList.
	/// </summary>
	void Awake () {
		uiTexture = GetComponent<UITexture>();
	}


	
	/**
	 * Sets the target image on object creation
	 * 
	 */
	public void SetCharacterType(MapEditor.targetTypes characterType) {
		
		if(type != characterType) {
			type = characterType;
		}
		
		Texture imageToLoad = (Texture)Resources.Load("Textures/Animation/" + AppManager.Instance.GetResolution() + "/" + type.ToString() + "/" + type.ToString() + "01");
		
		uiTexture.mainTexture = imageToLoad;
	}

	
	/**
	 * sets the parameter with the points needed to unlock
	 * 
	 */
	public void SetNeeds(string needs)
	{
		this.needs = needs;
	}

	/**
	 * sets the parameter to set the time before the target appears
	 * 
	 */
	public void SetTimeBeforeShowing(float time)
	{
		timeBeforeShowing = time;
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
