/*
 * Builds the MapNode grid MapAStar searches and marks its obstacles in one of two modes.
 * SetGridData must set the size before Initialize, which creates the nodes and gathers characters
 * under four tags. With linkedUser, obstacles come by name from PlaceManager's seat grid; without
 * it, from character home coordinates and the map's blocked tiles. The class also converts between
 * flat indices and positions and lists four-way neighbours for A*.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MapGridManagerIso : Singleton<MapGridManagerIso> {

	private int numberOfRows;
	private int numberOfColumns;
	private Vector3 origin = new Vector3();
	private float gridCellSize = 2f;
	/// <summary>
	/// Character name to whether it blocks; filled only when linkedUser is given.
	/// </summary>
	private Dictionary<string, bool> obstacleList = new Dictionary<string, bool>();
	private Dictionary<GameObject, bool> obstacleObjectList = new Dictionary<GameObject, bool>();
	/// <summary>
	/// Coordinate to the character at home there, or null for a blocked map tile; the first entry
	/// per coordinate wins.
	/// </summary>
	private Dictionary<Vector2, GameObject> obstacleCoordinateList = new Dictionary<Vector2, GameObject>();
	/// <summary>
	/// Name to the first flat index where it appears in the place grid.
	/// </summary>
	private Dictionary<string, int> pupilIndexList = new Dictionary<string, int>();
	/// <summary>
	/// Each (col, row) to its flat index.
	/// </summary>
	private Dictionary<Vector2, int> coordinateIndexList = new Dictionary<Vector2, int>();

    protected MapGridManagerIso(){}

    private MapNode[,] nodes{
        get; set;
    }

	public Vector3 GetOrigin(){
		return origin;
	}
	
	public Dictionary<string, int> GetPupilIndexList(){
		return pupilIndexList;
	}

	public Dictionary<Vector2, int> GetCoordinateIndexList(){
		return coordinateIndexList;
	}

	public void SetGridData(int rows, int columns){

		numberOfColumns = columns;
		numberOfRows = rows;
	}

	/// <summary>
	/// The default null selects coordinate mode.
	/// </summary>
	public void Initialize(Dictionary<string, Vector2> linkedUser = default (Dictionary<string, Vector2>)){
		InitializeGrid();
		GiveAllObstclesInGrid(linkedUser);

		if(linkedUser != null){
			CalculateObstacles();
		}else{
			CalculateObstaclesCoordinateBinded();
		}
	}

	private void GiveAllObstclesInGrid(Dictionary<string, Vector2> linkedUser) {
	

		// These are cleared every call, but the index lists are only cleared inside the Calculate
		// methods when obstacles exist.
		obstacleList.Clear();
		obstacleObjectList.Clear();
		obstacleCoordinateList.Clear();

		GameObject[] neutralPupils = GameObject.FindGameObjectsWithTag ("NeutralPupil");
		AddCharacterToObstacleList(neutralPupils, linkedUser);
		
		GameObject[] teachersPets = GameObject.FindGameObjectsWithTag ("TeachersPet");
		AddCharacterToObstacleList(teachersPets, linkedUser);

		GameObject[] parties = GameObject.FindGameObjectsWithTag ("PartyMember");
		AddCharacterToObstacleList(parties, linkedUser);

		GameObject[] eemployers = GameObject.FindGameObjectsWithTag ("Employer");
		AddCharacterToObstacleList(eemployers, linkedUser);

	}

	private void AddCharacterToObstacleList(GameObject[] characters, Dictionary<string, Vector2> linkedUser){

		if(linkedUser != null){
			for(int i = 0; i < characters.Length; i++){

				// TeachersPet always blocks; other characters block unless linkedUser has their
				// name. Dictionary.Add throws ArgumentException if two characters share a name.
				if(characters[i].tag == "TeachersPet"){
					obstacleList.Add(characters[i].name, true);
				}else{

					if(linkedUser.ContainsKey(characters[i].name)){
						obstacleList.Add(characters[i].name, false);
					}else{
						obstacleList.Add(characters[i].name, true);
					}
				}
			}

		}else{

			for(int i = 0; i < characters.Length; i++){
				obstacleObjectList.Add(characters[i], true);

				PositionScript posScript = characters[i].GetComponent<PositionScript>();

				if(!obstacleCoordinateList.ContainsKey(posScript.GetHomeCoordinate())){
					obstacleCoordinateList.Add(posScript.GetHomeCoordinate(), characters[i]);
				}

			}

			// Only tiles of the "Map" map that are still blocked and not already held by a
			// character are added.
			Map map = Singleton<ClassroomRendererManager>.Instance.GetMap("Map");
			List<MapTileScript> blockedSet = map.GetBlockedTiles();

			for(int i = 0; i < blockedSet.Count; i++){

				if(blockedSet[i].IsBlocked()){

					if(!obstacleCoordinateList.ContainsKey(blockedSet[i].GetCoordinate())){
						obstacleCoordinateList.Add(blockedSet[i].GetCoordinate(), null);
					}
				}
			}
		}

	}

	private void InitializeGrid(){

		// Row advances fastest, so index maps to a cell center. With 3 columns, index 4 gives row
		// 1, column 1, which is origin plus (2,0,2) plus half a cell, so (3,0,3).
		nodes = new MapNode[numberOfColumns, numberOfRows];
		
		int index = 0;
		
		for (int col = 0; col < numberOfColumns; col++) {
			for (int row = 0; row < numberOfRows; row++) {
				Vector3 cellPosition = GetGridCellCenter(index);
				
				MapNode node = new MapNode(cellPosition);
	
				nodes[col, row] = node;
				
				index++;
			}
		}
	}

	private void CalculateObstacles(){

		if(obstacleList != null && obstacleList.Count > 0){

			GetPupilIndexList().Clear();

			string[,] pupilData = Singleton<PlaceManager>.Instance.GetPlaceGrid();

			int index = 0;

			for (int col = 0; col < numberOfColumns; col++) {
				for (int row = 0; row < numberOfRows; row++) {


					string name = pupilData[col, row];
						
					// "Empty" cells and names not in obstacleList block; listed names block or not
					// by their flag.
					if(obstacleList.ContainsKey(name) && name != "Empty"){

						if(obstacleList[name]){
							nodes[col, row].MarkAsObstacle();

						}else{
							nodes[col, row].DeselectAsObstacle();
						}

						if(!GetPupilIndexList().ContainsKey(name)){
							GetPupilIndexList().Add(name, index);
						}

					}else{
						nodes[col, row].MarkAsObstacle();
					}

					index++;
				}
			}	
		}
	}

	private void CalculateObstaclesCoordinateBinded(){

		if(obstacleObjectList != null && obstacleObjectList.Count > 0){
			
			GetCoordinateIndexList().Clear();
			
			int index = 0;
			
			for (int col = 0; col < numberOfColumns; col++) {
				for (int row = 0; row < numberOfRows; row++) {
					
					// Only marking happens here; the nodes come from InitializeGrid, which builds
					// new ones on every Initialize.
					if(obstacleCoordinateList.ContainsKey(new Vector2(col, row))){
						nodes[col, row].MarkAsObstacle();
					}
					
					if(!GetCoordinateIndexList().ContainsKey(new Vector2(col, row))){
						GetCoordinateIndexList().Add(new Vector2(col, row), index);
					}
					
					index++;
				}
			}	
		}
	}
	
	public Vector3 GetGridCellCenter(int index)
	{
		Vector3 cellPosition = GetGridCellPosition(index);
		cellPosition.x += gridCellSize / 2.0f;
		cellPosition.z += gridCellSize / 2.0f;
		
		return cellPosition;
	}
	
	public Vector3 GetGridCellPosition(int index)
	{
		int row = GetRow(index);
		int col = GetColumn(index);
		float xPosition = col * gridCellSize;
		float zPosition = row * gridCellSize;
		
		return GetOrigin() + new Vector3(xPosition, 0, zPosition);
	}

	/// <summary>
	/// The inverse of GetGridCellPosition, truncating: (3,0,3) minus a zero origin with 3 columns
	/// gives column 1, row 1, index 4.
	/// </summary>
	public int GetGridIndex(Vector3 position)
	{
		position -= GetOrigin();
		int col = (int)(position.x / gridCellSize);
		int row = (int)(position.z / gridCellSize);
			
		return (row * numberOfColumns) + col;
	}
	
	public int GetRow(int index)
	{
		int row = index / numberOfColumns;
		return row;
	}
	
	public int GetColumn(int index)
	{
		int col = index % numberOfColumns;
		return col;
	}
	
	public bool IsInBounds(Vector3 position)
	{
		float width = numberOfColumns * gridCellSize;
		float depth = numberOfRows * gridCellSize;
		// The far edges count as inside.
		return (position.x >= GetOrigin().x) && (position.x <= GetOrigin().x + width) &&
			(position.z <= GetOrigin().z + depth) && (position.z >= GetOrigin().z);
	}

	/// <summary>
	/// Only the four straight neighbours are offered, never diagonals; AssignNeighbour drops
	/// obstacles and cells outside the grid.
	/// </summary>
	public void GetNeighbours(MapNode node, ArrayList neighbors)
	{
		
		Vector3 neighborPos = node.position;
		
		int neighborIndex = GetGridIndex(neighborPos);
		
		int row = GetRow(neighborIndex);
		int column = GetColumn(neighborIndex);
		

		//Left
		int leftNodeRow = row - 1;
		int leftNodeColumn = column;
		AssignNeighbour(leftNodeRow, leftNodeColumn, neighbors);


		//Right
		int rightNodeRow = row + 1;
		int rightNodeColumn = column;
		AssignNeighbour(rightNodeRow, rightNodeColumn, neighbors);
		
		
		//Up
		int upNodeRow = row;
		int upNodeColumn = column + 1;
		AssignNeighbour(upNodeRow, upNodeColumn, neighbors);
		
		
		//Down
		int downNodeRow = row;
		int downNodeColumn = column - 1;
		AssignNeighbour(downNodeRow, downNodeColumn, neighbors);
		
	}

	private void AssignNeighbour(int row, int column, ArrayList neighbors) {

		if(row != -1 && column != -1 && row < numberOfRows && column < numberOfColumns)
		{
			MapNode nodeToAdd = nodes[row, column];
			
			if(!nodeToAdd.isObstacle)
			{
				neighbors.Add(nodeToAdd);
			}
		}
	}

}
