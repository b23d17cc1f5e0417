// Stand-in for the Unity engine's object model (UnityEngine): game objects, components and scripts.
// Only the members that the game's scripts call; Host.cs runs them.
using System;
using System.Linq;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static Object FindObjectOfType(Type type) =>
			Host.Live().SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj) => Host.toDestroy.Add((GameObject)obj);

		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public readonly Transform transform;
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public Collider collider => GetComponent<Collider>();

		// Awake runs at once on an active object, else when it is first made active.
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (activeSelf && component is MonoBehaviour script) Host.Awake(script);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value)
				foreach (var script in Host.Scripts(this).Where(s => !s.awoken)) Host.Awake(script);
		}

		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (var script in Host.Scripts(this)) received |= Host.Call(script, methodName, value);
			if (!received) Debug.Log("Error: SendMessage " + methodName + " has no receiver on " + name);
		}

		public static GameObject Find(string name) => Host.Live().FirstOrDefault(o => o.name == name);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.Live().Where(o => o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public string tag => gameObject.tag;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(string type) => gameObject.GetComponent(type);
		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 forward = new Vector3(0, 0, 1);
	}

	// Awake, Start, Update, OnGUI, OnDestroy and the collision messages are found by name, public or not.
	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public static void print(object message) => Debug.Log(message);
	}

	// Nothing is simulated: these hold the values that the scripts set and read.
	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class WheelCollider : Collider
	{
		public float rpm;
		public float motorTorque;
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
		public Vector3 velocity;
		public float drag;
		public RigidbodyConstraints constraints;
	}

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Collision { }

	public class AudioSource : Component
	{
		float level = 1;
		public bool isPlaying { get; private set; }
		// Kept within 0..1, as Unity does.
		public float volume { get => level; set => level = Math.Clamp(value, 0f, 1f); }

		public void Play()
		{
			isPlaying = true;
			Debug.Log(name + ": Play");
		}

		public void Pause()
		{
			isPlaying = false;
			Debug.Log(name + ": Pause");
		}
	}
}
