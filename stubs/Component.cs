// Stand-in for the Unity engine's Component, MonoBehaviour and Renderer.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public Renderer renderer {
			get { return GetComponent<Renderer> (); }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public T[] GetComponentsInChildren<T> ()
		{
			return gameObject.GetComponentsInChildren<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, enabledNow, started;

		// Calls the named method after the given seconds of game time.
		public void Invoke (string methodName, float time)
		{
			Host.invokes.Add ((Time.time + time, this, methodName));
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
	}
}
