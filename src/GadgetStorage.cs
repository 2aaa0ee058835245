/// <summary>
/// Tracks one gadget type: how many the player owns, whether and where it is installed, and an
/// optional timed activation. Build checks the costs from the static Config.Gadget tables against
/// the ResourceStorage objects from StorageManager, spends them, and records achievements and
/// chapter progress in ProgressStorage before adding one unit. Activate opens a window that ends at
/// the current TimeManager time plus the cooldown, and Update closes it once that time has passed.
/// </summary>
public class GadgetStorage : StorageGameObject {
    public Config.Gadget.uuids uuid;
    protected bool store_installed = false;
    protected int store_amount = 0;
    /// <summary>
    /// -1 marks a gadget with no spot; Reset restores it.
    /// </summary>
    protected int store_spotId = -1;
    protected float cooldownDuration;
    protected bool activated = true;
    /// <summary>
    /// NaN while no activation window is running.
    /// </summary>
    protected float activatedUntil = float.NaN;
    protected LocationStorage locationStorage;

    /// <summary>
    /// storageKey is set before Initialize, which is called with the uuid name. Only gadgets listed
    /// in the cooldown table start deactivated; any other gadget keeps activated true and a
    /// cooldown of 0.
    /// </summary>
    public void InitializeGadget() {
        base.storageKey = "Gadget";
        Initialize(uuid.ToString());

        if (Config.Gadget.cooldownDuration.ContainsKey(uuid)) {
            cooldownDuration = Config.Gadget.cooldownDuration[uuid];
            activated = false;
        }
    }

    public void InitializeGadget(Config.Gadget.uuids uuid) {
        this.uuid = uuid;
        InitializeGadget();
    }

    void Update() {
        // A NaN expiry never compares less than the current time, so an activation without an
        // expiry, such as the default state of a gadget with no cooldown entry, is never cleared
        // here. Example: an expiry of 70 is cleared on the first frame after the time exceeds 70.
        if (activatedUntil != float.NaN && activated == true && activatedUntil < Singleton<TimeManager>.Instance.GetTime(true)) {
            activated = false;
            activatedUntil = float.NaN;
        }
    }

    public bool IsActivated() {
        return activated;
    }

    public void Activate() {
        // Does nothing while already active, so calling again can't extend a running window.
        // Example: at time 50 with a cooldown of 20 the window ends at 70.
        if (activated == false) {
            activated = true;
            activatedUntil = Singleton<TimeManager>.Instance.GetTime(true) + GetCooldown();
        }
    }

    public int GetAmount() {
        return store_amount;
    }

    public float GetCooldown() {
        return cooldownDuration;
    }

    public float GetRemainingCooldown() {
        // With a NaN expiry the difference is NaN, which fails the comparison, so 0 is returned;
        // values above the full cooldown also give 0. Example: expiry 70 at time 62 returns 8.
        float remainingTime = activatedUntil - Singleton<TimeManager>.Instance.GetTime(true);

        if (remainingTime > 0 && remainingTime <= GetCooldown()) {
            return remainingTime;
        } else {
            return 0;
        }
    }

    public bool HasCooldown() {
        return cooldownDuration == 0 ? false : true;
    }

    public void AddAmount(int amount = 1) {
        // Every call fires a tracking event with the uuid and amount; this storage is not saved
        // here.
        store_amount += amount;
        Singleton<KontagentManager>.Instance.FireEvent(GetUuid().ToString(), "cheaters_club", "craft_gadget", string.Empty, amount.ToString(), string.Empty);
    }

    public void RemoveAmount(int amount = 1, bool autoReset = true) {
        // With autoReset, dropping to 0 or below clears the gadget through Reset, so removing 3
        // from 1 leaves 0, not -2, and also uninstalls it. Without autoReset the amount may go
        // negative.
        store_amount -= amount;

        if (store_amount <= 0 && autoReset == true) {
            Reset();
        }
    }

    public bool IsInstalled() {
        return store_installed;
    }

