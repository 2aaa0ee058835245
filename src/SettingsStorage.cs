/// <summary>
/// Holds the language, music and sound effect settings in one scene object that Instance finds
/// lazily. Awake seeds the language from the system language before Initialize and, when a
/// MasterAudio object exists, applies both audio settings. Setting music or sound effects stores
/// the flag and applies it to MasterAudio at once.
/// </summary>
public class SettingsStorage : StorageGameObject {
    private static SettingsStorage instance = null;
    private string store_language;
    private bool store_music = true;
    private bool store_soundEffects = true;

    private SettingsStorage() {
    }

    public static SettingsStorage Instance {
        get {
            if (instance == null) {
                instance = (SettingsStorage)FindObjectOfType(typeof(SettingsStorage));
            }

            return instance;
        }
    }

    private void Awake() {
        // Set before Initialize, so this system default only stands if Initialize leaves it
        // unchanged.
        store_language = UnityEngine.Application.systemLanguage.ToString();
        storageKey = "Settings";
        Initialize(null);
        SetSaveOnDestroy(true);

        if (FindObjectOfType(typeof(MasterAudio))) {
            HandleMusicSettings(GetMusic());
            HandleSoundSettings(GetSoundEffects());
        }
    }

    public Config.Language.uuids GetLanguage() {
        // English is passed as the fallback value to the parse.
        return Parse.StringToEnum<Config.Language.uuids>(store_language, Config.Language.uuids.English);
    }

    public bool GetMusic() {
        return store_music;
    }

    public bool GetSoundEffects() {
        return store_soundEffects;
    }

    public void SetMusic(bool enabled) {
        store_music = enabled;
        HandleMusicSettings(enabled);
    }

    private void HandleMusicSettings(bool enabled) {
        if (enabled) {
            MasterAudio.UnmuteAllPlaylists();
        } else {
            MasterAudio.MuteAllPlaylists();
        }
    }

    public void SetSoundEffects(bool enabled) {
        store_soundEffects = enabled;
        HandleSoundSettings(enabled);
    }

    private void HandleSoundSettings(bool enabled) {
        // Muting or unmuting everything also reaches the playlists, so the music flag is applied
        // again afterwards, and the playlists follow the music setting alone.
        if (enabled) {
            MasterAudio.UnmuteEverything();

            if (!GetMusic()) {
                HandleMusicSettings(false);
            }
        } else {
            MasterAudio.MuteEverything();

            if (GetMusic()) {
                HandleMusicSettings(true);
            }
        }
    }

    public void SetLanguage(Config.Language.uuids language) {
        store_language = language.ToString();
    }

    public void SetLanguage(string language) {
        // Enum.IsDefined with a string matches member names exactly, case included; anything else
        // throws.
        if (System.Enum.IsDefined(typeof(Config.Language.uuids), language)) {
            SetLanguage(Parse.StringToEnum<Config.Language.uuids>(language));
        } else {
            throw new UnityEngine.UnityException("Language '" + language + "' can't be set because it does not exists inside the Config.Language.uuids enum!");
        }
    }
}
