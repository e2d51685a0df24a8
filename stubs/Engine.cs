// Stand-in for the Unity engine's static services: time, input, the application, the log, random
// numbers and PlayerPrefs (kept in memory).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { None, Escape }

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	// A key reads as pressed in the frame after the host pressed it.
	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return Host.key == key;
		}

		public static bool GetKeyUp (KeyCode key)
		{
			return Host.key == key;
		}
	}

	public static class Application
	{
		public static void LoadLevel (string name)
		{
			Host.Load (name);
		}

		// OnApplicationQuit to every live behaviour, then the host stops.
		public static void Quit ()
		{
			foreach (GameObject go in Host.All ())
				foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ())
					Host.Send (b, "OnApplicationQuit");
			Host.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			System.Console.WriteLine (message);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		// From min to max - 1; min when max <= min.
		public static int Range (int min, int max)
		{
			return max <= min ? min : random.Next (min, max);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static void SetInt (string key, int value)
		{
			prefs [key] = value;
		}

		public static int GetInt (string key)
		{
			return prefs.TryGetValue (key, out object value) ? (int)value : 0;
		}

		public static void SetString (string key, string value)
		{
			prefs [key] = value;
		}

		public static string GetString (string key)
		{
			return prefs.TryGetValue (key, out object value) ? (string)value : "";
		}

		public static bool HasKey (string key)
		{
			return prefs.ContainsKey (key);
		}

		public static void DeleteAll ()
		{
			prefs.Clear ();
		}
	}

	public class UnityException : System.Exception
	{
	}

	// Stand-in for the Android device: it prints the Java call it would make.
	public class AndroidJavaObject
	{
		string className;

		public AndroidJavaObject (string className)
		{
			this.className = className;
		}

		public void CallStatic (string methodName, params object[] args)
		{
			System.Console.WriteLine ("android " + className + "." + methodName + " (" + string.Join (", ", args) + ")");
		}
	}
}
