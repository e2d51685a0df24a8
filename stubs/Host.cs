// The stand-in engine's own side, not Unity's: the scene, the frame loop, the scene builders and the
// keys that the host program presses. Messages are found by reflection, as Unity does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public const int FramesPerSecond = 30;
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static bool quit;
		internal static List<GameObject> roots = new List<GameObject> ();
		internal static List<(float time, MonoBehaviour target, string method)> invokes = new ();
		internal static KeyCode key, pressed;
		internal static bool building;

		// Every object of the scene, depth first.
		public static List<GameObject> All ()
		{
			return roots.ToArray ().SelectMany (Tree).ToList ();
		}

		internal static IEnumerable<GameObject> Tree (GameObject go)
		{
			return new [] { go }.Concat (go.transform.children.ToArray ().SelectMany (child => Tree (child.gameObject)));
		}

		// The behaviours of the active objects.
		public static List<MonoBehaviour> Behaviours ()
		{
			return All ().Where (go => go.activeInHierarchy).SelectMany (go => go.components.OfType<MonoBehaviour> ()).ToList ();
		}

		// Awake the first time an object is active, OnEnable at each activation.
		internal static void Refresh ()
		{
			if (building)
				return;
			foreach (GameObject go in All ()) {
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToArray ()) {
					if (b.destroyed || !go.activeInHierarchy) {
						b.enabledNow = false;
					} else if (!b.enabledNow) {
						b.enabledNow = true;
						if (!b.awoken) {
							b.awoken = true;
							Send (b, "Awake");
						}
						Send (b, "OnEnable");
					}
				}
			}
		}

		// Destroys the scene's objects but the kept ones, then builds the named scene.
		internal static void Load (string scene)
		{
			foreach (GameObject go in roots.ToArray ())
				if (!go.kept)
					Object.Destroy (go);
			building = true;
			try {
				scenes [scene] ();
			} finally {
				building = false;
			}
			Refresh ();
		}

		// Destroys every object, the kept ones too, and lets the game run again.
		public static void Clear ()
		{
			foreach (GameObject go in roots.ToArray ())
				Object.Destroy (go);
			invokes.Clear ();
			quit = false;
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}

		public static void Press (KeyCode keyCode)
		{
			pressed = keyCode;
		}

		// Runs frames: Start once before the first Update, Update, then the invokes that are due.
		public static void Run (int frames)
		{
			for (int f = 0; f < frames && !quit; f++) {
				Time.deltaTime = Time.timeScale / FramesPerSecond;
				Time.time += Time.deltaTime;
				key = pressed;
				pressed = KeyCode.None;
				List<MonoBehaviour> live = Behaviours ();
				foreach (MonoBehaviour b in live)
					if (b.enabledNow && !b.destroyed && !b.started) {
						b.started = true;
						Send (b, "Start");
					}
				foreach (MonoBehaviour b in live)
					if (b.enabledNow && !b.destroyed && b.started)
						Send (b, "Update");
				foreach (var call in invokes.ToArray ())
					if (call.time <= Time.time && invokes.Remove (call) && call.target)
						Send (call.target, call.method);
				key = KeyCode.None;
			}
		}

		internal static void Send (MonoBehaviour b, string message)
		{
			MethodInfo m = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null)
				Call (b, m);
		}

		// An exception is logged as Unity's player logs it, and the game goes on.
		public static void Call (MonoBehaviour b, MethodInfo m, params object[] args)
		{
			try {
				m.Invoke (b, args);
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
		}
	}
}
