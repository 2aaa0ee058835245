/*
 * Holds the desk object shown when this character leaves its seat, naming its sprite after the
 * character's uuid; SetEmptyPlaceObject must run before the object is shown or hidden.
 */
using UnityEngine;

public class EmptyCheaterPlaceScript : CCMonoBehaviour {
	public Config.Character.uuids uuid;
	private GameObject emptyPlaceObject;

	public void SetEmptyPlaceObject(GameObject emptyPlace) {
		emptyPlaceObject = emptyPlace;
		emptyPlaceObject.GetComponent<UISprite>().spriteName = "ClassroomEmptyDesk" + uuid;
	}

	public void SetEmptyPlaceStatus(bool status) {
		emptyPlaceObject.SetActive(status);
	}

	public GameObject GetEmptyCharacterPlace() {
		return emptyPlaceObject;
	}
}
