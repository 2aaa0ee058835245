// Stand-in for Unity's physics as the game uses it: box colliders, ray casts straight into the screen
// (along z) and trigger overlaps between boxes, measured on the x-y plane.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		[SerializeField] private bool m_Enabled = true;
		[SerializeField] private bool m_IsTrigger;

		public bool enabled {
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}

		public bool isTrigger {
			get { return m_IsTrigger; }
			set { m_IsTrigger = value; }
		}

		internal virtual bool Bounds(out Vector3 min, out Vector3 max) {
			min = max = transform.position;
			return false;
		}
	}

	public class BoxCollider : Collider
	{
		[SerializeField] private Vector3 m_Center;
		[SerializeField] private Vector3 m_Size = new Vector3(1, 1, 1);

		public Vector3 center {
			get { return m_Center; }
			set { m_Center = value; }
		}

		public Vector3 size {
			get { return m_Size; }
			set { m_Size = value; }
		}

		internal override bool Bounds(out Vector3 min, out Vector3 max) {
			Vector3 scale = transform.lossyScale;
			Vector3 middle = transform.position + Vector3.Scale(scale, m_Center);
			Vector3 half = Vector3.Scale(scale, m_Size) * 0.5f;
			half = new Vector3(System.Math.Abs(half.x), System.Math.Abs(half.y), System.Math.Abs(half.z));
			min = middle - half;
			max = middle + half;
			return true;
		}
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public float distance { get; internal set; }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) {
			return Raycast(ray, out hitInfo, distance, DefaultRaycastLayers);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask) {
			RaycastHit[] hits = RaycastAll(ray, distance, layerMask);
			hitInfo = hits.FirstOrDefault();
			return hits.Length > 0;
		}

		/// <summary>Every enabled box on an active object that the ray crosses, nearest first.</summary>
		public static RaycastHit[] RaycastAll(Ray ray, float distance, int layerMask) {
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (Collider collider in ActiveColliders()) {
				if ((layerMask & (1 << collider.gameObject.layer)) == 0 || !collider.Bounds(out Vector3 min, out Vector3 max)) {
					continue;
				}
				if (ray.origin.x >= min.x && ray.origin.x <= max.x && ray.origin.y >= min.y && ray.origin.y <= max.y) {
					float along = min.z - ray.origin.z;
					if (along <= distance) {
						hits.Add(new RaycastHit { collider = collider, distance = along });
					}
				}
			}
			return hits.OrderBy(h => h.distance).ToArray();
		}

		internal static IEnumerable<Collider> ActiveColliders() {
			return PlayerLoop.ActiveObjects().SelectMany(g => g.components).OfType<Collider>().Where(c => c.enabled && !c.destroyed);
		}

		internal static bool Overlap(Collider a, Collider b) {
			if (!a.Bounds(out Vector3 aMin, out Vector3 aMax) || !b.Bounds(out Vector3 bMin, out Vector3 bMax)) {
				return false;
			}
			return aMin.x < bMax.x && bMin.x < aMax.x && aMin.y < bMax.y && bMin.y < aMax.y;
		}
	}
}
