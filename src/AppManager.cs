/*
 * Persistent app root that runs its setup on Awake. It loads stored app data, compares the stored
 * version with the version in the XML app config, and applies that release's actions. It then
 * picks HD or SD assets and starts the tracking sessions. A reset snapshots every resource's
 * bought amount, wipes PlayerPrefs, then credits the snapshot back, so purchased amounts survive.
 * First-time setup gives each character its start skill and stamps the current version, so on
 * later launches Awake sees matching versions and skips the version handling.
 */
using UnityEngine;
using System.Collections.Generic;

public class AppManager : AppStorage {
	private static AppManager instance;
	private XMLAppLoader xmlAppLoader;
	private Config.App.resolution resolution;
	private Dictionary<Config.Resource.uuids, int> protectedBoughtResources = null;

	private AppManager() {}

	/// <summary>
	/// Found lazily in the scene on first access; returns null while no AppManager object exists.
	/// </summary>
	public static AppManager Instance {
		get {
			if (instance == null) {
				instance = (AppManager) FindObjectOfType(typeof(AppManager));
			}

			return instance;
		}
	}

	/// <summary>
	/// Unity calls this on pause and on resume. The tracking session is stopped while the app is
	/// paused and restarted when it returns.
	/// </summary>
	void OnApplicationPause(bool pauseStatus) {
		if (pauseStatus) {
			Singleton<KontagentManager>.Instance.StopSession();
		} else {
			Singleton<KontagentManager>.Instance.StartSession();
		}
	}

	void Awake () {
		// Must run before GetVersion reads the stored version below.
		InitializeAppStorage();
		DontDestroyOnLoad(gameObject);
		xmlAppLoader = new XMLAppLoader();

		if (GetVersion() != xmlAppLoader.GetVersion()) {
			HandleNewVersion();
		}

		SelectResolution();
		Singleton< AdjustManager >.Instance.StartSession();
		Singleton< MobileAppTrackingManager >.Instance.StartSession();
		Singleton<KontagentManager>.Instance.StartSession();
	}

	public XMLAppLoader GetXmlAppLoader() {
		return xmlAppLoader;
	}

	private void SelectResolution() {
		// HD needs 4096-pixel textures and a dense or unreported (0) dpi. For example, 4096 at 326
		// dpi gives HD, while 4096 at 160 dpi, or 2048 at any dpi, gives SD.
		if (SystemInfo.maxTextureSize >= 4096 && (Screen.dpi == 0 || Screen.dpi >= 200)) {
			resolution = Config.App.resolution.HD;
		} else {
			resolution = Config.App.resolution.SD;
		}
	}

	private void HandleNewVersion() {
		foreach (Config.General.releaseActions tmpActions in xmlAppLoader.GetReleaseActions(xmlAppLoader.GetVersion())) {
			switch (tmpActions) {
			case Config.General.releaseActions.AppReset:
				AppReset();
				break;
			default:
				break;
			}
		}

		// A missing stored version means the app was never initialised, so full setup follows.
		if (GetVersion() == null) {
			InitializeApp();
		}
	}

	public void AppReset() {
		// The order matters: the snapshot must be taken before DeleteAll wipes the stored amounts,
		// and refunded only after it.
		ProtectBoughtResources();
		PlayerPrefs.DeleteAll();
		RefundBoughtResources();
		Reset();
	}

	private void ProtectBoughtResources() {
		// A snapshot that is still pending is not overwritten; RefundBoughtResources clears it
		// once it has been credited back.
		if (protectedBoughtResources == null) {
			protectedBoughtResources = new Dictionary<Config.Resource.uuids, int>();
			foreach (Config.Resource.uuids key in System.Enum.GetValues(typeof(Config.Resource.uuids))) {
				ResourceStorage tmpStorage = Singleton<StorageManager>.Instance.GetResourceStorage(key);
				protectedBoughtResources.Add(key, tmpStorage.GetBoughtAmount());
				tmpStorage.Reset();
			}
		}
	}

	private void RefundBoughtResources() {
		if (protectedBoughtResources != null) {
			foreach (Config.Resource.uuids key in System.Enum.GetValues(typeof(Config.Resource.uuids))) {
				ResourceStorage tmpStorage = Singleton<StorageManager>.Instance.GetResourceStorage(key);
				tmpStorage.AddAmount(protectedBoughtResources[key], true);
				tmpStorage.SaveStorage();
			}
			protectedBoughtResources = null;
		}
	}

	public void InitializeApp() {
		AppReset();
		foreach (KeyValuePair<Config.Character.uuids, Config.Skills.uuids> pair in Config.Character.startSkill) {
			SkillStorage tmpSkillStorage = Singleton<StorageManager>.Instance.GetSkillStorage(pair.Value);
			tmpSkillStorage.SetLevel(1);
			tmpSkillStorage.SaveStorage();

			List<Config.Skills.uuids> tmpSkillSet = new List<Config.Skills.uuids>();
			tmpSkillSet.Add(pair.Value);
			// Each character starts with two skill slots: its start skill and an empty one.
			tmpSkillSet.Add(Config.Skills.uuids.None);
			CharacterStorage tmpCharacter = Singleton<StorageManager>.Instance.GetCharacterStorage(pair.Key);
			tmpCharacter.SetSkillSet(tmpSkillSet);
			tmpCharacter.SaveStorage();
		}
		InitializeTubeMails();
		// Stamped after the reset and character setup have run, then saved.
		SetVersion(xmlAppLoader.GetVersion());
		SaveStorage();
	}

	public Config.General.environments GetEnvironment() {
		return xmlAppLoader.GetEnvironment();
	}

	public void InitializeTubeMails() {
		int tmpChapterAmount = ProgressStorage.Instance.GetChapter();
		XMLTubeMailLoader tmpXMLTubeMailLoader = new XMLTubeMailLoader();
		TubeMailDictionaryScript tmpScript = tmpXMLTubeMailLoader.GetTubeMailDictionary(tmpChapterAmount);
		tmpScript.MakeRandomTubeMailsAvailable(tmpChapterAmount, false);
	}

	public Config.App.resolution GetResolution() {
		return resolution;
	}
	
	public float GetResolutionScale() {
		return Config.App.resolutionScale[GetResolution()];
	}
}
