/*
 * Rebuilds the visible trophy shelf from stored trophy data. The club room level decides how many
 * spots are active, and each active spot shows the activated trophy stored with its id.
 */
using System.Collections.Generic;
using UnityEngine;

public class TrophyManager : Singleton<TrophyManager> {
	public List<TrophySpotScript> trophySpots;
	private Dictionary<int, TrophySpotScript> trophySpotDictionary = new Dictionary<int, TrophySpotScript>();

	public void InitializeTrophys() {
		// Cleared so that initialising again does not hit duplicate keys.
		trophySpotDictionary.Clear();
		LocationStorage tmpStorage = Singleton<StorageManager>.Instance.GetLocationStorage(Config.Location.uuids.CheatersClub);
		int tmpTrophySpotAmount = Config.Achievements.trophySpotsByRoomLevel[tmpStorage.GetLevel()];
		
		foreach(Config.Achievements.trophyUUIDs tmpData in System.Enum.GetValues(typeof(Config.Achievements.trophyUUIDs))) {
			Singleton<StorageManager>.Instance.GetTrophyStorage(tmpData);
		}
		Dictionary<Config.Achievements.trophyUUIDs, TrophyStorage> tmpTrophys = Singleton<StorageManager>.Instance.GetTrophyStorageDictionary();

		//sets the values from TrophyStorageObject to visual TrophySpotScript
		for(int i = 0; i < tmpTrophySpotAmount; i++) {
			// trophySpots needs at least as many entries as the room level allows. If several
			// trophies share a spot, the last one enumerated sets the sprite.
			trophySpots[i].ActivateSpot();
			trophySpots[i].SetSpotId(i);
			trophySpotDictionary.Add(i, trophySpots[i]);
			foreach(KeyValuePair<Config.Achievements.trophyUUIDs, TrophyStorage> tmpValue in tmpTrophys) {
				if(tmpValue.Value.GetSpotId() == i && tmpValue.Value.IsActivated()) {
					trophySpots[i].SetTrophySprite(tmpValue.Key, tmpValue.Value);
				}
			}
		}
	}

	/// <summary>
	/// Only ids below the active spot count are present; any other id throws.
	/// </summary>
	public TrophySpotScript GetTrophySpotById(int id) {
		return trophySpotDictionary[id];
	}
}
