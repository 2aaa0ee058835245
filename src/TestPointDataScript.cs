using UnityEngine;

/**
* This Script is placed on a test point object.
*
* @category    ClassroomScene
* @package     MapEditor
*/

public class TestPointDataScript : MonoBehaviour {

	/**
	 * contains the points of the category a
	 * @var int
	 */
	public int categoryAPoints = 0;
	
	
	/**
	 * contains the points of the category b
	 * @var int
	 */
	public int categoryBPoints = 0;
	
	
	/**
	 * contains the points of the category c
	 * @var int
	 */
	public int categoryCPoints = 0;
	
	
	
}
