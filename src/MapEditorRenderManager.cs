/*
 * Builds the map editor scene for one level. It loads the editor prefabs from Resources into
 * dictionaries keyed by name and has an XML loader read the level or ingame cutscene file. It then
 * creates the room texture, the tile map (or the two CheatersClub floors), the characters, the
 * empty places and the room objects from the importer singletons. RenderClassRoom runs the whole
 * sequence, while RenderNewLevel and RenderNewCheatersClubLevel build only an empty room and map.
 * A shared globaleScaleFactor is read from a UI root at the start of each render and scales the
 * new instances. The "Map" entry of mapList must exist before characters are placed, because
 * waypoints are looked up on its tiles, and PushToViewPort runs last to reparent characters and
 * position both containers against the map.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapEditorRenderManager : Singleton<MapEditorRenderManager> {

    // GameObjects which serving as parents for GameObjects of the hierarchy.
    public GameObject rootSceneObject;
    public GameObject rootSceneObjectCheatersClub;
    public GameObject rootCharacterObject = null;
    public GameObject rootRoomObject = null;
    public GameObject rootDecorationObject;
    public GameObject rootDecorationObjectCheatersClub;
    public Transform uiContainerTransform;
    public Transform uiRoot;
    public Transform uiContainerTransformCheatersClub;
    public Transform uiRootCheatersClub;

    // prefabs from the resource files.
    private UnityEngine.Object[] resourcePrefabs;
    private UnityEngine.Object[] resourceIngameCutscnePrefabs;
    /// <summary>
    /// Copied from the localScale of uiRoot, uiRootCheatersClub or uiContainerTransform at the
    /// start of each render. It multiplies instance scales, and in PushToViewPort(GameObject, ...)
    /// also positions, so new objects match the active UI root.
    /// </summary>
    private Vector3 globaleScaleFactor;
    private GameObject background, map, mapTopFloor, chracterContainer, roomObjectContainer;
    private Dictionary<string, UnityEngine.Object> classRoomPrefabs = new Dictionary<string, UnityEngine.Object>(); // prefabs in a dictionary for easy access
    private Dictionary<string, UnityEngine.Object> characterIngameCutscenePrefabs = new Dictionary<string, UnityEngine.Object>(); // prefabs in a dictionary for easy access
    /// <summary>
    /// Tile maps by key. The key is always "Map" for the ground map, plus "MapTopFloor" after a
    /// CheatersClub render. RenderMap and RenderDoubleMap clear and refill it; waypoint placement
    /// and container placement read the "Map" entry.
    /// </summary>
    private Dictionary<string, Map> mapList = new Dictionary<string, Map>();
    private GameObject janitorBtn, linkDistributionBtn;
    /// <summary>
    /// Selects the CheatersClub branch in SetCharacterContainerPosition and
    /// SetRoomObjectContainerPosition; it changes only through SetCheatersClubState.
    /// </summary>
    private bool isCheatersClubMap = false;
    /// <summary>
    /// File name handed to the XML loaders. RenderClassRoom overwrites it only when given a
    /// non-empty name, so a later call without an argument loads the last map again.
    /// </summary>
    public string MapName = "Map";
    /// <summary>
    /// Level category read from the level importer in RenderClassRoom; RenderPartyMember checks it
    /// to choose the cutscene prefab set and to load party member waypoints.
    /// </summary>
    private Config.Mission.types currentMissionType;

    // Characters
    private List<GameObject> teachers = new List<GameObject>();
    /// <summary>
    /// Each character list here is cleared at the start of its own render method and filled in XML
    /// order; PushToViewPort reparents the contents of the six category lists.
    /// </summary>
    private List<GameObject> teachersPets = new List<GameObject>();
    private List<GameObject> targets = new List<GameObject>();
    private List<GameObject> neutrals = new List<GameObject>();
    private List<GameObject> emptyPlaces = new List<GameObject>();
    private List<GameObject> partyMembers = new List<GameObject>();
    /// <summary>
    /// Filled only by RenderParyteMemberEmptyPlace, which reads back the entry at the index it is
    /// given rather than the last one added.
    /// </summary>
    private List<GameObject> emptyPartyMemberPlaces = new List<GameObject>();
    /// <summary>
    /// Every instantiated teacher, teacher's pet, target, neutral pupil and party member, plus any
    /// party member empty place; plain empty places are not added. Cleared at the start of
    /// RenderClassRoom.
    /// </summary>
    public List<GameObject> characterList = new List<GameObject>();
    
    //Objects
    private List<GameObject> roomObjectsMap = new List<GameObject>();
    /// <summary>
    /// The map-bound and room-bound room objects are kept apart here, while roomObjectList below
    /// collects both kinds in creation order.
    /// </summary>
    private List<GameObject> roomObjectsRoom = new List<GameObject>();
    public List<GameObject> roomObjectList = new List<GameObject>();

    /// <summary>
    /// Protected so outside code cannot construct it with new; the instance comes through the
    /// Singleton base.
    /// </summary>
    protected MapEditorRenderManager() {}

    /// <summary>
    /// The loader is chosen by isIngameCutscene, but the cutscene-only work later
    /// (RenderIngameCutsceneData, cutscene prefabs) depends on the category stored in the file. The
    /// CheatersClub setting swaps the whole scene root and builds two maps instead of room plus
    /// map. Characters and room objects are created after the maps because they are positioned on
    /// the "Map" tiles and parented to containers that the map step creates.
    /// </summary>
    public void RenderClassRoom(string mapName = "", bool isIngameCutscene = false) {
        // Only characterList is reset here; the category lists are cleared inside their own render
        // methods.
        characterList.Clear();
        LoadClassRoomPrefabs();

        // Both branches update MapName the same way; only the loader class differs, and the
        // cutscene path also switches ObjectManager into cutscene state.
        if (isIngameCutscene) {
            XMLIngameCutsceneLoader ingameCutsceneLoader = new XMLIngameCutsceneLoader();
            
            if (mapName != string.Empty) {
                MapName = mapName;
            }
            
            ingameCutsceneLoader.LoadLevelFromXML(MapName);
            Singleton<ObjectManager>.Instance.SetIngameCutsceneState(true);
        }
        else {
            XMLLevelLoader levelLoader = new XMLLevelLoader();
                
            if (mapName != string.Empty) {
                MapName = mapName;
            }
            
            levelLoader.LoadLevelFromXML(MapName);
        }

        // Both branches read the setting and category from XMLLevelImporter afterwards, so the
        // file just loaded is what decides the layout. Parse.StringToEnum turns the setting text
        // into the room enum.
        Config.Room.uuids levelSetting = Parse.StringToEnum<Config.Room.uuids>(Singleton<XMLLevelImporter>.Instance.GetLevelSetting());
        currentMissionType = Singleton<XMLLevelImporter>.Instance.GetLevelCategory();

        // RenderRoom is not called on this branch, so a CheatersClub level has no room texture.
        // The normal root is hidden and the CheatersClub root shown before the maps are built
        // under uiContainerTransformCheatersClub.
        if (levelSetting == Config.Room.uuids.CheatersClub) {
            globaleScaleFactor = uiRootCheatersClub.localScale;
            rootSceneObjectCheatersClub.SetActive(true);
            rootSceneObject.SetActive(false);
            SetCheatersClubState(true);
            Singleton<ObjectManager>.Instance.SetCheatersClubState(true);
            RenderDoubleMap(true);
        }
        else {
            // The normal layout draws the room texture first and then the single map, whose tile
            // count comes from the XML because createNewMap is false.
            globaleScaleFactor = uiRoot.localScale;
            RenderRoom();
            RenderMap();
        }

        if (currentMissionType == Config.Mission.types.IngameCutscene) {
            RenderIngameCutsceneData();
        }

        // The order matters. RenderPlaces needs mapList["Map"] and the containers from the map
        // step. RenderRoomObjects needs rootRoomObject. PushToViewPort must follow both, because
        // it reparents the filled character lists and places the containers relative to the map's
        // zero position.
        RenderMission();
        RenderPlaces();
        RenderRoomObjects();
        PushToViewPort();
    }

    public bool IsCheatersClubMap() {
        return isCheatersClubMap;
    }

    /// <summary>
    /// Only this flag changes; the ObjectManager keeps its own CheatersClub state, which
    /// RenderClassRoom sets separately.
    /// </summary>
    public void SetCheatersClubState(bool state) {
        isCheatersClubMap = state;
    }

    /// <summary>
    /// Builds an empty level of the given room type. The room texture is chosen from levelSetting's
    /// name, RenderMap(true) draws a fixed 11x11 map, and no characters or room objects are
    /// created. The scale here comes from uiContainerTransform rather than uiRoot.
    /// </summary>
    public void RenderNewLevel(Config.Room.uuids levelSetting) {
        globaleScaleFactor = uiContainerTransform.localScale;
        LoadClassRoomPrefabs();
        RenderRoom(levelSetting.ToString());
        RenderMap(true);
        PushToViewPort();
    }

    /// <summary>
    /// Hands the cutscene importer's object names and actions to IngameCutsceneDataManager;
    /// RenderClassRoom calls it only when the loaded category is IngameCutscene.
    /// </summary>
    private void RenderIngameCutsceneData() {
        Singleton<IngameCutsceneDataManager>.Instance.SetObjectList(Singleton<XMLIngameCutsceneImporter>.Instance.GetObjectNameList());
        Singleton<IngameCutsceneDataManager>.Instance.SetActionList(Singleton<XMLIngameCutsceneImporter>.Instance.GetActionList());
    }

    /// <summary>
    /// Builds the empty two-floor CheatersClub layout with no room texture and no characters. The
    /// mapName argument is not read. isCheatersClubMap is not set here, so container placement
    /// follows that flag's current value.
    /// </summary>
    public void RenderNewCheatersClubLevel(string mapName = "") {
        globaleScaleFactor = uiRootCheatersClub.localScale;
        rootSceneObjectCheatersClub.SetActive(true);
        rootSceneObject.SetActive(false);
        LoadClassRoomPrefabs();
        RenderDoubleMap(true);
        PushToViewPort();
    }

    /// <summary>
    /// An empty setting means "use the loaded level's setting", which is how RenderClassRoom calls
    /// it; RenderNewLevel passes the enum name instead.
    /// </summary>
    private void RenderRoom(string setting = "") {
        GameObject room = (GameObject)Instantiate(classRoomPrefabs["Room"]);
        room.name = "Room";

        UITexture tex = room.GetComponent<UITexture>();
        string texName = "ClassroomRoom";

        if (setting != string.Empty) {
            // Only the three listed rooms have their own texture, and every other setting keeps
            // "ClassroomRoom". For example, "MusicRoom" loads Textures/Room/MusicRoom, while
            // "CheatersClub" loads Textures/Room/ClassroomRoom.
            if (setting == Config.Room.uuids.BiologyRoom.ToString() || setting == Config.Room.uuids.PhysicsRoom.ToString() || setting == Config.Room.uuids.MusicRoom.ToString()) {
                texName = setting;
            }
        }
        else {
            // Same rule as above, applied to the setting text read from XMLLevelImporter.
            if (Singleton<XMLLevelImporter>.Instance.GetLevelSetting() == Config.Room.uuids.BiologyRoom.ToString() || Singleton<XMLLevelImporter>.Instance.GetLevelSetting() == Config.Room.uuids.PhysicsRoom.ToString() || Singleton<XMLLevelImporter>.Instance.GetLevelSetting() == Config.Room.uuids.MusicRoom.ToString()) {
                texName = Singleton<XMLLevelImporter>.Instance.GetLevelSetting();
            }
        }
        
        tex.mainTexture = Singleton<ResourceManager>.Instance.GetTexture2D("Textures/Room/" + texName);
       
        // ignorePosition is false, so the room's local position is scaled by globaleScaleFactor as
        // well as its scale before it goes under uiContainerTransform.
        PushToViewPort(room, uiContainerTransform, false);
    }

    public Vector3 GetGlobalScaleFactor() {
        return globaleScaleFactor;
    }

    /// <summary>
    /// Both dictionaries are keyed by asset name and only ever gain entries. Calling this on every
    /// render therefore does not throw on keys already present, and the first asset loaded under a
    /// name is the one kept.
    /// </summary>
    private void LoadClassRoomPrefabs() {
        resourcePrefabs = Resources.LoadAll("Prefabs/MapEditor");
        
        for (int i = 0; i < resourcePrefabs.Length; i++) {
            // A name that appears twice in the loaded set keeps the earlier asset; later ones are
            // skipped, not replaced.
            if (!classRoomPrefabs.ContainsKey(resourcePrefabs[i].name)) {
                classRoomPrefabs.Add(resourcePrefabs[i].name, resourcePrefabs[i]);
            }
        }

        // Prefabs from this folder are used only for party members in ingame cutscenes;
        // RenderPartyMember picks them by the same tag strings as the normal prefabs.
        resourceIngameCutscnePrefabs = Resources.LoadAll("Prefabs/MapEditor/CharacterIngameCutscene");

        for (int i = 0; i < resourceIngameCutscnePrefabs.Length; i++) {
            if (!characterIngameCutscenePrefabs.ContainsKey(resourceIngameCutscnePrefabs[i].name)) {
                characterIngameCutscenePrefabs.Add(resourceIngameCutscnePrefabs[i].name, resourceIngameCutscnePrefabs[i]);
            }
        }
    }

    /// <summary>
    /// Multiplies scale, and unless ignorePosition is set also the local position, component by
    /// component with globaleScaleFactor, then assigns the parent. For example, scale (1,1,1) and
    /// position (200,100,0) with a factor of (0.5,0.5,1) become scale (0.5,0.5,1) and position
    /// (100,50,0).
    /// </summary>
    private void PushToViewPort(GameObject gameObject, Transform transform, bool ignorePosition = false) {
        // workaround for variable scaling factor
        Vector3 localScale = gameObject.transform.localScale;
        localScale.x = localScale.x * globaleScaleFactor.x;
        localScale.y = localScale.y * globaleScaleFactor.y;
        localScale.z = localScale.z * globaleScaleFactor.z;

        gameObject.transform.localScale = localScale;

        // apply variable scaling factor to XY positions
        if (!ignorePosition) {
            Vector3 position = gameObject.transform.localPosition;
            position.x = position.x * globaleScaleFactor.x;
            position.y = position.y * globaleScaleFactor.y;
            position.z = position.z * globaleScaleFactor.z;
            gameObject.transform.localPosition = position;
        }

        // The parent is assigned only after the values have been rewritten.
        gameObject.transform.parent = transform;
    }

    /// <summary>
    /// Copies the level's setting, difficulty, category, timer and chapter from the importer into
    /// LevelDataManager. The setting text is parsed again to the enum here, as in RenderClassRoom.
    /// </summary>
    private void RenderMission() {
        Singleton<LevelDataManager>.Instance.levelSetting = Parse.StringToEnum<Config.Room.uuids>(Singleton<XMLLevelImporter>.Instance.GetLevelSetting());
        Singleton<LevelDataManager>.Instance.missionDifficulty = Singleton<XMLLevelImporter>.Instance.GetLevelDifficulty();
        Singleton<LevelDataManager>.Instance.missionCategory = Singleton<XMLLevelImporter>.Instance.GetLevelCategory();
        Singleton<LevelDataManager>.Instance.missionTimer = Singleton<XMLLevelImporter>.Instance.GetMissionTimer();
        Singleton<LevelDataManager>.Instance.chapter = Singleton<XMLLevelImporter>.Instance.GetMissionChapter();
    }

    /// <summary>
    /// Creates the single map, the character container and the room object container from prefabs,
    /// each scaled by globaleScaleFactor. createNewMap true draws a fixed 11x11 map; false uses the
    /// tile counts stored in the loaded level.
    /// </summary>
    private void RenderMap(bool createNewMap = false) {
        map = (GameObject)Instantiate(classRoomPrefabs["Map"]);
        map.name = "Map";
        map.transform.localScale = globaleScaleFactor;
        Map mapClass = map.GetComponent<Map>();
        
        // create map
        RenderMapTiles(mapClass, createNewMap);
        
        // The dictionary is cleared before the new map is registered, so a second render replaces
        // the old "Map" entry instead of throwing on a duplicate key.
        mapList.Clear();
        mapList.Add("Map", mapClass);

        // render character container
        chracterContainer = (GameObject)Instantiate(classRoomPrefabs["CharacterContainer"]);
        // rootCharacterObject and rootRoomObject are pointed at the new containers, because
        // PushToViewPort and RenderMapBindedRoomObjects parent objects to those fields.
        chracterContainer.name = "CharacterContainer";
        rootCharacterObject = chracterContainer;
        chracterContainer.transform.localScale = globaleScaleFactor;

        // render room object container
        roomObjectContainer = (GameObject)Instantiate(classRoomPrefabs["RoomObjectContainer"]);
        roomObjectContainer.name = "RoomObjectContainer";
        rootRoomObject = roomObjectContainer;
        roomObjectContainer.transform.localScale = globaleScaleFactor;

        // Only the map is parented here; the two containers stay unparented until
        // SetCharacterContainerPosition and SetRoomObjectContainerPosition run.
        map.transform.parent = rootSceneObject.transform;
    }

    /// <summary>
    /// Both floors are instances of the same "MapCheatersClub" prefab. The ground floor is drawn
    /// 15x15 and registered as "Map", and the top floor is drawn 15x11 as "MapTopFloor".
    /// createNewMap is not read, and the tile counts are fixed rather than taken from the XML.
    /// </summary>
    private void RenderDoubleMap(bool createNewMap = false) {

        map = (GameObject)Instantiate(classRoomPrefabs["MapCheatersClub"]);
        map.name = "Map";
        map.transform.localScale = globaleScaleFactor;

        mapList.Clear();
        Map mapClass = map.GetComponent<Map>();
        // The last argument names the map index passed to DrawMap and matches the mapList key used
        // for this floor.
        RenderMapTilesCheatersClub(mapClass, 15, 15, "Map");
        mapList.Add("Map", mapClass);

        // The top floor is created before the containers, but its tiles are drawn only after the
        // containers exist.
        mapTopFloor = (GameObject)Instantiate(classRoomPrefabs["MapCheatersClub"]);
        mapTopFloor.name = "MapTopFloor";
        mapTopFloor.transform.localScale = globaleScaleFactor;

        map.transform.parent = uiContainerTransformCheatersClub;
       
        // The zero position handed to the Map uses the same config value as the transform's local
        // position, which SetCharacterContainerPosition also uses for the character container in
        // CheatersClub mode.
        mapClass.SetMapZeroPosition(Config.MapEditor.cheatersClubMapPosition);
        map.transform.localPosition = Config.MapEditor.cheatersClubMapPosition;

        // render character container
        chracterContainer = (GameObject)Instantiate(classRoomPrefabs["CharacterContainer"]);
        chracterContainer.name = "CharacterContainer";
        rootCharacterObject = chracterContainer;
        chracterContainer.transform.localScale = globaleScaleFactor;

        // render room object container
        roomObjectContainer = (GameObject)Instantiate(classRoomPrefabs["RoomObjectContainer"]);
        roomObjectContainer.name = "RoomObjectContainer";
        rootRoomObject = roomObjectContainer;
        roomObjectContainer.transform.localScale = globaleScaleFactor;

        mapClass = mapTopFloor.GetComponent<Map>();
        // mapPosition is set before DrawMap is called for the top floor, so the drawing step sees
        // the top floor position.
        mapClass.mapPosition = Config.CheatersClub.topFloorPosition;
        RenderMapTilesCheatersClub(mapClass, 15, 11, "MapTopFloor");
        mapList.Add("MapTopFloor", mapClass);

        mapTopFloor.transform.parent = uiContainerTransformCheatersClub;

        mapClass.SetMapZeroPosition(Config.MapEditor.cheatersClubMapTopFloorPosition);
        mapTopFloor.transform.localPosition = Config.MapEditor.cheatersClubMapTopFloorPosition;
        // Both floors end at a fixed half scale. This replaces the globaleScaleFactor scale set
        // when each was instantiated.
        mapTopFloor.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

        map.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);    
    
    }

    /// <summary>
    /// The true flag passed to DrawMap is the CheatersClub variant; RenderMapTiles passes false for
    /// the normal map.
    /// </summary>
    private void RenderMapTilesCheatersClub(Map mapClass, int xAmount, int yAmount, string mapIndex) {
        mapClass.DrawMap(xAmount, yAmount, true, mapIndex);
    }

    /// <summary>
    /// When createNewMap is false, the level importer's field amounts must contain both "x" and "y"
    /// keys, or the lookup throws.
    /// </summary>
    private void RenderMapTiles(Map mapClass, bool createNewMap) {
        if (!createNewMap) {
            Dictionary<string, int> mapFieldAmounts = Singleton<XMLLevelImporter>.Instance.GetLevelFieldAmount();
            mapClass.DrawMap(mapFieldAmounts["x"], mapFieldAmounts["y"], false, "Map");
        }
        else {
            // A new, empty map always starts with 11 by 11 tiles.
            mapClass.DrawMap(11, 11, false, "Map");
        }
    }

    /// <summary>
    /// The place grid size is read separately from the tile map size, and the same x and y go to
    /// both PlaceManager and MapGridManagerIso before any character is placed.
    /// </summary>
    private void RenderPlaces() {
        Dictionary<string, int> mapFieldAmounts = Singleton<XMLLevelImporter>.Instance.GetPlacesFieldAmount();
        Singleton<PlaceManager>.Instance.InitializePlaceGrid(mapFieldAmounts["x"], mapFieldAmounts["y"]);
        Singleton<MapGridManagerIso>.Instance.SetGridData(mapFieldAmounts["x"], mapFieldAmounts["y"]);
        // Each category render filters the imported records by tag, and empty places are created
        // last.
        RenderTeachers();
        RenderTeachersPets();
        RenderTargets();
        RenderNeutrals();
        RenderPartyMember();
        RenderEmptyPlaces();
    }

    /// <summary>
    /// Iterates the teacher position data; every other teacher dictionary is looked up by the same
    /// name key and throws if that key is missing. The exceptions are skills and speech texts,
    /// which are checked first. Waypoints are attached to tiles of mapList["Map"], so the map must
    /// have been drawn already.
    /// </summary>
    private void RenderTeachers() {
        Dictionary<string, Dictionary<string, string>> baseData = XMLTeacherImporter.Instance.GetTeacherIdentification();
        Dictionary<string, Vector2> positionData = XMLTeacherImporter.Instance.GetPositionData();
        Dictionary<string, List<Vector2>> waypointDataLinks = XMLTeacherImporter.Instance.GetWaypoints();
        Dictionary<string, List<float>> moveSpeedList = XMLTeacherImporter.Instance.GetMoveSpeedList();
        Dictionary<string, List<Dictionary<string, int>>> actionViewDataList = XMLTeacherImporter.Instance.GetActionViewDataList();
        Dictionary<string, List<string>> actionTypeList = XMLTeacherImporter.Instance.GetActionTypeList();
        Dictionary<string, int> timeBeforeActionList = XMLTeacherImporter.Instance.GetTimeBeforeAction();
        Dictionary<string, int> viewDirectionList = XMLTeacherImporter.Instance.GetStartViewFocus();
        Dictionary<string, Config.TeacherSkills.uuids> skillData = XMLTeacherImporter.Instance.GetSkillData();

        // The teachers list is cleared just before the loop and i grows by one per added teacher,
        // so teachers[i] is always the instance just created.
        int i = 0;
        teachers.Clear();

        // There is no tag filter here; the prefab is whatever the record's "tag" names, and it
        // must be a key in classRoomPrefabs.
        foreach (KeyValuePair<string, Vector2> pair in positionData) {
            // create a teacher from the prefab & add it to the teacher list
            GameObject tmp = (GameObject)Instantiate(classRoomPrefabs[baseData[pair.Key]["tag"]]);


            teachers.Add(tmp);
            characterList.Add(tmp);

            // add it to the correct folder & change name and scale
            teachers[i].transform.localScale = globaleScaleFactor;
            teachers[i].name = pair.Key;

            // add to teacher list
            Singleton<ObjectManager>.Instance.AddCharacterToLists(teachers[i]);
            
            // set type, timer, direction & skill
            TeacherDataScript ds = teachers[i].GetComponent<TeacherDataScript>();
            // The TeacherDataScript must be on the prefab, or ds is null and these assignments
            // throw.
            ds.type = Parse.StringToEnum<Config.MapEditor.teacherTypes>(baseData[pair.Key]["type"]);
            ds.timeBeforeAction = timeBeforeActionList[pair.Key];
            ds.viewDirection = viewDirectionList[pair.Key];
      
            // A skill is set only when the importer has one for this teacher; otherwise the
            // prefab's default stays.
            if (skillData.ContainsKey(pair.Key)) {
                ds.SetTeacherSkill(skillData[pair.Key].ToString());
            }

            // A cutscene teacher's lines, which the level exporter reads back from the script.
            if (XMLTeacherImporter.Instance.GetSpeachBubbleTexts().ContainsKey(pair.Key)) {
                // The text effect list is indexed without a check, so any teacher with speech text
                // must also have a text effect entry.
                tmp.GetComponent<IngameCutsceneScript>().SetSpeachbubbleText(XMLTeacherImporter.Instance.GetSpeachBubbleTexts()[pair.Key]);
                tmp.GetComponent<IngameCutsceneScript>().SetTexteffect(XMLTeacherImporter.Instance.GetTextEffectList()[pair.Key]);
            }

            // set waypoints, action data and move speed
            Singleton<WayPointManager>.Instance.SetTeacher(tmp);
            // The waypoint list must exist for every teacher, though it may be empty, in which
            // case no waypoints are made.
            List<Vector2> waypointDataList = waypointDataLinks[pair.Key];
            
            for (int k = 0; k < waypointDataList.Count; k++) {
                // set waypoint data & action view data
                GameObject field = mapList["Map"].GetTileObject(waypointDataList[k]);

                // SetTeacher is called before this loop so that each SetWayPointToCoordinate call
                // is made with this teacher set; the waypoint is placed on the tile object found
                // at the stored grid coordinate.
                GameObject waypoint = Singleton<WayPointManager>.Instance.SetWayPointToCoordinate(field);
                TeacherWayPointScript wayDs = waypoint.GetComponent<TeacherWayPointScript>();

                // needed for legacy data
                if (actionViewDataList[pair.Key].Count > 0) {
                    // When action data exists it is indexed in step with the waypoints, so it
                    // needs at least as many entries as the waypoint list. An empty list skips all
                    // action and view settings and keeps the waypoint prefab's defaults.
                    wayDs.actionDurationFrom = actionViewDataList[pair.Key][k]["actionDurationFrom"];
                    wayDs.actionDurationTo = actionViewDataList[pair.Key][k]["actionDurationTo"];
                    wayDs.viewDirectionFrom = actionViewDataList[pair.Key][k]["viewDirectionFrom"];
                    wayDs.viewDirectionTo = actionViewDataList[pair.Key][k]["viewDirectionTo"];
                    wayDs.viewDirectionFocus = actionViewDataList[pair.Key][k]["viewDirectionFocus"];
                    wayDs.viewSpeed = actionViewDataList[pair.Key][k]["viewSpeed"];
                    wayDs.teacherWayPointAction = Parse.StringToEnum<Config.Map.teacherWayPointAction>(actionTypeList[pair.Key][k]);

                    // standViewFocus is optional per waypoint; when it is absent the waypoint
                    // keeps its own value.
                    if (actionViewDataList[pair.Key][k].ContainsKey("standViewFocus")) {
                        wayDs.standViewFocus = actionViewDataList[pair.Key][k]["standViewFocus"];
                    }
                }

                // Move speed is read for every waypoint, with or without action data, so the speed
                // list must be at least as long as the waypoint list.
                wayDs.moveSpeed = moveSpeedList[pair.Key][k];
            }
            
            // The teacher is placed after its waypoints have been created.
            SetPositionToMap(teachers[i], pair.Value);
            i = i + 1;
        }
    }

    /// <summary>
    /// Same pattern as RenderTeachers for teacher's pets, without waypoints. The importer's view
    /// data supplies view direction, timing and test points, and the records are filtered to the
    /// "TeachersPet" tag.
    /// </summary>
    private void RenderTeachersPets() {
        Dictionary<string, Dictionary<string, string>> teacherPetBaseData = XMLTeachersPetImporter.Instance.GetBaseData();
        Dictionary<string, Vector2> positionData = XMLTeachersPetImporter.Instance.GetPositionData();
        Dictionary<string, Dictionary<string, int>> actionViewDataList = XMLTeachersPetImporter.Instance.GetViewData();
        Dictionary<string, Dictionary<Config.Classroom.testPointCategories, int>> testPointData = XMLTeachersPetImporter.Instance.GetTestPoints();
        int i = 0;
        teachersPets.Clear();

        foreach (KeyValuePair<string, Vector2> pair in positionData) {
            // Records with any other tag are skipped without advancing i, which keeps
            // teachersPets[i] pointing at the instance just added.
            if (teacherPetBaseData[pair.Key]["tag"] == "TeachersPet") {
                // create a teacher's pet from the prefab & add it to the teacher's pet list
                GameObject tmp = (GameObject)Instantiate(classRoomPrefabs[teacherPetBaseData[pair.Key]["tag"]]);
                
                teachersPets.Add(tmp);
                characterList.Add(tmp);

                // add it to the correct folder & change name and scale
                teachersPets[i].transform.localScale = globaleScaleFactor;
                teachersPets[i].name = pair.Key;

                // add to character lists
                Singleton<ObjectManager>.Instance.AddCharacterToLists(teachersPets[i]);

                SetPositionToMap(teachersPets[i], pair.Value);

                TeachersPetDataScript ds = teachersPets[i].GetComponent<TeachersPetDataScript>();

                ds.type = Parse.StringToEnum<Config.MapEditor.teacherPetTypes>(teacherPetBaseData[pair.Key]["type"]);
                ds.viewDirectionFrom = actionViewDataList[pair.Key]["viewDirectionFrom"];
                ds.viewDirectionTo = actionViewDataList[pair.Key]["viewDirectionTo"];
                ds.viewDirectionFocus = actionViewDataList[pair.Key]["viewDirectionFocus"];
                ds.viewSpeed = actionViewDataList[pair.Key]["viewSpeed"];
                ds.timeBetweenActionFrom = actionViewDataList[pair.Key]["timeBetweenActionFrom"];
                ds.timeBetweenActionTo = actionViewDataList[pair.Key]["timeBetweenActionTo"];
                ds.actionDurationFrom = actionViewDataList[pair.Key]["actionDurationFrom"];
                ds.actionDurationTo = actionViewDataList[pair.Key]["actionDurationTo"];

                // timeBeforeAction is optional. Both From and To are read when From exists, so a
                // record with From must also carry To.
                if (actionViewDataList[pair.Key].ContainsKey("timeBeforeActionFrom")) {
                    ds.timeBeforeActionFrom = actionViewDataList[pair.Key]["timeBeforeActionFrom"];
                    ds.timeBeforeActionTo = actionViewDataList[pair.Key]["timeBeforeActionTo"];
                }

                // Each pet's test point dictionary must hold categories A, B and C.
                ds.categoryAPoints = testPointData[pair.Key][Config.Classroom.testPointCategories.A];
                ds.categoryBPoints = testPointData[pair.Key][Config.Classroom.testPointCategories.B];
                ds.categoryCPoints = testPointData[pair.Key][Config.Classroom.testPointCategories.C];

                i++;
            }
        }
    }

    /// <summary>
    /// Targets are filtered to the "Target" tag. Their need lists (a list of lists of category
    /// point dictionaries) are flattened into a string by MapEditorHelper.ParseNeedListToString
    /// before they are stored on the TargetDataScript.
    /// </summary>
    private void RenderTargets() {
        Dictionary<string, Dictionary<string, string>> targetBaseData = XMLTargetImporter.Instance.GetBaseData();
        Dictionary<string, Vector2> positionData = XMLTargetImporter.Instance.GetPositionData();
        Dictionary<string, List<List<Dictionary<Config.Classroom.testPointCategories, int>>>> testPointData = XMLTargetImporter.Instance.GetTestPointNeeds();
        Dictionary<string, float> timeBeforeShow = XMLTargetImporter.Instance.GetTimeBeforeShow();
        
        int i = 0;
        targets.Clear();
        foreach (KeyValuePair<string, Vector2> pair in positionData) {
            if (targetBaseData[pair.Key]["tag"] == "Target") {
                // create a target from the prefab & add it to the target list
                GameObject tmp = (GameObject)Instantiate(classRoomPrefabs[targetBaseData[pair.Key]["tag"]]);

                targets.Add(tmp);
                characterList.Add(tmp);
                // add it to the correct folder & change name and scale

                targets[i].transform.localScale = globaleScaleFactor;
                targets[i].name = pair.Key;

                // add to character lists
                Singleton<ObjectManager>.Instance.AddCharacterToLists(targets[i]);

                SetPositionToMap(targets[i], pair.Value);

                TargetDataScript ds = targets[i].GetComponent<TargetDataScript>();

                // Both timeBeforeShow and the need data are indexed by the target's name and must
                // contain every target.
                ds.timeBeforeShowing = timeBeforeShow[pair.Key];
                ds.needs = MapEditorHelper.ParseNeedListToString(testPointData[pair.Key]);
                ds.type = Parse.StringToEnum<Config.MapEditor.targetTypes>(targetBaseData[pair.Key]["type"]);

                i++;
            }
        }
    }

    /// <summary>
    /// Neutral pupils and party members come from the same XMLCharacterImporter data; this method
    /// takes only the "NeutralPupil" tag, and RenderPartyMember takes the party tags.
    /// </summary>
    private void RenderNeutrals() {
        Dictionary<string, Dictionary<string, string>> neutralBaseData = Singleton<XMLCharacterImporter>.Instance.GetBaseData();
        Dictionary<string, Vector2> positionData = Singleton<XMLCharacterImporter>.Instance.GetPositionData();
        Dictionary<string, Dictionary<Config.Classroom.testPointCategories, int>> testPointData = Singleton<XMLCharacterImporter>.Instance.GetTestPoints();
        Dictionary<string, bool> charmStatusData = Singleton<XMLCharacterImporter>.Instance.GetPermanentCharmStatus();

        int i = 0;
        neutrals.Clear();
        foreach (KeyValuePair<string, Vector2> pair in positionData) {
            // Unlike the other character kinds, a neutral is positioned before it is registered
            // with ObjectManager.
            if (neutralBaseData[pair.Key]["tag"] == "NeutralPupil") {
                // create a neutral pupil from the prefab & add it to the neutral list
                GameObject tmp = (GameObject)Instantiate(classRoomPrefabs[neutralBaseData[pair.Key]["tag"]]);

                neutrals.Add(tmp);
                characterList.Add(tmp);

                // add it to the correct folder & change name and scale
                neutrals[i].transform.localScale = globaleScaleFactor;
                neutrals[i].name = pair.Key;

                SetPositionToMap(neutrals[i], pair.Value);

                // add to character lists
                Singleton<ObjectManager>.Instance.AddCharacterToLists(neutrals[i]);

                NeutralPupilDataScript ds = neutrals[i].GetComponent<NeutralPupilDataScript>();
                // Permanent charm status must exist for every neutral pupil; the three test point
                // categories are read the same way as for teacher's pets.
                ds.permanentCharmed = charmStatusData[pair.Key];
                ds.type = Parse.StringToEnum<Config.MapEditor.neutralPupilTypes>(neutralBaseData[pair.Key]["type"]);
                ds.categoryAPoints = testPointData[pair.Key][Config.Classroom.testPointCategories.A];
                ds.categoryBPoints = testPointData[pair.Key][Config.Classroom.testPointCategories.B];
                ds.categoryCPoints = testPointData[pair.Key][Config.Classroom.testPointCategories.C];

                // A cutscene pupil's lines, as a cutscene teacher's.
                if (Singleton<XMLCharacterImporter>.Instance.GetSpeachBubbleTexts().ContainsKey(pair.Key)) {
                    // Lines are optional for neutrals because of the ContainsKey check. A neutral
                    // that has them must also have a text effect entry and an IngameCutsceneScript
                    // on its prefab.
                    tmp.GetComponent<IngameCutsceneScript>().SetSpeachbubbleText(Singleton<XMLCharacterImporter>.Instance.GetSpeachBubbleTexts()[pair.Key]);
                    tmp.GetComponent<IngameCutsceneScript>().SetTexteffect(Singleton<XMLCharacterImporter>.Instance.GetTextEffectList()[pair.Key]);
                }

                i++;
            }
        }
    }

    /// <summary>
    /// Empty places carry only a grid position; each one gets the same name "EmptyPlace" and,
    /// unlike characters, is not added to characterList.
    /// </summary>
    private void RenderEmptyPlaces() {
        List<Vector2> positionData = Singleton<XMLEmptyPlaceImporter>.Instance.GetPositionData();
        int i = 0;
        emptyPlaces.Clear();

        for (int j = 0; j < positionData.Count; j++) {
            GameObject ep = (GameObject)Instantiate(classRoomPrefabs["EmptyPlace"]);

            emptyPlaces.Add(ep);
            // The list is cleared above and i counts with j, so emptyPlaces[i] is the instance
            // just added.
            emptyPlaces[i].name = "EmptyPlace";

            Singleton<ObjectManager>.Instance.AddCharacterToLists(emptyPlaces[i]);

            SetPositionToMap(emptyPlaces[i], positionData[j]);
            i = i + 1;
        }
    }

    /// <summary>
    /// Takes the records tagged Jock, Cheerleader, Nerd or Janitor. In an ingame cutscene it uses
    /// the cutscene prefab set and adds speech text and waypoints. In that mode every party member
    /// needs a speech text, a text effect, a waypoint list and a speed list, because all four are
    /// indexed without checks.
    /// </summary>
    private void RenderPartyMember() {
        Dictionary<string, Dictionary<string, string>> baseData = Singleton<XMLCharacterImporter>.Instance.GetBaseData();
        Dictionary<string, Vector2> positionData = Singleton<XMLCharacterImporter>.Instance.GetPositionData();

        int i = 0;
        partyMembers.Clear();
        foreach (KeyValuePair<string, Vector2> pair in positionData) {
            string memberTag = baseData[pair.Key]["tag"];

            // Any other tag, including "NeutralPupil", is skipped here and left to the other
            // render methods.
            if (memberTag == "Jock" || memberTag == "Cheerleader" || memberTag == "Nerd" || memberTag == "Janitor") {
                GameObject instance = null;
                // The cutscene prefab folder must contain a prefab for each of the four tags, or
                // the dictionary lookup throws.
                if (currentMissionType == Config.Mission.types.IngameCutscene) {
                    instance = (GameObject)Instantiate(characterIngameCutscenePrefabs[baseData[pair.Key]["tag"]]);
                }
                else {
                    instance = (GameObject)Instantiate(classRoomPrefabs[baseData[pair.Key]["tag"]]);
                }

                partyMembers.Add(instance);
                characterList.Add(instance);
                partyMembers[i].transform.localScale = globaleScaleFactor;
                partyMembers[i].name = pair.Key;

                // add to character lists
                Singleton<ObjectManager>.Instance.AddCharacterToLists(partyMembers[i]);

                if (currentMissionType == Config.Mission.types.IngameCutscene) {
                    IngameCutsceneScript ingameCutsceneScript = partyMembers[i].GetComponent<IngameCutsceneScript>();
                    // The cutscene prefab must carry an IngameCutsceneScript.
                    ingameCutsceneScript.SetSpeachbubbleText(Singleton<XMLCharacterImporter>.Instance.GetSpeachBubbleTexts()[pair.Key]);
                    ingameCutsceneScript.SetTexteffect(Singleton<XMLCharacterImporter>.Instance.GetTextEffectList()[pair.Key]);

                    Singleton<WayPointManager>.Instance.SetTeacher(instance);
                    // The same SetTeacher-then-SetWayPointToCoordinate order as RenderTeachers is
                    // used, but only move speed is set on each waypoint. The speed list needs an
                    // entry for every waypoint.
                    List<Vector2> waypointDataList = Singleton<XMLCharacterImporter>.Instance.GetWaypoints()[pair.Key];
                    List<float> speedDataList = Singleton<XMLCharacterImporter>.Instance.GetMoveSpeedList()[pair.Key];

                    for (int k = 0; k < waypointDataList.Count; k++) {
                        GameObject field = mapList["Map"].GetTileObject(waypointDataList[k]);
                        GameObject waypoint = Singleton<WayPointManager>.Instance.SetWayPointToCoordinate(field);
                        TeacherWayPointScript wayDs = waypoint.GetComponent<TeacherWayPointScript>();
            
                        wayDs.moveSpeed = speedDataList[k];
                    }
                }

                SetPositionToMap(partyMembers[i], pair.Value);
                i = i + 1;
            }
        }
    }

    /// <summary>
    /// Adds a party member's empty place named after the member, such as "Jock" becoming
    /// "JockEmptyPlace". The caller's partyMemberIndex must equal the list count before the add,
    /// since the same index is used to read back the new element. For example, index 0 is correct
    /// only on an empty list.
    /// </summary>
    private GameObject RenderParyteMemberEmptyPlace(int partyMemberIndex, string partyMemberName, Vector2 position) {
        GameObject emptyPlace = (GameObject)Instantiate(classRoomPrefabs["EmptyPlace"]);

        emptyPartyMemberPlaces.Add(emptyPlace);
        characterList.Add(emptyPlace);
        // The scale and name are set on the list entry at partyMemberIndex, not on the local
        // emptyPlace variable.
        emptyPartyMemberPlaces[partyMemberIndex].transform.localScale = globaleScaleFactor;
        emptyPartyMemberPlaces[partyMemberIndex].name = partyMemberName + "EmptyPlace";

        SetPositionToMap(emptyPartyMemberPlaces[partyMemberIndex], position);

        return emptyPartyMemberPlaces[partyMemberIndex];
    }

    /// <summary>
    /// Each room object is sent to one of two builders by its obstacle type. Map-type objects are
    /// tied to tiles and the ObstacleManager, and every other type is placed freely on the
    /// decoration root. Type, tag, alpha and depth must exist for every positioned object.
    /// </summary>
    private void RenderRoomObjects() {
        Dictionary<string, Vector2> positionData = Singleton<XMLRoomObjectImporter>.Instance.GetRoomObjectPosition();
        Dictionary<string, Config.Map.obstacleType> typeData = Singleton<XMLRoomObjectImporter>.Instance.GetRoomObjectType();
        Dictionary<string, string> tagsData = Singleton<XMLRoomObjectImporter>.Instance.GetRoomObjectTags();
        Dictionary<string, float> alphasData = Singleton<XMLRoomObjectImporter>.Instance.GetRoomObjectAlphas();
        Dictionary<string, int> depthData = Singleton<XMLRoomObjectImporter>.Instance.GetRoomObjectDepths();
        
        foreach (KeyValuePair<string, Vector2> pair in positionData) {
            if (typeData[pair.Key] == Config.Map.obstacleType.Map) {
                // The tag is passed both as the prefab key and as the name, so each created object
                // is named after its tag.
                RenderMapBindedRoomObjects(pair.Value, tagsData[pair.Key], tagsData[pair.Key], alphasData[pair.Key], depthData[pair.Key]);
            }
            else {
                RenderRoomBindedRoomObjects(pair.Value, tagsData[pair.Key], tagsData[pair.Key], alphasData[pair.Key], depthData[pair.Key]);
            }
        }
    }

    /// <summary>
    /// The object is registered with both ObjectManager and ObstacleManager as a Normal tile at the
    /// grid position. It is then placed through its PositionScript, moved under the room object
    /// container and given the default room object scale.
    /// </summary>
    private void RenderMapBindedRoomObjects(Vector2 position, string tag, string name, float alpha, int depth) {
        GameObject newObject = (GameObject)Instantiate(classRoomPrefabs[tag]);
        
        // Auto-save is switched off on the new obstacle before it is registered and positioned.
        newObject.GetComponent<ObstacleAutoSave>().SetAutoSaveState(false);
        
        roomObjectsMap.Add(newObject);
        roomObjectList.Add(newObject);

        // The index of the just-added entry; the list is appended to, so this is always the new
        // object.
        int index = roomObjectsMap.Count - 1;

        roomObjectsMap[index].name = name;

        Singleton<ObjectManager>.Instance.AddRoomObjectToLists(roomObjectsMap[index]);

        Singleton<ObstacleManager>.Instance.AddMapObject(position, newObject, ObstacleManager.mapTileTypes.Normal, tag);

        SetPositionToMap(roomObjectsMap[index], position);
 
        // Requires rootRoomObject, which RenderMap or RenderDoubleMap sets, so this must run after
        // a map render.
        roomObjectsMap[index].transform.parent = rootRoomObject.transform;

        roomObjectsMap[index].transform.localScale = Config.MapEditor.defaultRoomObjectScale; 
        
        UISprite roomObjectTexture = newObject.GetComponent<UISprite>();
        Color spriteColor = roomObjectTexture.color;
        spriteColor.a = alpha;
        roomObjectTexture.color = spriteColor;

        // HiddenBlockedField is drawn one depth lower than its stored value; a stored depth of 5
        // becomes 4. In NGUI a lower depth draws beneath sprites of higher depth.
        if (tag != "HiddenBlockedField") {
            roomObjectTexture.depth = depth;
        }
        else {
            roomObjectTexture.depth = depth - 1;
        }
    }

    /// <summary>
    /// Room-bound objects are placed by raw local coordinates under rootDecorationObject rather
    /// than by map tile. They are not given to ObstacleManager, and their auto-save state is left
    /// as the prefab has it.
    /// </summary>
    private void RenderRoomBindedRoomObjects(Vector2 position, string tag, string name, float alpha, int depth) {
        GameObject newObject = (GameObject)Instantiate(classRoomPrefabs[tag]);

        roomObjectsRoom.Add(newObject);
        roomObjectList.Add(newObject);

        int index = roomObjectsRoom.Count -1;
        
        roomObjectsRoom[index].name = name;

        Singleton<ObjectManager>.Instance.AddRoomObjectToLists(roomObjectsRoom[index]);

        // The parent is set first so the x and y written next are local to the decoration root.
        roomObjectsRoom[index].transform.parent = rootDecorationObject.transform;

        Vector3 offsetVector = roomObjectsRoom[index].transform.localPosition;
        // The stored position is used directly as local x and y, and z is forced to 0.
        offsetVector.x = position.x;
        offsetVector.y = position.y;
        offsetVector.z = 0.0f;

        roomObjectsRoom[index].transform.localPosition = offsetVector;

        roomObjectsRoom[index].transform.localScale = Config.MapEditor.defaultRoomObjectScale; 

        UISprite sprite = newObject.GetComponent<UISprite>();

        Color spriteColor = sprite.color;
        spriteColor.a = alpha;
        sprite.color = spriteColor;

        sprite.depth = depth;
    }

    /// <summary>
    /// Every character and map-bound room object goes through here with the map index "Map", so in
    /// CheatersClub mode all of them are placed on the ground floor map.
    /// </summary>
    private void SetPositionToMap(GameObject character, Vector2 positionData) {
        PositionScript posDS = character.GetComponent<PositionScript>();
        posDS.SetPosition(positionData, true, "Map", false);
    }

    /// <summary>
    /// Moves every character of the six category lists under rootCharacterObject and gives each the
    /// default character scale, replacing the globaleScaleFactor scale set when it was created. It
    /// then places both containers. rootCharacterObject must be set by a map render first whenever
    /// any list has entries.
    /// </summary>
    private void PushToViewPort() {
        for (int i = 0; i < this.teachers.Count; i++) {
            teachers[i].transform.parent = rootCharacterObject.transform;
            // The scale is set after reparenting, so the final local scale under the container is
            // exactly defaultCharacterScale.
            teachers[i].transform.localScale = Config.MapEditor.defaultCharacterScale;
        }

        for (int i = 0; i < this.teachersPets.Count; i++) {
            teachersPets[i].transform.parent = rootCharacterObject.transform;
            teachersPets[i].transform.localScale = Config.MapEditor.defaultCharacterScale;
        }

        for (int i = 0; i < this.targets.Count; i++) {
            targets[i].transform.parent = rootCharacterObject.transform;
            targets[i].transform.localScale = Config.MapEditor.defaultCharacterScale;
        }

        for (int i = 0; i < this.neutrals.Count; i++) {
            neutrals[i].transform.parent = rootCharacterObject.transform;
            neutrals[i].transform.localScale = Config.MapEditor.defaultCharacterScale;
        }

        for (int i = 0; i < this.emptyPlaces.Count; i++) {
            emptyPlaces[i].transform.parent = rootCharacterObject.transform;
            emptyPlaces[i].transform.localScale = Config.MapEditor.defaultCharacterScale;
        }

        for (int i = 0; i < partyMembers.Count; i++) {
            partyMembers[i].transform.parent = rootCharacterObject.transform;
            partyMembers[i].transform.localScale = Config.MapEditor.defaultCharacterScale;
        }

        // The character container is placed before the room object container; both use the map's
        // zero position or the CheatersClub config position.
        SetCharacterContainerPosition();
        SetRoomObjectContainerPosition();
    }

    /// <summary>
    /// Does nothing until a map render has created the character container. In normal mode the
    /// container goes under rootSceneObject at the ground map's zero position in world space, with
    /// z fixed at -10 so it sits in front along z. In CheatersClub mode it goes under the
    /// CheatersClub scene root at the configured local position and default character scale.
    /// </summary>
    public void SetCharacterContainerPosition() {
        if (chracterContainer != null) {
            if (isCheatersClubMap) {
                chracterContainer.transform.parent = rootSceneObjectCheatersClub.transform;
                chracterContainer.transform.localPosition = Config.MapEditor.cheatersClubMapPosition;
                chracterContainer.transform.localScale = Config.MapEditor.defaultCharacterScale;
            }
            else {
                chracterContainer.transform.parent = rootSceneObject.transform;
                // The "Map" entry must exist in mapList, which holds after RenderMap or
                // RenderDoubleMap.
                Vector3 mapZeroPosition = mapList["Map"].GetMapZeroPosition();
                chracterContainer.transform.position = new Vector3(mapZeroPosition.x, mapZeroPosition.y, -10.0f);
            }
        }
    }

    /// <summary>
    /// The check is on the character container, which RenderMap and RenderDoubleMap create together
    /// with the room object container. In CheatersClub mode the room object container goes under
    /// uiContainerTransformCheatersClub rather than the scene root used for characters.
    /// </summary>
    public void SetRoomObjectContainerPosition() {
        if (chracterContainer != null) {
            if (isCheatersClubMap) {
                roomObjectContainer.transform.parent = uiContainerTransformCheatersClub.transform;
                roomObjectContainer.transform.localPosition = Config.MapEditor.cheatersClubMapPosition;
                roomObjectContainer.transform.localScale = Config.MapEditor.defaultCharacterScale;
            }
            else {
                roomObjectContainer.transform.parent = uiContainerTransform.transform;
                // Normal mode uses the same map zero position and z of -10 as the character
                // container, but parents to uiContainerTransform.
                Vector3 mapZeroPosition = mapList["Map"].GetMapZeroPosition();
                roomObjectContainer.transform.position = new Vector3(mapZeroPosition.x, mapZeroPosition.y, -10.0f);
            }
        }
    }

    /// <summary>
    /// Dividing by 1 / s is the same as multiplying by s, where s is the x scale factor, and that
    /// one factor is applied to all three axes. With s = 0.5, (200,100,0) becomes (100,50,0).
    /// </summary>
    private Vector3 GiveScenePosition(Vector3 objectPosition) {
        float factorDevided = 1 / globaleScaleFactor.x;
        
        Vector3 vect = objectPosition;
        
        vect.x /= factorDevided;
        vect.y /= factorDevided;
        vect.z /= factorDevided;
        
        return vect;
    }

    /// <summary>
    /// Throws for an unknown key. "MapTopFloor" exists only after a CheatersClub render, and "Map"
    /// exists after any map render.
    /// </summary>
    public Map GetMap(string key) {
        return mapList[key];
    }

}
