using UnityEngine;
using System.Collections.Generic;

/**
* This Script is placed on an ingame object that is editable in front of the MapEditor.
*
* @category    ClassroomScene
* @package     MapEditor
*/

public class ObjectEditScript : MonoBehaviour {

	/**
	 * contains the edit button state, true - displayed | false - hidden
	 * @var bool
	 */
	bool isSelected = false;

	/**
	 * contains the delete button
	 * @var GameObject
	 */
	public GameObject deleteButton;
	
	/**
	 * contains the move button
	 * @var GameObject
	 */
	public GameObject moveButton;
	
	/**
	 * contains the waypoint place button
	 * @var GameObject
	 */
	public GameObject wayPointButton;

	/**
	 * contains the waypoint delete button
	 * @var GameObject
	 */
	public GameObject wayPointDeleteButton;


	/**
	 * activates the hiding and showing states of the edit buttons
	 * 
	 */
	void OnClick() {

		// A second click on the same object closes its buttons and returns the editor to idle.
		if(isSelected) {
			isSelected = false;
			
			// hide edit buttons
			SetEditButtonState(false);

			// reset state in cm to idle
			Singleton<ClickManager>.Instance.SetState(ClickManager.states.Idle, string.Empty, true);

			// reset map status for all maptiles and update waypoint count status
			Singleton<ClickManager>.Instance.ResetMaptTileStatus();
						
		} else {
			// Other objects are closed after this one opens, so only one object shows edit buttons
			// at a time.
			isSelected = true;
			
			// show edit buttons
			SetEditButtonState(true);
			
			// close all other edit buttons, when the click is ok
			CloseOtherObjectEditButtons();
			
			// set state in ClickManager
			Singleton<ClickManager>.Instance.SetState(ClickManager.states.ObjectEdit, gameObject.name, false);
		}

	}


	/**
	 * closes the edit buttons of all other objects on screen
	 * 
	 */
	void CloseOtherObjectEditButtons() {
		
		// get instance map
		Dictionary<int, GameObject> instanceMap = Singleton<ObjectManager>.Instance.GetInstanceMap();
		
		// loop through all available objects
		foreach(KeyValuePair<int, GameObject> element in instanceMap) {
			
			// skip this object
			if(element.Key != gameObject.GetInstanceID()) {
				// Every object in the instance map is assumed to carry an ObjectEditScript.
				ObjectEditScript editScript = element.Value.GetComponent<ObjectEditScript>();
				
				// set every other map editor object to inactive 
				editScript.SetObjectEditState(false);
				
			}
		}
		
	}


	/**
	 * set the object edit state
	 * 
	 */
	public void SetObjectEditState(bool state) {

		if(state) {

			isSelected = true;
			SetEditButtonState(true);
		} else {
			isSelected = false;
			SetEditButtonState(false);
		}

	}
	
	
	/**
	 * set the state of the edit buttons on or off
	 * 
	 */
	public void SetEditButtonState(bool state) {

		// set buttons to state
		if(deleteButton != null) {
			deleteButton.SetActive(state);
		}
		
		if(moveButton != null) {
			moveButton.SetActive(state);
		}
		
		if(wayPointButton != null) {
			wayPointButton.SetActive(state);
		}

		if(wayPointDeleteButton != null) {
			wayPointDeleteButton.SetActive(state);
		}

	}
	

}
