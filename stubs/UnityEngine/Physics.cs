// A stand-in for the Unity engine: bodies, box colliders, hinges and ray casts. No gravity,
// friction or joint simulation; the host's frame moves the bodies and sends the collision messages.
namespace UnityEngine
{
	public enum RigidbodyConstraints { None = 0 }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		internal Vector3 angularVelocity;
		public float mass = 1;
		public bool isKinematic;
		public RigidbodyConstraints constraints;

		// A force changes the velocity by force / mass over one frame.
		public void AddForce(Vector3 force)
		{
			if (!isKinematic) velocity = velocity + force * (Host.dt / mass);
		}

		public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));

		public void AddTorque(float x, float y, float z)
		{
			if (!isKinematic) angularVelocity = angularVelocity + new Vector3(x, y, z) * (Host.dt / mass);
		}
	}

	public class PhysicMaterial { }

	// A box: the object's world position, its size the object's world scale.
	public class Collider : Component
	{
		public PhysicMaterial material;

		internal Vector3 min, max;

		internal void Measure()
		{
			var half = transform.lossyScale * 0.5f;
			var p = transform.position;
			min = p - half;
			max = p + half;
		}

		internal bool Overlaps(Collider o) =>
			min.x < o.max.x && o.min.x < max.x && min.y < o.max.y && o.min.y < max.y && min.z < o.max.z && o.min.z < max.z;

		// The distance at which the ray enters the box, or -1.
		internal float Enter(Ray ray)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (System.Math.Abs(d[i]) < 1e-9f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) return -1;
					continue;
				}
				float a = (lo[i] - o[i]) / d[i], b = (hi[i] - o[i]) / d[i];
				near = System.Math.Max(near, System.Math.Min(a, b));
				far = System.Math.Min(far, System.Math.Max(a, b));
			}
			return near <= far && near >= 0 ? near : -1;
		}
	}

	public class Collision
	{
		public Collider collider;
	}

	public struct JointMotor
	{
		public float force;
		public float targetVelocity;
	}

	public class HingeJoint : Component
	{
		public JointMotor motor;
		public float angle;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		// The nearest box that the ray enters within its length.
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit { distance = float.PositiveInfinity };
			foreach (var c in Host.All<Collider>())
			{
				c.Measure();
				var d = c.Enter(ray);
				if (d >= 0 && d <= maxDistance && d < hit.distance) hit = new RaycastHit { collider = c, distance = d };
			}
			return hit.collider != null;
		}
	}
}
