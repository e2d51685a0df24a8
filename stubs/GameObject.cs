// Stand-in for the Unity engine's GameObject: a node of the scene holding components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public Transform transform;
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal bool kept;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Host.roots.Add (this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
			Host.Refresh ();
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		internal Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			Host.Refresh ();
			return c;
		}

		public T GetComponent<T> ()
		{
			// The Transform is not in the list, so this gives null for it, unlike Unity, which
			// returns the object's Transform.
			return components.OfType<T> ().FirstOrDefault ();
		}

		// Self first, then the children depth first; inactive objects are skipped.
		public T[] GetComponentsInChildren<T> ()
		{
			return Host.Tree (this).Where (go => go.activeInHierarchy).SelectMany (go => go.components.OfType<T> ()).ToArray ();
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			// A tag that is not defined gives null here, unlike Unity, which throws
			// UnityException.
			return Host.All ().FirstOrDefault (go => go.tag == tag && go.activeInHierarchy);
		}

		public static GameObject Find (string name)
		{
			return Host.All ().FirstOrDefault (go => go.name == name && go.activeInHierarchy);
		}
	}
}
