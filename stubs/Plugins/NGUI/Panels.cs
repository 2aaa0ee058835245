// Stand-in for NGUI's panels, atlases and layout helpers: UIPanel (keeps its clip range and
// clipping mode), UIDrawCall.Clipping, UIDraggablePanel, UIAnchor (follows its container),
// UIAtlas (keeps its replacement atlas) and the DragDropItem script. Nothing is drawn or scrolled.
using System.Collections.Generic;
using System.Linq;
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

/// <summary>The script that lets an item be dragged: a finger down on its box tells the item
/// OnPress(true); let go, it sends OnDrop(item) to the nearest other box under the finger in the
/// item's own UI (a popup covers the scene under it), then tells the item OnPress(false). Switched
/// off, it does nothing.</summary>
public class DragDropItem : MonoBehaviour
{
	private bool pressed;

	private void Update() {
		if (Input.GetMouseButtonDown(0) && Under().FirstOrDefault() == collider) {
			pressed = true;
			SendMessage("OnPress", true);
		}
		else if (pressed && Input.GetMouseButtonUp(0)) {
			pressed = false;
			Collider target = Under().FirstOrDefault(c => c != collider);
			if (target != null) {
				target.SendMessage("OnDrop", gameObject);
			}
			SendMessage("OnPress", false);
		}
	}

	private IEnumerable<Collider> Under() {
		return Physics.RaycastAll(Camera.main.ScreenPointToRay(Input.mousePosition), Mathf.Infinity, Physics.DefaultRaycastLayers).Select(hit => hit.collider).Where(c => c.transform.root == transform.root);
	}
}
