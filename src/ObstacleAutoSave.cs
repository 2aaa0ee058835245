using UnityEngine;

/**
* This Script decorate obstacle objects to handle the automatic instantiation.
*
* @category    ClassroomScene
* @package     MapEditor
*/

public class ObstacleAutoSave : MonoBehaviour {

	/**
	 * contains delay check time interval
	 * @var float
	 */
	float checkDelay;


	/**
	 * contains a flag to deactivate the auto save
	 * @var bool
	 */
	bool isAutomaticallyInstantiate = true;
		

	
	void Awake () {
		// Registration waits 2 seconds after creation, so the object's position is read once it
		// has settled.
		checkDelay = Time.time + 2f;
	}


	/**
	 * update logic to check the position state
	 * 
	 */
	void Update () {

		// checkDelay set to 0 marks the registration as done, so it happens at most once.
		if(isAutomaticallyInstantiate && checkDelay <= Time.time && checkDelay != 0) {
			checkDelay = 0;

			// save objects positon to manager
			Singleton<ObstacleManager>.Instance.AddRoomObject(new Vector2(transform.localPosition.x, transform.localPosition.y), gameObject, gameObject.name);
		}
		
	}
	
	
	/**
	 * sets the state of the auto save flag
	 * 
	 */
	public void SetAutoSaveState(bool state) {
		isAutomaticallyInstantiate = state;
	}
	
}
