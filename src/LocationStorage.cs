/// <summary>
/// Holds one location's level, starting at 1, and a highlight flag. Upgrade prices come from the
/// location's Config.Location.upgradeCosts list, indexed by level and scaled by the money factor of
/// the gadget GadgetManager returns for this location. Upgrade charges that price through
/// ProgressStorage, raises the level, credits achievements and uses up one unit of that gadget.
/// </summary>
public class LocationStorage : StorageGameObject {
    public Config.Location.uuids uuid;
    protected int store_level = 1;
    protected bool store_highlight = false;

    public void InitializeLocation() {
        base.storageKey = "Location";
        Initialize(uuid.ToString());
    }

    public void InitializeLocation(Config.Location.uuids uuid) {
        this.uuid = uuid;
        InitializeLocation();
    }

    public int GetLevel() {
        return store_level;
    }

    public int GetMaxLevel() {
        // The number of entries in the location's upgrade cost list.
        return Config.Location.upgradeCosts[uuid].Count;
    }

    public int GetUpgradeCosts() {
        // At max level the next level lies above GetMaxLevel(), so the price is 0.
        int nextLevel = GetLevel() + 1;
        return GetUpgradeCosts(nextLevel);
    }

    public int GetUpgradeCosts(int level) {
        // Levels below 0 or above GetMaxLevel() cost 0.
        if (level < 0 || level > GetMaxLevel()) {
            return 0;
        } else {
            int upgradeCosts = Config.Location.upgradeCosts[uuid][level];

            if (Singleton<GadgetManager>.Instance.HasAttributeFactor(Config.Gadget.attribute.Money)) {
                GadgetStorage moneyFactorGadgetStorage = Singleton<GadgetManager>.Instance.GetMoneyFactorGadget(uuid);

                if (moneyFactorGadgetStorage != null) {
                    // The gadget's factor scales the configured price, rounded to the nearest
                    // integer: 1000 with factor 0.8 becomes 800, and 1001 with 0.75 becomes 751.
                    upgradeCosts = UnityEngine.Mathf.RoundToInt(upgradeCosts * moneyFactorGadgetStorage.GetAttributeFactorDictionary()[Config.Gadget.attribute.Money]);
                }
            }

            return upgradeCosts;
        }
    }

    public string GetFormatedUpgradeCosts() {
        return Format.IntToNumber(GetUpgradeCosts()) + Singleton<LanguageManager>.Instance.GetText("Misc:CurrencySymbol");
    }

    public bool IsMaxLevel() {
        return GetLevel() == GetMaxLevel();
    }

    public bool IsUpgradeable() {
        return IsBuyable() && !IsMaxLevel();
    }

    public bool IsBuyable() {
        // Having exactly the price is enough: 500 dollars against a price of 500 counts as
        // buyable.
        return(ProgressStorage.Instance.GetDollar() - GetUpgradeCosts()) >= 0;
    }

    public virtual bool Upgrade() {
        // At max level nothing is charged and false is returned.
        if (!IsMaxLevel()) {
            // Paying happens before the level rises, so the price charged is the one for the new level,
            // matching what GetUpgradeCosts() quoted beforehand.
            // SubstractDollar throws when money is short, before the level has been raised.
            ProgressStorage.Instance.SubstractDollar(GetUpgradeCosts());
            store_level++;

            // Each upgrade of these locations adds 1 to its achievement, whatever level is
            // reached.
            if(uuid == Config.Location.uuids.CheatersClub)
            {
                Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.CheatersClubReachedClubLevel2, 1);
            }

            if (uuid == Config.Location.uuids.GadgetWorkBench)
            {
                Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.CheatersClubUpgradedLocationGadgetWorkBenchToLevel2, 1);
            }

            if (uuid == Config.Location.uuids.ResearchLaboratory)
            {
                Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.CheatersClubUpgradedLocationResearchLaboratoryToLevel2, 1);
            }

            if (Singleton<GadgetManager>.Instance.HasAttributeFactor(Config.Gadget.attribute.Money)) {
                GadgetStorage moneyFactorGadgetStorage = Singleton<GadgetManager>.Instance.GetMoneyFactorGadget(uuid);

                if (moneyFactorGadgetStorage != null) {
                    // One unit of the discount gadget is used per upgrade and saved at once;
                    // removing the last unit resets the gadget through RemoveAmount.
                    moneyFactorGadgetStorage.RemoveAmount();
                    moneyFactorGadgetStorage.SaveStorage();
                }
            }

            return true;
        } else {
            return false;
        }
    }

    public void SetHighlight(bool highlight) {
        store_highlight = highlight;
    }

    public bool IsHighlighted() {
        return store_highlight;
    }

    public virtual void Reset() {
        store_level = 1;
        store_highlight = false;
    }
}
