/*
 * Keeps track of the characters and room objects placed in the map editor. On start it loads
 * prefab tables from Resources. A caller then names one object type and name with
 * SetCurrentObjectToPlace, and SetObjectToCoordinate creates the matching prefab at a tile,
 * registers it and positions it through a temporary drop container. Characters are tracked by name
 * and room objects by instance id, and both also go into a shared instance map that callers can
 * read. Room objects are also registered with ObstacleManager, and RemoveObject and
 * MoveObjectToCoordinate keep that registry in step. The cutscene and cheaters club flags choose
 * which prefab table and which parenting and scaling path a new character takes.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectManager : Singleton<ObjectManager>
{
    public enum objectType { Teacher, TeachersPet, NeutralPupil, Target, PartyMember, RoomObject };

    public GameObject characterDropContainer;
    /// <summary>
    /// Also cloned inside the cheaters club branch of AddCharacterToScene to make a separate
    /// container for each character.
    /// </summary>
    public Object characterContainerPrefab;
    public GameObject roomObjectDropContainer;
    public Object roomObjectContainerPrefab;

    /// <summary>
    /// Holds at most one entry, because SetCurrentObjectToPlace clears it before adding. The key
    /// picks the category and the value names the prefab or the subtype.
    /// </summary>
    private Dictionary<objectType, string> currentObjectToPlace = new Dictionary<objectType, string>();

    /// <summary>
    /// Keyed by asset name; when two assets share a name, only the first one loaded is kept.
    /// </summary>
    private Dictionary<string, Object> characterPrefabs = new Dictionary<string, Object>();
    private Dictionary<string, Object> roomObjectPrefabs = new Dictionary<string, Object>();
    private Dictionary<string, Object> characterIngameCutscenePrefabs = new Dictionary<string, Object>();

    /// <summary>
    /// Keyed by GameObject name. Names are not forced to be unique, so a second object with a name
    /// already present stays unlisted here.
    /// </summary>
    private Dictionary<string, GameObject> characterObjects = new Dictionary<string, GameObject>();
    private Dictionary<int, GameObject> roomObjects = new Dictionary<int, GameObject>();
    /// <summary>
    /// Holds both characters and room objects, keyed by Unity instance id;
    /// GetGameObjectByInstanceId resolves ids through it.
    /// </summary>
    private Dictionary<int, GameObject> instanceMap = new Dictionary<int, GameObject>();

    private GameObject currentObjectToMove;

    /// <summary>
    /// Chooses the map whose zero position and tiles are used when placing characters; room objects
    /// always use the map named "Map".
    /// </summary>
    private string currentMapTileMapIndex = "Map";

    private bool isIngameCutscene = false;

    private bool cheatersClub = false;

    #region MonoBehaviour

    void Start()
    {
        // Both tables must be filled before any placement, because SetObjectToCoordinate only
        // creates objects whose prefab key is already present.
        this.LoadCharacterPrefabs();
        this.LoadRoomObjectPrefabs();
    }

    #endregion

    #region public

    public bool IsIngameCutscene()
    {
        return isIngameCutscene;
    }

    public void SetIngameCutsceneState(bool state)
    {
        isIngameCutscene = state;
    }

    public bool IsCheatersClub()
    {
        return cheatersClub;
    }

    public void SetCheatersClubState(bool state)
    {
        cheatersClub = state;
    }

    /// <summary>
    /// Replaces any pending selection and sets the cutscene flag that decides which character
    /// prefab table is used. The default false clears a flag that was set earlier. Existing objects
    /// are then made transparent, presumably so the target tile stays visible.
    /// </summary>
    public void SetCurrentObjectToPlace(objectType objectType, string objectName, bool ingameCutscene = false)
    {
        currentObjectToPlace.Clear();
        isIngameCutscene = ingameCutscene;

        currentObjectToPlace.Add(objectType, objectName);
        this.SetTransparencyOfMapObjects(true);
    }

    public void SetCurrentObjectToMove(GameObject objectToMove)
    {
        currentObjectToMove = objectToMove;
    }

    public void SetCurrentMapTileMapIndex(string index)
    {
        currentMapTileMapIndex = index;
    }

    /// <summary>
    /// Creates the pending object at the given tile when its prefab key exists. The objectToPlace
    /// argument is not read. The click state goes back to Idle even when nothing was created, and
    /// the pending selection is kept for the next call.
    /// </summary>
    public void SetObjectToCoordinate(Vector2 coordinate, GameObject objectToPlace = null)
    {
        if (currentObjectToPlace.Count > 0)
        {
            foreach (KeyValuePair<objectType, string> currentObject in currentObjectToPlace)
            {
                if (currentObject.Key != objectType.RoomObject)
                {
                    if (!isIngameCutscene)
                    {
                        // This check accepts either the enum name or the value, but
                        // AddCharacterToScene looks up PartyMember prefabs by value and every
                        // other type by enum name. A Teacher whose value matches a prefab name but
                        // whose "Teacher" key is missing passes this check, and the later lookup
                        // then throws.
                        if (characterPrefabs.ContainsKey(currentObject.Key.ToString()) || characterPrefabs.ContainsKey(currentObject.Value))
                        {
                            this.AddCharacterToScene(currentObject, coordinate);
                        }
                    }
                    else
                    {
                        if (characterIngameCutscenePrefabs.ContainsKey(currentObject.Key.ToString()) || characterIngameCutscenePrefabs.ContainsKey(currentObject.Value))
                        {
                            this.AddCharacterToScene(currentObject, coordinate);
                        }
                    }
                }
                else
                {
                    // Room object prefabs are keyed by the value alone; for example, a value of
                    // "HiddenBlockedField" must match an asset with that name.
                    if (roomObjectPrefabs.ContainsKey(currentObject.Value.ToString()))
                    {
                        this.AddRoomObjectToScene(currentObject, coordinate);
                    }
                }
            }
        }

        ClickManager.Instance.SetState(ClickManager.states.Idle, string.Empty, true);
    }

    /// <summary>
    /// Registers a character that was created elsewhere. Both checks make repeated calls for the
    /// same object harmless, and a name that is already taken leaves the earlier object in the name
    /// list.
    /// </summary>
    public void AddCharacterToLists(GameObject character)
    {
        if (!characterObjects.ContainsKey(character.name))
        {
            characterObjects.Add(character.name, character);
        }

        if (!instanceMap.ContainsKey(character.GetInstanceID()))
        {
            instanceMap.Add(character.GetInstanceID(), character);
        }
    }

    public void AddRoomObjectToLists(GameObject roomObject)
    {
        if (!roomObjects.ContainsKey(roomObject.GetInstanceID()))
        {
            roomObjects.Add(roomObject.GetInstanceID(), roomObject);
        }

        if (!instanceMap.ContainsKey(roomObject.GetInstanceID()))
        {
            instanceMap.Add(roomObject.GetInstanceID(), roomObject);
        }
    }

    /// <summary>
    /// The object is reparented before the container is destroyed, so the object survives. A fresh
    /// empty container is then created for the next placement. The object's scale is reset to the
    /// editor default, replacing the global scale factor applied at creation.
    /// </summary>
    public void ResetDecorationDropContainer(GameObject roomObject)
    {
        roomObject.transform.parent = MapEditorRenderManager.Instance.rootRoomObject.transform;
        roomObject.transform.localScale = Config.MapEditor.defaultRoomObjectScale;

        DestroyObject(roomObjectDropContainer);
        roomObjectDropContainer = Instantiate(roomObjectContainerPrefab) as GameObject;
        roomObjectDropContainer.name = "DecorationDropContainer";
    }

    /// <summary>
    /// This follows the same steps as ResetDecorationDropContainer, but for characters: the
    /// character moves under the character root first, then the container is destroyed and
    /// recreated.
    /// </summary>
    public void ResetCharacterDropContainer(GameObject characterObject)
    {
        characterObject.transform.parent = MapEditorRenderManager.Instance.rootCharacterObject.transform;

        if (characterObject.tag != "EmptyPlace")
        {
            characterObject.transform.localScale = Config.MapEditor.defaultCharacterScale;
        }
        else
        {
            characterObject.transform.localScale = Config.MapEditor.defaultCharacterScale;
        }
        DestroyObject(characterDropContainer);
        characterDropContainer = Instantiate(characterContainerPrefab) as GameObject;
        characterDropContainer.name = "CharacterDropContainer";
    }

    /// <summary>
    /// Lists the tiles covered by the pending object's footprint, column by column, starting at
    /// currentCoordinate. For example, a 2x3 footprint at (4,5) gives
    /// (4,5),(4,6),(4,7),(5,5),(5,6),(5,7). A 1x1 footprint, which is the default, gives just the
    /// start tile.
    /// </summary>
    public List<MapTileScript> GetObjectBlockedFields(Vector2 currentCoordinate, string mapIndex = "Map")
    {
        List<MapTileScript> returnFields = new List<MapTileScript>();

        Vector2 currentFieldAmount = GetCurrentObjectFieldBlockAmount();

        int xFieldAmount = (int)currentFieldAmount.x;
        int yFieldAmount = (int)currentFieldAmount.y;

        float xCounter = currentCoordinate.x;
        float yCounter = currentCoordinate.y;

        for (int i = 1; i <= xFieldAmount; i++)
        {
            float xTmpRunner = xCounter;
            float yTmpRunner = yCounter;

            for (int j = 1; j <= yFieldAmount; j++)
            {
                MapTileScript outputMapTile = MapEditorRenderManager.Instance.GetMap(mapIndex).GetTileScript(new Vector2(xTmpRunner, yTmpRunner));
                returnFields.Add(outputMapTile);

                // Y stops increasing once it reaches 10, so near that edge the same tile can be
                // added more than once.
                if (yTmpRunner < 10)
                {
                    yTmpRunner = yTmpRunner + 1;
                }
            }

            // The x test reads xTmpRunner, which holds this column's starting x, while xCounter is
            // the value that gets advanced.
            if (xTmpRunner < 10)
            {
                xCounter = xCounter + 1;
            }
        }

        return returnFields;
    }

    /// <summary>
    /// Room objects are removed from both registries and from ObstacleManager. Characters are
    /// removed from the instance map and, if tagged Teacher, have their waypoints deleted first. In
    /// both cases the GameObject is then destroyed.
    /// </summary>
    public void RemoveObject(ObjectManager.objectType type, GameObject objectToRemove)
    {
        if (type == objectType.RoomObject)
        {
            if (roomObjects.ContainsKey(objectToRemove.GetInstanceID()))
            {
                roomObjects.Remove(objectToRemove.GetInstanceID());
            }
            if (instanceMap.ContainsKey(objectToRemove.GetInstanceID()))
            {
                instanceMap.Remove(objectToRemove.GetInstanceID());
            }

            ObstacleManager.Instance.RemoveObstacle(objectToRemove);
        }
        else
        {
            if (objectToRemove.tag == "Teacher")
            {
                WayPointManager.Instance.DeleteAllTeacherWayPoints(objectToRemove);
            }

            if (instanceMap.ContainsKey(objectToRemove.GetInstanceID()))
            {
                instanceMap.Remove(objectToRemove.GetInstanceID());
            }
            // Removal by name, but only when the entry for that name is this object, so a
            // different object with the same name keeps its entry.
            if (characterObjects.ContainsKey(objectToRemove.name) && characterObjects[objectToRemove.name] == objectToRemove)
            {
                characterObjects.Remove(objectToRemove.name);
            }

        }
        DestroyObject(objectToRemove);
    }

    /// <summary>
    /// SetCurrentObjectToMove must have been called first, and that object needs PositionScript,
    /// ObjectStatusScript and ObjectEditScript components. The new coordinate is also recorded in
    /// ObstacleManager under the object's instance id, whether or not it is a registered obstacle.
    /// </summary>
    public void MoveObjectToCoordinate(Vector2 coordinate)
    {
        PositionScript positioning = currentObjectToMove.GetComponent<PositionScript>();
        positioning.BeamToPosition(coordinate, true, false);

        ObstacleManager.Instance.AddObjectCoordinate(coordinate, currentObjectToMove.GetInstanceID());

        currentObjectToMove.GetComponent<ObjectStatusScript>().SetTransparencyStatus(false);
        currentObjectToMove.GetComponent<ObjectEditScript>().SetEditButtonState(false);

        ClickManager.Instance.SetState(ClickManager.states.Idle, string.Empty, true);
    }

    /// <summary>
    /// Every listed character and room object must have an ObjectStatusScript, otherwise
    /// GetComponent returns null and the call throws.
    /// </summary>
    public void SetTransparencyOfMapObjects(bool status)
    {
        if (characterObjects.Count > 0)
        {
            foreach (KeyValuePair<string, GameObject> character in characterObjects)
            {
                character.Value.GetComponent<ObjectStatusScript>().SetTransparencyStatus(status);
            }
        }

        if (roomObjects.Count > 0)
        {
            foreach (KeyValuePair<int, GameObject> roomObject in roomObjects)
            {
                roomObject.Value.GetComponent<ObjectStatusScript>().SetTransparencyStatus(status);
            }
        }
    }

    public void ShowAllDecoration(bool status)
    {
        foreach (KeyValuePair<int, GameObject> roomObject in roomObjects)
        {
            roomObject.Value.SetActive(status);
        }
    }

    /// <summary>
    /// The dictionary indexer throws KeyNotFoundException for an id that was never registered or
    /// has been removed.
    /// </summary>
    public GameObject GetGameObjectByInstanceId(int instanceId)
    {
        return instanceMap[instanceId];
    }

    /// <summary>
    /// Returns the internal dictionary itself, not a copy, so changes made by callers change this
    /// manager's state.
    /// </summary>
    public Dictionary<string, GameObject> GetCharacterObjectList()
    {
        return characterObjects;
    }

    public Dictionary<int, GameObject> GetInstanceMap()
    {
        return instanceMap;
    }

    #endregion

    #region private

    /// <summary>
    /// Character prefabs and cutscene character prefabs are loaded into separate tables, so a name
    /// can resolve to different prefabs depending on the cutscene flag.
    /// </summary>
    private void LoadCharacterPrefabs()
    {
        Object[] characters = Resources.LoadAll("Prefabs/MapEditor/Character");
        for (int i = 0; i < characters.Length; i++)
        {
            if (!characterPrefabs.ContainsKey(characters[i].name))
            {
                characterPrefabs.Add(characters[i].name, characters[i]);
            }
        }

        Object[] ingameCutsceneCharacters = Resources.LoadAll("Prefabs/MapEditor/CharacterIngameCutscene");
        for (int i = 0; i < ingameCutsceneCharacters.Length; i++)
        {
            if (!characterIngameCutscenePrefabs.ContainsKey(ingameCutsceneCharacters[i].name))
            {
                characterIngameCutscenePrefabs.Add(ingameCutsceneCharacters[i].name, ingameCutsceneCharacters[i]);
            }
        }
    }

    private void LoadRoomObjectPrefabs()
    {
        Object[] commonObjects = Resources.LoadAll("Prefabs/MapEditor/RoomObjects");
        for (int i = 0; i < commonObjects.Length; i++)
        {
            if (!roomObjectPrefabs.ContainsKey(commonObjects[i].name))
            {
                roomObjectPrefabs.Add(commonObjects[i].name, commonObjects[i]);
            }
        }
    }

    /// <summary>
    /// Picks the prefab table by the cutscene flag and the key by type, names and registers the new
    /// character, then positions it by one of two paths. Without the cheaters club flag, it goes
    /// through the shared drop container. With the flag, it gets its own container under the
    /// cheaters club UI transform.
    /// </summary>
    private void AddCharacterToScene(KeyValuePair<objectType, string> currentObject, Vector2 coordinate)
    {
        GameObject gameObject = null;
        if (currentObject.Key == objectType.PartyMember)
        {
            if (isIngameCutscene)
            {
                gameObject = Instantiate(characterIngameCutscenePrefabs[currentObject.Value]) as GameObject;
            }
            else
            {
                gameObject = Instantiate(characterPrefabs[currentObject.Value]) as GameObject;
            }
        }
        else
        {
            if (isIngameCutscene)
            {
                gameObject = Instantiate(characterIngameCutscenePrefabs[currentObject.Key.ToString()]) as GameObject;
            }
            else
            {
                gameObject = Instantiate(characterPrefabs[currentObject.Key.ToString()]) as GameObject;
            }
        }

        // Generic types get the type name plus the instance id (for example "Target" plus the id),
        // which keeps them unique. Teachers and party members keep the given value, so two of the
        // same value share one name.
        if (currentObject.Key != objectType.PartyMember && currentObject.Key != objectType.Teacher)
        {
            gameObject.name = currentObject.Key.ToString() + gameObject.GetInstanceID().ToString();
        }
        else
        {
            gameObject.name = currentObject.Value.ToString();
        }

        gameObject.transform.localScale = MapEditorRenderManager.Instance.GetGlobalScaleFactor();

        if (!characterObjects.ContainsKey(gameObject.name))
        {
            characterObjects.Add(gameObject.name, gameObject);
        }

        // Instance ids of new objects are unique, so this Add does not collide, unlike the
        // name-keyed list above.
        instanceMap.Add(gameObject.GetInstanceID(), gameObject);

        this.SetCharacterType(gameObject, currentObject.Key, currentObject.Value);

        if(cheatersClub){
            
        // Each character gets its own container in this branch, and the shared
        // characterDropContainer is not used.
        GameObject containerObject = Instantiate(characterContainerPrefab) as GameObject;
            containerObject.name = "CharacterContainer" + gameObject.name;
            this.PushToViewPort(gameObject, containerObject.transform);
        
            containerObject.transform.parent = MapEditorRenderManager.Instance.uiContainerTransformCheatersClub;
                
            Vector3 zeroPosition = MapEditorRenderManager.Instance.GetMap(currentMapTileMapIndex).GetMapZeroPosition();            
            // The container is placed at the map's zero position multiplied by the global scale
            // factor; for example, a zero position of (2,4) with a scale of (0.5,0.5) gives
            // (1,2,0).
            containerObject.transform.position = new Vector3(zeroPosition.x*MapEditorRenderManager.Instance.GetGlobalScaleFactor().x, zeroPosition.y*MapEditorRenderManager.Instance.GetGlobalScaleFactor().y, 0.0f);
            containerObject.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            // This fixed scale replaces the scale that PushToViewPort computed a few lines
            // earlier.
            gameObject.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);    
            
                
            PositionScript positioning = gameObject.GetComponent<PositionScript>();
            positioning.SetPosition(coordinate, true, currentMapTileMapIndex, true);
            
        }else{
            
            PositionScript positioning = gameObject.GetComponent<PositionScript>();
            positioning.SetPosition(coordinate, true);
            
            // The container moves after the character is attached, so the character moves with it
            // and ends up offset from the map's zero position. Assigning transform.parent keeps
            // the world position, so this offset stays when ResetCharacterDropContainer reparents
            // the character.
            gameObject.transform.parent = characterDropContainer.transform;
            characterDropContainer.transform.parent = MapEditorRenderManager.Instance.rootSceneObject.transform;

            Vector3 zeroPosition = MapEditorRenderManager.Instance.GetMap(currentMapTileMapIndex).GetMapZeroPosition();
            characterDropContainer.transform.position = new Vector3(zeroPosition.x, zeroPosition.y, -10);
            this.ResetCharacterDropContainer(gameObject);
        }
        
        
    }

    /// <summary>
    /// Multiplies the object's local scale, and unless ignorePosition is set its local position
    /// too, by the global scale factor, one component at a time, then reparents it. For example, a
    /// scale of (2,2,1) with a factor of (0.5,0.5,1) becomes (1,1,1).
    /// </summary>
    private void PushToViewPort(GameObject gameObject, Transform transform, bool ignorePosition = false)
    {
        Vector3 scaleFactor = gameObject.transform.localScale;
        scaleFactor.x *= MapEditorRenderManager.Instance.GetGlobalScaleFactor().x;
        scaleFactor.y *= MapEditorRenderManager.Instance.GetGlobalScaleFactor().y;
        scaleFactor.z *= MapEditorRenderManager.Instance.GetGlobalScaleFactor().z;
        gameObject.transform.localScale = scaleFactor;
        
        //explicitly ignored
        if(!ignorePosition){
            Vector3 positionFactor = gameObject.transform.localPosition;
            positionFactor.x *= MapEditorRenderManager.Instance.GetGlobalScaleFactor().x;
            positionFactor.y *= MapEditorRenderManager.Instance.GetGlobalScaleFactor().y;
            positionFactor.z *= MapEditorRenderManager.Instance.GetGlobalScaleFactor().z;
            gameObject.transform.localPosition = positionFactor;
        }

        gameObject.transform.parent = transform;        
    }

    /// <summary>
    /// Sets the subtype enum on the type's data component from characterTypeName. Teacher and
    /// NeutralPupil are skipped during an in-game cutscene, while TeachersPet and Target are always
    /// set. PartyMember and RoomObject get nothing here.
    /// </summary>
    private void SetCharacterType(GameObject character, objectType typeOfObject, string characterTypeName)
    {

        if (typeOfObject == objectType.Teacher && !IsIngameCutscene())
        {
            character.GetComponent<TeacherDataScript>().type = Parse.StringToEnum<Config.MapEditor.teacherTypes>(characterTypeName);
        }

        if (typeOfObject == objectType.TeachersPet)
        {
            character.GetComponent<TeachersPetDataScript>().type = Parse.StringToEnum<Config.MapEditor.teacherPetTypes>(characterTypeName);
        }

        if (typeOfObject == objectType.Target)
        {
            character.GetComponent<TargetDataScript>().type = Parse.StringToEnum<Config.MapEditor.targetTypes>(characterTypeName);
        }

        if (typeOfObject == objectType.NeutralPupil && !IsIngameCutscene())
        {
            character.GetComponent<NeutralPupilDataScript>().type = Parse.StringToEnum<Config.MapEditor.neutralPupilTypes>(characterTypeName);
        }
    }

    private void AddRoomObjectToScene(KeyValuePair<objectType, string> currentObject, Vector2 coordinate)
    {
        GameObject gameObject = Instantiate(roomObjectPrefabs[currentObject.Value]) as GameObject;
        // Auto-save is switched off on the new object before it is registered or moved.
        gameObject.GetComponent<ObstacleAutoSave>().SetAutoSaveState(false);
        gameObject.name = currentObject.Value;

        //Save obstacle coordinate
        if (currentObject.Value == Config.MapEditor.commonObjects.HiddenBlockedField.ToString())
        {
            ObstacleManager.Instance.AddMapObject(coordinate, gameObject, ObstacleManager.mapTileTypes.Hidden, currentObject.Value);
        }
        else
        {
            ObstacleManager.Instance.AddMapObject(coordinate, gameObject, ObstacleManager.mapTileTypes.Normal, currentObject.Value);
        }

        roomObjects.Add(gameObject.GetInstanceID(), gameObject);
        instanceMap.Add(gameObject.GetInstanceID(), gameObject);

        gameObject.transform.localScale = MapEditorRenderManager.Instance.GetGlobalScaleFactor();
        gameObject.transform.parent = roomObjectDropContainer.transform;
        
        PositionScript positioning = gameObject.GetComponent<PositionScript>();
        positioning.SetPosition(coordinate, true);
        
        if (currentObject.Value == "HiddenBlockedField")
        {
            // Hidden blocked fields get a z index offset of -1 from their coordinate.
            positioning.SetZIndexByCoordinate(coordinate, -1);
        }

        gameObject.transform.parent = roomObjectDropContainer.transform;
        roomObjectDropContainer.transform.parent = MapEditorRenderManager.Instance.rootSceneObject.transform;
        // Room objects always take the zero position of the map named "Map", not
        // currentMapTileMapIndex.
        Vector3 zeroPosition = MapEditorRenderManager.Instance.GetMap("Map").GetMapZeroPosition();

        roomObjectDropContainer.transform.position = new Vector3(zeroPosition.x, zeroPosition.y, -10);
        gameObject.transform.localScale = Config.MapEditor.defaultRoomObjectScale;
        this.ResetDecorationDropContainer(gameObject);
    }

    /// <summary>
    /// Reads the footprint size, with x as the column count and y as the row count, by looking up
    /// the pending object's value in the config table. Anything not listed, characters included,
    /// counts as 1x1.
    /// </summary>
    private Vector2 GetCurrentObjectFieldBlockAmount()
    {
        foreach (KeyValuePair<objectType, string> currentObject in currentObjectToPlace)
        {
            if (Config.MapEditor.commonObjectFieldAmounts.ContainsKey(currentObject.Value))
            {
                return Config.MapEditor.commonObjectFieldAmounts[currentObject.Value];
            }
        }
        
        return new Vector2(1, 1);
    }

    #endregion

}
