/*
 * Persists a trophy's activation flag and the spot it sits on under a per-trophy key. The
 * Initialize overload sets the storage key and uuid before loading. A spot id of -1 means the
 * trophy is not placed.
 */
using UnityEngine;

public class TrophyStorage : StorageGameObject {

	public Config.Achievements.trophyUUIDs 		uuid;

	protected bool 						store_isActivated;
	protected int 						store_spotId = -1;

	public void Initialize(Config.Achievements.trophyUUIDs trophy) {
		storageKey = "Trophy";
		uuid = trophy;
		Initialize(uuid.ToString());
	}

	public void SetSpotID(int spotId) {
		store_spotId = spotId;
	}

	public void SetActivated() {
		store_isActivated = true;
	}

	public int GetSpotId() {
		return store_spotId;
	}

	public bool IsPlaced() {
		return (GetSpotId() == -1 ? false : true);
	}

	public bool IsActivated() {
		return store_isActivated;
	}

	public Config.Achievements.trophyUUIDs GetUuid() {
		return uuid;
	}
}
