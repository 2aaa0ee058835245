/*
 * Builds the in-game cutscene scene from level data. RenderClassRoom loads prefabs from Resources
 * into dictionaries keyed by name and loads the level XML. It then creates the room background,
 * the tile map, teachers, neutral pupils, party members, empty places and room objects from data
 * held by the XML importer singletons. Each character is placed on the map, given animation,
 * waypoint and speech data, registered with IngameCutsceneManager and scaled by the UI container's
 * scale. Later render steps read state set by earlier ones (scale factor, room name, atlas, map,
 * character container), so the call order in RenderClassRoom matters.
 */
using UnityEngine;
using System.Collections.Generic;

public class IngameCutsceneRenderManager : Singleton<IngameCutsceneRenderManager>
{
    public string MapName = "Map";
    /// <summary>
    /// Receives teachers, neutral pupils and party members as they are created, but not empty
    /// places; RemoveCharacterFromList takes entries out again.
    /// </summary>
    public List<GameObject> characterList = new List<GameObject>();
    /// <summary>
    /// Holds both map-bound and room-bound room objects, in creation order.
    /// </summary>
    public List<GameObject>	roomObjectList = new List<GameObject>();
    /// <summary>
    /// RenderMap replaces whatever is assigned here with the new character container, and every
    /// character created afterwards is parented under it.
    /// </summary>
    public GameObject	rootCharacterObject;
    public Transform	uiContainerTransform;
    public GameObject	rootDecorationObject;
    public GameObject	rootRoomObject;
    public GameObject avatarPlacementContainer;
    
    private Object[] 	resourcePrefabs;
    private Object[]	resourceCharacterPrefabs;
    /// <summary>
    /// Copied from uiContainerTransform.localScale at the start of RenderClassRoom; until then it
    /// is the zero vector, so any scaling done earlier would shrink objects to nothing.
    /// </summary>
    private Vector3		globaleScaleFactor;
    /// <summary>
    /// Keyed by asset name; when two loaded assets share a name, only the first one is kept.
    /// </summary>
    private Dictionary<string, Object> classRoomPrefabs = new Dictionary<string, Object>();
    private Dictionary<string, Object> characterPrefabs = new Dictionary<string, Object>();
    private GameObject	map;
    private GameObject	chracterContainer;
    private GameObject	janitorBtn;
    private GameObject	linkDistributionBtn;
    /// <summary>
    /// Only the key "Map" is ever added, and it is added with Add, so a second RenderMap call
    /// throws ArgumentException on the duplicate key.
    /// </summary>
    private Dictionary<string, Map> mapList = new Dictionary<string, Map>();
    private List<GameObject> teachers = new List<GameObject>();
    private List<GameObject> targets = new List<GameObject>();
    private List<GameObject> neutrals = new List<GameObject>();
    private List<GameObject> emptyPlaces = new List<GameObject>();
    private List<GameObject> partyMembers = new List<GameObject>();
    private List<GameObject> emptyPartyMemberPlaces = new List<GameObject>();
    private List<GameObject> roomObjectsMap = new List<GameObject>();
    private List<GameObject> roomObjectsRoom = new List<GameObject>();
    /// <summary>
    /// Replaced by the level setting in RenderRoom before it is used to build the room-object atlas
    /// name.
    /// </summary>
    private string roomName = "ClassroomRoom";
    private Config.ResourcePath.spriteAtlasses settingRoomObjectsAtlasName;
    private UIAtlas settingRoomObjectsAtlas;
    
    protected IngameCutsceneRenderManager()
    {}

