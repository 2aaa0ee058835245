using UnityEngine;

/**
* This Script is placed on a button relate to the gameobject (parent is object) and sets the state for object deletion.
*
* @category    ClassroomScene
* @package     MapEditor
*/

public class DeleteObjectScript : MonoBehaviour {


	/**
	 * entity object of the selected deletable game object
	 * @var GameObject
	 */
	public GameObject deleteableObject;
	
	/**
	 * type of object to delete
	 * @var enum default objectType.RoomObject
	 */
	public ObjectManager.objectType objectType = ObjectManager.objectType.RoomObject;


	/**
	 * activates the delete state
	 * 
	 */
	void OnClick() {
		// The object type defaults to a room object and must be set in the inspector for other
		// kinds.
		Singleton<ObjectManager>.Instance.RemoveObject( objectType, deleteableObject);
	}
	
}
