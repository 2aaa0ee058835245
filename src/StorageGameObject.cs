/*
 * Gives MonoBehaviours the same PlayerPrefs persistence as Storage, with the same key scheme and
 * load and save delegated to Storage's static helpers. Subclasses set storageKey before calling
 * Initialize. Data is written only through SaveStorage or, after SetSaveOnDestroy(true), when the
 * object is destroyed.
 */
using UnityEngine;

public class StorageGameObject : CCMonoBehaviour, IStorage {

	private bool saveOnDestroy;

	protected string storageKey;
	private string storageSubKey;

	public void Initialize(string storageSubKey = null) {
		SetStorageSubKey(storageSubKey);
		LoadPlayerPrefs();
	}

	public void SetSaveOnDestroy(bool saveOnDestroy) {
		this.saveOnDestroy = saveOnDestroy;
	}

	private void SetStorageSubKey(string storageSubKey) {
		if(storageSubKey != null) {
			this.storageSubKey = storageSubKey;
		}
	}

	public string GetStorageKey() {
		if(storageKey == null) {
			throw new UnityException("You have to define a storage key first!");
		}
		return storageKey;
	}

	/// <summary>
	/// Gets the complete playerPrefs key from the variable(field) name
	/// </summary>
	/// <returns>The player prefs key.</returns>
	/// <param name="fieldName">Field name.</param>
	public string GetPlayerPrefsKey(string fieldName) {
		string returnString = GetStorageKey() + "_";
		if(storageSubKey != null) {
			returnString += storageSubKey + "_";
		}

		returnString += fieldName;

		return returnString;
	}

	private void LoadPlayerPrefs() {
		Storage.LoadPlayerPrefsStatic(this);
	}

	public void ReloadStorage() {
		LoadPlayerPrefs();
	}

	private void SavePlayerPrefs() {
		Storage.SavePlayerPrefsStatic(this);
	}

	public void SaveStorage() {
		SavePlayerPrefs();
	}

	private void OnDestroy() {
		// The flag is false by default, so destroying the object without setting it discards
		// unsaved changes.
		if(saveOnDestroy) {
			SavePlayerPrefs();
		}
	}
}
