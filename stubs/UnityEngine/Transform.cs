// A stand-in for the Unity engine: the transform. It keeps local values; world values follow the parent.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Vector3 localPos;
		Quaternion localRot = Quaternion.identity;
		Vector3 localScl = Vector3.one;
		Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
		public Vector3 localScale { get { return localScl; } set { localScl = value; } }

		public Vector3 lossyScale => parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl);

		public Vector3 position
		{
			get { return parentT == null ? localPos : parentT.position + parentT.rotation * Vector3.Scale(parentT.lossyScale, localPos); }
			set
			{
				if (parentT == null) { localPos = value; return; }
				var s = parentT.lossyScale;
				var p = Quaternion.Inverse(parentT.rotation) * (value - parentT.position);
				localPos = new Vector3(p.x / s.x, p.y / s.y, p.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get { return parentT == null ? localRot : parentT.rotation * localRot; }
			set { localRot = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}

		// Setting the parent keeps the world position and rotation.
		public Transform parent
		{
			get { return parentT; }
			set
			{
				// Only the world position and rotation are kept, and localScale is left as it was.
				// Unity, by contrast, also adjusts the scale to keep the world scale.
				var p = position;
				var r = rotation;
				parentT?.children.Remove(this);
				parentT = value;
				parentT?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 forward => rotation * Vector3.forward;

		public void LookAt(Vector3 target)
		{
			var d = target - position;
			if (d.magnitude > 1e-6f) rotation = Quaternion.LookRotation(d);
		}

		public void LookAt(Transform target) => LookAt(target.position);

		// Both move and turn in the transform's own space.
		public void Translate(float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);

		public void Rotate(Vector3 eulers) => localRot = localRot * Quaternion.Euler(eulers);
	}
}
