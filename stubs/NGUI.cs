// Stand-in for the NGUI user-interface kit: labels, textures, a table that lays out its children
// and a scroll view. Nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UITexture : MonoBehaviour
{
	public Texture mainTexture;
}

public class UIScrollView : MonoBehaviour
{
	// There is no scrolled content to move back.
	public void ResetPosition ()
	{
	}
}

public class UITable : MonoBehaviour
{
	public enum Sorting { None, Alphabetic }

	public int columns;
	public bool repositionNow;
	public Sorting sorting;

	// Its children, sorted by name when Alphabetic.
	public List<Transform> GetChildList ()
	{
		List<Transform> list = new List<Transform> (transform.children);
		if (sorting == Sorting.Alphabetic)
			list = list.OrderBy (child => child.gameObject.name, System.StringComparer.Ordinal).ToList ();
		return list;
	}

	// Lays the children out in that order, columns a row, one unit a cell.
	public void Reposition ()
	{
		List<Transform> list = GetChildList ();
		for (int i = 0; i < list.Count; i++) {
			int column = columns > 0 ? i % columns : i;
			int row = columns > 0 ? i / columns : 0;
			list [i].localPosition = new Vector3 (column, -row, 0);
		}
		repositionNow = false;
	}
}
