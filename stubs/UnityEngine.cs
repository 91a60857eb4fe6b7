// Stand-in for the Unity engine, written here from what src/ and example/ call; it is not Unity.
// No rendering, physics or assets: it runs the scripts' messages, frames, coroutines and input,
// keeps PlayerPrefs in a text file, and prints a line for each change a player would see or hear.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	/// <summary>
	/// Only the three keys that the code uses; Unity's KeyCode has many more.
	/// </summary>
	public enum KeyCode { A, D, Escape }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
		/// <summary>
		/// Prints only x and y, unlike Unity, which also prints z.
		/// </summary>
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
	}

	public class Transform
	{
		public Vector3 position;
		public void Translate(Vector3 v) { position = new Vector3(position.x + v.x, position.y + v.y, position.z + v.z); }
	}

	public class GameObject
	{
		public string name, tag = "Untagged";
		public readonly Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) { this.name = name; SceneHost.objects.Add(this); }

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			SceneHost.components.Add(c);
			if (activeSelf) c.Awake();
			return c;
		}

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		public void SetActive(bool value)
		{
			if (value == activeSelf) return;
			activeSelf = value;
			SceneHost.Report(name + (value ? ": shown" : ": hidden"));
			if (value) foreach (var c in components) c.Awake();
			else SceneHost.StopCoroutines(this);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		internal bool awoken, started;

		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		// Objects have no children here, so the search ends with the object itself.
		public T GetComponentInChildren<T>() where T : class => gameObject.GetComponent<T>();

		internal void Awake() { if (!awoken) { awoken = true; Send("Awake"); } }

		internal object Send(string message, params object[] args) =>
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(string methodName) => SceneHost.StartCoroutine(this, methodName);
		public void StopCoroutine(string methodName) => SceneHost.StopCoroutine(this, methodName);
	}

	public static class Time
	{
		public static float timeScale = 1f;
		/// <summary>
		/// Each frame lasts exactly 1/60 s times timeScale, unlike Unity, where deltaTime is the
		/// measured length of the last frame.
		/// </summary>
		public static float deltaTime => SceneHost.step * timeScale;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static bool click;

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetKeyUp(KeyCode key) => up.Contains(key);
		public static bool GetMouseButtonDown(int button) => button == 0 && click;

		// Host side: the example's input; a key's going down or up, and a click, last one frame.
		public static void Hold(KeyCode key) { if (held.Add(key)) down.Add(key); }
		public static void Release(KeyCode key) { if (held.Remove(key)) up.Add(key); }
		public static void Click() => click = true;
		internal static void EndFrame() { down.Clear(); up.Clear(); click = false; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
		public static int Range(int min, int max) => random.Next(min, max);
	}

	// Kept in a text file, key=value a line: the file that PLAYERPREFS names, else playerprefs.txt here.
	public static class PlayerPrefs
	{
		static readonly string file = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values()
		{
			if (values != null) return values;
			values = new Dictionary<string, int>();
			if (File.Exists(file))
				foreach (var pair in File.ReadAllLines(file).Select(l => l.Split('=', 2)).Where(p => p.Length == 2))
					values[pair[0].Trim()] = int.Parse(pair[1]);
			return values;
		}

		public static int GetInt(string key, int defaultValue) => Values().TryGetValue(key, out var v) ? v : defaultValue;

		public static void SetInt(string key, int value)
		{
			if (Values().TryGetValue(key, out var old) && old == value) return;
			values[key] = value;
			// Rewrites the file at once on each changed value, unlike Unity, which writes
			// PlayerPrefs to disk on Save or when the application quits.
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
			SceneHost.Report("prefs: " + key + " = " + value);
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name) => SceneHost.pending = name;
	}

	public class Animator : Component
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		readonly HashSet<string> triggers = new HashSet<string>();

		public void SetBool(string name, bool value)
		{
			if (bools.GetValueOrDefault(name) == value) return;
			bools[name] = value;
			SceneHost.Report(gameObject.name + ": " + name + " = " + (value ? "true" : "false"));
		}
		/// <summary>
		/// A trigger stays set until ResetTrigger, so setting it again reports nothing. In Unity, a
		/// transition that uses a trigger also clears it.
		/// </summary>
		public void SetTrigger(string name) { if (triggers.Add(name)) SceneHost.Report(gameObject.name + ": trigger " + name); }
		public void ResetTrigger(string name) { if (triggers.Remove(name)) SceneHost.Report(gameObject.name + ": trigger " + name + " reset"); }
	}

	public class AudioClip
	{
		public readonly string name;
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) => SceneHost.Report(gameObject.name + ": plays " + clip.name);
	}

	public class Collision2D { public GameObject gameObject; }
	public class Collider2D { public GameObject gameObject; }
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		string value;
		public string text
		{
			get => value;
			set
			{
				if (this.value == value) return;
				this.value = value;
				SceneHost.Report(gameObject.name + ": text \"" + value.Replace("\n", "\\n") + "\"");
			}
		}
	}
}
