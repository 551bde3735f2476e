// Stand-in for the Unity engine (namespace UnityEngine), the host that loads and runs the game's
// scripts. Unity is not rebuilt: this holds only the members that the scripts call, and Engine, a
// plain player loop that builds a scene from a registered builder, wakes and starts its components,
// runs their frames, Invoke timers and scene loads on a game clock.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o)
		{
			return o is not null && !o.destroyed;
		}

		public static void Destroy(Object o)
		{
			o.destroyed = true;
			if (o is Component c)
				c.gameObject.components.Remove(c);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }

		public void SetActive(bool value)
		{
			active = value;
			if (value)
				foreach (var c in components.ToArray())
					Engine.Wake(c);
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (active)
				Engine.Wake(c);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>() where T : class
		{
			foreach (var c in components)
				if (c is T found)
					return found;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Quaternion rotation = Quaternion.Euler(0f, 0f, 0f);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.timers.Add(new Engine.Timer { due = Engine.clock + time, order = Engine.timerCount++, target = this, method = methodName });
		}

		public bool IsInvoking(string methodName)
		{
			return Engine.timers.Exists(t => t.target == this && t.method == methodName);
		}
	}

	/// <summary>
	/// The player loop. A scene is built by the builder registered under its name; then every
	/// component of an active object wakes (Awake) in the order the objects were made. Each frame
	/// advances the game clock by FrameTime, starts the behaviours not yet started, updates the
	/// active and enabled ones, fires the Invoke timers that are due, and at its end replaces the
	/// scene when one was asked for. The objects and timers of a scene that is left are dropped;
	/// static fields keep their values.
	/// </summary>
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static double clock;
		internal static long timerCount;
		internal static string pending;
		static bool building;

		public static string SceneName { get; private set; }
		public static bool HasQuit { get; internal set; }

		internal class Timer
		{
			public double due;
			public long order;
			public MonoBehaviour target;
			public string method;
		}

		public static void RegisterScene(string name, Action build)
		{
			builders[name] = build;
		}

		/// <summary>Starts a run of the game afresh on its first scene.</summary>
		public static void Boot(string firstScene)
		{
			HasQuit = false;
			keys.Clear();
			LoadScene(firstScene);
		}

		public static void LoadScene(string name)
		{
			pending = null;
			if (!builders.TryGetValue(name, out var build))
			{
				Console.WriteLine("Scene '" + name + "' couldn't be loaded: no such scene");
				return;
			}
			objects.Clear();
			timers.Clear();
			SceneName = name;
			building = true;
			try { build(); }
			finally { building = false; }
			foreach (var go in objects.ToArray())
				if (go.active)
					foreach (var c in go.components.ToArray())
						Wake(c);
		}

		internal static void Wake(Component c)
		{
			if (building || !(c is MonoBehaviour mb) || mb.awoken)
				return;
			mb.awoken = true;
			Call(mb, "Awake", false);
		}

		/// <summary>Holds a key down for the next frame.</summary>
		public static void HoldKey(KeyCode key)
		{
			keys.Add(key);
		}

		public static void Run(float seconds)
		{
			double end = clock + seconds - FrameTime / 2;
			while (clock < end && !HasQuit)
				Frame();
		}

		public static void Frame()
		{
			clock += FrameTime;
			var live = new List<MonoBehaviour>();
			foreach (var go in objects.ToArray())
				if (go.active)
					foreach (var c in go.components)
						if (c is MonoBehaviour mb)
							live.Add(mb);
			foreach (var mb in live)
				if (!mb.started && Runs(mb))
				{
					mb.started = true;
					Call(mb, "Start", false);
				}
			foreach (var mb in live)
				if (mb.started && Runs(mb))
					Call(mb, "Update", false);
			while (true)
			{
				Timer next = null;
				foreach (var t in timers)
					if (t.due <= clock && (next == null || t.due < next.due || (t.due == next.due && t.order < next.order)))
						next = t;
				if (next == null)
					break;
				timers.Remove(next);
				Call(next.target, next.method, true);
			}
			keys.Clear();
			if (pending != null)
				LoadScene(pending);
		}

		static bool Runs(MonoBehaviour mb)
		{
			return mb.enabled && !mb.destroyed && mb.gameObject.active;
		}

		static void Call(MonoBehaviour mb, string name, bool invoked)
		{
			var key = (mb.GetType(), name);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = mb.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method == null)
			{
				if (invoked)
					Console.WriteLine("Trying to Invoke method: " + mb.GetType().Name + "." + name + " couldn't be called.");
				return;
			}
			try { method.Invoke(mb, null); }
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine("Exception in " + mb.GetType().Name + "." + name + ": " + e.InnerException);
			}
		}
	}

	public static class Time
	{
		public static float time { get { return (float)Engine.clock; } }
		public static float deltaTime { get { return Engine.FrameTime; } }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKey(KeyCode key)
		{
			return Engine.keys.Contains(key);
		}
	}

	public static class Application
	{
		/// <summary>The named scene replaces the current one at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Engine.pending = name;
		}

		public static void LoadLevelAsync(string name)
		{
			Engine.pending = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL: " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			Engine.HasQuit = true;
		}
	}

	/// <summary>
	/// Saved values, kept as key=value lines in a plain text file: the file that the environment
	/// variable PLAYERPREFS_FILE names, or playerprefs.txt in the working folder. It is read at the
	/// first use (and again when the setting names another file) and written on every change.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		static string loaded;

		static Dictionary<string, string> Values
		{
			get
			{
				var path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
				if (string.IsNullOrEmpty(path))
					path = "playerprefs.txt";
				if (path != loaded)
				{
					values.Clear();
					loaded = path;
					if (File.Exists(path))
						foreach (var line in File.ReadAllLines(path))
						{
							int i = line.IndexOf('=');
							if (i > 0)
								values[line.Substring(0, i)] = line.Substring(i + 1);
						}
				}
				return values;
			}
		}

		static void Set(string key, string value)
		{
			if (Values.TryGetValue(key, out var old) && old == value)
				return;
			values[key] = value;
			var lines = new List<string>();
			foreach (var kv in values)
				lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(loaded, lines);
		}

		public static string GetString(string key)
		{
			return Values.TryGetValue(key, out var v) ? v : "";
		}

		public static int GetInt(string key)
		{
			int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var v);
			return v;
		}

		public static float GetFloat(string key)
		{
			float.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out var v);
			return v;
		}

		public static void SetString(string key, string value) { Set(key, value); }
		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Quaternion
	{
		float x, y, z, w;

		/// <summary>Rotation by z degrees about z, then x about x, then y about y.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			double r = Math.PI / 360;
			double cx = Math.Cos(x * r), sx = Math.Sin(x * r), cy = Math.Cos(y * r), sy = Math.Sin(y * r), cz = Math.Cos(z * r), sz = Math.Sin(z * r);
			return new Quaternion
			{
				x = (float)(sx * cy * cz + cx * sy * sz),
				y = (float)(cx * sy * cz - sx * cy * sz),
				z = (float)(cx * cy * sz - sx * sy * cz),
				w = (float)(cx * cy * cz + sx * sy * sz),
			};
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		/// <summary>Rounds to the nearest whole number, halves to the even one.</summary>
		public static float Round(float f)
		{
			return MathF.Round(f);
		}

		public static float Lerp(float a, float b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return a + (b - a) * t;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>A whole number from min up to, but not including, max.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class Canvas : Behaviour { }
	public class Light : Behaviour { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;

		public void Play() { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	public enum QualityLevel { Fastest = 0, Good = 3, Fantastic = 5 }

	public static class QualitySettings
	{
		public static QualityLevel currentLevel = QualityLevel.Fantastic;
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class Text : Behaviour
	{
		public string text = "";
	}
}
