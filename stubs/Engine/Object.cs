// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour, Transform.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool destroyed;
		static int nextId;
		readonly int id = ++nextId;

		public virtual string name { get { return _name; } set { _name = value; } }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }
		public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && destroyed); }
		public override int GetHashCode() { return id; }

		internal static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static Object Instantiate(Object original) { return Host.Clone(original); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object o = Host.Clone(original);
			Transform t = o is GameObject ? ((GameObject)o).transform : ((Component)o).transform;
			t.position = position;
			t.rotation = rotation;
			return o;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { if (!IsNull(obj)) Host.pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }
		public static void DestroyImmediate(Object obj) { Host.DestroyNow(obj); }
		/// <summary>
		/// allowDestroyingAssets is ignored and the object is destroyed either way; Unity refuses
		/// to destroy an asset unless this flag is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { Host.DestroyNow(obj); }
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
			if (go != null) go.transform.root.gameObject.keep = true;
		}
		public static Object FindObjectOfType(Type type)
		{
			Object[] a = FindObjectsOfType(type);
			return a.Length > 0 ? a[0] : null;
		}
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> r = new List<Object>();
			foreach (GameObject go in Host.objects.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) r.Add(go);
				foreach (Component c in go.comps)
					if (!c.destroyed && type.IsInstanceOfType(c)) r.Add(c);
			}
			// Typed like Unity's, so `as T[]` works.
			Array a = Array.CreateInstance(type, r.Count);
			for (int i = 0; i < r.Count; i++) a.SetValue(r[i], i);
			return (Object[])a;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		// prefab: a blank prefab (or a clone of one), which holds whatever component its code asks for
		internal bool active = true, keep, asset, prefab;
		Transform t;
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		// asset: a prefab/placeholder that is not part of the scene
		internal GameObject(string name, bool asset)
		{
			this.name = name;
			this.asset = asset;
			t = new Transform();
			t.go = this;
			comps.Add(t);
			if (!asset) Host.objects.Add(this);
		}

		public Transform transform { get { return t; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !asset && (t.parent == null || t.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) Host.ActivationChanged(this, !was);
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			comps.Add(c);
			// a blank prefab's UI item holds the collider that a prefab's item has
			if (prefab && (c is tk2dUIItem || c is tk2dButton) && GetComponents<Collider>().Length == 0) AddComponent<BoxCollider>();
			if (activeInHierarchy) Host.Awaken(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(string className) { Type t = Host.FindType(className); return t == null ? null : AddComponent(t); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in comps) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			// Where Unity returns null for a missing component, an object flagged prefab creates
			// the requested concrete type while inactive and fills its references as Host.Fill
			// does. Only after that does it run Awake/OnEnable, and only if the object is active
			// in the hierarchy.
			if (!prefab || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract) return null;
			bool was = active;
			active = false;
			Component added = AddComponent(type);
			Host.Fill(added);
			active = was;
			if (activeInHierarchy) Host.Awaken(added);
			return added;
		}
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(string type) { Type t = Host.FindType(type); return t == null ? null : GetComponent(t); }
		public T[] GetComponents<T>()
		{
			List<T> r = new List<T>();
			foreach (Component c in comps) if (!c.destroyed && c is T) r.Add((T)(object)c);
			return r.ToArray();
		}
		public T GetComponentInChildren<T>()
		{
			T[] a = GetComponentsInChildren<T>();
			return a.Length > 0 ? a[0] : default(T);
		}
		public T[] GetComponentsInChildren<T>()
		{
			List<T> r = new List<T>();
			Collect(r);
			return r.ToArray();
		}
		// skips inactive objects
		void Collect<T>(List<T> r)
		{
			if (!active) return;
			foreach (Component c in comps) if (!c.destroyed && c is T) r.Add((T)(object)c);
			foreach (Transform ch in t.children.ToArray()) ch.gameObject.Collect(r);
		}

		public bool CompareTag(string tag) { return this.tag == tag; }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public void SendMessage(string methodName) { SendMessage(methodName, null); }
		// calls methodName (with value, or with no argument) on every script of the object
		public void SendMessage(string methodName, object value)
		{
			bool found = false;
			foreach (Component c in comps.ToArray())
				if (!c.destroyed && c is MonoBehaviour && Host.CallMessage(c, methodName, value)) found = true;
			if (!found) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// The name is matched whole against every object. Unity treats a name containing '/' as a
		/// path through the hierarchy, which here matches only an object literally named that way.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.objects)
				if (!go.destroyed && go.name == name && go.activeInHierarchy) return go;
			return null;
		}
		/// <summary>
		/// A tag that no object uses gives an empty array; Unity throws a UnityException when the
		/// tag is not defined in the project.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.objects.FindAll(go => !go.destroyed && go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go == null ? null : go.transform; } }
		public override string name { get { return go == null ? base.name : go.name; } set { if (go != null) go.name = value; else base.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public bool active { get { return go.activeInHierarchy; } }

		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public Component GetComponent(string type) { return go.GetComponent(type); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
		public bool CompareTag(string tag) { return go.tag == tag; }

		public void SendMessage(string methodName) { go.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }

		// the shortcut properties of the Unity 4 API
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		internal bool awoken, started;
		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (go != null && go.activeInHierarchy && awoken) Host.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
		public bool isActiveAndEnabled { get { return _enabled && go != null && go.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal List<Coroutine> routines = new List<Coroutine>();

		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time) { Host.invokes.Add(new Host.Invocation { target = this, method = methodName, due = Time.time + time }); }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(this, routine);
			routines.Add(c);
			c.Step();
			if (c.done) routines.Remove(c);
			return c;
		}
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine((IEnumerator)Host.Invoke(this, methodName, null)); }
		public void StopAllCoroutines() { foreach (Coroutine c in routines.ToArray()) c.Stop(); }
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// A running coroutine: a stack of enumerators, resumed by Host.Frame.
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		float waitUntil;
		Coroutine waitFor;
		internal bool done;
		int frame = -1;

		internal Coroutine(MonoBehaviour owner, IEnumerator e)
		{
			this.owner = owner;
			stack.Push(e);
		}

		internal void Stop() { done = true; owner.routines.Remove(this); }

		internal void Step()
		{
			if (done || frame == Host.frame || Time.time < waitUntil || (waitFor != null && !waitFor.done)) return;
			frame = Host.frame;
			waitFor = null;
			while (!done)
			{
				IEnumerator top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Host.Report(e); more = false; stack.Clear(); }
				if (done) return;
				if (!more)
				{
					if (stack.Count > 0) stack.Pop();
					if (stack.Count == 0) { done = true; return; }
					continue;
				}
				object cur = top.Current;
				if (cur is IEnumerator) { stack.Push((IEnumerator)cur); continue; }
				if (cur is WaitForSeconds) waitUntil = Time.time + ((WaitForSeconds)cur).seconds;
				else if (cur is Coroutine) { waitFor = (Coroutine)cur; if (waitFor.done) { waitFor = null; continue; } }
				return;
			}
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return _parent; }
			set { SetParent(value, true); }
		}
		internal void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 world = position;
			if (_parent != null) _parent.children.Remove(this);
			_parent = p;
			if (p != null) p.children.Add(this);
			if (worldPositionStays) position = world;
		}
		internal Transform root { get { return _parent == null ? this : _parent.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index)
		{
			// a blank prefab holds the children its code asks for
			while (index >= children.Count && gameObject.prefab)
			{
				GameObject ch = new GameObject("Child" + children.Count, gameObject.asset);
				ch.prefab = true;
				ch.transform.SetParent(this, false);
			}
			// Without the prefab flag, an index past the last child throws the list's
			// ArgumentOutOfRangeException. With the flag, children named Child0, Child1 and so on
			// are created up to that index, where Unity reports the index as out of bounds.
			return children[index];
		}
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
		public bool IsChildOf(Transform p)
		{
			for (Transform t = this; t != null; t = t._parent) if (t == p) return true;
			return false;
		}
		public Transform Find(string name)
		{
			Transform cur = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in cur.children) if (!c.destroyed && c.name == part) { next = c; break; }
				// a blank prefab holds the children its code asks for
				if (next == null && cur.gameObject.prefab)
				{
					GameObject ch = new GameObject(part, cur.gameObject.asset);
					ch.prefab = true;
					ch.transform.SetParent(cur, false);
					next = ch.transform;
				}
				// On an object flagged prefab a missing path part is created as a new child, so
				// the search never fails there; Unity's Find returns null when any part is
				// missing.
				if (next == null) return null;
				cur = next;
			}
			return cur;
		}
		public Transform FindChild(string name) { return Find(name); }

		// world values ignore the parents' scale and rotation (nothing is drawn)
		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Quaternion rotation
		{
			get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
			set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}
	}
}
