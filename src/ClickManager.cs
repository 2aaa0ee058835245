/*
 * Drives mouse interaction in the map editor as a small state machine. Start picks the status
 * label, using the cheaters-club one when the render manager reports that map, and then enters
 * Idle. SetState stores the mode, shows it on the label and makes map objects transparent for
 * non-Idle modes. While not Idle, Update raycasts from the mouse every frame. A left click on a
 * MapTile places or moves an object, or sets or deletes a waypoint, then restores opacity and
 * clears the highlight. Without a click, hovering highlights the tiles in objectMapTileList, which
 * ResetMaptTileStatus later clears.
 */
using UnityEngine;

public class ClickManager : Singleton<ClickManager>{

	/// <summary>
	/// Update only acts on ObjectPlacement, ObjectMovement, WaypointDrawing and WaypointDeleting;
	/// in Idle it does no raycast at all.
	/// </summary>
	public enum states{Idle, ObjectPlacement, ObjectMovement, WaypointDrawing, WaypointDeleting, ObjectEdit};
	public GameObject statusLableObjectCheatersClub;
	public GameObject statusLableObject;

	//Privates
	private ClickManager.states currentState;
	/// <summary>
	/// Compared by instance ID in Update, so the highlight is only rebuilt when the cursor reaches
	/// a different tile, not every frame.
	/// </summary>
	private GameObject lastMapTile;
	/// <summary>
	/// Tiles currently set to MovementTarget; stays null until the first hover.
	/// </summary>
	private System.Collections.Generic.List<MapTileScript> objectMapTileList;
	private UILabel statusLable;

	void Start () {

		statusLable = statusLableObject.GetComponent<UILabel>();

		// The default label is assigned first and only replaced for a cheaters-club map.
		if(Singleton<MapEditorRenderManager>.Instance.IsCheatersClubMap()){
			statusLable = statusLableObjectCheatersClub.GetComponent<UILabel>();
		}

		// statusLable must already be set here, because SetState writes its text.
		SetState(ClickManager.states.Idle);
	}

	public void SetState(ClickManager.states status, string additionalStateText = "", bool transparency = true){
		currentState = status;
		// For example, SetState(WaypointDrawing, "A") shows "WaypointDrawing A"; with the default
		// empty text the label ends in a space.
		statusLable.text = ""+currentState.ToString()+" "+additionalStateText;

		// Transparency is only switched on here, and Update switches it off after a click; Idle or
		// transparency false leave it as it is.
		if(status != ClickManager.states.Idle && transparency){
			Singleton<ObjectManager>.Instance.SetTransparencyOfMapObjects(true);
		}
	}

	void Update () {

		if(currentState != ClickManager.states.Idle){

			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo;

			if(Physics.Raycast (ray, out hitInfo, Mathf.Infinity)){

				if(Input.GetMouseButtonDown(0)){
				
					// The three click branches are separate ifs, but at most one matches because
					// currentState holds a single value.
					if(hitInfo.collider.tag == "MapTile"){

						if(currentState == ClickManager.states.ObjectPlacement || currentState == ClickManager.states.ObjectMovement){

							MapTileScript mts = hitInfo.collider.gameObject.GetComponent<MapTileScript>();
							// The map index is handed over first, since the placement and move
							// calls below receive only the coordinate.
							Singleton<ObjectManager>.Instance.SetCurrentMapTileMapIndex(mts.GetMapIndex());
							
							if(currentState == ClickManager.states.ObjectPlacement){
								Singleton<ObjectManager>.Instance.SetObjectToCoordinate(mts.GetCoordinate());
							}else{
								Singleton<ObjectManager>.Instance.MoveObjectToCoordinate(mts.GetCoordinate());
							}

							// currentState is not changed after a click, so the same mode stays
							// active until SetState is called again.
							Singleton<ObjectManager>.Instance.SetTransparencyOfMapObjects(false);
							ResetMaptTileStatus();
						}
					}

					if(hitInfo.collider.tag == "MapTile" && currentState == ClickManager.states.WaypointDrawing){

						Singleton<WayPointManager>.Instance.SetWayPointToCoordinate(hitInfo.collider.gameObject);
						Singleton<ObjectManager>.Instance.SetTransparencyOfMapObjects(false);
						ResetMaptTileStatus();
					}

					if(hitInfo.collider.tag == "MapTile" && currentState == ClickManager.states.WaypointDeleting){

						MapTileScript mts = hitInfo.collider.gameObject.GetComponent<MapTileScript>();

						// A tile holding more than one waypoint lets WayPointManager offer a
						// choice; otherwise the tile's waypoint is deleted directly.
						if(mts.GetWayPointCount() > 1){
							Singleton<WayPointManager>.Instance.ShowDeleteableWayPoints(hitInfo.collider.gameObject);
						}else{
							Singleton<WayPointManager>.Instance.DeleteWayPointByCoordinate(hitInfo.collider.gameObject);
						}

						Singleton<ObjectManager>.Instance.SetTransparencyOfMapObjects(false);
						ResetMaptTileStatus();
					}

				}else{


					if(hitInfo.collider.tag == "MapTile"){

						// Hover highlighting covers placement, movement and drawing only;
						// WaypointDeleting shows none.
						if(currentState == ClickManager.states.ObjectPlacement || currentState == ClickManager.states.ObjectMovement || currentState == ClickManager.states.WaypointDrawing){

							bool runStatus = false;

							if(lastMapTile != null){

								if(hitInfo.collider.gameObject.GetInstanceID() != lastMapTile.gameObject.GetInstanceID()){

									// The old highlight is cleared before objectMapTileList is
									// replaced, so no stale tiles stay marked.
									for(int i = 0; i < objectMapTileList.Count; i++){
										objectMapTileList[i].SetStatus(MapTileScript.status.None);
									}

									lastMapTile = hitInfo.collider.gameObject;
									runStatus = true;
								}

							}else{
								lastMapTile = hitInfo.collider.gameObject;
								runStatus = true;
							}

							if(runStatus){

								MapTileScript mts = hitInfo.collider.gameObject.GetComponent<MapTileScript>();

								if(currentState != ClickManager.states.WaypointDrawing){
									// For objects the highlight is every field ObjectManager
									// reports as blocked for this coordinate and map index; for
									// waypoints it is just the hovered tile.
									objectMapTileList = Singleton<ObjectManager>.Instance.GetObjectBlockedFields(mts.GetCoordinate(), mts.GetMapIndex());
								}else{
									System.Collections.Generic.List<MapTileScript> scriptList =  new System.Collections.Generic.List<MapTileScript>();
									scriptList.Add(mts);
									objectMapTileList = scriptList;
								}

								for(int i = 0; i < objectMapTileList.Count; i++){
									objectMapTileList[i].SetStatus(MapTileScript.status.MovementTarget);
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// The list and lastMapTile are kept, so hovering the same tile again shows no highlight until
	/// the cursor moves to another tile.
	/// </summary>
	public void ResetMaptTileStatus(){
		if(objectMapTileList != null){
			for(int i = 0; i < objectMapTileList.Count; i++){
				objectMapTileList[i].SetStatus(MapTileScript.status.None);
			}
		}
	}
}