    public void RenderClassRoom()
    {
        //preload ingamecutscence atlasses
        for(int i = 0; i<Config.ResourcePath.ingameCutscenePreset.Count; i++)	{
            // Every preset atlas is registered before any object that uses it is instantiated.
            HDSDAtlasSwitch.Instance.RegisterAtlas (Config.ResourcePath.ingameCutscenePreset[i]);
        }
        // Must be captured before RenderRoom, RenderMap and the character steps, because they all
        // multiply by or assign this factor.
        globaleScaleFactor = uiContainerTransform.localScale;

        // Every Instantiate below looks up a prefab key filled here, and a missing key throws
        // KeyNotFoundException.
        LoadClassRoomPrefabs();
        
        //load XML
        XMLIngameCutsceneLoader xmlLoader = new XMLIngameCutsceneLoader();
        // A stored uuid of 0 means none is set, and MapName keeps its current value ("Map" by
        // default); a uuid of 12 loads the level named "12".
        if(ProgressStorage.Instance.GetIngameCutsceneUuid() != 0){
            MapName = ProgressStorage.Instance.GetIngameCutsceneUuid().ToString();
        }
        // Fills the XML importer singletons that the render steps below read from.
        xmlLoader.LoadLevelFromXML(MapName);

        //render
        RenderRoom();
        // RenderRoom has just set roomName, so the enum name is built from the current room; with
        // roomName "Gym" the name is "LayoutIngameCutsceneGym".
        settingRoomObjectsAtlasName = Parse.StringToEnum<Config.ResourcePath.spriteAtlasses>("LayoutIngameCutscene"+roomName);
        settingRoomObjectsAtlas = HDSDAtlasSwitch.Instance.RegisterAtlas (settingRoomObjectsAtlasName);
        // Must come before RenderPlaces: it puts "Map" into mapList and makes the character
        // container the parent that the character steps use.
        RenderMap();
        RenderIngameCutsceneData();
        RenderPlaces();
        // Uses settingRoomObjectsAtlas, which is assigned just above.
        RenderRoomObjects();
        // The parameterless overload moves the character container to the map's zero position, so
        // it needs the map created above.
        PushToViewPort();
        
        // The cutscene is marked active only after every object is in place.
        IngameCutsceneManager.Instance.SetCutsceneStatus(true);
    }
    
    public List<GameObject> GetPartyMember(){
        // Returns the live list, so changes made by the caller are seen here too.
        return partyMembers;
    }
    
    public List<GameObject> GetTargetPupils(){
        return targets;
    }
    
    public List<GameObject> GetNeutralPupils(){
        return neutrals;
    }

    private void LoadClassRoomPrefabs()
    {
        // Loads every asset under the Resources folder "Prefabs/Classroom"; the ContainsKey check
        // skips duplicate names, so a repeated call does not throw.
        resourcePrefabs = Resources.LoadAll("Prefabs/Classroom");
        for ( int i=0; i < resourcePrefabs.Length; i++ ) {
            if(!classRoomPrefabs.ContainsKey(resourcePrefabs[i].name)) {
                classRoomPrefabs.Add(resourcePrefabs[i].name, resourcePrefabs[i]);
            }
        }
        resourceCharacterPrefabs = Resources.LoadAll("Prefabs/IngameCutscenes");
        for ( int i=0; i < resourceCharacterPrefabs.Length; i++ ) {
            if(!characterPrefabs.ContainsKey(resourceCharacterPrefabs[i].name)) {
                characterPrefabs.Add(resourceCharacterPrefabs[i].name, resourceCharacterPrefabs[i]);
            }
        }
    }

    /// <summary>
    /// Multiplies the object's local scale, and unless ignorePosition is set also its local
    /// position, by the global scale factor component by component, then parents it. With factor
    /// (0.5, 0.5, 1), scale (1, 1, 1) becomes (0.5, 0.5, 1) and position (100, 40, 0) becomes (50,
    /// 20, 0).
    /// </summary>
    private void PushToViewPort(GameObject gameObject, Transform transform, bool ignorePosition = false)
    {
        Vector3 scale = gameObject.transform.localScale;
        scale.x *= globaleScaleFactor.x;
        scale.y *= globaleScaleFactor.y;
        scale.z *= globaleScaleFactor.z;
        gameObject.transform.localScale = scale;
        if ( ignorePosition == false )
        {
            Vector3 position = gameObject.transform.localPosition;
            position.x *= globaleScaleFactor.x;
            position.y *= globaleScaleFactor.y;
            position.z *= globaleScaleFactor.z;
            gameObject.transform.localPosition = position;
        }
        // Reparenting happens after scaling; assigning Transform.parent keeps the object's world
        // placement.
        gameObject.transform.parent = transform;
    }

