/*
 * Registers each preset atlas on Awake. CreateMap renders a new level, taking the cheaters-club
 * path with its flags on the render and object managers or rendering by setting otherwise. It then
 * records name and setting and exports the level XML at once. SaveMap refreshes room object
 * positions and exports the level, and also the mission list unless the level is an ingame
 * cutscene.
 */
using UnityEngine;
using Config;

public class MapEditorManager : Singleton<MapEditorManager> {

	void Awake(){

		for(int i = 0; i < ResourcePath.mapEditorPreset.Count; i++){
			HDSDAtlasSwitch.Instance.RegisterAtlas(ResourcePath.mapEditorPreset[i]);
		}
	}

	public void CreateMap(string levelName, Config.Room.uuids levelSetting){

		if(levelSetting == Config.Room.uuids.CheatersClub){
			Singleton<MapEditorRenderManager>.Instance.SetCheatersClubState(true);
			Singleton<MapEditorRenderManager>.Instance.RenderNewCheatersClubLevel();
			Singleton<ObjectManager>.Instance.SetCheatersClubState(true);
		}else{
			Singleton<MapEditorRenderManager>.Instance.RenderNewLevel(levelSetting);
		}

		Singleton<LevelDataManager>.Instance.SetLevelName(levelName);
		Singleton<LevelDataManager>.Instance.SetSetting(levelSetting);
		Singleton<XMLLevelExporter>.Instance.ExportLevelToXML(levelName);
	}

	public void SaveMap(){

		Singleton<ObstacleManager>.Instance.RefreshRoomObjectPositions();
		Singleton<XMLLevelExporter>.Instance.ExportLevelToXML(Singleton<LevelDataManager>.Instance.levelName);

		if(!Singleton<ObjectManager>.Instance.IsIngameCutscene()){
			Singleton<XMLMissionListExporter>.Instance.ExportMissionListToXML();
		}
	}
}
