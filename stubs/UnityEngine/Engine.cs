// Stand-in for the Unity engine's run loop, not the engine: it runs the scripts' lifecycle (Awake,
// Start, FixedUpdate, Update), scaled time, Invoke, coroutines, Destroy and scene loads frame by
// frame for the host (the example and the tests). No rendering, no physics, no editor.
// As the engine does, an object that a script shows during a frame gets its Awake calls at once
// (GameObject.SetActive while inFrame); what the host builds and shows between frames wakes later.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Each Step advances game time by a fixed 0.02 s times timeScale, unlike Unity, where
		/// deltaTime follows the real length of the frame.
		/// </summary>
		const float frameSeconds = 0.02f;
		const double epsilon = 1e-6;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)> ();
		static readonly List<(Object target, double due)> doomed = new List<(Object, double)> ();
		static readonly List<Timer> timers = new List<Timer> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static int pendingScene = -1;
		static AsyncOperation pendingAsync;
		static double now;
		static long frame;
		internal static bool inFrame;

		class Timer { public MonoBehaviour owner; public string method; public double due; public float repeat; }
		class Routine { public MonoBehaviour owner; public IEnumerator body; public Func<bool> ready; }

		public static void AddScene (string name, Action build) => scenes.Add ((name, build));

		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round (seconds / frameSeconds); i > 0; i--)
				Step ();
		}

		public static void Step ()
		{
			inFrame = true;
			Time.deltaTime = frameSeconds * Time.timeScale;
			now += Time.deltaTime;
			Time.time = (float)now;
			Input.BeginFrame ();
			AwakePass ();
			Each (b => b.enabled && !b.started, b => { b.started = true; b.Call ("Start"); });
			// FixedUpdate runs exactly once per frame here, and not at all at timeScale 0, unlike
			// Unity, which runs it on its own fixed timestep, zero or more times a frame.
			if (Time.timeScale != 0)
				Each (b => b.enabled && b.started, b => b.Call ("FixedUpdate"));
			Each (b => b.enabled && b.started, b => b.Call ("Update"));
			RunTimers ();
			EndOfFrame ();
		}

		public static void Reset ()
		{
			foreach (var o in objects.ToList ())
				Kill (o);
			scenes.Clear (); doomed.Clear (); timers.Clear (); routines.Clear ();
			pendingScene = -1; pendingAsync = null; now = 0; frame = 0; inFrame = false;
			Time.time = Time.deltaTime = 0; Time.timeScale = 1;
			Application.loadedLevel = 0;
			Input.Reset ();
			Advertisements.Advertisement.Reset ();
		}

		static void Each (Func<MonoBehaviour, bool> when, Action<MonoBehaviour> act)
		{
			foreach (var b in objects.ToList ().SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ())
				if (b && b.gameObject.activeInHierarchy && when (b))
					act (b);
		}

		internal static void AwakePass ()
		{
			bool again = true;
			while (again) {
				again = false;
				Each (b => !b.awoken, b => { b.awoken = again = true; b.Call ("Awake"); });
			}
		}

		internal static void Load (string name)
		{
			int index = scenes.FindIndex (s => s.name == name);
			if (index < 0)
				Debug.LogError ("Scene '" + name + "' couldn't be loaded: it is not in the build");
			else
				pendingScene = index;
		}

		static bool InBuild (int index)
		{
			if (index >= 0 && index < scenes.Count)
				return true;
			Debug.LogError ("Scene with build index " + index + " couldn't be loaded: it is not in the build");
			return false;
		}

		internal static void Load (int index)
		{
			if (InBuild (index))
				pendingScene = index;
		}

		internal static AsyncOperation LoadAsync (int index)
		{
			var op = new AsyncOperation { scene = index };
			if (InBuild (index))
				pendingAsync = op;
			return op;
		}

		static void SwitchTo (int index)
		{
			foreach (var o in objects.ToList ())
				if (!o.transform.root.gameObject.kept)
					Kill (o);
			pendingAsync = null;
			Application.loadedLevel = index;
			scenes [index].build ();
			AwakePass ();
		}

		internal static void Destroy (Object target, float delay) => doomed.Add ((target, now + delay));

		static void Kill (Object target)
		{
			if (target is Component c) {
				c.destroyed = true;
				c.gameObject.components.Remove (c);
			} else if (target is GameObject g && !g.destroyed) {
				foreach (var child in g.transform.children.ToList ())
					Kill (child.gameObject);
				g.transform.parent = null;
				g.destroyed = true;
				foreach (var part in g.components)
					part.destroyed = true;
				objects.Remove (g);
			}
		}

		static void EndOfFrame ()
		{
			inFrame = false;
			foreach (var d in doomed.ToList ())
				if (now + epsilon >= d.due) {
					doomed.Remove (d);
					Kill (d.target);
				}
			// An async load reports progress 0.9 after its first frame and, if activation is
			// allowed, loads the scene at the end of the next frame, unlike Unity, where progress
			// rises with the real loading work.
			if (pendingAsync != null) {
				if (pendingAsync.progress >= 0.9f && pendingAsync.allowSceneActivation) {
					pendingAsync.progress = 1;
					pendingAsync.isDone = true;
					pendingScene = pendingAsync.scene;
				} else
					pendingAsync.progress = 0.9f;
			}
			frame++;
			if (pendingScene >= 0) {
				int index = pendingScene;
				pendingScene = -1;
				SwitchTo (index);
			}
		}

		internal static void Invoke (MonoBehaviour owner, string method, float delay, float repeat) =>
			timers.Add (new Timer { owner = owner, method = method, due = now + delay, repeat = repeat });

		internal static void CancelInvoke (MonoBehaviour owner, string method) =>
			timers.RemoveAll (t => t.owner == (object)owner && t.method == method);

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			if (Advance (r))
				routines.Add (r);
			return new Coroutine ();
		}

		internal static void StopInactiveRoutines () => routines.RemoveAll (r => !r.owner || !r.owner.gameObject.activeInHierarchy);

		static bool Advance (Routine r)
		{
			if (!r.body.MoveNext ())
				return false;
			long started = frame;
			switch (r.body.Current) {
			case WaitForSeconds wait:
				double due = now + wait.seconds;
				r.ready = () => now + epsilon >= due;
				break;
			case AsyncOperation load:
				r.ready = () => load.isDone;
				break;
			default:
				r.ready = () => frame > started;
				break;
			}
			return true;
		}

		static void RunTimers ()
		{
			foreach (var t in timers.ToList ()) {
				if (!timers.Contains (t) || now + epsilon < t.due)
					continue;
				if (t.repeat > 0)
					t.due += t.repeat;
				else
					timers.Remove (t);
				if (t.owner)
					t.owner.Call (t.method);
			}
			timers.RemoveAll (t => !t.owner);
			foreach (var r in routines.ToList ())
				if (routines.Contains (r) && r.owner && r.ready () && !Advance (r))
					routines.Remove (r);
			routines.RemoveAll (r => !r.owner);
		}
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum KeyCode { W }

	public static class Input
	{
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode> (), down = new HashSet<KeyCode> ();

		public static void PressKey (KeyCode key) => pressed.Add (key);

		public static bool GetKeyDown (KeyCode key) => down.Contains (key);

		internal static void BeginFrame ()
		{
			down.Clear ();
			down.UnionWith (pressed);
			pressed.Clear ();
		}

		internal static void Reset ()
		{
			pressed.Clear ();
			down.Clear ();
		}
	}

	public static class Debug
	{
		public static void Log (object message) => Console.Error.WriteLine (message);

		public static void LogError (object message) => Console.Error.WriteLine ("Error: " + message);
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for the process, unlike Unity, which saves them on the
		/// device.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) => ints.TryGetValue (key, out int v) ? v : 0;

		public static void SetInt (string key, int value) => ints [key] = value;

		public static void DeleteAll () => ints.Clear ();
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel (string name) => Engine.Load (name);

		public static void LoadLevel (int index) => Engine.Load (index);
	}

	public class AsyncOperation
	{
		internal int scene;
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
		public bool allowSceneActivation { get; set; } = true;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public class Coroutine { }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (string name) => Engine.Load (name);

		public static AsyncOperation LoadSceneAsync (int index) => Engine.LoadAsync (index);
	}
}
