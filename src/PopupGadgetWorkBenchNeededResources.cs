/*
 * Fills the resource slots of one needed-resources panel from the gadget's cost table. Slots are
 * used in the table's order, and cost entries beyond the slot count are skipped.
 */
using System.Collections.Generic;
using UnityEngine;

public class PopupGadgetWorkBenchNeededResources : CCMonoBehaviour
{
    /// <summary>
    /// Slots are filled by position; slots beyond the gadget's number of cost entries are left
    /// untouched.
    /// </summary>
    public List<PopupGadgetWorkBenchResourceItem> resourceItemList;

    /// <summary>
    /// Sets the resource items.
    /// </summary>
    /// <param name="gadget">Gadget storage.</param>
    public void SetResourceItems(GadgetStorage gadget)
    {
        int index = 0;

        // Iterate over all resources of the gadget
        foreach (KeyValuePair<Config.Resource.uuids, int> entry in Config.Gadget.resourceCosts[gadget.GetUuid()]) {
            // Guards against a cost table with more entries than the panel has slots.
            if (resourceItemList.Count > index) {
                LocationStorage workBenchStorage = Singleton<StorageManager>.Instance.GetLocationStorage(Config.Location.uuids.GadgetWorkBench);
                ResourceStorage resourceStorage = Singleton<StorageManager>.Instance.GetResourceStorage(entry.Key);

                resourceItemList[index].SetResourceData(resourceStorage, entry.Value, gadget, workBenchStorage);

                index++;
            }
        }
    }
}
