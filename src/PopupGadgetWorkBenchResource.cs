using UnityEngine;

public class PopupGadgetWorkBenchResource : CCMonoBehaviour
{
    private UILabel valueLabel;
    public Config.Resource.uuids uuid = Config.Resource.uuids.Batteries;

    /// <summary>
    /// Awake this instance.
    /// </summary>
    private void Awake()
    {
        valueLabel = GetComponent<UILabel>();
    }

    /// <summary>
    /// Sets the resource value.
    /// </summary>
    /// <param name="value">Value.</param>
    public void SetResourceValue(int value)
    {
        // Covers the case where this runs before Awake, for example when the object is still
        // inactive.
        if (valueLabel == null) {
            valueLabel = GetComponent<UILabel>();
        }

        valueLabel.text = value.ToString();
    }
}
