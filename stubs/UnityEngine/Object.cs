// A stand-in for the Unity engine: objects, game objects and components, written from the calls
// the game's scripts make. It does the plain work of each member; nothing is rendered.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string ownName = "";
		internal bool destroyed;

		// A component's name is its game object's.
		internal virtual Object Owner => this;

		public string name { get { return Owner.ownName; } set { Owner.ownName = value; } }

		// A destroyed object compares equal to null and is false in a condition.
		public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
		public static bool operator ==(Object a, Object b)
		{
			if (!a || !b) return !a && !b;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Host.Copy((GameObject)original, position, rotation);
		}

		// Deferred to the end of the frame; takes the children along.
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go && go) Host.doomed.Add(go);
		}

		// Takes a game object and its children out of the scene at once.
		public static void DestroyImmediate(Object obj)
		{
			if (obj is GameObject go && go) Host.Remove(new[] { go });
		}

		internal Object Clone() => (Object)MemberwiseClone();
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.scene.Add(this);
		}

		public Renderer renderer => GetComponent<Renderer>();
		public Animation animation => GetComponent<Animation>();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.owner = this;
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type)
		{
			foreach (var c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		// Objects waiting for the end of the frame to go are still found, as in the engine.
		public static GameObject Find(string name)
		{
			foreach (var go in Host.scene)
				if (go.name == name) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.scene.FindAll(go => go.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;
		internal override Object Owner => owner;

		public GameObject gameObject => owner;

		public Transform transform => gameObject.transform;
		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public HingeJoint hingeJoint => GetComponent<HingeJoint>();
		public Animation animation => GetComponent<Animation>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		// Called on each copy that Instantiate makes, with the map from originals to copies.
		internal virtual void Copied(Dictionary<Object, Object> map) { }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Fields that point inside the copied hierarchy point at the copy; arrays are copied.
		internal override void Copied(Dictionary<Object, Object> map)
		{
			started = false;
			for (var t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (var f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
				{
					var value = f.GetValue(this);
					if (value is Object o && map.TryGetValue(o, out var copy)) f.SetValue(this, copy);
					if (value is Array array)
					{
						var list = (Array)array.Clone();
						for (int i = 0; i < list.Length; i++)
							if (list.GetValue(i) is Object e && map.TryGetValue(e, out var c)) list.SetValue(c, i);
						f.SetValue(this, list);
					}
				}
			}
		}
	}
}
