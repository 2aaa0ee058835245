/*
 * Keeps a registry of obstacles in parallel dictionaries keyed by GameObject instance id, holding
 * the object, its position, its Map or Room category, its tile type and its tag. ObjectManager
 * adds Map obstacles when room objects are placed, updates their coordinates when objects move,
 * and removes them on deletion. The getters let other code list obstacles by category, read their
 * positions and tags, and build export names.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObstacleManager : Singleton<ObstacleManager>
{
    public enum mapTileTypes { Normal, Hidden };

    private Dictionary<int, GameObject> obstacleObjects = new Dictionary<int, GameObject>();
    private Dictionary<int, Vector2> obstaclePositions = new Dictionary<int, Vector2>();
    private Dictionary<int, Config.Map.obstacleType> obstacleTypes = new Dictionary<int, Config.Map.obstacleType>();
    private Dictionary<int, mapTileTypes> obstacleMapTileTypes = new Dictionary<int, mapTileTypes>();
    private Dictionary<int, string> obstacleTags = new Dictionary<int, string>();

    #region public

    /// <summary>
    /// A second add for an id already known is ignored entirely, so it does not update the
    /// coordinate either. Use AddObjectCoordinate for that.
    /// </summary>
    public void AddMapObject(Vector2 coordinate, GameObject newObject, mapTileTypes mapTileType, string tag)
    {
        if (!obstacleObjects.ContainsKey(newObject.GetInstanceID()))
        {
            obstacleObjects.Add(newObject.GetInstanceID(), newObject);
            obstacleTags.Add(newObject.GetInstanceID(), tag);
            obstacleTypes.Add(newObject.GetInstanceID(), Config.Map.obstacleType.Map);
            obstacleMapTileTypes[newObject.GetInstanceID()] = mapTileType;
            this.AddObjectCoordinate(coordinate, newObject.GetInstanceID());
        }
    }

    /// <summary>
    /// Room obstacles get no tile type entry, so GetObstcaleMapTileTypeList reports Normal for
    /// them.
    /// </summary>
    public void AddRoomObject(Vector2 position, GameObject newObject, string tag)
    {
        if (!obstacleObjects.ContainsKey(newObject.GetInstanceID()))
        {
            obstacleObjects.Add(newObject.GetInstanceID(), newObject);
            obstacleTags.Add(newObject.GetInstanceID(), tag);
            obstacleTypes.Add(newObject.GetInstanceID(), Config.Map.obstacleType.Room);
            this.AddObjectCoordinate(position, newObject.GetInstanceID());
        }
    }

    /// <summary>
    /// Dictionary.Remove returns false for a missing key, so only the object table gates this. A
    /// position recorded through AddObjectCoordinate for an id that is not in that table is not
    /// removed here.
    /// </summary>
    public void RemoveObstacle(GameObject newObject)
    {
        if (obstacleObjects.ContainsKey(newObject.GetInstanceID()))
        {
            obstacleObjects.Remove(newObject.GetInstanceID());
            obstaclePositions.Remove(newObject.GetInstanceID());
            obstacleTypes.Remove(newObject.GetInstanceID());
            obstacleTags.Remove(newObject.GetInstanceID());

            if (obstacleMapTileTypes.ContainsKey(newObject.GetInstanceID()))
            {
                obstacleMapTileTypes.Remove(newObject.GetInstanceID()); 
            }
        }
    }

    public Dictionary<int, GameObject> GetObstacleObjectList()
    {
        return obstacleObjects;
    }

    /// <summary>
    /// The indexer throws KeyNotFoundException for an unknown id; GetObstacleTag and
    /// GetObstacleExportName do the same.
    /// </summary>
    public GameObject GetObstacleObject(int obstacleUUID)
    {
        return obstacleObjects[obstacleUUID];
    }

    /// <summary>
    /// An unknown id returns (0,0), which cannot be told apart from a real position at the origin.
    /// </summary>
    public Vector2 GetObstcalePosition(int obstacleUuid)
    {
        if (obstaclePositions.ContainsKey(obstacleUuid))
        {
            return obstaclePositions[obstacleUuid];
        }

        return new Vector2(0, 0);
    }
    
    public string GetObstacleExportName(int obstacleKey)
    {
        return MapEditorHelper.CreateUniqueName(obstacleObjects[obstacleKey].name, obstacleObjects[obstacleKey]);
    }

    public List<int> GetObstcaleTypeListByType(Config.Map.obstacleType type)
    {
        List<int> foundObstacles = new List<int>();

        foreach (KeyValuePair<int, Config.Map.obstacleType> obstacleType in obstacleTypes)
        {
            if (obstacleType.Value == type)
            {
                foundObstacles.Add(obstacleType.Key);
            }
        }
        return foundObstacles;
    }

    /// <summary>
    /// Returns Normal for any id without an entry, including room obstacles and unknown ids.
    /// </summary>
    public mapTileTypes GetObstcaleMapTileTypeList(int obstacleUuid)
    {
        if (obstacleMapTileTypes.ContainsKey(obstacleUuid))
        {
            return obstacleMapTileTypes[obstacleUuid];
        }

        return mapTileTypes.Normal;
    }

    public string GetObstacleTag(int obstacleUuid)
    {
        return obstacleTags[obstacleUuid];
    }

    /// <summary>
    /// Inserts the coordinate or overwrites the existing one, and accepts ids that are not
    /// registered obstacles.
    /// </summary>
    public void AddObjectCoordinate(Vector2 coordinate, int objectKey)
    {
        if (obstaclePositions.ContainsKey(objectKey))
        {
            obstaclePositions[objectKey] = coordinate;
        }
        else
        {
            obstaclePositions.Add(objectKey, coordinate);
        }
    }

    /// <summary>
    /// Writes each Room obstacle's transform localPosition x and y as its position. This only
    /// writes to obstaclePositions while looping over obstacleObjects, so the loop is not broken by
    /// the changes. Every registered id has a type entry, so the indexer lookup cannot miss.
    /// </summary>
    public void RefreshRoomObjectPositions()
    {
        foreach (KeyValuePair<int, GameObject> obstacle in obstacleObjects)
        {
            if (obstacleTypes[obstacle.Key] == Config.Map.obstacleType.Room)
            {
                this.AddObjectCoordinate(new Vector2(obstacle.Value.transform.localPosition.x, obstacle.Value.transform.localPosition.y), obstacle.Key);
            }
        }
    }

    #endregion
}
