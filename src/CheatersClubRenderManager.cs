/*
 * Builds the club scene, either for free roaming or for a scripted ingame cutscene. Both paths
 * register the club atlases, copy the UI root scale and load prefabs by name from Resources. An
 * XML loader then fills the importer singletons, and a ground map and a top-floor map are drawn
 * before any characters are placed. Each character gets a position, waypoints and an animation,
 * and is scaled and parented into its own CharacterContainer. That container is then moved to its
 * map's zero position. Maps must be drawn first because placement looks them up in mapList, and
 * both render entry points add fixed map keys, so an instance can render only once.
 */
using System.Collections.Generic;
using UnityEngine;

public class CheatersClubRenderManager : Singleton<CheatersClubRenderManager> {
	/// <summary>
	/// Roaming characters for the normal club; each instance claims one waypoint set from the club
	/// XML.
	/// </summary>
	public List<Object> characterPrefabs;
	public Transform uiContainerTransform;
	public Transform uiRoot;
	public GameObject rootCharacterObject;
	/// <summary>
	/// Overwritten from uiRoot on each render and applied to the maps, the containers and the
	/// character scales.
	/// </summary>
	public Vector3 globaleScaleFactor;
	
	private GameObject map;
	private GameObject mapTopFloor;
	private Object[] resourcePrefabs;
	/// <summary>
	/// Maps prefab name to asset and is shared by both load paths; when two assets share a name,
	/// the first one loaded wins.
	/// </summary>
	private Dictionary<string, Object> cheatersClubPrefabs = new Dictionary<string, Object>();
	/// <summary>
	/// Maps a waypoint set index to the character that claimed it, so random picks avoid reusing a
	/// set.
	/// </summary>
	private Dictionary<int, GameObject> characterWayPointSetList = new Dictionary<int, GameObject>();
	private GameObject chracterContainer;
	private Config.Cutscenes.ingameCutscenesUuid ingameCutsceneName;

	/// <summary>
	/// Holds "Map" and "MapTopFloor" after RenderMaps; every character placement looks its map up
	/// here.
	/// </summary>
	private Dictionary<string, Map> mapList = new Dictionary<string, Map>();

	public void RenderCheatersClub() {
		for(int i = 0; i < Config.ResourcePath.cheatersClubPreset.Count; i++) {
			Singleton<HDSDAtlasSwitch>.Instance.RegisterAtlas(Config.ResourcePath.cheatersClubPreset[i]);
		}
		globaleScaleFactor = uiRoot.localScale;
		LoadCheatersClubPrefabs();

		XMLCheatersClubLoader tmpXMLCharacterLoader = new XMLCheatersClubLoader();
		tmpXMLCharacterLoader.LoadCheatersClubFromXML();

		RenderMaps ();
		RenderCharacters();
		Singleton<IngameCutsceneManager>.Instance.SetCutsceneStatus (false);
	}

	public void RenderCheatersClubIngameCutscene(Config.Cutscenes.ingameCutscenesUuid uuid) {
		for(int i = 0; i < Config.ResourcePath.cheatersClubPreset.Count; i++) {
			Singleton<HDSDAtlasSwitch>.Instance.RegisterAtlas(Config.ResourcePath.cheatersClubPreset[i]);
		}
		globaleScaleFactor = uiRoot.localScale;
		LoadCheatersClubIngameCutscenePrefabs();

		XMLIngameCutsceneLoader tmpXMLCharacterLoader = new XMLIngameCutsceneLoader();
		tmpXMLCharacterLoader.LoadLevelFromXML(uuid.ToString());
		// Set before RenderMaps, which reads it to choose the map prefab.
		ingameCutsceneName = uuid;

		// The cutscene data goes to IngameCutsceneManager before the teachers and party members
		// are created and registered with it.
		RenderMaps ();
		RenderIngameCutsceneData ();
		RenderTeachers ();
		RenderPartyMembersIngameCutscene();
		Singleton<IngameCutsceneManager>.Instance.SetCutsceneStatus (true);
	}
	
