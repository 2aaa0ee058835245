using UnityEngine;

/**
* This Script is placed on a button to show or hide way point marker.
*
* @category    ClassroomScene
* @package     MapEditor
*/

public class WayPointShowScript : MonoBehaviour {

	/**
	 * contains the show status
	 * @var bool
	 */
	bool showStatus = true;


	/**
	 * shows all waypoint objects on maptiles
	 * 
	 */
	public void WayPointShow() {
		
		// logic regarding the state of the object
		if( !showStatus ) {
			// Each press flips the state. The first press hides waypoints, because the state
			// starts as shown.
			showStatus = true;
			Singleton<WayPointManager>.Instance.ShowAllWayPoints(true);
		
		} else {
			showStatus = false;
			Singleton<WayPointManager>.Instance.ShowAllWayPoints(false);
		}
		
	}

}
