// Stand-in for the Unity engine's UnityEngine.Object: a named object that a destroy turns into null.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool (Object o)
		{
			return o != null;
		}

		// A copy of a GameObject with its components' fields and children, put in the scene.
		public static Object Instantiate (Object original)
		{
			// Only a GameObject can be copied here; Unity also clones a single component.
			GameObject copy = Copy ((GameObject)original);
			copy.name += "(Clone)";
			Host.Refresh ();
			return copy;
		}

		static GameObject Copy (GameObject go)
		{
			GameObject copy = new GameObject (go.name);
			foreach (Component c in go.components) {
				Component copied = (Component)c.MemberwiseClone ();
				copied.gameObject = copy;
				if (copied is MonoBehaviour b)
					b.awoken = b.enabledNow = b.started = false;
				copy.components.Add (copied);
			}
			foreach (Transform child in go.transform.children)
				Copy (child.gameObject).transform.parent = copy.transform;
			return copy;
		}

		public static void Destroy (Object o)
		{
			// This takes effect at once here; Unity delays destruction until after the current
			// Update loop.
			o.destroyed = true;
			if (o is GameObject go) {
				foreach (Component c in go.components)
					c.destroyed = true;
				foreach (Transform child in go.transform.children.ToArray ())
					Destroy (child.gameObject);
				go.transform.Detach ();
			}
		}

		public static void DontDestroyOnLoad (Object o)
		{
			((GameObject)o).kept = true;
		}

		public static Object FindObjectOfType (Type type)
		{
			return Host.All ().Where (go => go.activeInHierarchy).SelectMany (go => go.components).FirstOrDefault (type.IsInstanceOfType);
		}
	}
}
