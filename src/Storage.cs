/*
 * Persists fields through PlayerPrefs by reflection. Every instance field, public or not, whose
 * name contains store_ is read or written under a key built from the storage key, an optional
 * sub-key and the field name. Initialize records the sub-key and loads at once, so storageKey must
 * already be set or GetStorageKey throws. The static load and save helpers accept any IStorage and
 * are shared with StorageGameObject, so both use one key scheme and one type mapping.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Reflection;

public class Storage : IStorage {

	protected string storageKey;
	private string storageSubKey;

	/// <summary>
	/// NonPublic finds private and protected store_ fields declared on the runtime type; private
	/// fields declared on base classes are not returned by GetFields.
	/// </summary>
	public static readonly BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	public void Initialize(string storageSubKey = null) {
		SetStorageSubKey(storageSubKey);
		LoadPlayerPrefs();
	}

	private void SetStorageSubKey(string storageSubKey) {
		// A null sub-key leaves any earlier sub-key in place rather than clearing it.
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
		// With storageKey Skill and sub-key Threaten, field store_level maps to
		// Skill_Threaten_store_level; without a sub-key it maps to Skill_store_level.
		string returnString = GetStorageKey() + "_";
		if(storageSubKey != null) {
			returnString += storageSubKey + "_";
		}

		returnString += fieldName;

		return returnString;
	}

	private void LoadPlayerPrefs() {
		LoadPlayerPrefsStatic(this);
	}

	public void ReloadStorage() {
		LoadPlayerPrefs();
	}

	public static void LoadPlayerPrefsStatic(IStorage storage) {
		FieldInfo[] fields = storage.GetType().GetFields(bindingFlags);
		foreach(FieldInfo fi in fields) {
			// Nur f√ºr Variablen die mit store_ beginnen
			if(fi.Name.Contains("store_")) {
				string key = storage.GetPlayerPrefsKey(fi.Name);
				// Fields whose key was never saved keep their initializer values, so defaults hold
				// until the first save.
				if(PlayerPrefs.HasKey(key)) {
					// Int
					if(fi.FieldType == typeof(int)) {
						int newField = PlayerPrefs.GetInt(key);
						fi.SetValue(storage, newField);
					}
					// Float
					else if(fi.FieldType == typeof(float)) {
						float newField = PlayerPrefs.GetFloat(key);
						fi.SetValue(storage, newField);
					}
					// String
					else if(fi.FieldType == typeof(string)) {
						string newField = PlayerPrefs.GetString(key);
						fi.SetValue(storage, newField);
					}
					// Bool (in int umwandeln)
					else if(fi.FieldType == typeof(bool)) {
						int newField = PlayerPrefs.GetInt(key);
						// Bools are stored as ints, and only 1 reads back as true.
						fi.SetValue(storage, (newField == 1 ? true : false));
					}
					// List<string>
					else if(fi.FieldType == typeof(List<string>)) {
						string storeString = PlayerPrefs.GetString(key);
						// Lists and string-to-int dictionaries are kept as single strings in the
						// format Parse produces and reads.
						fi.SetValue(storage, Parse.StringToListString(storeString));
					}
					// Dictionary<string, int>
					else if(fi.FieldType == typeof(Dictionary<string, int>)) {
						string storeString = PlayerPrefs.GetString(key);
						fi.SetValue(storage, Parse.StringToDictianryStringInt(storeString));
					}
					else {
						// On load an unsupported store_ type throws only when its key exists,
						// whereas saving throws for it every time.
						throw new UnityException("Could not load data from playerprefs because the field type ist wrong! " + fi.Name + " (" + fi.FieldType + ")");
					}
				}
			}
		}
	}

	private void SavePlayerPrefs() {
		SavePlayerPrefsStatic(this);
	}

	public void SaveStorage() {
		SavePlayerPrefs();
	}

	/// <summary>
	/// Every store_ field is written on each save; PlayerPrefs.Save is not called here.
	/// </summary>
	public static void SavePlayerPrefsStatic(IStorage storage) {
		FieldInfo[] fields = storage.GetType().GetFields(bindingFlags);
		foreach(FieldInfo fi in fields) {
			// Save only for storage variables
			if(fi.Name.Contains("store_")) {
				string key = storage.GetPlayerPrefsKey(fi.Name);

				// integers
				if(fi.FieldType == typeof(int)) {
					int newField = (int)fi.GetValue(storage);
					PlayerPrefs.SetInt(key, newField);
				}
				// floats
				else if(fi.FieldType == typeof(float)) {
					float newField = (float)fi.GetValue(storage);
					PlayerPrefs.SetFloat(key, newField);
				}
				// string
				else if(fi.FieldType == typeof(string)) {
					string newField = (string)fi.GetValue(storage);
					PlayerPrefs.SetString(key, newField);
				}
				// bool
				else if(fi.FieldType == typeof(bool)) {
					bool newField = (bool)fi.GetValue(storage);
					PlayerPrefs.SetInt(key, (newField == true ? 1 : 0));
				}
				// List<string>
				else if(fi.FieldType == typeof(List<string>)) {
					List<string> newField = (List<string>)fi.GetValue(storage);
					PlayerPrefs.SetString(key, Parse.ListStringToString(newField));
				}
				// Dictionary<string, int>
				else if(fi.FieldType == typeof(Dictionary<string, int>)) {
					Dictionary<string, int> newField = (Dictionary<string, int>)fi.GetValue(storage);
					PlayerPrefs.SetString(key, Parse.DictianryStringIntToString(newField));
				}
				else {
					throw new UnityException("Could not save data to playerprefs because the field type ist wrong! " + fi.Name + " (" + fi.FieldType + ")");
				}
			}
		}
	}
}
