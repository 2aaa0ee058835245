/*
 * Builds an isometric grid of tile prefabs and answers queries about it. DrawMap fills three
 * parallel arrays sized [xAmount, yAmount] with positions, MapTileScripts and GameObjects. It
 * creates one tile per cell, parents it to this object and then moves the map. The getters index
 * these arrays with a Vector2 coordinate cast to int. SetTileBlocked flags a tile and records it
 * in blockedMapTiles, which GetBlockedTiles hands out for obstacle building.
 */
using UnityEngine;
using System.Collections.Generic;

public class Map : CCMonoBehaviour {

	public GameObject mapTilePrefab;
	public Vector3 mapPosition = new Vector3(0f, 0f, 0f);

	//Private
	private Vector3[,] mapTileList;
	private MapTileScript[,] mapTileScriptList;
	private GameObject[,] mapTileObjectList;
	/// <summary>
	/// x holds the row count and y the column count; these are the bounds GetTilesAroundCoordinate
	/// scans.
	/// </summary>
	private Vector2 mapFieldAmounts;

	private List<MapTileScript> blockedMapTiles = new List<MapTileScript>();

	void Awake(){

		blockedMapTiles.Clear();
	}

	public void DrawMap(int xAmount, int yAmount, bool cheatersClub = false, string mapIndex = "Map"){

		mapFieldAmounts = new Vector2(xAmount, yAmount);
		mapTileList = new Vector3[xAmount, yAmount];
		mapTileScriptList = new MapTileScript[xAmount, yAmount];
		mapTileObjectList = new GameObject[xAmount, yAmount];

		// Draw order starts at 200, drops by 10 per column step and rises by 10 per row:
		// (0,0)=200, (0,1)=190, (1,0)=210, (1,1)=200.
		int zIndex = 200;

		float resetX = 0;
		float resetY = 0;
		float scaleMultiplicator = 1.05f;

		if(cheatersClub){
			scaleMultiplicator = 1.05f;
		}

		// With multiplier 1.05, each column step shifts a tile by about (0.13363, 0.07580), up and
		// right. Each new row starts about (0.13307, -0.07637) from the last, down and right,
		// which gives the diamond layout.
		float plusX = 0.1272645f*scaleMultiplicator;
		float plusY = 0.0721858f*scaleMultiplicator;

		float plusZ = 0.12673475f*scaleMultiplicator;
		float plusW = 0.07273547f*scaleMultiplicator;
		
		GameObject tile = null;
		
		for(int rows = 0; rows < xAmount; rows++){

			float valueX = resetX;
			float valueY = resetY;
			int zValue = zIndex;

			for(int columns = 0; columns < yAmount; columns++){

				mapTileList[rows, columns] = new Vector3(valueX, valueY, 0);

				tile = (GameObject) Instantiate(mapTilePrefab);

				MapTileScript mts = tile.GetComponent<MapTileScript>();

				// "Map" and "MapTopFloor" get different SetZIndex arguments; any other index
				// leaves SetZIndex uncalled.
				if(mapIndex == "Map"){
					mts.SetZIndex(zValue, 0);
				}

				if(mapIndex == "MapTopFloor"){
					mts.SetZIndex(zValue+1000, 1002, true);
				}

				mts.SetMapIndex(mapIndex);
				mts.SetCoordinate(new Vector2(rows, columns));
			
				tile.name = "MapTile-"+rows+"-"+columns;
				// mapTileList keeps these values unchanged, so GetTilePosition returns them even
				// after SetMapPosition moves this object.
				tile.transform.position = mapTileList[rows, columns];
				tile.transform.parent = gameObject.transform;

				mapTileScriptList[rows, columns] = mts;
				mapTileObjectList[rows, columns] = tile;

				valueX += plusX;
				valueY += plusY;
				zValue -= 10;
			}

			resetX += plusZ;
			resetY -= plusW;
			zIndex += 10;
		}

		SetMapPosition();
	}

	public Vector2 GetMapFieldAmounts(){
		return mapFieldAmounts;
	}

	/// <summary>
	/// The field itself is scaled, e.g. (360, -720, 0) becomes (1, -2, 0). GetMapZeroPosition
	/// returns the scaled value, and each call divides again.
	/// </summary>
	private void SetMapPosition(){
		mapPosition.x *= (1f/360f);
		mapPosition.y *= (1f/360f);
		mapPosition.z *= (1f/360f);
		
		transform.position = mapPosition;
	}

	public Vector3 GetTilePosition(Vector2 coordinate){

		// Coordinate parts are truncated by the int cast; out-of-range values throw
		// IndexOutOfRangeException.
		return mapTileList[(int)coordinate.x, (int)coordinate.y];
	}

	public int GetTileZIndex(Vector2 coordinate){

		return GetTileScript(coordinate).GetZIndex();
	}

	public MapTileScript GetTileScript(Vector2 coordinate){

		return mapTileScriptList[(int)coordinate.x, (int)coordinate.y];
	}

	/// <summary>
	/// There is no duplicate check, so blocking a tile twice adds it twice to blockedMapTiles.
	/// </summary>
	public void SetTileBlocked(Vector2 coordinate){

		MapTileScript mts = mapTileScriptList[(int)coordinate.x, (int)coordinate.y];

		mts.SetBlocked(true);
		blockedMapTiles.Add(mts);
	}

	public GameObject GetTileObject(Vector2 coordinate){

		return mapTileObjectList[(int)coordinate.x, (int)coordinate.y];
	}

	public Vector3 GetMapZeroPosition(){
		return mapPosition;
	}

	public void SetMapZeroPosition(Vector3 position){

		mapPosition = position;
	}

	/// <summary>
	/// Collects every tile within fieldAmount steps on both axes, excluding the target itself. On a
	/// 5x5 map, (2,2) with 1 gives 8 tiles, (0,0) gives 3, and fieldAmount 0 gives none.
	/// </summary>
	public List<MapTileScript> GetTilesAroundCoordinate(Vector2 targetCoordinate, int fieldAmount){

		List<MapTileScript> scriptSet = new List<MapTileScript>();

		for(int x = 0; x < mapFieldAmounts.x; x++){	

			for(int y = 0; y < mapFieldAmounts.y; y++){

				Vector2 checkCoordinate = new Vector2(x, y);
				Vector2 difference = checkCoordinate - targetCoordinate;

				if(Mathf.Abs(difference.x) <= fieldAmount && Mathf.Abs(difference.y) <= fieldAmount
				   && checkCoordinate != targetCoordinate){
					
					scriptSet.Add(mapTileScriptList[x, y]);
				}
			}
		}

		return scriptSet;
	}

	/// <summary>
	/// Returns the live list, not a copy; entries are never removed here, so callers recheck
	/// IsBlocked.
	/// </summary>
	public List<MapTileScript> GetBlockedTiles(){

		return blockedMapTiles;
	}
}
