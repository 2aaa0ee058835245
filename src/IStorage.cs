/// <summary>
/// What Storage's static load and save routines need of a storage: the PlayerPrefs key of each
/// store_ field.
/// </summary>
public interface IStorage {
	string GetPlayerPrefsKey(string fieldName);
}
