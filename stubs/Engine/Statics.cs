// Stand-in for the Unity engine's static services: Debug, Time, Input, Screen, Application, PlayerPrefs, Resources, Random, GUI, WWW.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// smoothDeltaTime is just the raw deltaTime here, unlike Unity, which smooths it over
		/// several frames.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float realtimeSinceStartup { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode { None = 0, Escape = 27, Space = 32, A = 97, O = 111, V = 118 }

	// The tests set the input through Host.PressKey/ReleaseKey, Host.MouseDown/MouseUp and mousePosition.
	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		internal static readonly bool[] mouse = new bool[3], mouseDown = new bool[3], mouseUp = new bool[3];
		public static Vector3 mousePosition { get; set; }
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetMouseButton(int button) { return mouse[button]; }
		public static bool GetMouseButtonDown(int button) { return mouseDown[button]; }
		public static bool GetMouseButtonUp(int button) { return mouseUp[button]; }
		internal static void EndFrame()
		{
			down.Clear();
			Array.Clear(mouseDown, 0, 3);
			Array.Clear(mouseUp, 0, 3);
		}
		internal static void Clear()
		{
			EndFrame();
			held.Clear();
			Array.Clear(mouse, 0, 3);
			mousePosition = Vector3.zero;
		}
	}

	public static class SleepTimeout { public const int NeverSleep = -1, SystemSetting = -2; }

	public static class Screen
	{
		/// <summary>
		/// These are fixed sizes, unlike Unity, which reports the size of the real screen or
		/// window.
		/// </summary>
		public static int width = 800, height = 480;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class LayerMask
	{
		static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		/// <summary>
		/// A name that is not defined is added as a new layer and its index is returned, unlike
		/// Unity, which gives -1 for it.
		/// </summary>
		public static int NameToLayer(string layerName)
		{
			if (!names.Contains(layerName)) names.Add(layerName);
			return names.IndexOf(layerName);
		}
	}

	public static class Application
	{
		internal static string pendingLevel;
		public static string loadedLevelName { get; internal set; }
		public static int targetFrameRate = -1;
		public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }
		// The level loads at the end of the frame, as in Unity.
		public static void LoadLevel(string name) { pendingLevel = name; }
		public static void Quit() { Host.QuitCalled = true; }
		public static void OpenURL(string url) { Host.OpenedURL = url; }
	}

	// In memory only.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		static T Get<T>(string key, T defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is T ? (T)v : defaultValue; }
		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static string GetString(string key) { return Get(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static void DeleteKey(string key) { prefs.Remove(key); }
		public static void DeleteAll() { prefs.Clear(); }
		public static void Save() { }
	}

	public static class Resources
	{
		static readonly string[] textExtensions = { ".xml", ".txt", ".bytes", ".json" };
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
		// The types of the art the untyped loads ask for, by path prefix (the art itself is not here).
		static readonly string[][] artTypes = {
			new[] { "sound/", "AudioClip" }, new[] { "font/", "Font" }, new[] { "materials/mat_", "Material" },
			new[] { "materials/", "Shader" }, new[] { "effect/materials/tex/", "Texture2D" },
			new[] { "ani/coinani", "GameObject" }, new[] { "ani/trapani", "GameObject" }, new[] { "ani/", "AnimationClip" } };

		public static Object Load(string path)
		{
			Type type = typeof(GameObject);
			foreach (string[] a in artTypes)
				if (path.ToLowerInvariant().StartsWith(a[0])) { type = Type.GetType("UnityEngine." + a[1]); break; }
			return Load(path, type);
		}
		/// <summary>
		/// If no text file exists at the path, this stub gives a blank placeholder of the type
		/// asked for, unlike Unity, which returns null for a missing asset.
		/// </summary>
		public static Object Load(string path, Type type)
		{
			Object o;
			if (loaded.TryGetValue(path, out o) && type.IsInstanceOfType(o)) return o;
			TextAsset t = ReadText(Path.Combine(AppContext.BaseDirectory, "Resources", path));
			if (t != null) o = t;
			else if (type == typeof(TextAsset)) return null;
			else o = Placeholder(type, Path.GetFileName(path));
			return loaded[path] = o;
		}
		internal static TextAsset ReadText(string path)
		{
			foreach (string ext in textExtensions)
				if (File.Exists(path + ext)) return new TextAsset { name = Path.GetFileName(path), data = File.ReadAllBytes(path + ext) };
			return null;
		}
		// A blank asset; components come on a blank prefab GameObject.
		internal static Object Placeholder(Type type, string name)
		{
			if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				GameObject go = new GameObject(name, true);
				go.prefab = true;
				return type == typeof(GameObject) ? go : type == typeof(Transform) ? go.transform : (Object)go.AddComponent(type);
			}
			Object o = type == typeof(Texture2D) ? new Texture2D(0, 0) : type == typeof(Material) ? new Material((Shader)null) : (Object)Activator.CreateInstance(type, true);
			o.name = name;
			return o;
		}
		public static void UnloadAsset(Object assetToUnload) { }
		public static void UnloadUnusedAssets() { }
	}

	public static class Random
	{
		/// <summary>
		/// The seed is fixed at 0, so every run draws the same sequence, unlike Unity, which seeds
		/// itself differently each start.
		/// </summary>
		internal static System.Random rng = new System.Random(0);
		public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
		/// <summary>
		/// max itself never comes back here, because NextDouble stays below 1, unlike Unity's float
		/// Range, which can return max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
	}

	public sealed class GUILayoutOption { }
	public static class GUILayout
	{
		/// <summary>
		/// This always returns false, so no button ever reads as clicked, unlike Unity, which
		/// returns true on the frame of a click.
		/// </summary>
		public static bool Button(string text, params GUILayoutOption[] options) { return false; }
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
		public static void BeginVertical(string style, params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawCube(Vector3 center, Vector3 size) { }
	}

	public enum TouchScreenKeyboardType { Default = 0 }
	// The tests type through Host.Keyboard (the last keyboard opened).
	public class TouchScreenKeyboard
	{
		public string text;
		public bool active = true, done;
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert)
		{
			return Host.Keyboard = new TouchScreenKeyboard { text = text ?? "" };
		}
	}

	// Local files only: a path or file:// url (a relative path is beside the program); the bundle is the file or folder there.
	public class WWW : IDisposable
	{
		public string error;
		public AssetBundle assetBundle;
		/// <summary>
		/// This is true at once, unlike Unity's WWW, which finishes its load over later frames.
		/// </summary>
		public bool isDone { get { return true; } }
		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			string path = url.StartsWith("file://") ? new Uri(url).LocalPath : Path.Combine(AppContext.BaseDirectory, url);
			WWW w = new WWW();
			if (File.Exists(path) || Directory.Exists(path)) w.assetBundle = new AssetBundle { path = path, name = Path.GetFileNameWithoutExtension(path) };
			else w.error = "Couldn't open file " + path;
			return w;
		}
		public void Dispose() { }
	}

	public class AssetBundle : Object
	{
		internal string path;
		readonly List<Object> loadedObjects = new List<Object>();
		// Text assets are files in the bundle's folder; art is a blank placeholder.
		public Object Load(string name) { return Directory.Exists(path) ? Resources.ReadText(Path.Combine(path, name)) : null; }
		public Object Load(string name, Type type)
		{
			Object o = type == typeof(TextAsset) ? Load(name) : Resources.Placeholder(type, name);
			if (o != null) loadedObjects.Add(o);
			return o;
		}
		// Unload(true) also destroys what was loaded from the bundle.
		public void Unload(bool unloadAllLoadedObjects) { if (unloadAllLoadedObjects) foreach (Object o in loadedObjects) o.destroyed = true; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
}
