// Stand-in for NGUI's panels, atlases and layout helpers: UIPanel (keeps its clip range and
// clipping mode), UIDrawCall.Clipping, UIDraggablePanel, UIAnchor (follows its container),
// UIAtlas (keeps its replacement atlas) and the DragDropItem script. Nothing is drawn or scrolled.
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
	/// <summary>A panel's clipping mode. The scripts name no member; None is the zero value.</summary>
	public enum Clipping {
		None
	}
}

public class UIPanel : MonoBehaviour
{
	[SerializeField] private Vector4 mClipRange;
	[SerializeField] private UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;

	/// <summary>The clipped area: centre x, centre y, width, height.</summary>
	public Vector4 clipRange {
		get { return mClipRange; }
		set { mClipRange = value; }
	}

	public UIDrawCall.Clipping clipping {
		get { return mClipping; }
		set { mClipping = value; }
	}
}

public class UIDraggablePanel : MonoBehaviour
{
	/// <summary>Scrolls the panel back to its start; nothing scrolls here.</summary>
	public void ResetPosition() {
	}
}

public class UIAnchor : MonoBehaviour
{
	[SerializeField] private GameObject mContainer;

	/// <summary>The object this one is placed on.</summary>
	public GameObject container {
		get { return mContainer; }
		set { mContainer = value; }
	}

	private void Update() {
		if (mContainer != null) {
			transform.position = mContainer.transform.position;
		}
	}
}

public class UIAtlas : MonoBehaviour
{
	[SerializeField] private UIAtlas mReplacement;

	/// <summary>The atlas that stands in for this one (the HD or SD art); null for none.</summary>
	public UIAtlas replacement {
		get { return mReplacement; }
		set { mReplacement = value != this ? value : null; }
	}
}

/// <summary>The script that lets an item be dragged; the scripts only switch it on and off.</summary>
public class DragDropItem : MonoBehaviour
{
}
