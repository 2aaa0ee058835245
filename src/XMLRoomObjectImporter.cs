using System.Collections.Generic;
using UnityEngine;

/**
 * This class imports general static objects that are displayed in a room
 */
public class XMLRoomObjectImporter : Singleton<XMLRoomObjectImporter>
{
    // UUID of that object
    private string roomObjectUUID;


    // position of that object
    private Dictionary<string, Vector2> roomObjectPositions = new Dictionary<string, Vector2> ();
    // type of that object (for character null position placement value see level xml file)
    private Dictionary<string, Config.Map.obstacleType> roomObjectTypes =  new Dictionary<string, Config.Map.obstacleType> ();
    // identifier for taht object to return its own maptile enum type in console commands
    private Dictionary<string, ObstacleManager.mapTileTypes> roomObjectMapTileTypes = new Dictionary<string, ObstacleManager.mapTileTypes>();

    private Dictionary<string, string> roomObjectTag = new Dictionary<string, string> ();
    private Dictionary<string, float> roomObjectAlpha = new Dictionary<string, float>();
    private Dictionary<string, int> roomObjectDepth = new Dictionary<string, int>();


    /// <summary>
    /// Only stores the current key; it does not create entries in any dictionary.
    /// </summary>
    public void SetRoomObjectUUID( string uuid )
    {
        roomObjectUUID = uuid;
    }

    public void SetRoomObjectAlpha( float alpha)
    {
        // Dictionary.Add throws ArgumentException if this uuid already has an alpha, and fails on
        // a null uuid, so each object may be set once.
        roomObjectAlpha.Add (roomObjectUUID, alpha);
    }

    public void SetRoomObjectDepth( int depth )
    {
        // Throws on a repeated uuid, like the other room-object setters.
        roomObjectDepth.Add (roomObjectUUID, depth);

    }
    /**
     * 
     * @param position Vector containing x and y position
     */
    public void SetRoomObjectPosition( Vector2 position )
    {
        // Throws if the same uuid is given a second position; no first-wins check here, unlike the
        // character importers.
        roomObjectPositions.Add (roomObjectUUID, position);
    }

    /**
     * Sets the type of this object see ´Config::map.obstacleType´
     */
    public void SetRoomObjectType( Config.Map.obstacleType type )
    {
        roomObjectTypes.Add (roomObjectUUID, type);
    }

    /**
     * Sets the string identifier to return a value of ´ObstacleManager::mapTileTypes´ for commands that should activate a room object
     */
    public void SetRoomObjectMapTileType(ObstacleManager.mapTileTypes type)
    {

       roomObjectMapTileTypes.Add(roomObjectUUID, type);
    }

    public void SetRoomObjectTag(string tag)
    {

        roomObjectTag.Add(roomObjectUUID, tag);
    }

    /**
	 * Returns position of that object in a Dictionary with key=uuid and value = positon vector  
	 */
    public Dictionary<string, Vector2> GetRoomObjectPosition()
    {
        // Live dictionary keyed by uuid; objects lacking a given property are simply absent from
        // that map.
        return roomObjectPositions;
    }
    /**
	 * Returns an object Type with a key = uuid and Enum Type ´Config.map.obstacleType´ 
	 */
    public Dictionary<string, Config.Map.obstacleType> GetRoomObjectType()
    {
        return roomObjectTypes;
    }

    public Dictionary<string, ObstacleManager.mapTileTypes> GetRoomObjectMapTileType()
    {
        return roomObjectMapTileTypes;
    }

    public Dictionary<string, string> GetRoomObjectTags()
    {
        return roomObjectTag;
    }

    public Dictionary<string, float> GetRoomObjectAlphas()
    {
        return roomObjectAlpha;
    }

    public Dictionary<string, int> GetRoomObjectDepths()
    {
        return roomObjectDepth;
    }
}