    private void RenderRoom()
    {
        // Requires a "Room" prefab in the Classroom resources.
        GameObject room = (GameObject)Instantiate(classRoomPrefabs["Room"]);
        room.name = "Room";
        UITexture roomTexture = room.GetComponent<UITexture>();
        roomName = Singleton<XMLLevelImporter>.Instance.GetLevelSetting();
        // Room textures are looked up by room name: for "Gym" this loads "Textures/Room/Gym" here
        // and "Textures/Room/GymOverlay" for the first child on the next line.
        roomTexture.mainTexture = Singleton<ResourceManager>.Instance.GetTexture2D("Textures/Room/"+roomName);
        room.transform.GetChild(0).GetComponent<UITexture>().mainTexture = Singleton<ResourceManager>.Instance.GetTexture2D("Textures/Room/"+roomName+"Overlay");
        // The room's position is scaled as well (ignorePosition is false).
        PushToViewPort(room, uiContainerTransform, false);
    }

    private void RenderMap()
    {	
        map = (GameObject)Instantiate(classRoomPrefabs["Map"]);
        map.name = "Map";
        // The scale is set to the factor outright rather than multiplied, unlike PushToViewPort.
        map.transform.localScale = globaleScaleFactor;
        
        Map mapClass = map.GetComponent<Map>();
        RenderMapTiles(mapClass);
        
        // Registering the map here is what lets RenderNeutrals block tiles and PushToViewPort()
        // read the map's zero position.
        mapList.Add("Map", mapClass);

        chracterContainer = (GameObject)Instantiate(classRoomPrefabs["CharacterContainer"]);
        chracterContainer.name = "CharacterContainer";

        // From here on, every character created by the place rendering is parented under this
        // container.
        rootCharacterObject = chracterContainer;
        chracterContainer.transform.localScale = globaleScaleFactor;
        // Only the map is parented now; the character container is attached later in
        // PushToViewPort().
        map.transform.parent = uiContainerTransform;
    }

    private void RenderMapTiles(Map mapClass)
    {
        Dictionary<string, int> mapFieldAmount = Singleton<XMLLevelImporter>.Instance.GetLevelFieldAmount();
        // The level's field-amount dictionary must contain the keys "x" and "y", whose counts are
        // passed to DrawMap for the map named "Map".
        mapClass.DrawMap(mapFieldAmount["x"], mapFieldAmount["y"], true, "Map");
    }
    
    private void RenderIngameCutsceneData()
    {
        // Hands the object name list and the action list from the cutscene importer to
        // IngameCutsceneManager.
        Singleton<IngameCutsceneManager>.Instance.SetCutsceneData(Singleton<XMLIngameCutsceneImporter>.Instance.GetObjectNameList(), Singleton<XMLIngameCutsceneImporter>.Instance.GetActionList());
    }

    private void RenderPlaces()
    {
        // Characters enter characterList in this order: teachers, neutral pupils, then party
        // members; empty places are not added to it.
        RenderTeachers();
        RenderNeutrals();
        RenderPartyMembers();
        RenderEmptyPlaces();
    }

