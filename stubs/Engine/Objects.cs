// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour and
// MonoBehaviour, with the script lifecycle run by Host. Not the engine; only what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Unity's == treats a destroyed object as equal to null, and this stub marks an object as
	/// destroyed as soon as Destroy runs.
	/// </summary>
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Gone(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b) { return Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		/// <summary>
		/// Destruction happens at once in this stub: the object is removed and OnDisable and
		/// OnDestroy are sent during the call. Unity defers destruction to the end of the current
		/// frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go) go.Remove(true);
			else if (obj is Component c && !c.destroyed) { c.gameObject.components.Remove(c); c.End(true); }
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			(obj as GameObject ?? ((Component)obj).gameObject).kept = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Host.objects.ToList())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is T found) return found;
			return null;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool activeFlag = true;

		public GameObject(string name)
		{
			this.name = name;
			Attach(typeof(Transform));
			Host.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get { return activeFlag; } }
		public bool activeInHierarchy { get { return activeFlag && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value)
		{
			if (activeFlag == value) return;
			activeFlag = value;
			foreach (Transform t in transform.GetComponentsInChildren(typeof(Transform)))
				t.gameObject.Refresh();
		}

		Component Attach(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component AddComponent(Type type)
		{
			Component c = Attach(type);
			Refresh();
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

		/// <summary>
		/// Only an exact name on an active object matches here. Unlike Unity, a name containing
		/// slashes is not followed as a path through the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(go => go.activeInHierarchy && go.name == name);
		}

		/// <summary>
		/// A method that no behaviour has is skipped silently here. With its default options, Unity
		/// reports an error when a message has no receiver.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				if (!b.destroyed) b.Call(methodName, value);
		}

		internal void Refresh()
		{
			foreach (Behaviour b in components.OfType<Behaviour>().ToList()) b.Refresh();
		}

		internal void Remove(bool messages)
		{
			if (destroyed) return;
			destroyed = true;
			foreach (Transform child in transform.children.ToList()) child.gameObject.Remove(messages);
			foreach (Component c in components.ToList()) c.End(messages);
			Host.objects.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public bool active { get { return gameObject.active; } set { gameObject.active = value; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

		/// <summary>
		/// Inactive children are included here. Unity's overload without includeInactive leaves out
		/// components on inactive objects.
		/// </summary>
		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = gameObject.components.Where(type.IsInstanceOfType).ToList();
			foreach (Transform child in transform.children) found.AddRange(child.GetComponentsInChildren(type));
			return found.ToArray();
		}

		internal virtual void End(bool messages) { destroyed = true; }
	}

	public class Behaviour : Component
	{
		bool enabledFlag = true;
		internal bool awoken, running, started;

		public bool enabled { get { return enabledFlag; } set { enabledFlag = value; Refresh(); } }

		internal void Call(string methodName, object value = null)
		{
			System.Reflection.MethodInfo m = Host.Method(GetType(), methodName);
			if (m == null) return;
			try { m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }); }
			catch (System.Reflection.TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		// Awake when the object is first active, then OnEnable / OnDisable as it turns on and off.
		internal void Refresh()
		{
			if (destroyed || Host.building) return;
			if (gameObject.activeInHierarchy && !awoken)
			{
				awoken = true;
				Call("Awake");
				if (destroyed) return;
			}
			bool run = enabledFlag && gameObject.activeInHierarchy;
			if (run == running) return;
			running = run;
			Call(run ? "OnEnable" : "OnDisable");
		}

		internal override void End(bool messages)
		{
			if (destroyed) return;
			if (messages && running) Call("OnDisable");
			if (messages && awoken) Call("OnDestroy");
			running = false;
			destroyed = true;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time)
		{
			if (Host.Method(GetType(), methodName) == null)
				Host.Write("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
			else
				Host.invokes.Add(new Host.Timer { owner = this, method = methodName, due = Time.time + time });
		}

		/// <summary>
		/// Returns nothing here, where Unity returns a Coroutine that can be yielded on or stopped.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Host.Routine r = new Host.Routine { owner = this };
			r.stack.Push(routine);
			if (r.Step()) Host.routines.Add(r);
		}
	}
}
