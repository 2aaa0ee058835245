using UnityEngine;

/// <summary>
/// One selectable character in the placement menu.
/// </summary>
public class PlacementMenuPeace : CCMonoBehaviour {

	private bool 						disabled = false;

	private GameObject					characterPrefab;
	public Config.Character.uuids		uuid = Config.Character.uuids.Cheerleader;
	private UISprite					uiSprite;

	void Awake() {
		uiSprite = GetComponent<UISprite>();
		// The prefab is loaded from "Prefabs/Classroom/<uuid>"; the uuid must be set in the
		// inspector before Awake runs.
		characterPrefab = (GameObject)Resources.Load("Prefabs/Classroom/" + uuid);

	}

	public void Execute() {
		PlaceManager.Instance.SetCharacterToPlace(characterPrefab);

		// Places the character only when a target exists; otherwise only the character to place is
		// set.
		if(PlaceManager.Instance.GetTargetObject() != null) {
			PlaceManager.Instance.PlaceCharacterToCoordinate(PlaceManager.Instance.GetTargetPositionScript().GetMapCoordinate(), PlaceManager.Instance.GetTargetObject());
		}
	}

	/// <summary>
	/// Set command to disable. Will be set if the character was already placed somewhere.
	/// </summary>
	public void Disable() {
		// Can be called before Awake runs on an inactive object, so the sprite is fetched here
		// when it is missing.
		if(uiSprite == null) {
			uiSprite = GetComponent<UISprite>();
		}
		disabled = true;
		uiSprite.color = Color.gray;
	}

	/// <summary>
	/// Sets the command to enable. Will be set when the menu will be opend again.
	/// </summary>
	public void Enable() {
		if(uiSprite == null) {
			uiSprite = GetComponent<UISprite>();
		}
		disabled = false;
		uiSprite.color = Color.white;
	}

	/// <summary>
	/// Determines whether character in this piece of menu is disabled.
	/// </summary>
	/// <returns><c>true</c> if this instance is disabled; otherwise, <c>false</c>.</returns>
	public bool IsDisabled() {
		return disabled;
	}
}