    private void RenderTeachers()
    {
        Dictionary<string, Dictionary<string, string>>baseData = XMLTeacherImporter.Instance.GetTeacherIdentification();
        Dictionary<string, Vector2>positionData = XMLTeacherImporter.Instance.GetPositionData();
        Dictionary<string, List<Vector2>>waypoints = XMLTeacherImporter.Instance.GetWaypoints();
        Dictionary<string, List<float>>moveSpeedList = XMLTeacherImporter.Instance.GetMoveSpeedList();
        Dictionary<string, List<string>>talkList = XMLTeacherImporter.Instance.GetSpeachBubbleTexts();
        Dictionary<string, List<string>>talkEffectList = XMLTeacherImporter.Instance.GetTextEffectList();
        int i = 0;
        // Each key in the position data must also exist in every other teacher dictionary read
        // above, or the lookup throws KeyNotFoundException.
        foreach ( KeyValuePair<string, Vector2> keyValue in positionData )
        {
            // The prefab is chosen by the teacher's "tag" value, and the animation further down by
            // its "type" value.
            GameObject characterTemp = (GameObject)Instantiate(characterPrefabs[baseData[keyValue.Key]["tag"]]);
            teachers.Add(characterTemp);
            characterList.Add(characterTemp);
            // The XML key becomes the object name.
            teachers[i].name = keyValue.Key;
            SetPositionToMap(teachers[i], keyValue.Value);			
            IngameCutsceneManager.Instance.RegisterCharacter(teachers[i]);
            WaypointScript waypointScript = teachers[i].GetComponent<WaypointScript>();
            waypointScript.SetWayPointList(waypoints[keyValue.Key]);
            waypointScript.SetMoveSpeedList(moveSpeedList[keyValue.Key]);
            IngameCutsceneCharacterScript icChrScript = teachers[i].GetComponent<IngameCutsceneCharacterScript>();
            icChrScript.SetTalkList(talkList[keyValue.Key]);
            icChrScript.SetEffectList(talkEffectList[keyValue.Key]);
            SetAnimationOfObject(teachers[i], baseData[keyValue.Key]["type"]);
            // ignorePosition is true so that the placement set by SetPositionToMap is left as is
            // and only the size is scaled.
            PushToViewPort(characterTemp, rootCharacterObject.transform, true);
            i++;
        }
    }

    private void RenderNeutrals()
    {
        Dictionary<string, Dictionary<string, string> >baseData = Singleton<XMLCharacterImporter>.Instance.GetBaseData();
        Dictionary<string, Vector2>positionData = Singleton<XMLCharacterImporter>.Instance.GetPositionData();
        Dictionary<string, List<string>>talkList = Singleton<XMLCharacterImporter>.Instance.GetSpeachBubbleTexts();
        Dictionary<string, List<string>>talkEffectList = Singleton<XMLCharacterImporter>.Instance.GetTextEffectList();
        int i = 0;
        foreach ( KeyValuePair<string, Vector2> keyValue in positionData )
        {
            // Only entries tagged "NeutralPupil" are created here. RenderPartyMembers creates
            // Jock, Cheerleader, Nerd and Janitor, and an entry with any other tag is created by
            // neither.
            if(baseData[keyValue.Key]["tag"] == "NeutralPupil")
            {
                GameObject characterTemp = (GameObject)Instantiate(characterPrefabs[baseData[keyValue.Key]["tag"]]);
                neutrals.Add(characterTemp);
                characterList.Add(characterTemp);
                neutrals[i].name = keyValue.Key;
                SetPositionToMap(neutrals[i], keyValue.Value);
                // Of all the character kinds, only neutral pupils mark their tile as blocked on
                // the map.
                mapList["Map"].SetTileBlocked(keyValue.Value);
                SetAnimationOfObject(neutrals[i], baseData[keyValue.Key]["type"]);
                IngameCutsceneManager.Instance.RegisterCharacter(neutrals[i]);
                IngameCutsceneCharacterScript chrScript = neutrals[i].GetComponent<IngameCutsceneCharacterScript>();
                chrScript.SetTalkList(talkList[keyValue.Key]);
                chrScript.SetEffectList(talkEffectList[keyValue.Key]);
                PushToViewPort(characterTemp, rootCharacterObject.transform, true);
                // i counts only created neutrals, so neutrals[i] is the object just added as long
                // as the list was empty when this method began.
                i++;
            }
        }
    }

    private void RenderEmptyPlaces()
    {
        List<Vector2>positionData = Singleton<XMLEmptyPlaceImporter>.Instance.GetPositionData();
        int i = 0;
        for(int j=0; j<positionData.Count; j++)
        {
            // One "EmptyPlace" object is created per position, and all of them share the same
            // name. They are neither registered with IngameCutsceneManager nor added to
            // characterList.
            GameObject characterTemp = ( GameObject)Instantiate(characterPrefabs["EmptyPlace"]);
            emptyPlaces.Add(characterTemp);		
            emptyPlaces[i].name = "EmptyPlace";
            SetPositionToMap(emptyPlaces[i], positionData[j]);
            PushToViewPort(characterTemp, rootCharacterObject.transform, true);
            i++;
        }
    }

