// Stand-in for Unity's Transform: parent and children, local and world position and scale, and a
// rotation that is kept but does not turn positions (nothing in the game is rendered).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum Space
	{
		World,
		Self
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		[SerializeField] private Vector3 m_LocalPosition;
		[SerializeField] private Vector3 m_LocalScale = new Vector3(1, 1, 1);
		[SerializeField] private Quaternion m_LocalRotation = Quaternion.identity;

		public Vector3 localPosition {
			get { return m_LocalPosition; }
			set { m_LocalPosition = value; }
		}

		public Vector3 localScale {
			get { return m_LocalScale; }
			set { m_LocalScale = value; }
		}

		public Quaternion localRotation {
			get { return m_LocalRotation; }
			set { m_LocalRotation = value; }
		}

		public Vector3 lossyScale {
			get { return parentTransform == null ? m_LocalScale : Vector3.Scale(parentTransform.lossyScale, m_LocalScale); }
		}

		public Vector3 position {
			get { return parentTransform == null ? m_LocalPosition : parentTransform.TransformPoint(m_LocalPosition); }
			set { m_LocalPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? m_LocalRotation : parentTransform.rotation * m_LocalRotation; }
			// Under a parent this takes the value as the local rotation unchanged, unlike Unity,
			// which turns a world rotation into the local one by the parent's rotation.
			set { m_LocalRotation = value; }
		}

		/// <summary>As in Unity, setting the parent keeps the world position and scale.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform == value) {
					return;
				}
				Vector3 worldPosition = position;
				Vector3 worldScale = lossyScale;
				List<Transform> tree = new List<Transform>(SelfAndDescendants());
				List<bool> before = tree.ConvertAll(t => t.gameObject.activeInHierarchy);
				parentTransform?.children.Remove(this);
				parentTransform = value;
				parentTransform?.children.Add(this);
				position = worldPosition;
				// Only world position and scale are kept here; the local rotation stays as it was,
				// unlike Unity, whose parent setter keeps the world rotation too.
				m_LocalScale = parentTransform == null ? worldScale : Vector3.InverseScale(worldScale, parentTransform.lossyScale);
				for (int i = 0; i < tree.Count; i++) {
					if (tree[i].gameObject.activeInHierarchy != before[i]) {
						PlayerLoop.ActiveChanged(tree[i].gameObject, !before[i]);
					}
				}
			}
		}

		public Transform root {
			get { return parentTransform == null ? this : parentTransform.root; }
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild(int index) {
			return children[index];
		}

		/// <summary>Finds a child by name, or by a path of names separated by '/'.</summary>
		public Transform Find(string name) {
			Transform current = this;
			foreach (string part in name.Split('/')) {
				Transform next = null;
				foreach (Transform child in current.children) {
					if (child.name == part && !child.destroyed) {
						next = child;
						break;
					}
				}
				if (next == null) {
					return null;
				}
				current = next;
			}
			return current;
		}

		public void Translate(Vector3 translation) {
			Translate(translation, Space.Self);
		}

		public void Translate(Vector3 translation, Space relativeTo) {
			// relativeTo is ignored and the move is always along world axes, unlike Unity, where
			// Space.Self (the one-argument default) moves along the transform's own rotated axes.
			position = position + translation;
		}

		public void Rotate(Vector3 eulerAngles) {
			m_LocalRotation = m_LocalRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public Vector3 TransformPoint(Vector3 point) {
			return position + Vector3.Scale(lossyScale, point);
		}

		public Vector3 InverseTransformPoint(Vector3 point) {
			return Vector3.InverseScale(point - position, lossyScale);
		}

		public IEnumerator GetEnumerator() {
			return new List<Transform>(children).GetEnumerator();
		}

		internal IEnumerable<Transform> SelfAndDescendants() {
			yield return this;
			foreach (Transform child in new List<Transform>(children)) {
				foreach (Transform t in child.SelfAndDescendants()) {
					yield return t;
				}
			}
		}

		/// <summary>Parents without keeping the world position, as when a tree is put together.</summary>
		internal void SetParentRaw(Transform newParent) {
			parentTransform?.children.Remove(this);
			parentTransform = newParent;
			parentTransform?.children.Add(this);
		}

		internal void DetachFromParent() {
			parentTransform?.children.Remove(this);
			parentTransform = null;
		}
	}
}
