// Stand-in for the Unity engine's Resources, read from the Resources folder beside the program.
// "<path>.txt" is a prefab, in the stand-in's own text format: one GameObject a line, the first the
// root, named after the file, each further line a child of the root: "[Name:] [Component [field=value ...]]".
// Any other file is a Texture named after it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public static class Resources
	{
		static string folder = Path.Combine (AppContext.BaseDirectory, "Resources");
		static Dictionary<string, Object> loaded = new Dictionary<string, Object> ();

		public static Object Load (string path)
		{
			string dir = Path.GetDirectoryName (Path.Combine (folder, path));
			string file = Directory.Exists (dir) ? Directory.GetFiles (dir, Path.GetFileName (path) + ".*").FirstOrDefault () : null;
			return file == null ? null : LoadFile (file);
		}

		public static Object[] LoadAll (string path)
		{
			return Directory.GetFiles (Path.Combine (folder, path)).OrderBy (file => file).Select (LoadFile).ToArray ();
		}

		static Object LoadFile (string file)
		{
			if (!loaded.ContainsKey (file))
				loaded [file] = file.EndsWith (".txt") ? Prefab (file) : new Texture { name = Path.GetFileNameWithoutExtension (file) };
			return loaded [file];
		}

		static GameObject Prefab (string file)
		{
			string[] lines = File.ReadAllLines (file);
			GameObject root = Line (Path.GetFileNameWithoutExtension (file), lines [0]);
			foreach (string line in lines.Skip (1).Where (l => l.Trim () != ""))
				Line ("GameObject", line).transform.parent = root.transform;
			return root;
		}

		static GameObject Line (string name, string line)
		{
			List<string> words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries).ToList ();
			if (words.Count > 0 && words [0].EndsWith (":")) {
				name = words [0].TrimEnd (':');
				words.RemoveAt (0);
			}
			GameObject go = new GameObject (name);
			// A prefab stays out of the scene.
			Host.roots.Remove (go);
			if (words.Count > 0) {
				Type type = Type.GetType (words [0]) ?? Type.GetType ("UnityEngine." + words [0]);
				Component c = go.AddComponent (type);
				foreach (string[] field in words.Skip (1).Select (w => w.Split ('='))) {
					var info = type.GetField (field [0]);
					info.SetValue (c, Convert.ChangeType (field [1], info.FieldType, CultureInfo.InvariantCulture));
				}
			}
			return go;
		}
	}
}
