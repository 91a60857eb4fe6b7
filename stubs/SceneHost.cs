// Stand-in for the Unity engine's host side, written here; it is not Unity's SceneManager.
// What the example calls to play Unity's part: load and unload scenes, step frames, run coroutines,
// deliver contacts, and print the stamped report lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine.SceneManagement
{
	public static class SceneHost
	{
		public const float step = 1f / 60;
		public static Action<string> build;
		internal static string pending;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Component> components = new List<Component>();
		static readonly List<Coroutine> running = new List<Coroutine>();
		static double clock;
		static int frame;
		static bool building;

		class Coroutine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public double until;
			public int frame;
			public bool stopped;
		}

		public static void Report(string line)
		{
			if (!building) Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "[{0:F2}] {1}", clock, line));
		}

		public static GameObject Find(string name) => objects.Find(o => o.name == name);

		// Builds the named scene and plays its first frame, as the engine does before any input.
		public static void Load(string name)
		{
			Unload();
			building = true;
			build(name);
			building = false;
			Report("scene: " + name + " loaded");
			Frame();
		}

		public static void Unload()
		{
			foreach (var c in components) if (c.awoken) c.Send("OnDestroy");
			objects.Clear();
			components.Clear();
			running.Clear();
		}

		// One frame: Start for the components not yet started, Update, then the coroutines whose wait
		// is over; a scene that LoadLevel asked for is loaded after it.
		public static void Frame()
		{
			frame++;
			clock += step * Time.timeScale;
			foreach (var c in components) if (!c.started && c.gameObject.activeSelf) { c.started = true; c.Send("Start"); }
			foreach (var c in components) if (c.started && c.gameObject.activeSelf) c.Send("Update");
			for (int i = 0, n = running.Count; i < n; i++)
			{
				var co = running[i];
				if (!co.stopped && co.frame < frame && Time.timeScale > 0 && clock >= co.until - 1e-6) Resume(co);
			}
			running.RemoveAll(co => co.stopped);
			Input.EndFrame();
			if (pending != null)
			{
				var name = pending;
				pending = null;
				Load(name);
			}
		}

		public static void Contact(GameObject a, GameObject b, bool trigger)
		{
			if (!a.activeSelf || !b.activeSelf) return;
			Deliver(a, b, trigger);
			Deliver(b, a, trigger);
		}

		static void Deliver(GameObject to, GameObject other, bool trigger)
		{
			foreach (var c in to.components.ToArray())
				if (trigger) c.Send("OnTriggerEnter2D", new Collider2D { gameObject = other });
				else c.Send("OnCollisionEnter2D", new Collision2D { gameObject = other });
		}

		internal static void StartCoroutine(MonoBehaviour owner, string name)
		{
			if (!owner.gameObject.activeSelf) return;
			var co = new Coroutine { owner = owner, name = name, body = (IEnumerator)owner.Send(name) };
			running.Add(co);
			Resume(co);
		}

		static void Resume(Coroutine co)
		{
			if (co.body.MoveNext() && !co.stopped)
			{
				co.until = clock + (co.body.Current is WaitForSeconds wait ? wait.seconds : 0);
				co.frame = frame;
			}
			else co.stopped = true;
		}

		internal static void StopCoroutine(MonoBehaviour owner, string name)
		{
			foreach (var co in running) if (co.owner == owner && co.name == name) co.stopped = true;
		}

		internal static void StopCoroutines(GameObject o)
		{
			foreach (var co in running) if (co.owner.gameObject == o) co.stopped = true;
		}
	}
}
