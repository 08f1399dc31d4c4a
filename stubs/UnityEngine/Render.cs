// Stand-in for the Unity engine's rendering, resources, animation and GUI: they hold the values
// that the scripts set, and nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
		bool own;

		// The renderer's own instance, copied from the shared material on first use.
		public Material material
		{
			get
			{
				if (!own)
					sharedMaterial = sharedMaterial ? (Material)Instantiate (sharedMaterial) : new Material ();
				own = true;
				return sharedMaterial;
			}
		}
	}

	public static class Resources
	{
		// A Material for a file of that name in the Resources folder beside the assembly.
		public static Object Load (string path, Type systemTypeInstance)
		{
			string folder = Path.Combine (AppContext.BaseDirectory, "Resources");
			bool found = Directory.Exists (folder) && Directory.GetFiles (folder, path + ".*").Length > 0;
			return found && systemTypeInstance == typeof (Material) ? new Material { name = path } : null;
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value) { bools[name] = value; }
		public bool GetBool (string name) { return bools.TryGetValue (name, out bool value) && value; }
	}

	public class Font : Object
	{
	}

	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public FontStyle fontStyle;
		public Font font;
		public GUIStyleState normal = new GUIStyleState ();
	}

	public class GUISkin
	{
		public Font font;
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin ();
		public static Color contentColor;

		public static void BeginGroup (Rect position) { }
		public static void EndGroup () { }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}
}
