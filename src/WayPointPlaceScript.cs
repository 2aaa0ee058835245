using UnityEngine;

/**
* This Script is placed on a button relate to the gameobject (parent is object) and sets the state for waypoint placement.
*
* @category    ClassroomScene
* @package     MapEditor
*/

public class WayPointPlaceScript : MonoBehaviour {

	/**
	 * entity object of the waypoint place state
	 * @var GameObject
	 */
	public GameObject wayPointTeacherObject;


	/// <summary>
	/// This flag is per button, so placing on one teacher and clicking another teacher's button
	/// starts fresh rather than toggling off.
	/// </summary>
	private bool isSelected;


	/**
	 * activates the waypoint draw state
	 * 
	 */
	void OnClick() {


		// toggle it on and off
		if(isSelected) {

			// set state to idle
			Singleton<ClickManager>.Instance.SetState(ClickManager.states.Idle, string.Empty, true);

			// reset map status for all maptiles and update waypoint count status
			Singleton<ClickManager>.Instance.ResetMaptTileStatus();

			// Set transparency of teachers
			Singleton<ObjectManager>.Instance.SetTransparencyOfMapObjects(false);

			isSelected = false;

		} else {


			Singleton<ClickManager>.Instance.SetState(ClickManager.states.WaypointDrawing, string.Empty, true);

			// The teacher must be set before tiles are clicked, because SetWayPointToCoordinate
			// reads currentTeacher.
			Singleton<WayPointManager>.Instance.SetTeacher(wayPointTeacherObject);


			// Set transparency of teacher
			wayPointTeacherObject.GetComponent<ObjectStatusScript>().SetTransparencyStatus(true);


			isSelected = true;

		}
		
		
	}
		
}
