// Stand-in for NGUI's panels, atlases and layout helpers: UIPanel (keeps its clip range and
// clipping mode), UIDrawCall.Clipping, UIDraggablePanel (follows a dragging finger), UIAnchor
// (follows its container), UIAtlas (keeps its replacement atlas) and the DragDropItem script.
// Nothing is drawn.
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

/// <summary>A panel that the finger drags: put down within its clipped area, on one of the panel's
/// own boxes or on none, and moved past the drag threshold (1% of the screen's width), the panel
/// follows the finger until it is lifted, while its clipped area stays where it is on the screen (the
/// clip range moves back by what the panel moves).</summary>
public class UIDraggablePanel : MonoBehaviour
{
	private Vector3 start;
	private bool pressed;
	private bool dragging;
	private Vector3 pressedAt;
	private Vector3 lastTouch;

	private void Awake() {
		start = transform.localPosition;
	}

	/// <summary>Scrolls the panel back to where it started.</summary>
	public void ResetPosition() {
		MoveRelative(start - transform.localPosition);
	}

	private void Update() {
		if (Input.GetMouseButtonDown(0)) {
			pressed = PressedOnPanel();
			dragging = false;
			pressedAt = lastTouch = Input.mousePosition;
		}
		if (pressed) {
			dragging |= (Input.mousePosition - pressedAt).magnitude >= Screen.width / 100;
			if (dragging) {
				MoveRelative(InParent(Input.mousePosition) - InParent(lastTouch));
			}
			lastTouch = Input.mousePosition;
			pressed = !Input.GetMouseButtonUp(0);
		}
	}

	private bool PressedOnPanel() {
		Vector3 touch = transform.InverseTransformPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));
		UIPanel panel = GetComponent<UIPanel>();
		Vector4 clip = panel != null ? panel.clipRange : new Vector4();
		if (clip.z > 0 && clip.w > 0 && (Mathf.Abs(touch.x - clip.x) > clip.z / 2 || Mathf.Abs(touch.y - clip.y) > clip.w / 2)) {
			return false;
		}
		RaycastHit[] hits = Physics.RaycastAll(Camera.main.ScreenPointToRay(Input.mousePosition), Mathf.Infinity, Physics.DefaultRaycastLayers);
		Transform hit = hits.Length > 0 ? hits[0].collider.transform : transform;
		while (hit != null && hit != transform) {
			hit = hit.parent;
		}
		return hit == transform;
	}

	private Vector3 InParent(Vector3 screenPoint) {
		Vector3 world = Camera.main.ScreenToWorldPoint(screenPoint);
		return transform.parent != null ? transform.parent.InverseTransformPoint(world) : world;
	}

	private void MoveRelative(Vector3 delta) {
		delta.z = 0;
		transform.localPosition += delta;
		UIPanel panel = GetComponent<UIPanel>();
		if (panel != null) {
			panel.clipRange = new Vector4(panel.clipRange.x - delta.x, panel.clipRange.y - delta.y, panel.clipRange.z, panel.clipRange.w);
		}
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