	private void LoadCheatersClubPrefabs() {
		resourcePrefabs = Resources.LoadAll("Prefabs/CheatersClub");
		for(int i = 0; i < resourcePrefabs.Length; ++i) {
			if(!cheatersClubPrefabs.ContainsKey(resourcePrefabs[i].name)) {
				cheatersClubPrefabs.Add(resourcePrefabs[i].name, resourcePrefabs[i]);
			}
		}
	}

	private void LoadCheatersClubIngameCutscenePrefabs() {
		resourcePrefabs = Resources.LoadAll("Prefabs/IngameCutscenes");
		for(int i = 0; i < resourcePrefabs.Length; ++i) {
			if(!cheatersClubPrefabs.ContainsKey(resourcePrefabs[i].name)) {
				cheatersClubPrefabs.Add(resourcePrefabs[i].name, resourcePrefabs[i]);
			}
		}
	}
	
	private void RenderMaps() {
		string tmpPrefabName = "Map";
		// When a cutscene is set, both maps use the cutscene prefab. They are still named "Map"
		// and "MapTopFloor", so lookups do not depend on which prefab was used.
		if(ingameCutsceneName != Config.Cutscenes.ingameCutscenesUuid.None) {
			tmpPrefabName = "MapCheatersClub";
		}
		map = (GameObject) Instantiate(cheatersClubPrefabs[tmpPrefabName]);
		map.name = "Map";
		map.transform.localScale = globaleScaleFactor;
		Map tmpScript = map.GetComponent<Map>();
		RenderMapTiles(tmpScript, 15, 15, "Map");
		// The key is fixed, so a second RenderMaps call on the same instance makes Add throw.
		mapList.Add ("Map", tmpScript);
		
		mapTopFloor = (GameObject) Instantiate(cheatersClubPrefabs[tmpPrefabName]);
		mapTopFloor.name = "MapTopFloor";
		mapTopFloor.transform.localScale = globaleScaleFactor;
		tmpScript = mapTopFloor.GetComponent<Map>();
		// The top floor differs from the ground map by this configured position and by its 15 x 11
		// grid instead of 15 x 15.
		tmpScript.mapPosition = Config.CheatersClub.topFloorPosition;
		RenderMapTiles(tmpScript, 15, 11, "MapTopFloor");
		mapList.Add ("MapTopFloor", tmpScript);

		map.transform.parent = uiContainerTransform;
		mapTopFloor.transform.parent = uiContainerTransform;
	}
	
	private void RenderMapTiles(Map mapClass, int xAmount, int yAmount, string mapIndex) {
		mapClass.DrawMap(xAmount, yAmount, true, mapIndex);
	}

	private void RenderIngameCutsceneData() {
		Singleton< IngameCutsceneManager >.Instance.SetCutsceneData (Singleton< XMLIngameCutsceneImporter >.Instance.GetObjectNameList(), Singleton< XMLIngameCutsceneImporter >.Instance.GetActionList());
	}