    private void RenderPartyMembers()
    {
        Dictionary<string, Dictionary<string, string> >baseData = Singleton<XMLCharacterImporter>.Instance.GetBaseData();
        Dictionary<string, Vector2>positionData = Singleton<XMLCharacterImporter>.Instance.GetPositionData();
        int i = 0;
        foreach ( KeyValuePair<string, Vector2> keyValue in positionData )
        {
            string resourceKey = baseData[keyValue.Key]["tag"];
            // Exactly these four tags count as party members.
            if(resourceKey == "Jock" || resourceKey == "Cheerleader" || resourceKey == "Nerd" || resourceKey == "Janitor"){
                // i is the index the new object will have in partyMembers, which RenderPartyMember
                // relies on.
                RenderPartyMember(characterPrefabs[resourceKey], keyValue.Value, keyValue.Key, i);
                i++;
            }
        }
    }

    /// <summary>
    /// partyMemberIndex must equal partyMembers.Count before the call, because the new object is
    /// read back at that index; with two members already present, pass 2. The characterKey must
    /// exist in the importer's waypoint, speed, speech and effect dictionaries. Unlike teachers and
    /// neutrals, the animation identifier is the key itself rather than a "type" value. Returns the
    /// created object.
    /// </summary>
    public GameObject RenderPartyMember(Object character, Vector2 coordinate, string characterKey, int partyMemberIndex){
        List<Vector2>waypoints = Singleton<XMLCharacterImporter>.Instance.GetWaypoints()[characterKey];
        List<float>moveSpeedList = Singleton<XMLCharacterImporter>.Instance.GetMoveSpeedList()[characterKey];
        List<string>talkList = Singleton<XMLCharacterImporter>.Instance.GetSpeachBubbleTexts()[characterKey];
        List<string>talkEffectList = Singleton<XMLCharacterImporter>.Instance.GetTextEffectList()[characterKey];
        GameObject characterTemp = ( GameObject)Instantiate(character);
        partyMembers.Add(characterTemp);
        characterList.Add(characterTemp);
        partyMembers[partyMemberIndex].name = characterKey;
        SetPositionToMap(partyMembers[partyMemberIndex], coordinate);
        SetAnimationOfObject(partyMembers[partyMemberIndex], characterKey);
        IngameCutsceneManager.Instance.RegisterCharacter(partyMembers[partyMemberIndex]);
        WaypointScript waypointScript = partyMembers[partyMemberIndex].GetComponent<WaypointScript>();
        waypointScript.SetWayPointList(waypoints);
        waypointScript.SetMoveSpeedList(moveSpeedList);
        IngameCutsceneCharacterScript chrScript = partyMembers[partyMemberIndex].GetComponent<IngameCutsceneCharacterScript>();
        chrScript.SetTalkList(talkList);
        chrScript.SetEffectList(talkEffectList);
        PushToViewPort(partyMembers[partyMemberIndex], rootCharacterObject.transform, true);
        return partyMembers[partyMemberIndex];
    }
    
    //renders Roomobjects to the scene from their deethertains
    private void RenderRoomObjects()
    {
        Dictionary<string, Vector2> roomObjectPosition = Singleton<XMLRoomObjectImporter>.Instance.GetRoomObjectPosition();
        Dictionary<string, Config.Map.obstacleType> roomObjectTypes = Singleton<XMLRoomObjectImporter>.Instance.GetRoomObjectType();
        Dictionary<string, string> roomObjectTags = Singleton<XMLRoomObjectImporter>.Instance.GetRoomObjectTags();
        Dictionary<string, float> roomObjectAlphas = Singleton<XMLRoomObjectImporter>.Instance.GetRoomObjectAlphas();
        Dictionary<string, int> roomObjectDepths = Singleton<XMLRoomObjectImporter>.Instance.GetRoomObjectDepths();
        foreach ( KeyValuePair<string, Vector2> keyValue in roomObjectPosition )
        {
            // An obstacle type of Map is map-bound and placed on tiles; every other type is
            // room-bound and placed by raw coordinates.
            if(roomObjectTypes[keyValue.Key] == Config.Map.obstacleType.Map){
                // The tag is passed both as the prefab key and as the object name.
                RenderMapBindedRoomObjects(keyValue.Value, roomObjectTags[keyValue.Key], roomObjectTags[keyValue.Key], roomObjectAlphas[keyValue.Key], roomObjectDepths[keyValue.Key]);
            }else{
                RenderRoomBindedRoomObjects(keyValue.Value, roomObjectTags[keyValue.Key], roomObjectTags[keyValue.Key], roomObjectAlphas[keyValue.Key], roomObjectDepths[keyValue.Key]);
            }
        }
    }

