/*
 * Singleton holding the current level's name, room setting, mission type, difficulty, timer
 * (default 300) and chapter (default 1); only name and setting have setters.
 */
using UnityEngine;

public class LevelDataManager : Singleton<LevelDataManager> {

	public string levelName = "";
	public Config.Room.uuids levelSetting;
	public Config.Mission.types missionCategory;
	public Config.Mission.difficulty missionDifficulty;
	public float missionTimer = 300f;
	public int chapter = 1;

	public void SetLevelName(string name){
		levelName = name;
	}

	public void SetSetting(Config.Room.uuids setting){
		levelSetting = setting;
	}
}
