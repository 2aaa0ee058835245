// Stand-in for Unity's physics as the game uses it: box colliders (turned with their object about z),
// ray casts straight into the screen (along z) and trigger overlaps between boxes, measured on the x-y
// plane.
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

		/// <summary>The axis-aligned box around the turned one (z: its near face).</summary>
		internal override bool Bounds(out Vector3 min, out Vector3 max) {
			Vector3[] corners = Corners();
			min = max = corners[0];
			for (int i = 1; i < corners.Length; i++) {
				min = new Vector3(System.Math.Min(min.x, corners[i].x), System.Math.Min(min.y, corners[i].y), min.z);
				max = new Vector3(System.Math.Max(max.x, corners[i].x), System.Math.Max(max.y, corners[i].y), max.z);
			}
			return true;
		}

		/// <summary>The box's four corners on the x-y plane (at its near z), turned with the object
		/// about z around its position, as the scripts turn things.</summary>
		internal Vector3[] Corners() {
			Vector3 scale = transform.lossyScale;
			Vector3 middle = Vector3.Scale(scale, m_Center);
			Vector3 half = Vector3.Scale(scale, m_Size) * 0.5f;
			Quaternion turn = transform.rotation;
			float cos = 1, sin = 0;
			if (turn.z != 0) {
				double angle = 2 * System.Math.Atan2(turn.z, turn.w);
				cos = (float)System.Math.Cos(angle);
				sin = (float)System.Math.Sin(angle);
			}
			Vector3[] corners = new Vector3[4];
			for (int i = 0; i < 4; i++) {
				float x = middle.x + (i == 1 || i == 2 ? half.x : -half.x), y = middle.y + (i < 2 ? -half.y : half.y);
				corners[i] = transform.position + new Vector3(x * cos - y * sin, x * sin + y * cos, middle.z - System.Math.Abs(half.z));
			}
			return corners;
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
				Vector3[] box = Box(collider);
				if ((layerMask & (1 << collider.gameObject.layer)) == 0 || box == null || Apart(box, new[] { ray.origin })) {
					continue;
				}
				float along = box[0].z - ray.origin.z;
				if (along <= distance) {
					hits.Add(new RaycastHit { collider = collider, distance = along });
				}
			}
			return hits.OrderBy(h => h.distance).ToArray();
		}

		internal static IEnumerable<Collider> ActiveColliders() {
			return PlayerLoop.ActiveObjects().SelectMany(g => g.components).OfType<Collider>().Where(c => c.enabled && !c.destroyed);
		}

		/// <summary>A collider's box as Overlap takes it: its corners, or null if it has none.</summary>
		internal static Vector3[] Box(Collider collider) {
			return (collider as BoxCollider)?.Corners();
		}

		internal static bool Overlap(Vector3[] a, Vector3[] b) {
			return a != null && b != null && !Apart(a, b);
		}

		/// <summary>Whether a line lies between the two shapes on the x-y plane: an edge of one of
		/// them that has the other wholly outside it (the separating axis test for convex shapes).
		/// A point touching an edge is inside; boxes that only touch are apart.</summary>
		private static bool Apart(Vector3[] a, Vector3[] b) {
			foreach (Vector3[] shape in new[] { a, b }) {
				for (int i = 0; i < shape.Length && shape.Length > 1; i++) {
					Vector3 edge = shape[(i + 1) % shape.Length] - shape[i];
					float nx = edge.y, ny = -edge.x;
					Project(a, nx, ny, out float aMin, out float aMax);
					Project(b, nx, ny, out float bMin, out float bMax);
					if (b.Length == 1 ? (bMin < aMin || bMin > aMax) : (aMax <= bMin || bMax <= aMin)) {
						return true;
					}
				}
			}
			return false;
		}

		private static void Project(Vector3[] shape, float nx, float ny, out float min, out float max) {
			min = float.MaxValue;
			max = float.MinValue;
			foreach (Vector3 p in shape) {
				float along = nx * p.x + ny * p.y;
				min = System.Math.Min(min, along);
				max = System.Math.Max(max, along);
			}
		}
	}
}
