// Stand-in for the Unity engine: objects and their components, only what the scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Unlike Unity, which puts the copy at the given position and rotation, this stub ignores both
	/// and returns a shallow member copy.
	/// </summary>
	public class Object
	{
		public string name;

		// Takes effect at the end of the frame, as in Unity.
		public static void Destroy(Object obj) { PlayerLoop.destroyed.Add(obj); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return (Object)original.MemberwiseClone();
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> live = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public readonly Renderer renderer;
		public readonly Collider collider;
		public readonly Transform transform;

		/// <summary>
		/// Every object here gets a Renderer and a Collider, but a new Unity GameObject has only a
		/// Transform.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			renderer = AddComponent<Renderer>();
			collider = AddComponent<Collider>();
			transform = AddComponent<Transform>();
			live.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }

		public static GameObject Find(string name) { return live.Find(g => g.name == name); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public Transform transform { get { return gameObject.transform; } }

		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { PlayerLoop.Step(routine); }

		public static void print(object message) { Debug.Log(message); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play() { isPlaying = true; }
	}

	public class Texture : Object {}

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color> { { "_Color", Color.white } };
		public Texture mainTexture;
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

		public Color GetColor(string name) { return colors.TryGetValue(name, out Color value) ? value : Color.black; }
		public void SetColor(string name, Color value) { colors[name] = value; }
	}
}
