/*
 * Holds one tube mail. The constructor keys storage by the mail's uuid and loads the saved flags
 * at once. Only the four store_ booleans are persisted; type, mission, money and resources live
 * only in memory and must be set again after each construction.
 */
using UnityEngine;
using System.Collections.Generic;

public class TubeMailStorage : Storage {

	private bool 									store_available;
	private bool 									store_accpeted;
	private bool 									store_done;
	private bool 									store_new;

	private string 									uuid;
	private Config.TubeMail.types 							type;
	private string 									mission;
	private int 									money;
	private Dictionary<Config.Resource.uuids, int> 				resourceDictionary = new Dictionary<Config.Resource.uuids, int>();

	public TubeMailStorage(string uuid) {
		storageKey = "TubeMail";
		SetUuid(uuid);
		// The storage key and uuid must be set before Initialize builds keys and loads.
		Initialize(this.uuid);
	}

	private void SetUuid(string uuid) {
		this.uuid = uuid;
	}

	public void SetMission(string mission) {
		this.mission = mission;
	}

	public void SetMoney(int money) {
		this.money = money;
	}

	public void SetNew(bool storeNew) {
		store_new = storeNew;
	}

	public bool IsNew() {
		return store_new;
	}

	public void SetResourceDictionary(Dictionary<Config.Resource.uuids, int> resourceDictionary) {
		// Stores the caller's dictionary reference, so later changes the caller makes to it show
		// up here.
		this.resourceDictionary = resourceDictionary;
	}

	public void SetType(Config.TubeMail.types type) {
		this.type = type;
	}

	public void SetAvailable(bool available) {
		store_available = available;
	}

	public void SetAccepted(bool accepted) {
		store_accpeted = accepted;
	}

	public void SetDone(bool done) {
		store_done = done;
	}

	public string GetUuid() {
		return uuid;
	}

	public Config.TubeMail.types GetTubeMailType() {
		return type;
	}

	public string GetMision() {
		return mission;
	}

	public int GetMoney() {
		return money;
	}

	public Dictionary<Config.Resource.uuids, int> GetResourceDictionary() {
		return resourceDictionary;
	}

	public bool IsAvailable() {
		return store_available;
	}

	public bool IsAccepted() {
		return store_accpeted;
	}

	public bool IsDone() {
		return store_done;
	}

	/// <summary>
	/// Clears the flags in memory only; SaveStorage must be called for the reset to persist.
	/// </summary>
	public void Reset() {
		store_accpeted = false;
		store_done = false;
		store_available = false;
		store_new = false;
	}
}
