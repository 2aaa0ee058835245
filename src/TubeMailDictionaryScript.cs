using System.Collections.Generic;
using UnityEngine;

/**
 * TubeMailDictionaryScript holds the current available and accepted TubeMail offers.
 */
public class TubeMailDictionaryScript
{
	// All available TubeMail orders
	private Dictionary<string, TubeMailStorage> tubeMailDictionary = new Dictionary<string, TubeMailStorage> ();

	/**
	 * Gives all available tube mail offers.
	 */
	public Dictionary<string, TubeMailStorage> GetAvailableTubeMails ()
	{
		Dictionary<string, TubeMailStorage> availableTubeMails = new Dictionary<string, TubeMailStorage> ();
		foreach (KeyValuePair<string, TubeMailStorage> tubeMail in tubeMailDictionary) {
			string key = tubeMail.Key;
			TubeMailStorage value = tubeMail.Value;
			if (value.IsAvailable ()) {
				availableTubeMails.Add (key, value);
			}
		}
		return availableTubeMails;
	}

	/**
	 * Gibe accepted tube mail order.
	 * Will return null if there is no accepted tube mail offer
	 */
	public TubeMailStorage GetAcceptedTubeMail ()
	{
		foreach (KeyValuePair<string, TubeMailStorage> tubeMail in tubeMailDictionary) {
			if (tubeMail.Value.IsAccepted ()) {
				return tubeMail.Value;
			}
		}
		return null;
	}

	/**
	 * Gives a random undone undelivered undiscovered tube mail offer
	 */
	public TubeMailStorage GetRandomTubeMail ()
	{
		Dictionary<string, TubeMailStorage> undoneUndeliveredUndiscoveredTubeMails = new Dictionary<string, TubeMailStorage> ();
		foreach (KeyValuePair<string, TubeMailStorage> tubeMail in tubeMailDictionary) {
			string key = tubeMail.Key;
			TubeMailStorage value = tubeMail.Value;
			// Candidates are offers that are not yet available, not done and not accepted.
			if (!value.IsAvailable () &&
				!value.IsDone () &&
				!value.IsAccepted ()) {
				undoneUndeliveredUndiscoveredTubeMails.Add (key, value);
			}
		}
		if (undoneUndeliveredUndiscoveredTubeMails.Count > 0) {
			// The upper bound is exclusive, so randomKey ranges over 1..Count inclusive, with
			// 1-based positions matching currentKey.
			int randomKey = UnityEngine.Random.Range (1, undoneUndeliveredUndiscoveredTubeMails.Count + 1);
			int currentKey = 1;
			foreach (KeyValuePair<string, TubeMailStorage> undoneUndeliveredUndiscoveredTubeMail in undoneUndeliveredUndiscoveredTubeMails) {
				if (randomKey == currentKey) {
					return undoneUndeliveredUndiscoveredTubeMail.Value;
				}
				currentKey++;
			}
		}
		return null;
	}

	/**
	 * This is called at the beginning of a chapter.
	 * It makes sure the number of simultaneously available tune mail offers
	 * matches the chapter setting.
	 */
	public void MakeRandomTubeMailsAvailable (int chapter, bool createHighlights = true)
	{
		// Tops the number of available offers up to the chapter's target. Existing offers are
		// never removed when there are more than the target.
		Dictionary<string, TubeMailStorage> availableTubeMails = GetAvailableTubeMails ();

		bool doubleCheck = false;
		if (availableTubeMails.Count < Config.TubeMail.simultaneouslyAvailableResourceOffers [chapter]) {
			int randomOfferCount = Config.TubeMail.simultaneouslyAvailableResourceOffers [chapter] - availableTubeMails.Count;
			for (int i = 0; i < randomOfferCount; i++) {
				// Each pick marks the offer as available, so later iterations never draw it again.
				// Null means the pool is exhausted.
				TubeMailStorage tubeMailStorage = GetRandomTubeMail ();
				if (tubeMailStorage != null) {
					tubeMailStorage.SetAvailable (true);
					tubeMailStorage.SetNew (true);
					tubeMailStorage.SaveStorage ();
					doubleCheck = true;
				}
			}
			if (createHighlights) {
				// Set only when at least one new offer was actually made available.
				if (doubleCheck) {
					RoomStorage roomStorage = Singleton<StorageManager>.Instance.GetRoomStorage (Config.Room.uuids.CheatersClub);
					roomStorage.SetHighlight (true);
					roomStorage.SaveStorage ();
					LocationStorage locationStorage = Singleton<StorageManager>.Instance.GetLocationStorage (Config.Location.uuids.TubeMail);
					locationStorage.SetHighlight (true);
					locationStorage.SaveStorage ();
				}
			}
		}
	}
	
	/**
	 * Gives the complete dictionary of all tube mail offers, including done, undone, delivered, not delivered.
	 */
	public Dictionary<string, TubeMailStorage> GetAllTubeMails ()
	{
		// Returns the live dictionary, not a copy.
		return tubeMailDictionary;
	}

	/**
	 * Adds another TubeMailStorage to the dictionary.
	 */
	public void Add (string uuid, TubeMailStorage tubeMailStorage)
	{
		if (!tubeMailDictionary.ContainsKey (uuid)) {
			tubeMailDictionary.Add (uuid, tubeMailStorage);
		} else {
			// Duplicate uuids throw rather than overwrite.
			throw new UnityException ("Tube mail can't be added to the tube mail dictionary because the unique itentifier (" + uuid + ") already exists!");
		}
	}
}
