// Stand-in for Unity's Android bridge (AndroidJavaObject, AndroidJavaClass, AndroidJavaRunnable): the Android host records the calls,
// and a Java object answers GetX() with what its SetX(value) was last given.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public delegate void AndroidJavaRunnable();

	public class AndroidJavaObject : IDisposable
	{
		/// <summary>Every call made to the host, as "Class.method(args)" (a static field read as "Class.field").</summary>
		public static List<string> Calls = new List<string>();

		protected string className;
		readonly Dictionary<string, object> settings = new Dictionary<string, object>();

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		// Records the call; a Java object result is a new recording object, a GetX() what SetX last gave, anything else the type's default.
		protected T Record<T>(string name, object[] args)
		{
			Calls.Add(className + "." + name + (args == null ? "" : "(" + string.Join(", ", args) + ")"));
			if (name.StartsWith("Set") && args != null && args.Length == 1) settings[name.Substring(3)] = args[0];
			object given;
			if (name.StartsWith("Get") && settings.TryGetValue(name.Substring(3), out given) && given is T) return (T)given;
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject(className + "." + name);
			return default(T);
		}

		public void Call(string methodName, params object[] args) { Record<object>(methodName, args); }
		public T Call<T>(string methodName, params object[] args) { return Record<T>(methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) { return Record<T>(methodName, args); }
		public T GetStatic<T>(string fieldName) { return Record<T>(fieldName, null); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
