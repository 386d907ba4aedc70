// Stand-in for Unity's engine, not the engine itself: objects, components and the transform, with
// only the members that the game's scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		/// <summary>A destroyed or missing object tests false, as in Unity.</summary>
		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		/// <summary>
		/// Copies a game object with its components' field values, naming the copy "name(Clone)".
		/// References to the original or its components point at the copy. The copy is live at once.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.ativo = source.ativo;
			foreach (var c in source.components.Skip(1))
			{
				var k = c.Copy();
				k.gameObject = copy;
				copy.components.Add(k);
			}
			foreach (var k in copy.components)
				for (var t = k.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						var v = f.GetValue(k);
						if (ReferenceEquals(v, source)) f.SetValue(k, copy);
						else if (v is Component r && r.gameObject == source) f.SetValue(k, copy.components[source.components.IndexOf(r)]);
					}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var b in copy.components.OfType<MonoBehaviour>()) PlayerLoop.Wake(b);
			return copy;
		}

		/// <summary>Removes the object at the end of the frame.</summary>
		public static void Destroy(Object obj) => PlayerLoop.destroyQueue.Add(obj);
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool ativo = true;
		internal readonly bool prefab;

		public GameObject(string name, params Type[] components) : this(name, false)
		{
			foreach (var t in components) AddComponent(t);
		}

		internal GameObject(string name, bool prefab)
		{
			this.name = name;
			this.prefab = prefab;
			components.Add(new Transform { gameObject = this });
			if (!prefab) PlayerLoop.scene.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => ativo;
		public bool active { get => ativo; set => SetActive(value); }

		public void SetActive(bool value)
		{
			ativo = value;
			if (value) foreach (var b in components.OfType<MonoBehaviour>()) PlayerLoop.Wake(b);
		}

		/// <summary>The active scene object of that name; prefabs and inactive objects are not found.</summary>
		public static GameObject Find(string name) => PlayerLoop.Live().FirstOrDefault(g => g.name == name);

		public static GameObject FindWithTag(string tag) => PlayerLoop.Live().FirstOrDefault(g => g.tag == tag);

		/// <summary>Adds a component, first adding any that its RequireComponent attributes name.</summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.requiredComponent) == null) AddComponent(r.requiredComponent);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b) PlayerLoop.Wake(b);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Transform transform => (Transform)components[0];
		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Renderer renderer => GetComponent<Renderer>();

		/// <summary>Calls the named method, with value as its argument, on every script of the object.</summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) PlayerLoop.Message(b, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public Transform transform => gameObject.transform;
		public Animation animation => gameObject.animation;
		public AudioSource audio => gameObject.audio;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Renderer renderer => gameObject.renderer;
		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; } = Quaternion.identity;

		/// <summary>Turns by the given Euler angles, in degrees, about the object's own axes.</summary>
		public void Rotate(Vector3 eulerAngles) => rotation = rotation * Quaternion.Euler(eulerAngles);
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type requiredComponent;
		public RequireComponent(Type requiredComponent) => this.requiredComponent = requiredComponent;
	}
}