    //renders Map-Binded Roomobjects to the scene from their deethertains
    private void RenderMapBindedRoomObjects(Vector2 position, string tag, string name, float alpha, int depth)
    {
        GameObject roomObjectTemp = (GameObject)Instantiate(classRoomPrefabs[tag]);
        roomObjectsMap.Add(roomObjectTemp);
        roomObjectList.Add(roomObjectTemp);
        int i = roomObjectsMap.Count-1;
        roomObjectsMap[i].name = name;
        SetPositionToMap(roomObjectsMap[i], position);
        // Parenting happens after the map position is set, and the local scale is then overwritten
        // with the editor default scale instead of the global factor.
        roomObjectsMap[i].transform.parent = rootRoomObject.transform;
        roomObjectsMap[i].transform.localScale = Config.MapEditor.defaultRoomObjectScale;
        UISprite spriteRoomObject = roomObjectTemp.GetComponent <UISprite>();
        // The sprite is switched to the room atlas registered in RenderClassRoom; only the alpha
        // channel of its color and its depth are taken from the XML data.
        spriteRoomObject.atlas = settingRoomObjectsAtlas;
        Color tex2DColor = spriteRoomObject.color;
        tex2DColor.a = alpha;
        spriteRoomObject.color = tex2DColor;
        spriteRoomObject.depth = depth;
    }

    //renders Room-Binded Roomobjects to the scene from their deethertains
    private void RenderRoomBindedRoomObjects(Vector2 position, string tag, string name, float alpha, int depth)
    {
        GameObject roomObjectTemp = (GameObject)Instantiate(classRoomPrefabs[tag]);
        roomObjectsRoom.Add(roomObjectTemp);
        roomObjectList.Add(roomObjectTemp);
        int i = roomObjectsRoom.Count-1;
        // The prefab's scale is saved before reparenting and written back afterwards, so the
        // object keeps its original local scale under the decoration root.
        Vector3 newScale = roomObjectsRoom[i].transform.localScale;
        roomObjectsRoom[i].name = name;
        roomObjectsRoom[i].transform.parent = rootDecorationObject.transform;
        Vector3 newPosition = roomObjectsRoom[i].transform.localPosition;
        // The XML coordinates are used directly as the local position under the decoration root,
        // with z forced to 0 and no map conversion.
        newPosition.x = position.x;
        newPosition.y = position.y;
        newPosition.z = 0.0f;
        roomObjectsRoom[i].transform.localPosition = newPosition;
        roomObjectsRoom[i].transform.localScale = newScale;
        UISprite spriteRoomObject = roomObjectTemp.GetComponent <UISprite>();
        spriteRoomObject.atlas = settingRoomObjectsAtlas;
        Color tex2DColor = spriteRoomObject.color;
        tex2DColor.a = alpha;
        spriteRoomObject.color = tex2DColor;
        spriteRoomObject.depth = depth;
    }

