using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

/**
* This Script is responsible for logical operations on WayPoints in front of the MapEditor.
*
* @category    ClassroomScene
* @package     MapEditor
*/

public class WayPointManager : Singleton<WayPointManager> {
	
	/**
	 * contains the waypoint list
	 * @var wayPointList key = teacherID, value = waypoint list
	 */
	Dictionary<int, Dictionary<int, GameObject>> wayPointList = new Dictionary<int, Dictionary<int, GameObject>>();
	
	/**
	 * contains the waypoint list for reloader
	 * @var wayPointInstanceMap key = model instance id, value = waypoint prefab instance
	 */	
	Dictionary<int, GameObject> wayPointInstanceMap = new Dictionary<int, GameObject>();
	
	/**
	 * contains the mapTile map
	 * @var mapTileRegistry key = maptile instance id, value = waypoints on the maptile
	 */
	Dictionary<int, Dictionary<int, GameObject>> mapTileRegistry = new Dictionary<int, Dictionary<int, GameObject>>();


	/**
	 * contains the current teacher script
	 * @var currentTeacher
	 */
	GameObject currentTeacher;

	/**
	 * contains the delete button list
	 * @var deleteButtonList
	 */
	List<GameObject> deleteButtonList = new List<GameObject>();

	/**
	 * entity object of the waypoint prefab
	 * @var GameObject
	 */
	public GameObject wayPointPrefab;

	/**
	 * container for the delete button objects
	 * @var GameObject
	 */
	public GameObject wayPointDeleteContainer;

