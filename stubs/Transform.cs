// Stand-in for the Unity engine's Transform: the place of a GameObject in the scene's tree.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale;
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		// Setting it moves the object under the new parent, last; null puts it at the scene's root.
		public Transform parent {
			get { return parentTransform; }
			set {
				Detach ();
				parentTransform = value;
				if (value == null)
					Host.roots.Add (gameObject);
				else
					value.children.Add (this);
				Host.Refresh ();
			}
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}

		internal void Detach ()
		{
			if (parentTransform is null)
				Host.roots.Remove (gameObject);
			else
				parentTransform.children.Remove (this);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString ()
		{
			return string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
}
