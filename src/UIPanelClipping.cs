using UnityEngine;

/// <summary>
/// UI panel clipping.
/// </summary>
public class UIPanelClipping : CCMonoBehaviour
{
	/// <summary>
	/// The clipping mode is written to the UIPanel on this object in Start.
	/// </summary>
	public UIDrawCall.Clipping clipping;

	private void Start()
	{
		UIPanel uipanel = GetComponent<UIPanel>();
		uipanel.clipping = clipping;
	}
}
