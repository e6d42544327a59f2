// The engine's loop (the host's part of the Unity engine stand-in): frames, messages, destroy, clone, Build.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Invocation { public MonoBehaviour target; public string method; public float due; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static int frame;

		// Seconds per frame, unless the game sets Application.targetFrameRate.
		public static float DeltaTime = 1f / 30f;
		public static float FrameTime { get { return Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : DeltaTime; } }
		// Length of the placeholder arrays Build fills.
		public static int PlaceholderArrayLength = 8;
		// Exceptions thrown by the game's callbacks (logged as Unity does, and kept here).
		public static readonly List<Exception> Errors = new List<Exception>();
		public static readonly List<string> LevelsLoaded = new List<string>();
		public static event Action<string> LevelLoaded;
		// The build's scene names: a level loaded in another case is that scene, under its own name.
		public static readonly List<string> SceneNames = new List<string>();
		public static bool QuitCalled;
		public static string OpenedURL;
		// The last keyboard TouchScreenKeyboard.Open gave.
		public static TouchScreenKeyboard Keyboard;

		public static void PressKey(KeyCode key) { Input.held.Add(key); Input.down.Add(key); }
		public static void ReleaseKey(KeyCode key) { Input.held.Remove(key); }
		public static void MouseDown(Vector3 position) { Input.mousePosition = position; Input.mouse[0] = Input.mouseDown[0] = true; }
		public static void MouseUp(Vector3 position) { Input.mousePosition = position; Input.mouse[0] = false; Input.mouseUp[0] = true; }

		public static void Reset() { Reset(false); }
		public static void Reset(bool clearPrefs)
		{
			foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
			objects.Clear();
			pendingDestroy.Clear();
			invokes.Clear();
			Errors.Clear();
			LevelsLoaded.Clear();
			LevelLoaded = null;
			QuitCalled = false;
			OpenedURL = null;
			Time.time = Time.realtimeSinceStartup = Time.deltaTime = 0;
			Time.timeScale = 1;
			Application.targetFrameRate = -1;
			Application.loadedLevelName = Application.pendingLevel = null;
			Input.Clear();
			Keyboard = null;
			Random.rng = new System.Random(0);
			if (clearPrefs) PlayerPrefs.DeleteAll();
		}

		// Runs one frame: Start, Update, Invoke, coroutines, LateUpdate, then the destroys that are due.
		public static void Frame()
		{
			frame++;
			// Each frame lasts exactly FrameTime scaled by Time.timeScale, so deltaTime is fixed:
			// 1/30 s by default, or 1/60 s after targetFrameRate is set to 60. In Unity it is the
			// measured length of the last frame.
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			// realtimeSinceStartup advances by the same fixed step and ignores timeScale, instead
			// of following the wall clock as in Unity. With timeScale 0 it still grows while
			// Time.time stands still.
			Time.realtimeSinceStartup += FrameTime;
			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour b in live)
				if (!b.started && b.isActiveAndEnabled && !b.destroyed) { b.started = true; Start(b); }
			foreach (MonoBehaviour b in live) if (b.started && b.isActiveAndEnabled && !b.destroyed) Call(b, "Update");
			// trigger contacts: OnTriggerStay(other) on a script whose object's box overlaps a trigger box
			foreach (MonoBehaviour b in live)
				if (b.started && b.isActiveAndEnabled && !b.destroyed && Methods(b.GetType(), "OnTriggerStay").Length > 0)
					foreach (Collider other in Physics.Overlapping(b.gameObject)) Invoke(b, "OnTriggerStay", other);
			foreach (Invocation i in invokes.ToArray())
			{
				if (i.due > Time.time || !invokes.Remove(i)) continue;
				if (!i.target.destroyed) CallMessage(i.target, i.method, null);
			}
			foreach (MonoBehaviour b in live)
				foreach (Coroutine c in b.routines.ToArray())
				{
					c.Step();
					if (c.done) b.routines.Remove(c);
				}
			foreach (MonoBehaviour b in live) if (b.started && b.isActiveAndEnabled && !b.destroyed) Call(b, "LateUpdate");
			foreach (KeyValuePair<Object, float> d in pendingDestroy.ToArray())
				if (d.Value <= Time.time) { pendingDestroy.Remove(d); DestroyNow(d.Key); }
			if (Application.pendingLevel != null) LoadLevel();
			Input.EndFrame();
		}

		public static void Frames(int n) { for (int i = 0; i < n; i++) Frame(); }

		// The app goes to the background (true) or comes back (false): OnApplicationPause on every live script.
		public static void Pause(bool paused)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b.isActiveAndEnabled && !b.destroyed) Invoke(b, "OnApplicationPause", paused);
		}

		// Declares the scripts a prefab holds that its code never asks for (the prefabs are not here);
		// the blank prefab at path gets them, filled with placeholders, for every later load.
		public static GameObject Prefab(string path, params Type[] scripts)
		{
			GameObject go = (GameObject)Resources.Load(path);
			foreach (Type t in scripts) go.GetComponent(t);
			return go;
		}

		// Runs frames until cond holds (checked before each frame); false if maxFrames passed first.
		public static bool RunUntil(Func<bool> cond, int maxFrames)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (cond()) return true;
				Frame();
			}
			return cond();
		}

		// Builds an object the way a scene would: T on a new GameObject, its null object references
		// (public or [SerializeField]) filled with blank placeholders; then Awake and OnEnable run.
		public static T Build<T>(string name = null, Transform parent = null) where T : MonoBehaviour
		{
			GameObject go = new GameObject(name ?? typeof(T).Name);
			go.active = false;
			go.transform.SetParent(parent, false);
			T c = go.AddComponent<T>();
			Fill(c);
			go.SetActive(true);
			return c;
		}
		// Adds T to an object the way a scene holds it: its null references filled, then Awake/OnEnable.
		public static T Add<T>(GameObject go) where T : Component
		{
			bool was = go.active;
			go.active = false;
			T c = go.AddComponent<T>();
			Fill(c);
			go.active = was;
			if (go.activeInHierarchy) Awaken(c);
			return c;
		}
		// Fills the null object references of c (public or [SerializeField]) with blank placeholders.
		internal static void Fill(Component c)
		{
			GameObject go = c.gameObject;
			for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.IsDefined(typeof(NonSerializedAttribute), false) || f.GetValue(c) != null) continue;
					Type ft = f.FieldType, et = ft.IsArray ? ft.GetElementType() : ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) ? ft.GetGenericArguments()[0] : null;
					// A Unity scene leaves an unassigned reference null. Here every such
					// GameObject or concrete Component field gets its own new child object
					// instead. Arrays or lists of them get PlaceholderArrayLength entries (8 by
					// default), each named after the field plus its index.
					if (Placeable(ft)) f.SetValue(c, Placeholder(ft, f.Name, go));
					else if (et != null && Placeable(et))
					{
						IList list = ft.IsArray ? (IList)Array.CreateInstance(et, PlaceholderArrayLength) : (IList)Activator.CreateInstance(ft);
						for (int i = 0; i < PlaceholderArrayLength; i++)
						{
							object p = Placeholder(et, f.Name + i, go);
							if (ft.IsArray) list[i] = p; else list.Add(p);
						}
						f.SetValue(c, list);
					}
					// other arrays and lists of a serializable type are serialized empty, never null
					else if (et != null && !ft.IsGenericTypeDefinition && (et == typeof(string) || et.IsValueType || et.IsDefined(typeof(SerializableAttribute), false) || typeof(Object).IsAssignableFrom(et))) f.SetValue(c, ft.IsArray ? Array.CreateInstance(et, 0) : Activator.CreateInstance(ft));
				}
		}
		static bool Placeable(Type t) { return t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract); }
		static object Placeholder(Type t, string name, GameObject parent)
		{
			GameObject p = new GameObject(name);
			p.transform.SetParent(parent.transform, false);
			// a blank prefab: it holds the components and children its code asks for
			p.prefab = true;
			return t == typeof(GameObject) ? p : t == typeof(Transform) ? p.transform : (Object)p.AddComponent(t);
		}

		// ---- internals ----

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> r = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.comps) if (c is MonoBehaviour) r.Add((MonoBehaviour)c);
			return r;
		}

		static void Start(MonoBehaviour b)
		{
			IEnumerator e = Invoke(b, "Start", null) as IEnumerator;
			if (e != null) b.StartCoroutine(e);
		}

		internal static void Awaken(Component c)
		{
			Behaviour b = c as Behaviour;
			if (b == null || b.awoken) return;
			b.awoken = true;
			Call(b, "Awake");
			if (b.enabled && !b.destroyed && b.go.activeInHierarchy) Call(b, "OnEnable");
		}

		internal static void ActivationChanged(GameObject go, bool nowActive)
		{
			foreach (Component c in go.comps.ToArray())
			{
				Behaviour b = c as Behaviour;
				if (b == null || b.destroyed) continue;
				if (nowActive) { if (!b.awoken) Awaken(b); else if (b.enabled) Call(b, "OnEnable"); }
				else
				{
					if (b.enabled && b.awoken) Call(b, "OnDisable");
					MonoBehaviour m = b as MonoBehaviour;
					if (m != null) m.StopAllCoroutines();
				}
			}
			foreach (Transform ch in go.transform.children.ToArray())
				if (ch.gameObject.active) ActivationChanged(ch.gameObject, nowActive);
		}

		internal static void DestroyNow(Object obj)
		{
			if (Object.IsNull(obj)) return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				// Destroying a Transform is ignored without any message; Unity refuses it and logs
				// an error saying to destroy the GameObject instead.
				if (c is Transform) return;
				DestroyComponent(c);
				c.go.comps.Remove(c);
				return;
			}
			foreach (Transform ch in go.transform.children.ToArray()) DestroyNow(ch.gameObject);
			foreach (Component c in go.comps.ToArray()) DestroyComponent(c);
			go.destroyed = true;
			foreach (Component c in go.comps) c.destroyed = true;
			if (go.transform._parent != null) go.transform._parent.children.Remove(go.transform);
			objects.Remove(go);
		}
		static void DestroyComponent(Component c)
		{
			Behaviour b = c as Behaviour;
			if (b != null && b.awoken)
			{
				if (b.enabled && c.go.activeInHierarchy) Call(b, "OnDisable");
				Call(b, "OnDestroy");
			}
			MonoBehaviour m = c as MonoBehaviour;
			if (m != null) { m.StopAllCoroutines(); invokes.RemoveAll(i => i.target == (object)m); }
			c.destroyed = true;
		}

		// Clones a GameObject (or a component's GameObject) with its children; references to objects
		// inside the cloned tree point to the clones.
		internal static Object Clone(Object original)
		{
			// a material: a copy of it
			if (original is Material)
				return new Material((Material)original) { name = original.name + "(Clone)" };
			GameObject src = original is Component ? ((Component)original).gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CloneTree(src, map);
			copy.name = src.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> kv in map)
				if (kv.Key is Component && !(kv.Key is Transform)) CopyFields(kv.Key, kv.Value, map);
			if (src.active) { copy.active = false; copy.SetActive(true); }
			return map[original];
		}
		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.name);
			go.active = false;
			go.tag = src.tag;
			go.layer = src.layer;
			go.prefab = src.prefab;
			map[src] = go;
			map[src.transform] = go.transform;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localScale = src.transform.localScale;
			go.transform.localRotation = src.transform.localRotation;
			foreach (Component c in src.comps)
				if (!(c is Transform) && !c.destroyed)
				{
					Component n = (Component)Activator.CreateInstance(c.GetType(), true);
					n.go = go;
					go.comps.Add(n);
					if (c is Behaviour) ((Behaviour)n).enabled = ((Behaviour)c).enabled;
					// an animation keeps every clip
					if (c is Animation) foreach (AnimationState s in (Animation)c) ((Animation)n).AddClip(s.clip, s.name);
					map[c] = n;
				}
			foreach (Transform ch in src.transform.children)
			{
				GameObject cc = CloneTree(ch.gameObject, map);
				cc.transform._parent = go.transform;
				go.transform.children.Add(cc.transform);
				cc.active = ch.gameObject.active;
			}
			return go;
		}
		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (t.Assembly == typeof(Host).Assembly && t.Namespace == "UnityEngine" && !f.IsPublic) continue;
					if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly) continue;
					object v = f.GetValue(from);
					if (v is Array)
					{
						Array a = (Array)((Array)v).Clone();
						for (int i = 0; i < a.Length; i++) a.SetValue(Remap(a.GetValue(i), map), i);
						v = a;
					}
					else if (v is IList && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
					{
						IList l = (IList)Activator.CreateInstance(v.GetType());
						foreach (object o in (IList)v) l.Add(Remap(o, map));
						v = l;
					}
					else v = Remap(v, map);
					f.SetValue(to, v);
				}
		}
		static object Remap(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object, r;
			return o != null && map.TryGetValue(o, out r) ? r : v;
		}

		// ---- calling the game's methods by name ----

		static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();
		static MethodInfo[] Methods(Type type, string name)
		{
			(Type, string) key = (type, name);
			MethodInfo[] r;
			if (methodCache.TryGetValue(key, out r)) return r;
			List<MethodInfo> l = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsAbstract && !l.Exists(x => x.GetBaseDefinition() == m.GetBaseDefinition())) l.Add(m);
			return methodCache[key] = l.ToArray();
		}

		// Calls a method by name with no argument or value; false if there is none.
		internal static bool CallMessage(Object target, string name, object value)
		{
			bool found;
			Invoke(target, name, value, out found);
			return found;
		}
		internal static object Invoke(Object target, string name, object value)
		{
			bool found;
			return Invoke(target, name, value, out found);
		}
		static object Invoke(Object target, string name, object value, out bool found)
		{
			found = false;
			MethodInfo best = null;
			foreach (MethodInfo m in Methods(target.GetType(), name))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 0 ? value == null : value != null && ps[0].ParameterType.IsInstanceOfType(value)) { best = m; break; }
				if (best == null && (ps.Length == 0 || !ps[0].ParameterType.IsValueType)) best = m;
			}
			if (best == null) return null;
			found = true;
			try { return best.Invoke(target, best.GetParameters().Length == 1 ? new[] { value } : null); }
			catch (TargetInvocationException e) { Report(e.InnerException); return null; }
		}
		internal static void Call(Object target, string name) { Invoke(target, name, null); }

		internal static void Report(Exception e)
		{
			Errors.Add(e);
			Debug.LogError(e.ToString());
		}

		/// <summary>
		/// No scene content is created. Loading only destroys the root objects not marked by
		/// DontDestroyOnLoad, records the name and raises LevelLoaded, whereas Unity builds the
		/// scene's objects and sends OnLevelWasLoaded to its scripts.
		/// </summary>
		static void LoadLevel()
		{
			string name = SceneNames.Find(n => string.Equals(n, Application.pendingLevel, StringComparison.OrdinalIgnoreCase)) ?? Application.pendingLevel;
			Application.pendingLevel = null;
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.keep) DestroyNow(go);
			Application.loadedLevelName = name;
			LevelsLoaded.Add(name);
			if (LevelLoaded != null) LevelLoaded(name);
		}

		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		internal static Type FindType(string name)
		{
			Type t;
			if (types.TryGetValue(name, out t)) return t;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				t = a.GetType(name) ?? a.GetType("UnityEngine." + name);
				if (t != null) break;
			}
			return types[name] = t;
		}
	}
}
