/*
 * Shows one required resource: its icon, the amount needed, and colours that show whether the
 * player holds enough of it, or grey-black when the gadget is still locked.
 */
using UnityEngine;

public class PopupGadgetWorkBenchResourceItem : CCMonoBehaviour
{
    public UISprite background;
    public UISprite resourceIcon;
    public UILabel amount;
    public Color enabledResourceColor;
    public Color disabledResourceColor;

    /// <summary>
    /// Sets the resource storage.
    /// </summary>
    /// <param name="resource">Resource.</param>
    /// <param name="amount">Amount.</param>
    /// <param name="gadget">Gadget.</param>
    /// <param name="workBench">Workbench storage.</param>
    public void SetResourceData(ResourceStorage resource, int amount, GadgetStorage gadget, LocationStorage workBench)
    {
        // Locked gadgets get the disabled background with black text. Otherwise, for example,
        // needing 5 while holding 3 gives red text, and holding 5 or more gives green text on the
        // enabled background.
        if (!gadget.IsAvailable(workBench)) {
            background.color = disabledResourceColor;
            this.amount.color = Color.black;
        } else {
            if (resource.GetAmount() < amount) {
                background.color = disabledResourceColor;
                this.amount.color = Color.red;
            } else {
                background.color = enabledResourceColor;
                this.amount.color = Color.green;
            }
        }

        this.amount.text = amount.ToString();

        // Set the resource icon
        resourceIcon.spriteName = "Resource" + resource.uuid.ToString();
    }
}