    //sets the correct animation for the character
    private void SetAnimationOfObject(GameObject character, string animationIdentiefier)
    {
        XMLAnimationLoader xmlLoader = new XMLAnimationLoader();
        // The animation XML for the identifier is loaded before the animation script is started
        // with it.
        xmlLoader.LoadAnimationFromXML(animationIdentiefier);
        AnimationScript animationScript = character.GetComponent<AnimationScript>();
        animationScript.StartAnimationScript(animationIdentiefier);
        // A standing pose facing the configured direction is applied when the character importer
        // has a direction for this identifier.
        if( Singleton<XMLCharacterImporter>.Instance.GetCharacterDirection().ContainsKey(animationIdentiefier) ){
            string direction = Singleton<XMLCharacterImporter>.Instance.GetCharacterDirection()[animationIdentiefier];
            Config.Animation.directions directionEnum = Parse.StringToEnum<Config.Animation.directions>(direction);
            animationScript.SetAnimation(Config.Animation.prefix.stand, Config.Animation.directionDegree[directionEnum], null);
        }
        // For objects tagged "Teacher", a teacher direction is applied after the character
        // direction, so the teacher direction wins when both exist.
        if( character.tag == "Teacher" && XMLTeacherImporter.Instance.GetTeacherDirection().ContainsKey(animationIdentiefier) )	{
            string direction = XMLTeacherImporter.Instance.GetTeacherDirection()[animationIdentiefier];
            Config.Animation.directions directionEnum = Parse.StringToEnum<Config.Animation.directions>(direction);
            animationScript.SetAnimation(Config.Animation.prefix.stand, Config.Animation.directionDegree[directionEnum], null);
        }
    }

    //sets position of the characters on the map
    private void SetPositionToMap(GameObject character, Vector2 positionData)
    {
        PositionScript characterPosition = character.GetComponent<PositionScript>();
        // Positions always refer to the map named "Map".
        characterPosition.SetPosition(positionData, true, "Map", false);
    }

    //assigns the passed list of tests to the character
    private void SetTestPointsNeed(GameObject character, List<List<Dictionary<Config.Classroom.testPointCategories, int>>> testPoints)
    {
        TestPointNeedsScript needScript = character.GetComponent<TestPointNeedsScript>();
        // Passes the nested test-point list to the character's TestPointNeedsScript unchanged.
        needScript.SetNeededTestPoints(testPoints);
    }
    
    public void PushToViewPort()
    {
        chracterContainer.transform.parent = uiContainerTransform;
        Vector3 mapPosition = mapList["Map"].GetMapZeroPosition();
        // The container's world position is set to the map's zero point with z fixed at 0, so
        // characters placed relative to it line up with the tiles.
        chracterContainer.transform.position = new Vector3(mapPosition.x, mapPosition.y, 0.0f);
    }

    private Vector3 GiveScenePosition(Vector3 objectPosition)
    {
        // Dividing by the inverse of the x factor is the same as multiplying by it, and the x
        // factor alone is applied to all three axes. With factor x 0.5 the inverse is 2, so (100,
        // 40, 0) becomes (50, 20, 0).
        float inverseScaleFactor = 1/globaleScaleFactor.x;
        Vector3 newPosition = objectPosition;
        newPosition.x /= inverseScaleFactor;
        newPosition.y /= inverseScaleFactor;
        newPosition.z /= inverseScaleFactor;
        return newPosition;
    }

    public int GetPartyMemberCount()
    {
        return partyMembers.Count;
    }
    
    public Vector3 GetGlobalScaleFactor()
    {
        return globaleScaleFactor;
    }

    public GameObject GetCharacterEmptyPlaceByIndex( int index)
    {
        // The index is 1-based: index 1 returns element 0, and index 0 throws
        // ArgumentOutOfRangeException.
        return emptyPartyMemberPlaces[index-1];
    }

    public void RemoveCharacterFromList(GameObject character)
    {
        characterList.Remove(character);
        // Only objects tagged "PartyMember" are also removed from partyMembers; teachers and
        // neutrals stay in their own lists.
        if(character.tag == "PartyMember"){
            partyMembers.Remove(character);
        }
    }

    private void LoadTutorialData()
    {
        XMLTutorialLoader xmlLoader = new XMLTutorialLoader();
        // Loads the tutorial XML under the same MapName used for the cutscene level.
        xmlLoader.LoadTutorialFromXML(MapName);
    }
    
    public Map GetMap(string key = "Map")
    {
        // Only "Map" is ever stored, so any other key throws KeyNotFoundException.
        return mapList[key];
    }
    
}
