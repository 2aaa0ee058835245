using UnityEngine;

/**
* This Script is placed on a button to show or hide decorations.
*
* @category    ClassroomScene
* @package     MapEditor
*/

public class DecorationShowScript : MonoBehaviour {
	
	
	/**
	 * Contains for the show status
	 * @var bool
	 */
	bool showStatus = true;
	
	
	/**
	 * shows all decoration objects on maptiles
	 * 
	 */
	public void DecorationShow() {
		
		// logic regarding the state of the object
		if( !showStatus ) {
			// Each press flips the state. The first press hides decorations, because the state
			// starts as shown.
			showStatus = true;
			Singleton<ObjectManager>.Instance.ShowAllDecoration(true);
			
		} else {
			showStatus = false;
			Singleton<ObjectManager>.Instance.ShowAllDecoration(false);
		}

	}
	
}