    public void SetInstalled(bool installed) {
        store_installed = installed;

        // Each call with true adds 1 to the achievement, even if the gadget was already installed.
        if(installed)
        {
            Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.CheatersClubInstalled1Gadgets, 1);
        }
    }

    public void SetSpotID(int spotId) {
        store_spotId = spotId;
    }

    public int GetSpotId() {
        return store_spotId;
    }

    public System.Collections.Generic.Dictionary<Config.Gadget.attribute, float> GetAttributeFactorDictionary() {
        return Config.Gadget.attributeFactorDictionary[uuid];
    }

    public bool HasAttributeFactor(Config.Gadget.attribute attribute) {
        if (GetAttributeFactorDictionary().ContainsKey(attribute)) {
            return true;
        } else {
            return false;
        }
    }

    public bool IsAffectingCharacter(Config.Character.uuids character) {
        // The ContainsKey check lets gadgets missing from the table report false instead of
        // reaching the indexer.
        if (Config.Gadget.gadgetCharacterDictonary.ContainsKey(uuid) && Config.Gadget.gadgetCharacterDictonary[uuid].Contains(character)) {
            return true;
        } else {
            return false;
        }
    }

    public bool IsAffectingLocation(Config.Location.uuids location) {
        if (Config.Gadget.gadgetLocationDictonary.ContainsKey(uuid) && Config.Gadget.gadgetLocationDictonary[uuid].Contains(location)) {
            return true;
        } else {
            return false;
        }
    }

    public bool IsAffectingTeachers() {
        return Config.Gadget.gadgetTeacherDictionary.Contains(uuid);
    }

    public void Build() {
        // Nothing is deducted unless every cost is covered; otherwise the exception below is
        // thrown with every storage untouched.
        if (IsBuildable()) {
             
            foreach (System.Collections.Generic.KeyValuePair<Config.Resource.uuids, int> costs in GetResourceCosts()) {
                ResourceStorage resourceStorage = Singleton<StorageManager>.Instance.GetResourceStorage(costs.Key);
                // Each resource storage is saved right after its own deduction.
                resourceStorage.SubstractAmount(costs.Value);
                resourceStorage.SaveStorage();
                
            }

            Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.CheatersClubBuilt1Gagdets, 1);
            Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.CheatersClubBuilt5Gagdets, 1);
            Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.CheatersClubBuilt10Gagdets, 1);

            if (GetGadgetType() == Config.Gadget.types.Mission) {
                ProgressStorage.Instance.SetFirstMissionGadgetCrafted(true);
            }

            // Progress is saved before AddAmount, which fires the tracking event but does not save
            // this gadget's amount.
            ProgressStorage.Instance.AddChapterGadgetCrafted();
            ProgressStorage.Instance.SaveStorage();
            AddAmount(1);
        } else {
            throw new UnityEngine.UnityException("You do not have enough resources to build this gadget (" + uuid + ")!");
        }
    }

    public bool IsBuildable() {
        foreach (System.Collections.Generic.KeyValuePair<Config.Resource.uuids, int> costs in GetResourceCosts()) {
            ResourceStorage resourceStorage = Singleton<StorageManager>.Instance.GetResourceStorage(costs.Key);

            // GetAmount includes bought units. The first short resource returns false; an empty
            // cost table counts as buildable.
            if (costs.Value > resourceStorage.GetAmount()) {
                return false;
            }
        }

        return true;
    }

    public bool IsAvailable(LocationStorage locationStorage) {
        System.Collections.Generic.List<Config.Gadget.uuids> gadgetUuidList = new System.Collections.Generic.List<Config.Gadget.uuids>();

        // Indices 0 through the location's level are all included, so level 2 collects the lists
        // at 0, 1 and 2.
        for (int i = 0; i <= locationStorage.GetLevel(); i++) {
            gadgetUuidList.AddRange(Config.Gadget.availability[i]);
        }

        if (gadgetUuidList.Contains(uuid)) {
            return true;
        } else {
            return false;
        }
    }

    public System.Collections.Generic.Dictionary<Config.Resource.uuids, int> GetResourceCosts() {
        return Config.Gadget.resourceCosts[uuid];
    }

    public int GetRequiredWorkbenchLevel(LocationStorage locationStorage) {
        // Returns the first availability index whose list holds the uuid, or 0 if none does, which
        // looks the same as needing index 0.
        for (int i = 0; i < Config.Gadget.availability.Count; i++) {
            if (Config.Gadget.availability[i].Contains(uuid)) {
                return i;
            }
        }

        return 0;
    }

    public Config.Gadget.types GetGadgetType() {
        return Config.Gadget.typeList[uuid];
    }

    public Config.Gadget.uuids GetUuid() {
        return uuid;
    }

    /// <summary>
    /// Only installation, amount and spot are cleared; activation state and cooldown stay as they
    /// are.
    /// </summary>
    public virtual void Reset() {
        store_installed = false;
        store_amount = 0;
        store_spotId = -1;
    }
}