	/**
	 * entity object of the waypoint delete button prefab
	 * @var GameObject
	 */
	public GameObject wayPointDelteButtonPrefab;
	
	
	/**
	 * Creates a new waypoint to the given coordinate position
	 * 
	 */
	public GameObject SetWayPointToCoordinate(GameObject mapTile) {
		// Created at the origin and parented to the tile further down, so its final local position
		// is reset to zero once it sits under the tile.
		GameObject wayPoint = (GameObject) Instantiate(wayPointPrefab, new Vector3(0,0,0), Quaternion.identity);
		MapTileScript mapTileScript = mapTile.GetComponent<MapTileScript>();

		// set waypoint color
		if(!Singleton<ObjectManager>.Instance.IsIngameCutscene())
		{
			// Skipped during an ingame cutscene, so the tile keeps whatever color it already has
			// in that mode.
			mapTileScript.SetWayPointColor(currentTeacher.GetComponent<TeacherDataScript>().wayPointColor);
		}

		// waypoint list
		Dictionary<int, GameObject> teacherWayPointsByListKey = new Dictionary<int, GameObject>();
		teacherWayPointsByListKey.Add(wayPoint.GetInstanceID(), wayPoint); 
		
		// The first waypoint of a teacher creates that teacher's inner dictionary; later ones are
		// added to it, keyed by the waypoint's instance id.
		if(wayPointList.ContainsKey(currentTeacher.GetInstanceID())) {
			
			wayPointList[currentTeacher.GetInstanceID()].Add( wayPoint.GetInstanceID() , wayPoint );
			
		} else {
			
			wayPointList.Add( currentTeacher.GetInstanceID() , teacherWayPointsByListKey );
			
		}


		// waypoint registry
		Dictionary<int, GameObject> mapTilePointsByListKey = new Dictionary<int, GameObject>();
		mapTilePointsByListKey.Add(wayPoint.GetInstanceID(), wayPoint); 
		
		// A tile gets its own inner dictionary on its first waypoint, so one tile can hold
		// waypoints of several teachers.
		if(mapTileRegistry.ContainsKey(mapTile.GetInstanceID())) {
			
			mapTileRegistry[mapTile.GetInstanceID()].Add( wayPoint.GetInstanceID() , wayPoint );
			
		} else {
			
			mapTileRegistry.Add( mapTile.GetInstanceID() , mapTilePointsByListKey );
			
		}



		// push to instance map
		wayPointInstanceMap.Add( wayPoint.GetInstanceID() , wayPoint );

		
		wayPoint.transform.parent = mapTile.transform;
		
		// The suffix is the new waypoint's index for this teacher, for example 3 when this is the
		// teacher's fourth waypoint. The tile name grows by one such suffix for every waypoint
		// ever placed on it.
		mapTile.name = mapTile.name + "-WP-" + currentTeacher.name + "-" + ( wayPointList[currentTeacher.GetInstanceID()].Count - 1) ;
		wayPoint.name = "WayPoint_" + currentTeacher.name + "_" + (wayPointList[currentTeacher.GetInstanceID()].Count - 1);

		
		TeacherWayPointScript wayPointScript = wayPoint.GetComponent<TeacherWayPointScript>();
		wayPointScript.SetWayPointCoordinate(mapTileScript.GetCoordinate());
		// The index is the count minus one, taken after the add. After deletions, counts shrink,
		// so a new waypoint can reuse an index still held by another of the same teacher.
		wayPointScript.SetWayPointIndex( (float) wayPointList[currentTeacher.GetInstanceID()].Count - 1);

		// set maptile status
		if(mapTileScript.GetWayPointCount() > 1) {
			// set status to tile
			mapTileScript.SetStatus(MapTileScript.status.MultiWayPoint);
		} else {
			// set status to tile
			mapTileScript.SetStatus(MapTileScript.status.WayPoint);
		}

		// Set after parenting so the waypoint sits exactly on the tile's origin.
		wayPoint.transform.localPosition = new Vector3(0,0,0);

		return wayPoint;
	}
	
	
	/**
	 * Delete a single waypoint 
	 * 
	 */
	public void DeleteWayPointByCoordinate( GameObject wayPointMapTile, GameObject wayPointToDelete = null ) {
		// Throws KeyNotFoundException when the tile has no entry in the registry.
		Dictionary<int, GameObject> waypointsAtTile = GetWayPointObjectByCoordinate(wayPointMapTile.GetInstanceID());
			
		GameObject wayPointObject = null;
		
		// With no waypoint given, the last entry enumerated wins. With a waypoint given that is
		// not on this tile, wayPointObject stays null.
		foreach(KeyValuePair<int, GameObject> wayPointEntry in waypointsAtTile) {
			
			if(wayPointToDelete != null) {
				if(wayPointToDelete.GetInstanceID() == wayPointEntry.Key) {
					wayPointObject = wayPointToDelete;
				}
			} else {
				wayPointObject = wayPointEntry.Value;
			}

		}

		// The teacher list is taken from currentTeacher, so SetTeacher must have named the owner
		// of this waypoint beforehand.
		DeleteWayPointAction(wayPointMapTile, wayPointObject);
	}
	
	/**
	 * Executes the delete action and removes all gameobjects in hierachy and lists
	 * 
	 */
	void DeleteWayPointAction(GameObject wayPointMapTile, GameObject wayPointObject) {
		// delete waypoint from teacherWayPointList
		foreach(Dictionary<int, GameObject> teacherWayPoints in wayPointList.Values) {
			teacherWayPoints.Remove( wayPointObject.GetInstanceID() );
		}
		
		// remove from instance map list
		wayPointInstanceMap.Remove(wayPointObject.GetInstanceID() );

		// remove from waypoint registry
		mapTileRegistry[wayPointMapTile.GetInstanceID()].Remove(wayPointObject.GetInstanceID() );
		
		// remove maptile from registry if no waypoint is on maptile
		if(mapTileRegistry[wayPointMapTile.GetInstanceID()].Count <= 0) {
			// Empty tiles are dropped, so the registry count equals the number of tiles that still
			// hold waypoints.
			mapTileRegistry.Remove( wayPointMapTile.GetInstanceID() );
		}

		// reset edit button status on teacher object and map tile hover effect if no waypoints on map
		if(mapTileRegistry.Count <= 0) {
			// reset edit button state
			currentTeacher.GetComponent<ObjectEditScript>().SetEditButtonState(false);
			
			// reset transparency of map objects
			Singleton<ObjectManager>.Instance.SetTransparencyOfMapObjects(false);
			
			// reset game state to idle
			Singleton<ClickManager>.Instance.SetState(ClickManager.states.Idle, string.Empty, true);
		}
		
		// remove from scene
		Destroy(wayPointObject);
		
		// update map tile status
		MapTileScript mapTileScript = wayPointMapTile.GetComponent<MapTileScript>();
		// Deferred to the end of the frame because Destroy only takes effect then, and the tile's
		// waypoint count would still include this object until it does.
		StartCoroutine(UpdateMaptTileStatus(mapTileScript));

		// remove delete buttons
		if(deleteButtonList.Count > 0) {
			// The whole delete-button stack is removed after any single deletion, so the selection
			// must be opened again for the next one.
			RemoveDeleteButtons();
		}

	}
	