	private void RenderTeachers() {
		// All these tables are keyed by teacher name. Every name in the position data must appear
		// in each of them and in the identification table, or the indexing below throws.
		Dictionary<string, Dictionary<string,string>> tmpTeacherIdentification = XMLTeacherImporter.Instance.GetTeacherIdentification ();
		Dictionary<string, Vector2> tmpPositionData = XMLTeacherImporter.Instance.GetPositionData ();
		Dictionary<string, List<Vector2>> tmpWayPoints = XMLTeacherImporter.Instance.GetWaypoints ();
		Dictionary<string, List<float>> tmpMoveSpeedList = XMLTeacherImporter.Instance.GetMoveSpeedList ();
		Dictionary<string, List<string>> tmpSpeachBubbles = XMLTeacherImporter.Instance.GetSpeachBubbleTexts ();
		Dictionary<string, List<string>> tmpTextEffectList = XMLTeacherImporter.Instance.GetTextEffectList ();
		int tmpCharCont = 0;
		foreach(KeyValuePair<string, Vector2> dataPair in tmpPositionData) {
			// The identification entry's "tag" names the prefab to instantiate, and its "type"
			// names the animation identifier used further down.
			GameObject teacher = (GameObject) Instantiate(cheatersClubPrefabs[tmpTeacherIdentification[dataPair.Key]["tag"]]);
			teacher.name = dataPair.Key;
			SetPositionToMap(teacher, dataPair.Value, "Map");
			Singleton<IngameCutsceneManager>.Instance.RegisterCharacter(teacher);
			
			WaypointScript waypoint = teacher.GetComponent<WaypointScript>();
			waypoint.SetWayPointList(tmpWayPoints[dataPair.Key]);
			waypoint.SetMoveSpeedList(tmpMoveSpeedList[dataPair.Key]);
			waypoint.SetWayPointIngameCutsceneStatus (true);

			IngameCutsceneCharacterScript tmpTeacherScript = teacher.GetComponent<IngameCutsceneCharacterScript>();
			tmpTeacherScript.SetTalkList(tmpSpeachBubbles [dataPair.Key]);
			tmpTeacherScript.SetEffectList(tmpTextEffectList [dataPair.Key]);

			SetAnimationOfObject(teacher, tmpTeacherIdentification[dataPair.Key]["type"]);

			GameObject tmpGameObject = (GameObject) Instantiate(cheatersClubPrefabs["CharacterContainer"]);
			tmpGameObject.name = "CharacterContainer" + teacher.name;
			tmpGameObject.transform.localScale = globaleScaleFactor;
			// ignorePosition is true here, so only the scale is multiplied; the container
			// placement below does the positioning.
			PushToViewPort(teacher, tmpGameObject.transform, true);
			tmpGameObject.transform.parent = uiContainerTransform;
			
			// Teachers always stand on the ground map, so their container goes to that map's zero
			// position with z forced to 0.
			Vector3 tmpVector = mapList ["Map"].GetMapZeroPosition();
			tmpGameObject.transform.position = new Vector3(tmpVector.x, tmpVector.y, 0);
			tmpCharCont++;
		}
	}
	
	private void RenderCharacters() {
		Dictionary< int, List<Vector2> > tmpWayPoints = Singleton< XMLCheatersClubImporter >.Instance.GetWaypoints();
		Dictionary< int, List<float> > tmpMoveSpeedList = Singleton< XMLCheatersClubImporter >.Instance.GetMoveSpeedList();
		Dictionary< int, List<Dictionary<string, int>> > tmpActionViewDataList = Singleton< XMLCheatersClubImporter >.Instance.GetActionViewDataList();
		Dictionary< int, List<string> > tmpActionTypeList = Singleton< XMLCheatersClubImporter >.Instance.GetActionTypeList();
		Dictionary< int, List<string> > tmpMapIndexList = Singleton< XMLCheatersClubImporter >.Instance.GetMapIndexList();
		
		for(int i = 0; i < characterPrefabs.Count; i++) {
			GameObject characterGameObject = (GameObject) Instantiate(characterPrefabs[i]);
			characterGameObject.name = characterPrefabs[i].name;
			// Passes the highest set index; GetRandomWayPointSetIndex resolves collisions when two
			// characters pick the same set.
			int characterWayPontSetIndex = GetRandomWayPointSetIndex(characterGameObject, tmpWayPoints.Count-1);
			// The set's first waypoint and first map index give the start position. The same map's
			// zero position later places the container.
			SetPositionToMap(characterGameObject, tmpWayPoints[characterWayPontSetIndex][0], tmpMapIndexList[characterWayPontSetIndex][0]);
			SetAnimationOfObject(characterGameObject, characterPrefabs[i].name);

			WaypointScript characterWayPoints = characterGameObject.GetComponent<WaypointScript>();
			characterWayPoints.SetMapIndexList(tmpMapIndexList[characterWayPontSetIndex]);
			characterWayPoints.SetWayPointList(tmpWayPoints[characterWayPontSetIndex]);
			characterWayPoints.SetMoveSpeedList(tmpMoveSpeedList[characterWayPontSetIndex]);

			WaypointActionScript waypointActionScript = characterGameObject.GetComponent<WaypointActionScript>();
			waypointActionScript.SetActionViewDataList(tmpActionViewDataList[characterWayPontSetIndex]);
			waypointActionScript.SetActionTypeList(tmpActionTypeList[characterWayPontSetIndex]);

			GameObject tmpGameObject = (GameObject) Instantiate(cheatersClubPrefabs["CharacterContainer"]);
			tmpGameObject.name = "CharacterContainer" + characterGameObject.name;
			tmpGameObject.transform.localScale = globaleScaleFactor;
			PushToViewPort(characterGameObject, tmpGameObject.transform, true);
			tmpGameObject.transform.parent = uiContainerTransform;

			Vector3 tmpVector = mapList [tmpMapIndexList [characterWayPontSetIndex] [0]].GetMapZeroPosition();
			tmpGameObject.transform.position = new Vector3 (tmpVector.x, tmpVector.y, 0);
		}
	}

