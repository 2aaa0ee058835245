using UnityEngine;

/**
* This Script is placed on a button relate to the gameobject (parent is object) and sets the state for object movement.
*
* @category    ClassroomScene
* @package     MapEditor
*/

public class MoveObjectScript : MonoBehaviour {


	/**
	 * entity object of the selected moveable game object
	 * @var GameObject
	 */
	public GameObject moveableObject;


	/**
	 * activates the objectMovement state
	 * 
	 */
	void OnClick() {

		// The moved object is faded through ObjectStatusScript, which also disables its collider.
		Singleton<ClickManager>.Instance.SetState(ClickManager.states.ObjectMovement, string.Empty, true);
		Singleton<ObjectManager>.Instance.SetCurrentObjectToMove(moveableObject);
		moveableObject.GetComponent<ObjectStatusScript>().SetTransparencyStatus(true);
	}
	
}