	/**
	 * Delete all waypoints of the teacher that shoud be deleted 
	 * 
	 */
	public void DeleteAllTeacherWayPoints(GameObject teacher) {
		if( wayPointList.ContainsKey(teacher.GetInstanceID()) ) {

			foreach(KeyValuePair<int, GameObject> wayPoint in wayPointList[teacher.GetInstanceID()]) {
				// The waypoint's parent is taken to be its map tile, as set when it was placed.
				MapTileScript mapTileScript = wayPoint.Value.transform.parent.gameObject.GetComponent<MapTileScript>();

				// remove from mapTileRegistry
				int mapTileId = wayPoint.Value.transform.parent.gameObject.GetInstanceID();
				if(mapTileRegistry.ContainsKey(mapTileId)) {
					mapTileRegistry[mapTileId].Remove(wayPoint.Key);
					if(mapTileRegistry[mapTileId].Count <= 0) {
						mapTileRegistry.Remove(mapTileId);
					}
				}

				// remove from instance map list
				wayPointInstanceMap.Remove(wayPoint.Value.GetInstanceID() );
				
				// remove from scene
				Destroy(wayPoint.Value);
				
				// update map tile status
				StartCoroutine(UpdateMaptTileStatus(mapTileScript));
			}
			// remove from Waypoint list
			wayPointList.Remove(teacher.GetInstanceID());
		}
	}
	
	
	/**
	 * Updates the map tile status 
	 * 
	 */
	IEnumerator UpdateMaptTileStatus(MapTileScript mapTileScript) {
		// Waits for the frame's Destroy calls to finish so GetWayPointCount sees the remaining
		// waypoints.
		yield return new WaitForEndOfFrame();
		
		if(mapTileScript.GetWayPointCount() == 1) {
			mapTileScript.SetStatus(MapTileScript.status.WayPoint);
		} 
		if(mapTileScript.GetWayPointCount() > 1) {
			mapTileScript.SetStatus(MapTileScript.status.MultiWayPoint);
		}
		if(mapTileScript.GetWayPointCount() < 1) {
			mapTileScript.SetStatus(MapTileScript.status.WayPointRemove);
		}
	}
	
	
	
	/**
	 * OnClick of mapTiles - show and place different delete buttons in stack
	 * 
	 */   
	public void ShowDeleteableWayPoints(GameObject wayPointMapTile) {

		// remove all previous selections before
		RemoveDeleteButtons();

		// get all waypoint objects at coordinate
		// Throws when the clicked tile holds no waypoints.
		Dictionary<int, GameObject> waypointsAtTile = GetWayPointObjectByCoordinate(wayPointMapTile.GetInstanceID());

		// start positon values
		float positionX = 0;
		// Buttons stack upward 50 units apart, for example three waypoints give buttons at y = 0,
		// 50 and 100.
		float positionYStep = 50;
		float positionY = 0;



		foreach(KeyValuePair<int, GameObject> wayPointEntry in waypointsAtTile) {
			
			// Instantiate delete button prefab
			GameObject wayPointDeleteButton = (GameObject) Instantiate(wayPointDelteButtonPrefab, new Vector3(0,0,0), Quaternion.identity);
			
			// add button to list of deletable
			deleteButtonList.Add(wayPointDeleteButton);
			
			// Reparenting can change the scale, so the local scale is reset to 1 on the next
			// lines.
			wayPointDeleteButton.transform.parent = wayPointDeleteContainer.transform;
			wayPointDeleteButton.transform.localPosition = new Vector3(positionX, positionY, 0.0f);
			wayPointDeleteButton.transform.localScale = new Vector3(1f, 1f, 1f);
			
			WayPointDeleteSelectionScript wayPointDeleteScript = wayPointDeleteButton.GetComponent<WayPointDeleteSelectionScript>();
			
			wayPointDeleteScript.SetWayPoint(wayPointEntry.Value.gameObject);
			wayPointDeleteScript.SetWayPointMapTile(wayPointMapTile);
			
			wayPointDeleteScript.SetWayPointIndex(wayPointEntry.Value.GetComponent<TeacherWayPointScript>().wayPointIndex);
			
			positionY = positionY + positionYStep;
		}

	}
	
