// Stand-in of the Unity engine (not Unity's code): box colliders and the ray cast against them.
// Boxes are axis-aligned at the object's position plus center, of the given size.
using System;

namespace UnityEngine
{
	public class BoxCollider : Component
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
		public bool enabled = true;
	}

	public struct RaycastHit
	{
		public Transform transform;
		public Vector3 point;
		public float distance;
		public BoxCollider collider;
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest enabled box on an active scene object that the ray enters; a box that holds
		/// the origin is passed over.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			hit = new RaycastHit();
			Vector3 d = direction.normalized;
			float nearest = float.MaxValue;
			foreach (GameObject go in Host.objects) {
				if (!go.activeInHierarchy)
					continue;
				foreach (Component c in go.components) {
					BoxCollider box = c as BoxCollider;
					if (box == null || !box.enabled)
						continue;
					float t = Enter(origin, d, go.transform.position + box.center, box.size * 0.5f);
					if (t >= 0 && t < nearest) {
						nearest = t;
						hit.transform = go.transform;
						hit.point = origin + d * t;
						hit.distance = t;
						hit.collider = box;
					}
				}
			}
			return hit.collider != null;
		}

		static float Enter(Vector3 origin, Vector3 d, Vector3 middle, Vector3 half)
		{
			float[] o = { origin.x, origin.y, origin.z };
			float[] dir = { d.x, d.y, d.z };
			float[] low = { middle.x - half.x, middle.y - half.y, middle.z - half.z };
			float[] high = { middle.x + half.x, middle.y + half.y, middle.z + half.z };
			bool inside = true;
			float enter = 0;
			float leave = float.MaxValue;
			for (int i = 0; i < 3; i++) {
				inside &= o[i] >= low[i] && o[i] <= high[i];
				if (Math.Abs(dir[i]) < 1e-7f) {
					if (o[i] < low[i] || o[i] > high[i])
						return -1;
					continue;
				}
				float t1 = (low[i] - o[i]) / dir[i];
				float t2 = (high[i] - o[i]) / dir[i];
				enter = Math.Max(enter, Math.Min(t1, t2));
				leave = Math.Min(leave, Math.Max(t1, t2));
			}
			return inside || enter > leave ? -1 : enter;
		}
	}
}
