/*
 * Builds a classroom mission scene from level XML that has already been loaded by the importer
 * singletons. RenderClassRoom is the only entry point: it registers atlases, reads the UI
 * container's scale and loads all classroom prefabs, then builds the room, mission state, map,
 * characters, places and room objects in a fixed order. Each render step instantiates prefabs by
 * name and wires them to the PlaceManager grid and the Map tile grid. It records them in per-role
 * lists that other systems read through the getters. Most steps depend on state left by earlier
 * ones: the prefab dictionary, the scale factor, the map entry, the character container and the
 * layout atlas.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ClassroomRendererManager : Singleton<ClassroomRendererManager>
{
    /// <summary>
    /// Any value assigned in the inspector is replaced in RenderMap by the newly created character
    /// container, which every character is parented to.
    /// </summary>
    public GameObject rootCharacterObject = null;
    /// <summary>
    /// Its localScale is copied into globaleScaleFactor at the start of RenderClassRoom, and every
    /// scene element is scaled by that factor.
    /// </summary>
    public Transform uiContainerTransform = null;
    /// <summary>
    /// Parent for room-bound decoration objects, which take their XML coordinates directly as local
    /// positions under it.
    /// </summary>
    public GameObject rootDecorationObject = null;
    public GameObject rootRoomObject = null;
    public UILabel mapNameLabel = null;
    public GameObject janitorUIContainer = null;
    /// <summary>
    /// Destroyed and nulled in tutorial missions, except at step "1_2_6".
    /// </summary>
    public GameObject skillSelectionContainer = null;
    /// <summary>
    /// Destroyed in every tutorial-type mission while the tutorial is active, and hidden at runtime
    /// for the injected second tutorial.
    /// </summary>
    public GameObject pauseButton = null;
    public GameObject janitor = null;
    public GameObject janitorTutorial = null;
    public GameObject helpButton = null;
    ////////////////////////////////////////////////////////////////////////////
    private UnityEngine.Object[] resourcePrefabs = null;
    /// <summary>
    /// Componentwise scale copied from uiContainerTransform; it stays the zero vector until
    /// RenderClassRoom runs.
    /// </summary>
    private Vector3 globaleScaleFactor;
    /// <summary>
    /// Instance of the "Map" prefab; it is also stored in mapList under the key "Map".
    /// </summary>
    private GameObject map = null;
    /// <summary>
    /// Holds every character and placeholder; it is positioned at the map origin by
    /// PushToViewPort().
    /// </summary>
    private GameObject chracterContainer = null;
    /// <summary>
    /// Holds map-bound room objects so that they move with the map origin together with the
    /// characters.
    /// </summary>
    private GameObject mapRoomObjectContainer = null;
    private GameObject janitorBtn = null;
    private GameObject linkDistributionBtn = null;
    ////////////////////////////////////////////////////////////////////////////
    public List<GameObject> characterList = new List<GameObject>();
    public List<GameObject> roomObjectList = new List<GameObject>();
    /// <summary>
    /// Keeps "Map" unless mission storage exists, in which case RenderClassRoom replaces it with
    /// the mission UUID; it names the level, tutorial and analytics event.
    /// </summary>
    public string MapName = "Map";
    /// <summary>
    /// Prefab name to asset, filled by LoadClassRoomPrefabs; every Instantiate in this class looks
    /// up a key here and throws if the prefab is missing.
    /// </summary>
    private Dictionary<string, UnityEngine.Object> classRoomPrefabs = new Dictionary<string, UnityEngine.Object>();
    /// <summary>
    /// Only ever holds the key "Map", added in RenderMap; GetMap and the tile-blocking calls depend
    /// on it.
    /// </summary>
    private Dictionary<string, Map> mapList = new Dictionary<string, Map>();
    ////////////////////////////////////////////////////////////////////////////
    private List<GameObject> teachers = new List<GameObject>();
    private List<GameObject> teachersPets = new List<GameObject>();
    private List<GameObject> targets = new List<GameObject>();
    private List<GameObject> neutrals = new List<GameObject>();
    private List<GameObject> emptyPlaces = new List<GameObject>();
    private List<GameObject> partyMembers = new List<GameObject>();
    /// <summary>
    /// Maps a party member's name to its hidden placeholder; a second member with the same name
    /// replaces the entry.
    /// </summary>
    private Dictionary<string, GameObject> emptyPartyMemberPlaces = new Dictionary<string, GameObject>();
    private List<GameObject> roomObjectsMap = new List<GameObject>();
    private List<GameObject> roomObjectsRoom = new List<GameObject>();
    ////////////////////////////////////////////////////////////////////////////
    private Dictionary<Vector2, GameObject> positionToNeutralPupilDictionary = new Dictionary<Vector2, GameObject>();
    /// <summary>
    /// Overwritten in RenderRoom by the level setting and then used to build the "Layout" atlas
    /// name.
    /// </summary>
    private string roomName = "ClassroomRoom";
    ////////////////////////////////////////////////////////////////////////////
    private Config.ResourcePath.spriteAtlasses settingRoomObjectsAtlasName = 0;
    private UIAtlas settingRoomObjectsAtlas = null;
    ////////////////////////////////////////////////////////////////////////////
    // Singleton
    // -------------------------------------------------------------------------
    protected ClassroomRendererManager()
    {
	}

    /// <summary>
    /// The order matters: prefabs and scale must exist before any Instantiate or PushToViewPort
    /// call, and LoadLevelFromXML must run before the importers are read. RenderRoom sets roomName
    /// before the layout atlas name is built from it. RenderMap must precede RenderPlaces, which
    /// needs rootCharacterObject and mapList. The atlas must be registered before RenderRoomObjects
    /// assigns it to sprites.
    /// </summary>
    public void RenderClassRoom()
    {
        for (int counter = 0; counter < Config.ResourcePath.classroomPreset.Count; counter++)
        {
            Singleton<HDSDAtlasSwitch>.Instance.RegisterAtlas(Config.ResourcePath.classroomPreset[counter]);
        }
        // Captured before any rendering, because every PushToViewPort and container scale reads
        // this value.
        globaleScaleFactor = uiContainerTransform.localScale;

        LoadClassRoomPrefabs();
        XMLLevelLoader level = new XMLLevelLoader();
        // Without mission storage the default MapName is used as the level key.
        if(Singleton<GameManager>.Instance.GetMissionStorage() != null)
        {
            MapName = Singleton<GameManager>.Instance.GetMissionStorage().GetUuid();
        }
        mapNameLabel.text = MapName;
        level.LoadLevelFromXML(MapName);
        RenderRoom();
        // For example, a room setting "MathsRoom" gives the enum name "LayoutMathsRoom", which is
        // registered and used for all room-object sprites.
        settingRoomObjectsAtlasName = Parse.StringToEnum<Config.ResourcePath.spriteAtlasses>("Layout" + roomName);
        settingRoomObjectsAtlas = Singleton<HDSDAtlasSwitch>.Instance.RegisterAtlas(settingRoomObjectsAtlasName);
        RenderMission();
        RenderMap();
        RenderPlaces();
        RenderRoomObjects();
        // Runs last, so the character and room-object containers already hold their children when
        // they are moved to the map origin.
        PushToViewPort();
        if (Singleton<TutorialManager>.Instance.IsInTutorial() == true && TutorialStorage.Instance.GetMissionNumber() == 1)
        {
            
            Singleton<TutorialManager>.Instance.DoStepActions();
        }

        // Resource missions fire "resource_mission"; every type except tutorial, resource and
        // practice fires "story_mission"; tutorial and practice fire nothing.
        if (Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() == Config.Mission.types.Resource)
        {
            Singleton<KontagentManager>.Instance.FireEvent(this.MapName, "progression", "resource_mission", "loaded", string.Empty, string.Empty);
        }
        else if(Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Tutorial && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Resource && Singleton<GameManager>.Instance.GetMissionStorage().GetMissionType() != Config.Mission.types.Practice)
        {
            Singleton<KontagentManager>.Instance.FireEvent(this.MapName, "progression", "story_mission", "loaded", string.Empty, string.Empty);
        }

        // Each practice mission load adds one to the training-missions achievement counter.
        if(Singleton<XMLLevelImporter>.Instance.GetLevelCategory() == Config.Mission.types.Practice)
        {
            Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.CheatersClubPlayed5TrainingsMissions, 1);  
        }

        // Runs only on a first play of this map, not on a replay. It loads that map's tutorial
        // data and hides the pause, skip and help controls before the tutorial step starts.
        if (this.MapName == "MapTEST21" && ! ProgressStorage.Instance.IsReplayMission()) 
        {
            // Inject second tutorial at runtime
            XMLTutorialLoader tutDataResourceLoader = new XMLTutorialLoader();
            tutDataResourceLoader.LoadTutorialFromXML("MapTEST21");

            this.pauseButton.SetActive(false);
            this.janitorTutorial.SetActive(true);

            Singleton<TutorialManager>.Instance.skippButton.SetActive(false);

            //Set Tutorial Status to Mission 5 Step 1 Part 1 on Storage
            TutorialStorage.Instance.SetMissionNumber(5);
            TutorialStorage.Instance.SetStepNumber(1);
            TutorialStorage.Instance.SetPartNumber(1);
            TutorialStorage.Instance.SaveStorage();

            //Disable interactions with cheater and Classroom items
            Singleton<GameManager>.Instance.EnablePause();
            Singleton<PlaceManager>.Instance.startMissionScript.DisableStartButton();
            Singleton<PlaceManager>.Instance.cardContainerScript.SetAllCardsStatus(false, false);
            this.helpButton.SetActive(false);

            Singleton<TutorialManager>.Instance.DoStepActions();
        }
    }

    /// <summary>
    /// Linear scan of characterList comparing the Unity tag. Null entries are skipped, which with
    /// Unity's overloaded equality includes destroyed objects. It returns null rather than an empty
    /// list when nothing matches, so callers must null-check.
    /// </summary>
    public List<GameObject> GetCharacterByTag(string tag)
    {
        List<GameObject> returnType = new List<GameObject>();

        for( int characterCounter = 0; characterCounter < characterList.Count; characterCounter ++ )
        {
            if(characterList[characterCounter] != null)
            {
                if (characterList[characterCounter].tag == tag)
                {
                    returnType.Add(characterList[characterCounter]);
                }
            }
        }

        if (returnType.Count <= 0)
        {
            return null;
        }
        return returnType;
    }

    /// <summary>
    /// Returns the live list itself, so changes made by callers or by RemoveCharacterFromList are
    /// shared.
    /// </summary>
    public List<GameObject> GetPartyMember()
    {
        return this.partyMembers;
    }

    /// <summary>
    /// Returns the first party member whose CharacterMainController reports the UUID, or null if
    /// none does; each member must carry that component.
    /// </summary>
    public GameObject GetPartyMemberByUuid(Config.Character.uuids uuid)
    {
        for (int partyIndex = 0; partyIndex < this.partyMembers.Count; partyIndex++ )
        {
            CharacterMainController cCInfo = this.partyMembers[partyIndex].GetComponent<CharacterMainController>();

            if (cCInfo.GetUuid() == uuid) 
            {
                return this.partyMembers[partyIndex];
            }
        }

        return null;
    }

    public List<GameObject> GetTargetPupils()
    {
        return this.targets;
    }

    public List<GameObject> GetTeacher()
    {
        return this.teachers;
    }

    public List<GameObject> GetTeachersPets()
    {
        return this.teachersPets;
    }

    public List<GameObject> GetNeutralPupils()
    {
        return this.neutrals;
    }

    /// <summary>
    /// Loads every asset under the Resources path "Prefabs/Classroom" and keys it by name. When two
    /// assets share a name the first one loaded is kept, and calling again adds nothing already
    /// present.
    /// </summary>
    private void LoadClassRoomPrefabs()
    {
        resourcePrefabs = Resources.LoadAll("Prefabs/Classroom");
        
        for( int counter = 0; counter < resourcePrefabs.Length; counter ++ )
        {
            if(!classRoomPrefabs.ContainsKey(resourcePrefabs[counter].name))
            {
                classRoomPrefabs.Add(resourcePrefabs[counter].name, resourcePrefabs[counter]);
            }
        }
    }

    /// <summary>
    /// Multiplies local scale, and unless ignorePosition is set also local position, componentwise
    /// by globaleScaleFactor, then reparents. Example: a factor of (2, 2, 1) turns scale (1, 1, 1)
    /// and position (3, 4, 0) into (2, 2, 1) and (6, 8, 0). Setting transform.parent keeps the
    /// world transform, so the local values are re-expressed under the new parent. Characters pass
    /// ignorePosition because SetPositionToMap has already placed them.
    /// </summary>
    private void PushToViewPort(GameObject gameObject, Transform transform, bool ignorePosition = false)
    {
        // Scale up
        Vector3 scale = gameObject.transform.localScale;
        scale.x *= globaleScaleFactor.x;
        scale.y *= globaleScaleFactor.y;
        scale.z *= globaleScaleFactor.z;
        gameObject.transform.localScale = scale;

        if(ignorePosition == false)
        {
            // Push to up
            Vector3 position = gameObject.transform.localPosition;
            position.x *= globaleScaleFactor.x;
            position.y *= globaleScaleFactor.y;
            position.z *= globaleScaleFactor.z;
            gameObject.transform.localPosition = position;
        }
        gameObject.transform.parent = transform;
    }

    /// <summary>
    /// The touch state is set to CheaterPlacement first and kept for standard, resource and
    /// practice missions. Tutorial missions may switch it to Idle, and other mission types only get
    /// this state.
    /// </summary>
    private void RenderMission()
    {
        Config.Mission.types missionType = Singleton<XMLLevelImporter>.Instance.GetLevelCategory();

        Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.CheaterPlacement);
        if( missionType == Config.Mission.types.Standard || missionType == Config.Mission.types.Resource || missionType == Config.Mission.types.Practice)
        {
            return;
        }
        else if (missionType == Config.Mission.types.Tutorial)
        {
            if(Singleton<TutorialManager>.Instance.IsInTutorial() == true)
            {
                this.janitorTutorial.SetActive(true);

                // At step "1_2_6" the skill selection stays and pause is enabled; at any other
                // tutorial step placement is disabled by switching to Idle and removing the skill
                // selection.
                if (Singleton<TutorialManager>.Instance.IsStep("1_2_6") == true)
                {
                    Singleton<GameManager>.Instance.EnablePause();
                }
                else
                {
                    Singleton<TouchStateManager>.Instance.SetState(TouchStateManager.states.Idle);
                    GameObject.Destroy(skillSelectionContainer);
                    this.skillSelectionContainer = null;
                    Singleton<GameManager>.Instance.DisablePause();
                }
                GameObject.Destroy(pauseButton);
            }
            // Tutorial data loads for every tutorial-type mission, even when the tutorial manager
            // reports it is not in a tutorial.
            LoadTutorialData();
        }
    }

    /// <summary>
    /// Loads the room texture and its overlay by room name, for example "Textures/Room/MathsRoom"
    /// and "Textures/Room/MathsRoomOverlay". The overlay UITexture must sit on the room prefab's
    /// first child.
    /// </summary>
    private void RenderRoom()
    {
        // Instantiate Classroom
        GameObject roomRoot = (GameObject)GameObject.Instantiate(classRoomPrefabs["Room"]);
        roomRoot.name = "Room";
        UITexture roomTexture = roomRoot.GetComponent<UITexture>();
        roomName = Singleton<XMLLevelImporter>.Instance.GetLevelSetting();
        // Resource rooms reuse the maths room textures, and the later layout atlas name is built
        // from this replaced name as well.
        if (this.roomName == Config.Room.uuids.ResourceRoom.ToString())
        {
            this.roomName = Config.Room.uuids.MathsRoom.ToString();
        }
        roomTexture.mainTexture = Singleton<ResourceManager>.Instance.GetTexture2D("Textures/Room/" + roomName);

        UITexture overlayTexture = roomRoot.transform.GetChild(0).GetComponent<UITexture>();
        overlayTexture.mainTexture = Singleton<ResourceManager>.Instance.GetTexture2D("Textures/Room/" + roomName + "Overlay");

        // Adds to View-Port
        PushToViewPort(roomRoot, uiContainerTransform);
    }

    /// <summary>
    /// Creates the map and the two containers, each scaled by setting localScale to the factor
    /// directly. Only the map is parented here; the containers stay unparented until
    /// PushToViewPort() moves them under the UI container at the map origin.
    /// </summary>
    private void RenderMap()
    {
        // Instantiate Map
        map = (GameObject)GameObject.Instantiate(classRoomPrefabs["Map"]);
        map.name = "Map";
        map.transform.localScale = globaleScaleFactor;

        Map mapClass = map.GetComponent<Map>();
        RenderMapTiles(mapClass);
        mapList.Add("Map", mapClass);

        // Instantiate CharacterContainer
        chracterContainer = (GameObject)GameObject.Instantiate(classRoomPrefabs["CharacterContainer"]);
        chracterContainer.name = "CharacterContainer";
        rootCharacterObject = chracterContainer;
        chracterContainer.transform.localScale = globaleScaleFactor;

        //Instantiate RoomObjectContainer
        mapRoomObjectContainer = (GameObject)GameObject.Instantiate(classRoomPrefabs["RoomObjectContainer"]);
        mapRoomObjectContainer.name = "RoomObjectContainer";
        mapRoomObjectContainer.transform.localScale = globaleScaleFactor;

        // Adds to View-Port
        map.transform.parent = uiContainerTransform;
    }

    /// <summary>
    /// The importer's dictionary must hold "x" and "y" entries, or the indexer throws.
    /// </summary>
    private void RenderMapTiles(Map mapClass)
    {
        Dictionary<string, int> mapSize = Singleton<XMLLevelImporter>.Instance.GetLevelFieldAmount();
        mapClass.DrawMap(mapSize["x"], mapSize["y"]);
    }

    /// <summary>
    /// The place grid and the iso grid are sized from the same dimensions before any render step
    /// calls AddPupilToGrid. Characters are created in the order teachers, pets, targets, neutrals,
    /// party members, then empty places.
    /// </summary>
    private void RenderPlaces()
    {
        Dictionary<string, int> placeGridSize = XMLLevelImporter.Instance.GetPlacesFieldAmount();
        Singleton<PlaceManager>.Instance.InitializePlaceGrid(placeGridSize["x"], placeGridSize["y"]);
		
		Singleton<MapGridManagerIso>.Instance.SetGridData(placeGridSize["x"], placeGridSize["y"]);

        RenderTeachers();
        RenderTeachersPets();
        RenderTargets();
        RenderNeutrals();
        RenderPartyMembers();
        RenderEmptyPlaces();
    }

    /// <summary>
    /// Every teacher key in positionData must also exist in the identification, waypoint, speed,
    /// action, timing and view dictionaries; only skillData is optional. Teachers are not marked as
    /// blocked tiles, unlike pets, targets and neutrals. counter indexes the teacher just added
    /// only while teachers held no earlier entries.
    /// </summary>
    private void RenderTeachers()
    {
        // Get values of Teachers from XML-Importer
        Dictionary<string, Dictionary<string, string>> teacherIdentification = XMLTeacherImporter.Instance.GetTeacherIdentification();
        Dictionary<string, Vector2> positionData = XMLTeacherImporter.Instance.GetPositionData();
        Dictionary<string, List<Vector2>> waypoints = XMLTeacherImporter.Instance.GetWaypoints();
        Dictionary<string, List<float>> moveSpeedList = XMLTeacherImporter.Instance.GetMoveSpeedList();
        Dictionary<string, List<Dictionary<string, int>>> actionViewDataList = XMLTeacherImporter.Instance.GetActionViewDataList();
        Dictionary<string, List<string>> actionTypeList = XMLTeacherImporter.Instance.GetActionTypeList();
        Dictionary<string, int> timeBeforeAction = XMLTeacherImporter.Instance.GetTimeBeforeAction();
        Dictionary<string, int> startViewPosition = XMLTeacherImporter.Instance.GetStartViewFocus();
        Dictionary<string, Config.TeacherSkills.uuids> skillData = XMLTeacherImporter.Instance.GetSkillData();

        // Render Teachers
        Int32 counter = 0;
        foreach (var positionEntry in positionData)
        {
            // The prefab is chosen by the teacher's "tag" value, and the animation by its "type"
            // value.
            GameObject teacher = (GameObject)GameObject.Instantiate(classRoomPrefabs[teacherIdentification[positionEntry.Key]["tag"]]);
            teachers.Add(teacher);
            characterList.Add(teacher);
            teachers[counter].name = positionEntry.Key;
            SetPositionToMap(teachers[counter], positionEntry.Value);

            SetAnimationOfObject(teachers[counter], teacherIdentification[positionEntry.Key]["type"]);

            WaypointScript waypointScript = teachers[counter].GetComponent<WaypointScript>();
            waypointScript.SetWayPointList(waypoints[positionEntry.Key]);
            waypointScript.SetMoveSpeedList(moveSpeedList[positionEntry.Key]);

            WaypointActionScript waypointActionScript = teachers[counter].GetComponent<WaypointActionScript>();
            waypointActionScript.SetActionViewDataList(actionViewDataList[positionEntry.Key]);
            waypointActionScript.SetActionTypeList(actionTypeList[positionEntry.Key]);

            TeacherScript teacherScript = teachers[counter].GetComponent<TeacherScript>();
            teacherScript.SetTimeBeforeAction(timeBeforeAction[positionEntry.Key]);
            teacherScript.SetStartAction();
            
            if (skillData.ContainsKey(positionEntry.Key))
            {
                teacherScript.SetSkill(skillData[positionEntry.Key]);
            }

            ViewScript viewScript = teachers[counter].GetComponent<ViewScript>();
            viewScript.ViewPortFocus(startViewPosition[positionEntry.Key]);
            // The animation XML is loaded again before the stand animation is set; the start view
            // focus value also serves as the animation's float argument.
            CallAnimationLoaderOfObject(teacherIdentification[positionEntry.Key]["type"]);
            AnimationScript animationScript = teachers[counter].GetComponent<AnimationScript>();
            animationScript.SetAnimation(Config.Animation.prefix.stand, (float)startViewPosition[positionEntry.Key]);

            PushToViewPort(teacher, rootCharacterObject.transform, true);
            counter++;
        }
    }

    /// <summary>
    /// Only entries whose tag is "TeachersPet" are rendered, and counter counts only those, so it
    /// matches each pet's index in teachersPets.
    /// </summary>
    private void RenderTeachersPets()
    {
        // Get values of TeachersPets from XML-Importer
        Dictionary<string, Dictionary<string, string>> BaseData = XMLTeachersPetImporter.Instance.GetBaseData();
        Dictionary<string, Vector2> positionData = XMLTeachersPetImporter.Instance.GetPositionData();
        Dictionary<string, Vector2> placeData = XMLTeachersPetImporter.Instance.GetPlaceData();
        Dictionary<string, Dictionary<string, int>> viewData = XMLTeachersPetImporter.Instance.GetViewData();

        // Render TeacherPets
        Int32 counter = 0;
        foreach (var positionEntry in positionData)
        {
            if(BaseData[positionEntry.Key]["tag"] == "TeachersPet")
            {
                RenderTeacherPet(BaseData[positionEntry.Key]["tag"], positionEntry.Key, BaseData[positionEntry.Key]["type"], counter, positionEntry.Value, placeData[positionEntry.Key], viewData[positionEntry.Key]);
                counter++;
            }
        }
    }

    /// <summary>
    /// teachersPetIndex must equal teachersPets.Count before the call, because it is used to index
    /// the object just added. The pet's coordinate is marked blocked on the map. A place of (99,
    /// 99) skips registration with the place grid.
    /// </summary>
    public GameObject RenderTeacherPet(string tag, string name, string type, int teachersPetIndex, Vector2 coordinate, Vector2 place, Dictionary<string, int> teacherPetViewData)
    {
        GameObject teacherPet = (GameObject)Instantiate(classRoomPrefabs[tag]);
        teachersPets.Add(teacherPet);
        characterList.Add(teacherPet);
        teachersPets[teachersPetIndex].name = name;
        SetPositionToMap(teachersPets[teachersPetIndex], coordinate);
        mapList["Map"].SetTileBlocked(coordinate);

        teachersPets[teachersPetIndex].GetComponent<TeachersPetScript>().SetActionViewData(teacherPetViewData);
        teachersPets[teachersPetIndex].GetComponent<TeachersPetScript>().SetStartDelay();

        SetAnimationOfObject(teachersPets[teachersPetIndex], type);
        PushToViewPort(teacherPet, rootCharacterObject.transform, true);
        if(place != new Vector2(99.0f, 99.0f))
        {
            Singleton<PlaceManager>.Instance.AddPupilToGrid(place, teachersPets[teachersPetIndex]);
        }

        return teacherPet;
    }

    /// <summary>
    /// Only "Target" entries are rendered. Each one blocks its tile, gets its nested test-point
    /// needs and a delay before its need UI shows, and is registered on the place grid. Every key
    /// must exist in the place, test-point and timing dictionaries.
    /// </summary>
    private void RenderTargets()
    {
        // Get values of Targets from XML-Importer
        Dictionary<string, Dictionary<string, string>> BaseData = XMLTargetImporter.Instance.GetBaseData();
        Dictionary<string, Vector2> positionData = XMLTargetImporter.Instance.GetPositionData();
        Dictionary<string, Vector2> placeData = XMLTargetImporter.Instance.GetPlaceData();
        Dictionary<string, List<List<Dictionary<Config.Classroom.testPointCategories, int>>>> testPoints = XMLTargetImporter.Instance.GetTestPointNeeds();
        Dictionary<string, float> timeBeforeShow = XMLTargetImporter.Instance.GetTimeBeforeShow();

        // Render Target Pupils
        Int32 counter = 0;
        foreach (var positionEntry in positionData)
        {
            if (BaseData[positionEntry.Key]["tag"] == "Target")
            {
                GameObject target = (GameObject)GameObject.Instantiate(classRoomPrefabs[BaseData[positionEntry.Key]["tag"]]);
                targets.Add(target);
                characterList.Add(target);
                targets[counter].name = positionEntry.Key;
                SetPositionToMap(targets[counter], positionEntry.Value);
                mapList["Map"].SetTileBlocked(positionEntry.Value);

                SetAnimationOfObject(targets[counter], BaseData[positionEntry.Key]["type"]);
                SetTestPointsNeed(targets[counter], testPoints[positionEntry.Key]);

                PushToViewPort(target, rootCharacterObject.transform, true);

                TestPointNeedUIScript testPointNeedUIScript = target.GetComponent<TestPointNeedUIScript>();
                testPointNeedUIScript.SetTimeBeforeShowing(timeBeforeShow[positionEntry.Key]);

                // Add to placeManger
                Singleton<PlaceManager>.Instance.AddPupilToGrid(placeData[positionEntry.Key], targets[counter]);
                counter++;
            }
        }
    }

    /// <summary>
    /// Reads the same character data as RenderPartyMembers but keeps only "NeutralPupil" entries.
    /// Each one blocks its tile, gets its current test points and permanent charm flag, and is
    /// indexed by coordinate for GetNeutralPupilByCoordinate.
    /// </summary>
    private void RenderNeutrals()
    {
        // Get values of Neutrals from XML-Importer
        Dictionary<string, Dictionary<string, string>> BaseData = XMLCharacterImporter.Instance.GetBaseData();
        Dictionary<string, Vector2> positionData = XMLCharacterImporter.Instance.GetPositionData();
        Dictionary<string, Dictionary<Config.Classroom.testPointCategories, int>> testPoints = XMLCharacterImporter.Instance.GetTestPoints();
        Dictionary<string, Vector2> placeData = XMLCharacterImporter.Instance.GetPlaceData();
        Dictionary<string, bool> permanentCharmState = XMLCharacterImporter.Instance.GetPermanentCharmStatus();

        // Render Neutral Pupils
        Int32 counter = 0;
        foreach (var positionEntry in positionData)
        {
            if (BaseData[positionEntry.Key]["tag"] == "NeutralPupil")
            {
                GameObject neutral = (GameObject)GameObject.Instantiate(classRoomPrefabs[BaseData[positionEntry.Key]["tag"]]);
                neutrals.Add(neutral);
                characterList.Add(neutral);
                neutrals[counter].name = positionEntry.Key;
                SetPositionToMap(neutrals[counter], positionEntry.Value);
                mapList["Map"].SetTileBlocked(positionEntry.Value);

                SetAnimationOfObject(neutrals[counter], BaseData[positionEntry.Key]["type"]);
                SetTestPoints(neutrals[counter], testPoints[positionEntry.Key]);
                PushToViewPort(neutral, rootCharacterObject.transform, true);

                CharmingScript charmingScript = neutral.GetComponent<CharmingScript>();
                charmingScript.SetPermanentCharmingStatus(permanentCharmState[positionEntry.Key]);

                // Add to placeManger
                Singleton<PlaceManager>.Instance.AddPupilToGrid(placeData[positionEntry.Key], neutrals[counter]);
                positionToNeutralPupilDictionary.Add(positionEntry.Value, neutral);
                counter++;
            }
        }
    }

    /// <summary>
    /// Treats the position and place lists as parallel, so placeData must have at least as many
    /// entries as positionData. counter and positionCounter advance together.
    /// </summary>
    private void RenderEmptyPlaces()
    {
        // Get values of Empty Places from XML-Importer
        List<Vector2> positionData = XMLEmptyPlaceImporter.Instance.GetPositionData();
        List<Vector2> placeData = XMLEmptyPlaceImporter.Instance.GetPlaceData();

        // Render Empty Places
        Int32 counter = 0;
        for (Int32 positionCounter = 0; positionCounter < positionData.Count; positionCounter++)
        {
            RenderEmptyPlace(counter, positionData[counter], placeData[counter]);
            counter++;
        }
    }

    /// <summary>
    /// emptyPlaceListIndex must equal emptyPlaces.Count before the call. Empty places are neither
    /// added to characterList nor marked as blocked tiles.
    /// </summary>
    public GameObject RenderEmptyPlace(Int32 emptyPlaceListIndex, Vector2 emptyPlacePosition, Vector2 emptyPlacePlace)
    {
        GameObject emptyPlace = (GameObject)GameObject.Instantiate(classRoomPrefabs["EmptyPlace"]);
        emptyPlaces.Add(emptyPlace);
        emptyPlaces[emptyPlaceListIndex].name = "EmptyPlace";
        SetPositionToMap(emptyPlace, emptyPlacePosition);

        // Add to placeManger
        Singleton<PlaceManager>.Instance.AddPupilToGrid(emptyPlacePlace, emptyPlace);
        PushToViewPort(emptyPlace, rootCharacterObject.transform, true);

        return emptyPlace;
    }

    /// <summary>
    /// Selects entries from the character importer whose tag is "Jock", "Cheerleader" or "Nerd",
    /// and uses that tag as the prefab key.
    /// </summary>
    private void RenderPartyMembers()
    {
        // Get values of Party Members from XML-Importer
        Dictionary<string, Dictionary<string, string>> BaseData = XMLCharacterImporter.Instance.GetBaseData();
        Dictionary<string, Vector2> positionData = XMLCharacterImporter.Instance.GetPositionData();
        Dictionary<string, Vector2> placeData = XMLCharacterImporter.Instance.GetPlaceData();

        // Render Party Members
        int counter = 0;
        string[] playerList = new string[] { "Jock", "Cheerleader", "Nerd" };


        foreach (var positionEntry in positionData)
        {
            string characterTag = BaseData[positionEntry.Key]["tag"];
            if (characterTag == playerList[0] || characterTag == playerList[1] || characterTag == playerList[2])
            {
                RenderPartyMember(classRoomPrefabs[characterTag], positionEntry.Value, positionEntry.Key, counter, placeData[positionEntry.Key]);
                counter++;
            }
        }
    }

    /// <summary>
    /// Also creates a hidden placeholder at the same coordinate for the member to be swapped with.
    /// Home positions are taken after reparenting, so both the member and its placeholder share the
    /// member's local position in the container. The placeholder sprite is then sized to the
    /// member's animation texture. partyMemberIndex must equal partyMembers.Count before the call.
    /// </summary>
    public GameObject RenderPartyMember(UnityEngine.Object character, Vector2 coordinate, string characterKey, int partyMemberIndex, Vector2 partyMemberPlace)
    {
        GameObject partyMember = (GameObject)Instantiate(character);
        partyMembers.Add(partyMember);
        characterList.Add(partyMember);
        partyMembers[partyMemberIndex].name = characterKey;
        SetPositionToMap(partyMembers[partyMemberIndex], coordinate);

        GameObject emptyPlace = this.RenderParyteMemberEmptyPlace(partyMemberIndex, characterKey, coordinate);
        partyMembers[partyMemberIndex].GetComponent<EmptyCheaterPlaceScript>().SetEmptyPlaceObject(emptyPlace);
        emptyPlace.SetActive(false);

        // Here the animation identifier is the character key, not a type field as for other roles.
        SetAnimationOfObject(partyMembers[partyMemberIndex], characterKey);

        // Add to placeManger
        Singleton<PlaceManager>.Instance.AddPupilToGrid(partyMemberPlace, partyMembers[partyMemberIndex]);
        PushToViewPort(partyMembers[partyMemberIndex], rootCharacterObject.transform, true);

        // Load homepoint from values
        PositionScript positionScript = partyMembers[partyMemberIndex].GetComponent<PositionScript>();
        positionScript.SetHomePosition(partyMembers[partyMemberIndex].transform.localPosition);
        PositionScript emptyPlacePositionPosition = emptyPlace.GetComponent<PositionScript>();
        emptyPlacePositionPosition.SetHomePosition(partyMembers[partyMemberIndex].transform.localPosition);
        // Moves the placeholder to the home position just stored.
        emptyPlacePositionPosition.BeamHome();

        AnimationScript partyMemberAnimationScript = partyMembers[partyMemberIndex].GetComponent<AnimationScript>();
        UITexture animationTexture = partyMemberAnimationScript.GetAnimationTexture();
        UISprite emptyPlaceSprite = emptyPlace.GetComponent<UISprite>();
        emptyPlaceSprite.width = animationTexture.width;
        emptyPlaceSprite.height = animationTexture.height;

        return partyMembers[partyMemberIndex];
    }

    /// <summary>
    /// Creates an "EmptyPlaceCheater" named after the member plus "EmptyPlace", adds it to
    /// characterList and places it at the member's coordinate. An existing entry under the same
    /// name is overwritten by the new object.
    /// </summary>
    private GameObject RenderParyteMemberEmptyPlace(int partyMemberIndex, string partyMemberName, Vector2 position)
    {
        GameObject emptyPlaceCheater = (GameObject)GameObject.Instantiate(classRoomPrefabs["EmptyPlaceCheater"]);

        if (emptyPartyMemberPlaces.ContainsKey(partyMemberName) == false)
        {
            this.emptyPartyMemberPlaces.Add(partyMemberName, emptyPlaceCheater);
        }
        emptyPartyMemberPlaces[partyMemberName] = emptyPlaceCheater;
        characterList.Add(emptyPlaceCheater);
        emptyPartyMemberPlaces[partyMemberName].name = partyMemberName + "EmptyPlace";
        SetPositionToMap(emptyPartyMemberPlaces[partyMemberName], position);

        PushToViewPort(emptyPlaceCheater, rootCharacterObject.transform, true);

        return this.emptyPartyMemberPlaces[partyMemberName];
    }

    /// <summary>
    /// Each object's tag serves both as prefab key and as object name. Objects of type Map go into
    /// the map-relative container; every other type is placed in room space under
    /// rootDecorationObject.
    /// </summary>
    private void RenderRoomObjects()
    {
        Dictionary<string, Vector2> positionDictionary = XMLRoomObjectImporter.Instance.GetRoomObjectPosition();
        Dictionary<string, Config.Map.obstacleType> typeDictionary = XMLRoomObjectImporter.Instance.GetRoomObjectType();
        Dictionary<string, string> tagDictionary = XMLRoomObjectImporter.Instance.GetRoomObjectTags();
        Dictionary<string, float> alphaDicitonary = XMLRoomObjectImporter.Instance.GetRoomObjectAlphas();
        Dictionary<string, int> depthDictionary = XMLRoomObjectImporter.Instance.GetRoomObjectDepths();

        foreach (var roomObject in positionDictionary)
        {
            if (typeDictionary[roomObject.Key] == Config.Map.obstacleType.Map)
            {
                RenderMapBindedRoomObjects(roomObject.Value, tagDictionary[roomObject.Key], tagDictionary[roomObject.Key], alphaDicitonary[roomObject.Key], depthDictionary[roomObject.Key]);
            }
            else
            {
                RenderRoomBindedRoomObjects(roomObject.Value, tagDictionary[roomObject.Key], tagDictionary[roomObject.Key], alphaDicitonary[roomObject.Key], depthDictionary[roomObject.Key]);
            }
        }
    }

    /// <summary>
    /// "HiddenBlockedField" creates no object and only blocks its tile. Other tags are placed on
    /// the map grid and moved into the map container.
    /// </summary>
    private void RenderMapBindedRoomObjects(Vector2 position, string tag, string name, float alpha, int depth)
    {
        if (tag != "HiddenBlockedField")
        {
            // Instantiate Object and save reference
            GameObject roomObject = (GameObject)GameObject.Instantiate(classRoomPrefabs[tag]);
            Vector3 originalScale = roomObject.transform.localScale;

            roomObjectsMap.Add(roomObject);
            roomObjectList.Add(roomObject);
            int counter = roomObjectsMap.Count - 1;
            roomObjectsMap[counter].name = name;
            SetPositionToMap(roomObjectsMap[counter], position);

            // Move to Container Object
            roomObjectsMap[counter].transform.parent = this.mapRoomObjectContainer.transform;
            // Restores the prefab scale after reparenting, because the parent setter adjusts local
            // scale to keep world scale; the object then inherits the container's global scale
            // instead.
            roomObjectsMap[counter].transform.localScale = originalScale;

            UISprite roomObjectSprite = roomObject.GetComponent<UISprite>();
            // Every room object draws from the layout atlas registered for the current room.
            roomObjectSprite.atlas = settingRoomObjectsAtlas;
            roomObjectSprite.alpha = alpha;
            roomObjectSprite.depth = depth;
        }
        else
        {
            Map mapClass = map.GetComponent<Map>();
            mapClass.SetTileBlocked(position);
        }
    }

    /// <summary>
    /// Unlike map-bound objects, the XML coordinate is used directly as local x and y under
    /// rootDecorationObject with z forced to 0, and no tile is blocked.
    /// </summary>
    private void RenderRoomBindedRoomObjects(Vector2 position, string tag, string name, float alpha, int depth)
    {
        // Instantiate Object and save reference
        GameObject roomObject = (GameObject)GameObject.Instantiate(classRoomPrefabs[tag]);
        Vector3 originalScale = roomObject.transform.localScale;

        roomObjectsRoom.Add(roomObject);
        roomObjectList.Add(roomObject);
        int counter = roomObjectsRoom.Count - 1;
        roomObjectsRoom[counter].name = name;

        // Move to Container Object
        roomObjectsRoom[counter].transform.parent = this.rootDecorationObject.transform;
        
        
        Vector3 position2 = roomObjectsRoom[counter].transform.localPosition;
        position2.x = position.x;
        position2.y = position.y;
        position2.z = 0.0f;
        roomObjectsRoom[counter].transform.localPosition = position2;
        
        roomObjectsRoom[counter].transform.localScale = originalScale;

        UISprite roomObjectSprite = roomObject.GetComponent<UISprite>();
        roomObjectSprite.atlas = settingRoomObjectsAtlas;
        roomObjectSprite.alpha = alpha;
        roomObjectSprite.depth = depth;
    }

    /// <summary>
    /// Places the object on the grid of the map stored under "Map" via its PositionScript; every
    /// rendered object must carry that component.
    /// </summary>
    private void SetPositionToMap(GameObject character, Vector2 positionData)
    {
        PositionScript positionScript = character.GetComponent<PositionScript>();
		positionScript.SetPosition(positionData, true, "Map");
    }

    private void SetTestPoints(GameObject character, Dictionary<Config.Classroom.testPointCategories, int> testPoints)
    {
        TestPointScript testPointScript = character.GetComponent<TestPointScript>();
        testPointScript.SetCurrentTestPoints(testPoints);
    }

    private void SetTestPointsNeed(GameObject character, List<List<Dictionary<Config.Classroom.testPointCategories, int>>> testPoints)
    {
        TestPointNeedsScript testPointNeedsScript = character.GetComponent<TestPointNeedsScript>();
        testPointNeedsScript.SetNeededTestPoints(testPoints);
    }

    /// <summary>
    /// The animation XML for the identifier is loaded before the object's AnimationScript is
    /// started with it.
    /// </summary>
    private void SetAnimationOfObject(GameObject character, string animationIdentiefier)
    {
        CallAnimationLoaderOfObject(animationIdentiefier);
        AnimationScript animationScript = character.GetComponent<AnimationScript>();
        animationScript.StartAnimationScript(animationIdentiefier);
        
    }

    private void CallAnimationLoaderOfObject(string animationIdentiefier)
    {
        XMLAnimationLoader animationLoader = new XMLAnimationLoader();
        animationLoader.LoadAnimationFromXML(animationIdentiefier);
    }

    // Set position of character and room object containers to the map origin
    public void PushToViewPort()
    {
        // Throws if RenderMap has not added the "Map" entry yet. Setting world position here
        // places the containers' origins at the map's zero tile.
        Vector3 mapZeroPosition = mapList["Map"].GetMapZeroPosition();

        chracterContainer.transform.parent = uiContainerTransform;
        chracterContainer.transform.position = new Vector3(mapZeroPosition.x, mapZeroPosition.y, 0.0f);
        mapRoomObjectContainer.transform.parent = uiContainerTransform;
        mapRoomObjectContainer.transform.position = new Vector3(mapZeroPosition.x, mapZeroPosition.y, 0.0f);
    }

    /// <summary>
    /// Dividing by 1/scale is the same as multiplying by it, and only the x scale is used for all
    /// three axes; for example, a factor x of 2 turns (3, 4, 1) into (6, 8, 2).
    /// </summary>
    private Vector3 GiveScenePosition(Vector3 objectPosition)
    {
        float scaleRepair = 1 / globaleScaleFactor.x;
        Vector3 finalPosition = objectPosition;
        finalPosition.x = finalPosition.x / scaleRepair;
        finalPosition.y = finalPosition.y / scaleRepair;
        finalPosition.z = finalPosition.z / scaleRepair;

        return finalPosition;
    }

    public int GetPartyMemberCount() 
    {
        return partyMembers.Count;
    }

    public int GetEmptyPlaceCount()
    {
        return emptyPlaces.Count;
    }

    public Vector3 GetGlobalScaleFactor() 
    {
        return this.globaleScaleFactor;
    }

    /// <summary>
    /// Takes the party member's name as the key and throws KeyNotFoundException when no placeholder
    /// exists for it.
    /// </summary>
    public GameObject GetCharacterEmptyPlaceByIndex(string partyMemberName)
    {
        return this.emptyPartyMemberPlaces[partyMemberName];
    }

    /// <summary>
    /// Always removes from characterList, but only objects with the Unity tag "PartyMember" are
    /// also removed from partyMembers; the teacher, target and neutral lists keep their entries.
    /// </summary>
    public void RemoveCharacterFromList(GameObject character)
    {
        characterList.Remove(character);
        if(character.tag == "PartyMember")
        {
            this.partyMembers.Remove(character);
        }
    }

    private void LoadTutorialData()
    {
        // Renders the Tutorial data for current mission
        XMLTutorialLoader tutDataResourceLoader = new XMLTutorialLoader();
        tutDataResourceLoader.LoadTutorialFromXML(this.MapName);
    }

    /// <summary>
    /// Only "Map" is ever added, so any other key throws.
    /// </summary>
    public Map GetMap(string key = "Map")
    {
        return this.mapList[key];
    }
    
    /// <summary>
    /// Looks up by exact Vector2 equality, so the coordinate must match the XML value precisely;
    /// returns null otherwise.
    /// </summary>
    public GameObject GetNeutralPupilByCoordinate(Vector2 coordinate)
    {
        if(this.positionToNeutralPupilDictionary.ContainsKey(coordinate))
        {
            return this.positionToNeutralPupilDictionary[coordinate];
        }
        return null;
    }

    public int GetTeacherPetsCount()
    {
        return this.teachersPets.Count;
    }
}
