/// <summary>
/// Counts one resource in two parts, gathered and bought, and GetAmount returns their sum.
/// AddAmount handles both directions: positive amounts go to one part, while negative ones drain
/// the gathered part first and then the bought part, throwing if both together fall short.
/// </summary>
public class ResourceStorage : StorageGameObject {
    public Config.Resource.uuids uuid;
    protected int store_amount = 0;
    protected int store_boughtAmount = 0;

    public void InitializeResource() {
        base.storageKey = "Resource";
        Initialize(uuid.ToString());
    }

    public void InitializeResource(Config.Resource.uuids uuid) {
        this.uuid = uuid;
        InitializeResource();
    }

    public int GetAmount() {
        return store_amount + store_boughtAmount;
    }

    public int GetBoughtAmount() {
        return store_boughtAmount;
    }

    public void AddAmount(int amount, bool bought = false) {
        // Zero falls to the removal branch, where it changes nothing.
        if (amount > 0) {
            if (bought) {
                store_boughtAmount += amount;
            } else {
                // Gathered units count toward the standard or special gathering achievement and
                // the chapter summary, and progress is saved; this storage itself is not saved
                // here.
                if (Config.Resource.typeToResource[Config.Resource.resourceType.standard].Contains(uuid))
                {
                    Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.ResourceGathered100Resources, amount);
                }

                if(Config.Resource.typeToResource[Config.Resource.resourceType.speacial].Contains(uuid))
                {
                    Singleton<AchievementManager>.Instance.AddAchievementValue(Config.Achievements.uuids.ResourceGathered50SpecialResources, amount);
                }

                ProgressStorage.Instance.AddChapterResourceGathered(amount);
                ProgressStorage.Instance.SaveStorage();
                store_amount += amount;
            }
        } else {
            // Example: gathered 5 and bought 3, AddAmount(-7) gives -2, so bought drops to 1 and
            // gathered to 0. AddAmount(-9) would leave bought at -1, so it throws with nothing
            // changed.
            int newAmount = store_amount + amount;

            if (newAmount < 0) {
                int newBoughtAmount = store_boughtAmount + newAmount;

                if (newBoughtAmount >= 0) {
                    store_amount = 0;
                    store_boughtAmount = newBoughtAmount;
                } else {
                    throw new UnityEngine.UnityException("You can't remove more resources than you have! (" + uuid + ": " + newBoughtAmount + "/" + GetAmount() + ")");
                }
            } else {
                store_amount = newAmount;
            }
        }
    }

    public void SubstractAmount(int amount) {
        AddAmount(amount * -1);
    }

    public bool IsSpecial() {
        return Config.Resource.typeToResource[Config.Resource.resourceType.speacial].Contains(uuid);
    }

    public virtual void Reset() {
        store_amount = 0;
        store_boughtAmount = 0;
    }
}
