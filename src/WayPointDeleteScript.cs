using UnityEngine;

/**
* This Script is placed on a button relate to the gameobject (parent is object) and sets the state for waypoint deletion.
*
* @category    ClassroomScene
* @package     MapEditor
*/

public class WayPointDeleteScript : MonoBehaviour {
	
	/**
	 * entity object of the waypoint delete state
	 * @var GameObject
	 */
	public GameObject wayPointTeacherObject;

	
	// set state to delete
	void OnClick() {

		// set clickmanager state
		Singleton<ClickManager>.Instance.SetState(ClickManager.states.WaypointDeleting, string.Empty, true);

		// set current teacher for waypoint manager
		Singleton<WayPointManager>.Instance.SetTeacher(wayPointTeacherObject);
		
		// reset map status for all maptiles and update waypoint count status
		Singleton<ClickManager>.Instance.ResetMaptTileStatus();
	}

}
