// Stand-in for the Unity engine: the scene, GameObject, components, transforms, messages and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		[NonSerialized] internal List<Component> components = new List<Component>();
		[NonSerialized] internal bool activeSelfField = true;
		[NonSerialized] internal bool asset;
		[NonSerialized] Transform m_Transform;
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") {}

		public GameObject(string name)
		{
			this.name = name;
			m_Transform = (Transform)Attach(new Transform());
			Scene.objects.Add(this);
		}

		public Transform transform { get { return m_Transform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfField; } }
		public bool activeInHierarchy { get { return activeSelfField && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		internal bool inScene
		{
			get {
				Transform root = transform;
				while (root.parent != null)
					root = root.parent;
				return !destroyed && !root.gameObject.asset;
			}
		}

		internal bool alive { get { return inScene && activeInHierarchy; } }

		public void SetActive(bool value)
		{
			if (value == activeSelfField)
				return;
			bool was = alive;
			activeSelfField = value;
			if (value)
				Awaken();
			else if (was)
				Deactivated();
		}

		internal Component Attach(Component c)
		{
			c.m_GameObject = this;
			components.Add(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
				Scene.behaviours.Add(mb);
			return c;
		}

		internal void Awaken()
		{
			if (!alive)
				return;
			foreach (Component c in components.ToArray())
				c.Awaken();
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Awaken();
		}

		void Deactivated()
		{
			Scene.coroutines.RemoveAll(c => !c.owner.gameObject.alive);
			foreach (Behaviour b in GetComponentsInChildren<Behaviour>(true))
				if (b.awoken && b.enabled)
					b.Message("OnDisable");
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = Attach((Component)Activator.CreateInstance(type, true));
			c.Awaken();
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c))
					return c;
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				if (!c.destroyed && c.GetType().Name == type)
					return c;
			return null;
		}

		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			T[] all = GetComponentsInChildren<T>(includeInactive);
			return all.Length > 0 ? all[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var found = new List<T>();
			Collect(found, includeInactive);
			return found.ToArray();
		}

		void Collect<T>(List<T> found, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy)
				return;
			foreach (Component c in components)
				if (!c.destroyed && c is T)
					found.Add((T)(object)c);
			foreach (Transform child in transform.children)
				child.gameObject.Collect(found, includeInactive);
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent) {
				T c = t.gameObject.activeInHierarchy ? t.gameObject.GetComponent<T>() : default(T);
				if (c != null)
					return c;
			}
			return default(T);
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		public void SendMessage(string methodName, object value)
		{
			// Methods with no receiver are silently skipped here; Unity's SendMessage, with its
			// default RequireReceiver option, logs an error when no component has the method.
			foreach (Component c in components.ToArray())
				if (!c.destroyed && c is MonoBehaviour)
					((MonoBehaviour)c).Message(methodName, value);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Scene.objects.ToArray())
				if (go.name == name && go.alive)
					return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Scene.objects.ToArray())
				if (go.tag == tag && go.alive)
					return go;
			return null;
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject m_GameObject;
		[NonSerialized] internal bool awoken;

		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return m_GameObject.transform; } }
		public string tag { get { return m_GameObject.tag; } set { m_GameObject.tag = value; } }
		public override string name { get { return m_GameObject.name; } set { m_GameObject.name = value; } }

		internal virtual void Awaken() { awoken = true; }

		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return m_GameObject.GetComponent(type); }
		public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }
		public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }
		public void SendMessage(string methodName, object value) { m_GameObject.SendMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
		bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set {
				if (value == m_Enabled)
					return;
				m_Enabled = value;
				if (awoken && gameObject.alive)
					Message(value ? "OnEnable" : "OnDisable");
			}
		}

		internal virtual void Message(string methodName) {}
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
		[NonSerialized] internal bool started;

		internal override void Awaken()
		{
			if (awoken || !gameObject.alive)
				return;
			awoken = true;
			Message("Awake");
			if (enabled)
				Message("OnEnable");
		}

		internal override void Message(string methodName) { Message(methodName, null); }

		internal void Message(string methodName, object value)
		{
			MethodInfo m = Find(GetType(), methodName);
			if (m == null)
				return;
			try {
				object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
				IEnumerator routine = m.Invoke(this, args) as IEnumerator;
				if (routine != null)
					StartCoroutine(routine);
			} catch (TargetInvocationException e) {
				Exception inner = e;
				while (inner is TargetInvocationException && inner.InnerException != null)
					inner = inner.InnerException;
				Debug.LogException(inner);
			}
		}

		static MethodInfo Find(Type type, string methodName)
		{
			var key = new KeyValuePair<Type, string>(type, methodName);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m)) {
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (candidate.Name == methodName && candidate.GetParameters().Length <= 1)
							m = candidate;
				methods[key] = m;
			}
			return m;
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.alive) {
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			var c = new Coroutine(this, routine);
			Scene.coroutines.Add(c);
			c.Advance();
			return c;
		}

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine((IEnumerator)Find(GetType(), methodName).Invoke(this, null)); }

		public static void print(object message) { Debug.Log(message); }
	}

	public class Coroutine
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		object waitFor;
		double resumeAt;
		int resumeFrame;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal bool Ready
		{
			get {
				Coroutine nested = waitFor as Coroutine;
				if (nested != null)
					return nested.done;
				return Scene.frame >= resumeFrame && Scene.time + 1e-5 >= resumeAt;
			}
		}

		internal void Advance()
		{
			try {
				done = !routine.MoveNext();
			} catch (Exception e) {
				done = true;
				Debug.LogException(e);
			}
			if (done) {
				Scene.coroutines.Remove(this);
				return;
			}
			waitFor = routine.Current;
			resumeFrame = Scene.frame + 1;
			WaitForSeconds wait = waitFor as WaitForSeconds;
			resumeAt = wait != null ? Scene.time + wait.seconds : 0;
			IEnumerator inner = waitFor as IEnumerator;
			if (inner != null)
				waitFor = owner.StartCoroutine(inner);
		}
	}

	public class Transform : Component, IEnumerable
	{
		[NonSerialized] Transform m_Parent;
		[NonSerialized] internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;
		/// <summary>
		/// This is a plain field in the stub and is not tied to localRotation; in Unity,
		/// eulerAngles reads and sets the rotation.
		/// </summary>
		public Vector3 eulerAngles;

		public Transform parent { get { return m_Parent; } set { SetParent(value); } }
		public int childCount { get { return children.Count; } }

		public void SetParent(Transform p) { SetParent(p, true); }

		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 world = position;
			Link(p);
			if (worldPositionStays)
				position = world;
			gameObject.Awaken();
		}

		internal void Link(Transform p)
		{
			if (m_Parent != null)
				m_Parent.children.Remove(this);
			m_Parent = p;
			if (p != null)
				p.children.Add(this);
		}

		public Vector3 position
		{
			// Only adds the parent's position, ignoring the parent's rotation and scale, unlike
			// Unity, which applies the parent's full transform.
			get { return m_Parent == null ? localPosition : m_Parent.position + localPosition; }
			set { localPosition = m_Parent == null ? value : value - m_Parent.position; }
		}

		/// <summary>
		/// Here rotation equals localRotation even under a rotated parent; Unity combines it with
		/// the parents' rotations.
		/// </summary>
		public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }

		public Transform GetChild(int index) { return children[index]; }

		/// <summary>
		/// Matches direct children by exact name only; Unity's Transform.Find also accepts a path
		/// through nested children.
		/// </summary>
		public Transform Find(string n)
		{
			foreach (Transform child in children)
				if (child.name == n)
					return child;
			return null;
		}

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		/// <summary>
		/// Subtracts the position only; Unity also undoes rotation and scale.
		/// </summary>
		public Vector3 InverseTransformPoint(Vector3 point) { return point - position; }

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	// The one scene of the process, and its frame loop; the host drives it through Host.
	static class Scene
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		internal static double time;
		internal static int frame;

		internal static void Clear()
		{
			foreach (GameObject go in objects)
				if (go.inScene)
					Mark(go);
			objects.RemoveAll(go => go.destroyed);
			behaviours.RemoveAll(b => !b.gameObject.inScene);
			coroutines.Clear();
			destroys.Clear();
		}

		/// <summary>
		/// Each frame here runs Start, Update, coroutines, audio, OnPostRender and any due
		/// destroys; Unity's FixedUpdate, LateUpdate and OnGUI are never called.
		/// </summary>
		internal static void Step(float dt)
		{
			frame++;
			time += dt;
			Time.deltaTime = dt;
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b.started && b.awoken && b.enabled && b.gameObject.alive && !b.destroyed) {
					b.started = true;
					b.Message("Start");
				}
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.started && b.enabled && b.gameObject.alive && !b.destroyed)
					b.Message("Update");
			foreach (Coroutine c in coroutines.ToArray())
				if (!c.done && c.owner.gameObject.alive && c.Ready)
					c.Advance();
			AudioSource.Advance(dt);
			Render();
			DestroyDue();
		}

		static void Render()
		{
			GL.drawn.Clear();
			foreach (Camera cam in Camera.all.ToArray())
				if (cam.enabled && cam.gameObject.alive)
					foreach (Component c in cam.gameObject.components.ToArray())
					if (c is MonoBehaviour && ((MonoBehaviour)c).started && ((MonoBehaviour)c).enabled)
						((MonoBehaviour)c).Message("OnPostRender");
		}

		static void DestroyDue()
		{
			foreach (var due in destroys.ToArray())
				if (due.Value <= time + 1e-5) {
					destroys.Remove(due);
					Kill(due.Key);
				}
		}

		static void Mark(GameObject go)
		{
			go.destroyed = true;
			foreach (Component part in go.components)
				part.destroyed = true;
		}

		static void Kill(Object obj)
		{
			Component c = obj as Component;
			if (c != null) {
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				behaviours.Remove(c as MonoBehaviour);
				coroutines.RemoveAll(co => co.owner == c);
				return;
			}
			GameObject go = obj as GameObject;
			if (go == null) {
				obj.destroyed = true;
				return;
			}
			foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
				Mark(t.gameObject);
			go.transform.Link(null);
			objects.RemoveAll(o => o.destroyed);
			behaviours.RemoveAll(b => b.destroyed);
			coroutines.RemoveAll(co => co.owner.destroyed);
		}
	}
}