	private void RenderPartyMembersIngameCutscene() {
		Dictionary<string, UnityEngine.Vector2> characterCoordinateList = Singleton<XMLCharacterImporter>.Instance.GetPositionData ();
		int tmpCharCont = 0;
		foreach (KeyValuePair<string, Vector2> characterKeyValuePair in characterCoordinateList) {
			// Only the five named party characters are rendered; any other entry in the position
			// data is skipped.
			string tmpCharacter = cheatersClubPrefabs[characterKeyValuePair.Key].name;
			if (tmpCharacter == "Jock" || tmpCharacter == "Cheerleader" || tmpCharacter == "Nerd" || tmpCharacter == "Janitor" || tmpCharacter == "Lovebottom") {
				RenderPartyMemberIngameCutscene(cheatersClubPrefabs[characterKeyValuePair.Key], characterCoordinateList[tmpCharacter], tmpCharacter, tmpCharCont);
			}
			tmpCharCont++;
		}
	}

	/// <summary>
	/// The character key must exist in each XMLCharacterImporter table read below, or the lookup
	/// throws.
	/// </summary>
	public void RenderPartyMemberIngameCutscene(Object character, Vector2 coordinate, string characterKey, int partyMemberIndex) {
		List< Vector2 > characterWayPoints = Singleton< XMLCharacterImporter >.Instance.GetWaypoints() [characterKey];
		List< float > characterMoveSpeeds = Singleton< XMLCharacterImporter >.Instance.GetMoveSpeedList() [characterKey];
		List< string > characterSpeachBubbleTexts = Singleton< XMLCharacterImporter >.Instance.GetSpeachBubbleTexts() [characterKey];
		List< string > characterTextEffects = Singleton< XMLCharacterImporter >.Instance.GetTextEffectList() [characterKey];
		GameObject characterGameObject = (GameObject) Instantiate(character);
		characterGameObject.name = characterKey;
		string mapIndex = "Map";
		// Cutscene 03 plays on the top floor, so both the character position and its container use
		// that map.
		if(ingameCutsceneName == Config.Cutscenes.ingameCutscenesUuid.CheatersClubCutscene03) {
			mapIndex = "MapTopFloor";
		}
		SetPositionToMap(characterGameObject, coordinate, mapIndex);
		SetAnimationOfObject(characterGameObject, characterKey);
		Singleton< IngameCutsceneManager >.Instance.RegisterCharacter(characterGameObject);
		
		WaypointScript characterWayPointScript = characterGameObject.GetComponent< WaypointScript >();
		characterWayPointScript.SetWayPointList(characterWayPoints);
		characterWayPointScript.SetMoveSpeedList(characterMoveSpeeds);
		characterWayPointScript.SetWayPointIngameCutsceneStatus (true);
		
		IngameCutsceneCharacterScript characterScript = characterGameObject.GetComponent< IngameCutsceneCharacterScript >();
		characterScript.SetTalkList(characterSpeachBubbleTexts);
		characterScript.SetEffectList(characterTextEffects);
		
		GameObject tmpGameObject = (GameObject) Instantiate(cheatersClubPrefabs["CharacterContainer"]);
		tmpGameObject.name = "CharacterContainer" + characterGameObject.name;
		tmpGameObject.transform.localScale = globaleScaleFactor;
		PushToViewPort(characterGameObject, tmpGameObject.transform, true);
		tmpGameObject.transform.parent = uiContainerTransform;
		
		Vector3 tmpVector = mapList [mapIndex].GetMapZeroPosition();
		tmpGameObject.transform.position = new Vector3(tmpVector.x, tmpVector.y, 0);
	}
	
