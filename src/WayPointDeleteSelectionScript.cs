using UnityEngine;

/**
* This Script is placed on a button for giving choice which waypoint should be deleted.
*
* @category    ClassroomScene
* @package     MapEditor
*/

public class WayPointDeleteSelectionScript : MonoBehaviour {
	
	/**
	 * contains the uiLabel object
	 * @var GameObject
	 */
	public GameObject buttonLabel;
	
	/**
	 * contains the uiLabel
	 * @var UILabel
	 */
	UILabel uiLabel;

	/**
	 * contains the waypoint maptile object
	 * @var GameObject
	 */
	GameObject wayPointMapTile;
	
	/**
	 * contains the waypoint object
	 * @var GameObject
	 */
	GameObject wayPoint;
	

	void Awake () {
		// buttonLabel must carry a UILabel before SetWayPointIndex is called.
		uiLabel = buttonLabel.GetComponent<UILabel>();
	}
	
	/**
	 * Set the waypoint that should be deleted
	 * 
	 */
	public void SetWayPoint(GameObject wayPointToDelete) {
		wayPoint = wayPointToDelete;
	}
	
	/**
	 * Set the maptile that the waypoint is attached to
	 * 
	 */
	public void SetWayPointMapTile(GameObject wayPointMapTile) {
		this.wayPointMapTile = wayPointMapTile;
	}
	
	/**
	 * Set the index of the waypoint for the label
	 * 
	 */
	public void SetWayPointIndex(float index) {
		
		uiLabel.text = index.ToString();
		
	}
	
	
	/**
	 * Button logic that starts delete action
	 * 
	 */
	public void OnClickButton() {
		// Deletion goes through the manager's current teacher, which WayPointDeleteScript sets
		// before the buttons are shown.
		Singleton<WayPointManager>.Instance.DeleteWayPointByCoordinate(wayPointMapTile, wayPoint);
	}
	
	

}
