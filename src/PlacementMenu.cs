using UnityEngine;
using System.Collections.Generic;

public class PlacementMenu : CCMonoBehaviour {

	public List<PlacementMenuPeace>				placementMenuPieceList;
	private bool 								opened;

	void Update() {
		// Taps are handled only while the touch state is CheaterPlacement.
		if(TouchStateManager.Instance.IsCurrentState(TouchStateManager.states.CheaterPlacement)) {
			if(Input.GetMouseButtonDown(0)) {
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				//only hit the PlacementMenu
				if(Physics.Raycast(ray, out hit, Mathf.Infinity, Config.Layer.game) && (hit.collider.tag == "PlacementMenu" || hit.collider.tag == "EmptyPlace")) {
					PlacementMenuPeace placementMenuPeace = hit.collider.GetComponent<PlacementMenuPeace>();
					// A disabled piece or a hit with no piece plays the "Denied" sound and leaves
					// the menu open.
					if(placementMenuPeace != null && placementMenuPeace.IsDisabled() == false) {
						placementMenuPeace.Execute();
						Close();
					}
					else {
						MasterAudio.FireCustomEvent("Denied");
					}
				}
				//close the menu unless an other character is selected
				else if((!TutorialManager.Instance.IsInTutorial() && (hit.collider == null || !hit.collider.CompareTag("PartyMember"))) ||
						(TutorialManager.Instance.IsInTutorial() && TutorialManager.Instance.IsStep("1_3_5"))) {
					Close();
				}
			}
		}
	}

	/// <summary>
	/// Opens the PlacementMenu on the given position.
	/// </summary>
	/// <param name="position">Position.</param>
	public void Open(Vector3 position, Config.Character.uuids targetObjectUuid) {
		// Play Sound
		MasterAudio.FireCustomEvent("MissionPreparationCharacterSelection");

		// Tutorial notification
		if(TutorialManager.Instance.IsInTutorial()) {
			TutorialManager.Instance.SetActionDone(Config.Tutorial.actionNames.TutorialCharSelectionOpened);
		}

		// Set parameter
		transform.position = position;
		// Piece states are set before the menu is activated, so no stale state shows.
		SetMenuPieceStates(targetObjectUuid);
		gameObject.SetActive(true);
		opened = true;
	}

	/// <summary>
	/// Sets the state of the menu piece. If character is already placed on the position, set it to disable.
	/// </summary>
	/// <param name="targetObjectUuid">Target object uuid.</param>
	private void SetMenuPieceStates(Config.Character.uuids targetObjectUuid) {
		// The piece for the target character is greyed out and all the others are enabled again.
		for(int i=0; i<placementMenuPieceList.Count; i++) {
			if(placementMenuPieceList[i].uuid == targetObjectUuid) {
				placementMenuPieceList[i].Disable();
			}
			else {
				placementMenuPieceList[i].Enable();
			}
		}
	}

	/// <summary>
	/// Closes the character selection.
	/// </summary>
	public void Close() {
		gameObject.SetActive(false);
		opened = false;
	}

	/// <summary>
	/// Determines whether this instance is opened.
	/// </summary>
	/// <returns><c>true</c> if this instance is opened; otherwise, <c>false</c>.</returns>
	public bool IsOpened() {
		return opened;
	}
}
