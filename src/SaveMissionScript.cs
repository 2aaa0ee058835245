using UnityEngine;

/**
* This Script is placed on the save button and triggers the holder save function
*
* @category    ClassroomScene
* @package     MapEditor
*/

public class SaveMissionScript : MonoBehaviour {


	/**
	 * save button function that triggers the map save
	 * 
	 */
	public void SaveMission() {

		// save mission
		Singleton<MapEditorManager>.Instance.SaveMap();
			
	}

}
