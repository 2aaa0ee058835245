/*
 * Holds missions by uuid and picks the ones currently offered. GetAvailableMissions walks missions
 * in dictionary order and keeps at most one per room. It skips done and tutorial missions and caps
 * non-resource missions at three. Resource missions are taken only when their tube mail is
 * accepted, and they do not count toward the cap.
 */
using System.Collections.Generic;

using UnityEngine;

public class MissionDictionaryScript
{
	private Dictionary<string, MissionStorage> missionDictionary;

	/// <summary>
	/// Reused across calls: each call to GetAvailableMissions clears and refills this same instance
	/// and returns it.
	/// </summary>
	private Dictionary<string, MissionStorage> filteredMissionDictionary;

	public MissionDictionaryScript()
	{
		this.missionDictionary = new Dictionary<string, MissionStorage>();
		this.filteredMissionDictionary = new Dictionary<string, MissionStorage>();
	}

	public Dictionary<string, MissionStorage> GetAvailableMissions()
	{
		this.filteredMissionDictionary.Clear();
		int num = 0;
		List<Config.Room.uuids> list = new List<Config.Room.uuids>();
		XMLTubeMailLoader xMLTubeMailLoader = new XMLTubeMailLoader();
		foreach (KeyValuePair<string, MissionStorage> item in this.missionDictionary)
		{
			string key = item.Key;
			MissionStorage value = item.Value;
			// Example: with four open non-resource missions in four rooms, the first three pass
			// and the fourth fails num < 3. A later resource mission can still pass if its room is
			// free and its tube mail accepted.
			if (!list.Contains(value.GetRoom()) && !value.IsDone() && (num < 3 || value.GetMissionType() == Config.Mission.types.Resource) && value.GetMissionType() != Config.Mission.types.Tutorial)
			{
				if (value.GetMissionType() == Config.Mission.types.Resource)
				{
					TubeMailStorage tubeMailByMission = xMLTubeMailLoader.GetTubeMailByMission(key);
					if (!tubeMailByMission.IsAccepted())
					{
						continue;
					}
				}
				if (value.GetMissionType() != Config.Mission.types.Resource)
				{
					num++;
				}
				this.filteredMissionDictionary.Add(key, value);
				list.Add(value.GetRoom());
			}
		}
		return this.filteredMissionDictionary;
	}

	public Dictionary<string, MissionStorage> GetAllMissions()
	{
		return this.missionDictionary;
	}

	/// <summary>
	/// A repeated uuid throws a UnityException instead of overwriting the stored mission.
	/// </summary>
	public void Add(string uuid, MissionStorage missionStorage)
	{
		if (!this.missionDictionary.ContainsKey(uuid))
		{
			this.missionDictionary.Add(uuid, missionStorage);
		}
		else
		{
			throw new UnityException("Mission can't be added to the mission dictionary because the unique itentifier (" + uuid + ") already exists!");
		}
	}
}
