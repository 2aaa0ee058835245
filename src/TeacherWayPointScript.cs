using UnityEngine;

/**
* This Script is placed on a teacher way point object.
*
* @category    ClassroomScene
* @package     MapEditor
*/

public class TeacherWayPointScript : MonoBehaviour {


	/**
	 * contains the type of action on waypoint
	 * @var enum
	 */
	public Config.Map.teacherWayPointAction teacherWayPointAction;

	/**
	 * contains the coordinates for the way points
	 * @var Vector2
	 */
	public Vector2 coordinate = new Vector2(0,0);

	/**
	 * contains the index number of the waypoint
	 * @var float 
	 */
	public float wayPointIndex;
	
	/**
	 * contains the speed of the teacher on waypoint path
	 * @var float
	 */
	public float moveSpeed = 0.15f;

	/**
	 * contains the stand view focus
	 * @var int
	 */
	public int standViewFocus;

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
	 * contains the ui label
	 * @var UILabel
	 */
	UILabel uiLabel;
	

	
	void Awake () {
		// cached uiLabel
		uiLabel = GetComponent<UILabel>();
		// Depth 10 keeps the index label drawn above the tile.
		uiLabel.depth = 10;
	}


	/**
	 * Set the Coordinate of the debug waypoint to offset the position
	 * 
	 */
	public void SetWayPointCoordinate(Vector2 mapTileCoordinate) {
		coordinate = mapTileCoordinate;
	}


	/**
	 * Set the index of the debug waypoint label
	 * 
	 */
	public void SetWayPointIndex(float index) {
		uiLabel.text = index.ToString();
		wayPointIndex = index;
	}
	
	
	
	/**
	 * update logic of the loaded prefab
	 * 
	 */
	void Update () {
		// The label is kept in sync when wayPointIndex is changed directly rather than through
		// SetWayPointIndex.
		if(uiLabel.text != wayPointIndex.ToString()) {
			uiLabel.text = wayPointIndex.ToString();
		}
	}

}