	/**
	 * clears the delete buttons from list and scene
	 * 
	 */
	void RemoveDeleteButtons() {
		
		for( int i = 0; i < deleteButtonList.Count; i++) {
			Destroy(deleteButtonList[i]);
		}
		
		deleteButtonList.Clear();
	}
	

	
	/**
	 * set teacher that is used on delete action
	 * 
	 */
	public void SetTeacher(GameObject teacher) {
		currentTeacher = teacher;
	}
	

	
	/**
	 * Get the waypoint object reference by instance id
	 * @param  int instanceId object instanceId of gameobject
	 * 
	 * @return GameObject
	 */
	public GameObject GetMapTileObjectByInstanceId(int instanceId) {
		// Throws KeyNotFoundException for an id that is not a registered waypoint.
		return wayPointInstanceMap[instanceId];
	}
	
	/**
	 * Get waypoint of specific coordinate
	 * 
	 * @return Dictionary
	 */
	public Dictionary<int, GameObject> GetWayPointObjectByCoordinate(int listKey) {
		
		Dictionary<int, GameObject> wayPointDictionary = mapTileRegistry[listKey];
		
		return wayPointDictionary;
	}
	
	/**
	 * Get all waypoints of the teacher
	 * 
	 * @return Dictionary
	 */
	public Dictionary<int, GameObject> GetWayPointListByTeacherInstanceId(int teacherInstanceId) {

		// check if wayPointList exists
		if(!wayPointList.ContainsKey(teacherInstanceId) 
	    || wayPointList[teacherInstanceId].Count == 0) {
			// Callers get null both for an unknown teacher and for a teacher whose waypoints were
			// all deleted.
			return null;
		}	
		
		return wayPointList[teacherInstanceId];
	}

	/**
	 * Show wayPoints of teachers
	 * 
	 */
	public void ShowAllWayPoints( bool status ) {

		foreach(KeyValuePair<int, Dictionary<int, GameObject>> wayPointEntryTeacher in wayPointList) {

			// Each teacher key is an instance id, which ObjectManager resolves back to the teacher
			// object.
			GameObject teacherObject = Singleton<ObjectManager>.Instance.GetGameObjectByInstanceId(wayPointEntryTeacher.Key);
			TeacherDataScript teacherScript = teacherObject.GetComponent<TeacherDataScript>();
			
			foreach(KeyValuePair<int, GameObject> wayPointEntry in wayPointEntryTeacher.Value) {
				MapTileScript mapTileScript = wayPointEntry.Value.transform.parent.gameObject.GetComponent<MapTileScript>();

				wayPointEntry.Value.SetActive(status);

				if(status == true) {
					// set waypoint color
					if(!Singleton<ObjectManager>.Instance.IsIngameCutscene())
					{
						mapTileScript.SetWayPointColor(teacherScript.wayPointColor);
					}

					if(mapTileScript.GetWayPointCount() > 1) {
						// set status to tile
						mapTileScript.SetStatus(MapTileScript.status.MultiWayPoint);
					} else {
						// set status to tile
						mapTileScript.SetStatus(MapTileScript.status.WayPoint);
					}
				} else {
					// set status to tile
					mapTileScript.SetStatus(MapTileScript.status.WayPointRemove);
				}

			}

		}
	}

}