	private void SetPositionToMap(GameObject character, Vector2 positionData, string mapIndex) {
		PositionScript characterPositionScript = character.GetComponent<PositionScript>();
		characterPositionScript.SetPosition(positionData, true, mapIndex, false);
	}

	private void SetAnimationOfObject(GameObject character, string animationIdentiefier) {
		// A new loader reads the animation XML for this identifier on every call, before the
		// AnimationScript starts with that same identifier.
		XMLAnimationLoader tmpXmlAnimationLoader = new XMLAnimationLoader();
		tmpXmlAnimationLoader.LoadAnimationFromXML(animationIdentiefier);
		
		AnimationScript characterAnimationScript = character.GetComponent<AnimationScript>();
		characterAnimationScript.StartAnimationScript(animationIdentiefier);
		// Only characters with a direction in the character XML get an initial stand pose. The
		// direction string is parsed to the enum and then mapped to degrees.
		if (Singleton<XMLCharacterImporter>.Instance.GetCharacterDirection().ContainsKey (animationIdentiefier)) {
			string tmpCharacterDirection = Singleton<XMLCharacterImporter>.Instance.GetCharacterDirection () [animationIdentiefier];
			Config.Animation.directions tmpDirection = Parse.StringToEnum<Config.Animation.directions>(tmpCharacterDirection);

			characterAnimationScript.SetAnimation(Config.Animation.prefix.stand, Config.Animation.directionDegree[tmpDirection], null);
		}
	}
	
	private int GetRandomWayPointSetIndex(GameObject character, int indexFrame) {
		// Unity's integer Random.Range excludes its maximum, so the random pick runs from 0 to
		// indexFrame-1, while the fallback scan covers 0 to indexFrame. With 4 sets, indexFrame is
		// 3: a random 1 is used if it is free, otherwise the lowest free index in 0..3 is claimed.
		// If every index is taken, the random index is returned without being recorded, so two
		// characters share that set.
		int characterIndex = Random.Range(0, indexFrame);
		if (!characterWayPointSetList.ContainsKey(characterIndex)) {
			characterWayPointSetList.Add(characterIndex, character);
		} else {
			for (int i = 0; i < indexFrame+1; i++) {
				if(!characterWayPointSetList.ContainsKey(i)) {
					characterWayPointSetList.Add(i, character);
					return i;
				}
			}
		}
		return characterIndex;
	}
	
	private void PushToViewPort(GameObject gameObject, Transform transform, bool ignorePosition = false) {
		// Scales are multiplied component-wise: a local scale of (2, 2, 1) under a factor of (0.5,
		// 0.5, 1) becomes (1, 1, 1).
		Vector3 tmpLocalScale = gameObject.transform.localScale;
		tmpLocalScale.x *= globaleScaleFactor.x;
		tmpLocalScale.y *= globaleScaleFactor.y;
		tmpLocalScale.z *= globaleScaleFactor.z;
		gameObject.transform.localScale = tmpLocalScale;
		
		// Every call in this class passes true, so positions are not rescaled here.
		if (!ignorePosition) {
			Vector3 localPosition = gameObject.transform.localPosition;
			localPosition.x *= globaleScaleFactor.x;
			localPosition.y *= globaleScaleFactor.y;
			localPosition.z *= globaleScaleFactor.z;
			gameObject.transform.localPosition = localPosition;
		}

		gameObject.transform.parent = transform;
	}

	/// <summary>
	/// Valid keys are "Map" and "MapTopFloor"; any other key throws, as does calling this before
	/// RenderMaps.
	/// </summary>
	public Map GetMap(string key) {
		return mapList [key];
	}
}
