// Stand-in for the Unity engine (not rebuilt): the object, component and transform members that the
// scripts in src/ call, kept headless so the host in example/ can build levels and run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		internal virtual bool alive { get { return true; } }

		public static implicit operator bool(Object o) { return o is not null && o.alive; }

		/// <summary>Keeps the root of the target's object through level loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			Engine.Root(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}

		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed, kept;

		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		internal override bool alive { get { return !destroyed; } }

		public bool activeInHierarchy
		{
			get { return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			Wake();
			return c;
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		public void SetActive(bool value)
		{
			activeSelf = value;
			Wake();
		}

		/// <summary>Awake goes once to each behaviour whose object is active in the hierarchy.</summary>
		void Wake()
		{
			if (!activeInHierarchy)
				return;
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour>().Where(b => !b.awoken)) {
				b.awoken = true;
				b.Send("Awake");
			}
			foreach (Transform child in transform)
				child.gameObject.Wake();
		}

		/// <summary>An object of that name that is active in the hierarchy, else null.</summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal override bool alive { get { return gameObject.alive; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal bool running { get { return enabled && gameObject.activeInHierarchy; } }

		/// <summary>Calls the script's message if it has one; an exception is printed and the frame goes on.</summary>
		internal void Send(string message, params object[] args)
		{
			MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try {
				m.Invoke(this, m.GetParameters().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + GetType().Name + "." + message + ")");
			}
		}
	}

	public class Transform : Component, IEnumerable
	{
		Vector3 local;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();

		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>The world position; children move with their parent.</summary>
		public Vector3 position
		{
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set {
				if (value == parentTransform)
					return;
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public void Translate(float x, float y, float z) { position += new Vector3(x, y, z); }

		public void Translate(Vector3 translation) { position += translation; }

		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}
}
