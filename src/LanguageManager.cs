using UnityEngine;
using System.Collections.Generic;

public class LanguageManager : Singleton<LanguageManager>
{
    protected LanguageManager()
    { }
    private void Awake()
    {
        // Kept across scene loads, so the manager remains available to every later scene.
        DontDestroyOnLoad(gameObject);
    }

    private Dictionary<string, Dictionary<string, string>> GetLanguageData(){

        Config.Language.uuids languagesUUID = SettingsStorage.Instance.GetLanguage();
        // Any language other than German falls back to the English cache.
        switch(languagesUUID){

            case Config.Language.uuids.German:
                return LanguageCacheGerman.languageData;
            default:
            case Config.Language.uuids.English:
                return LanguageCacheEnglish.languageData;
        }
    }

    /// <summary>
    /// Retreives the text from the language file
    /// </summary>
    /// <param name="languageTranslationKey">the key to the value</param>
    public string GetText(string languageTranslationKey)
    {
        // Keys have the form "dictionary:key". Leading and trailing spaces and newlines are
        // trimmed first.
        char[] charsToTrim = new char[] {' ', '\n'};
        languageTranslationKey = languageTranslationKey.Trim(charsToTrim);
        string translation;

        string[] keyPath = languageTranslationKey.Split(new char[]{':'});
        // A malformed key is only logged. Without a colon, keyPath[1] then throws. With extra
        // colons, the parts after the second are ignored.
        if(keyPath.Length != 2)
        {
            Debug.Log("Malformed language key detected: '" + languageTranslationKey);
        }

        //first element of the path is the name of the dictionary
        string dicName = keyPath[0];
        //the second element is the key inside the dictionary
        string key = keyPath[1];

        //first check if the dictionary exist
        if (!GetLanguageData().ContainsKey(dicName))
        {
            // A missing dictionary throws, but a missing key returns a visible marker instead. For
            // example, "menu:title" becomes "!!!MENU:TITLE!!!".
            throw new UnityException("Could not find the given language file: " + languageTranslationKey);
        }

        //second check if the key exist inside the dictionary
        if (!GetLanguageData()[dicName].ContainsKey(key))
        {
            translation = "!!!" + languageTranslationKey.ToUpper() + "!!!";
        }
        else
        {
            translation = GetLanguageData()[dicName][key];
        }

        return translation;
    }

    /// <summary>
    /// Retreives the text from the language file and replaces inside the passed value some keys.
    /// </summary>
    /// <param name="languageTranslationKey">the key to the value</param>
    /// <param name="replaceData">string key and value data that replaces the string</param>
    public string GetTextReplace(string languageTranslationKey, Dictionary<string, string> replaceData)
    {
        string translation = GetText(languageTranslationKey);
        
        // Replacements run one after another in dictionary order. A later pair can therefore
        // change text produced by an earlier one.
        foreach (KeyValuePair<string, string> keyValuePair in replaceData)
        {
            string replaceData1 = keyValuePair.Key;
            string replaceData2 = keyValuePair.Value;
            
            translation = translation.Replace(replaceData1, replaceData2);
        }

        return translation;
    }

    public string GetTextReplace(string languageTranslationKey, string variable, string value)
    {
        Dictionary<string, string> replaceData = new Dictionary<string, string>() { { variable, value } };

        return GetTextReplace(languageTranslationKey, replaceData);
    }
}
