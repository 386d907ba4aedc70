// Stand-in for Unity's engine, not the engine itself: box colliders, rigidbodies, rays and the
// camera's screen rays, with no real physics. The PlayerLoop moves the bodies and sends the triggers.

namespace UnityEngine
{
	public abstract class Collider : Component
	{
		public bool isTrigger;

		internal abstract Vector3 min { get; }
		internal abstract Vector3 max { get; }

		internal bool Overlaps(Collider other)
		{
			for (int i = 0; i < 3; i++)
				if (max[i] <= other.min[i] || other.max[i] <= min[i]) return false;
			return true;
		}

		/// <summary>The distance along the ray to where it enters this box, if it crosses it.</summary>
		internal bool Crossed(Ray ray, out float distance)
		{
			float near = 0, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float o = ray.origin[i], d = ray.direction[i];
				if (d == 0)
				{
					if (o < min[i] || o > max[i]) { distance = 0; return false; }
					continue;
				}
				float t1 = (min[i] - o) / d, t2 = (max[i] - o) / d;
				near = Mathf.Max(near, Mathf.Min(t1, t2));
				far = Mathf.Min(far, Mathf.Max(t1, t2));
			}
			distance = near;
			return near <= far;
		}
	}

	/// <summary>An axis-aligned box of size, centred at center from the object's position.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal override Vector3 min => transform.position + center - size / 2;
		internal override Vector3 max => transform.position + center + size / 2;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		internal Vector3 force;

		public void AddForce(Vector3 force) => this.force += force;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest collider that the ray crosses.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default;
			foreach (var c in PlayerLoop.LiveComponents<Collider>())
				if (c.Crossed(ray, out var d) && (hitInfo.transform == null || d < hitInfo.distance))
					hitInfo = new RaycastHit { transform = c.transform, distance = d };
			return hitInfo.transform != null;
		}
	}

	/// <summary>An orthographic camera of size 5: the screen is ten units high.</summary>
	public class Camera : Component
	{
		/// <summary>The camera tagged MainCamera.</summary>
		public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

		/// <summary>A ray along the camera's forward through that point of the screen.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			var offset = new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, 0) * (10f / Screen.height);
			return new Ray(transform.position + transform.rotation * offset, transform.rotation * Vector3.forward);
		}
	}
}
