// Plain stand-in for the Unity engine: only the members that the scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Unlike Unity, which destroys the object at the end of the frame, this stub only calls a
		/// non-public OnDestroy at once, and the component stays on its GameObject.
		/// </summary>
		public static void Destroy(Object inObject) => inObject.GetType().GetMethod("OnDestroy", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(inObject, null);
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component {}

	public class GameObject : Object
	{
		private readonly List<Component> _components = new List<Component>();

		// Plays scene loading: sets serialized fields from name, value pairs, then calls Awake and Start.
		public T AddComponent<T>(params object[] inFields) where T : Component, new()
		{
			var component = new T { gameObject = this };
			_components.Add(component);
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			for(int i = 0; i < inFields.Length; i += 2)
				typeof(T).GetField((string)inFields[i], flags).SetValue(component, inFields[i + 1]);
			// Start runs at once here, while Unity calls it later, before the component's first
			// frame.
			foreach(string method in new[] { "Awake", "Start" })
				typeof(T).GetMethod(method, flags)?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
			return component;
		}

		public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();
	}

	public class SerializeField : Attribute {}

	public class RequireComponent : Attribute { public RequireComponent(Type inType) {} }

	public abstract class PropertyAttribute : Attribute {}

	public class Sprite : Object { public float pixelsPerUnit; }

	public class SpriteRenderer : Component { public Sprite sprite; }

	public static class Application
	{
		public static bool isPlaying => true;
		/// <summary>
		/// A settable field here, unlike Unity's read-only property.
		/// </summary>
		public static string streamingAssetsPath = Path.GetFullPath("StreamingAssets");
	}

	public static class Mathf { public static float Sqrt(float inValue) => (float)Math.Sqrt(inValue); }

	public static class Debug { public static void Log(object inMessage) => Console.WriteLine(inMessage); }

	// A bundle is a folder: an asset is a blank file in it, a sprite sheet a subfolder of frames.
	public class AssetBundle : Object
	{
		private string _path;

		public static AssetBundle LoadFromFile(string inPath) => Directory.Exists(inPath) ? new AssetBundle { _path = inPath } : null;

		public T LoadAsset<T>(string inName) where T : Object, new() => File.Exists(Path.Combine(_path, inName)) ? new T { name = inName } : null;

		public T[] LoadAssetWithSubAssets<T>(string inName) where T : Object, new()
		{
			string sheet = Path.Combine(_path, inName);
			return Directory.Exists(sheet) ? Directory.GetFiles(sheet).Select(f => new T { name = Path.GetFileName(f) }).ToArray() : [];
		}
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public delegate void UnityAction<T0>(T0 inArg0);

	public class UnityEvent<T0>
	{
		private UnityAction<T0> _listeners;

		public void AddListener(UnityAction<T0> inCall) => _listeners += inCall;

		public void Invoke(T0 inArg0) => _listeners?.Invoke(inArg0);
	}
}
