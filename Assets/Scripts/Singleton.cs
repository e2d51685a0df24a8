using UnityEngine;

/// <summary>
/// The live T of the scene; when there is none, a new GameObject with a T.
/// </summary>
public class Singleton<T> where T : MonoBehaviour
{
	private static T instance;

	public static T Instance {
		get {
			if (instance == null) {
				instance = (T)Object.FindObjectOfType (typeof(T));
				if (instance == null) {
					instance = new GameObject (typeof(T).Name).AddComponent<T> ();
				}
			}
			return instance;
		}
	}
}
