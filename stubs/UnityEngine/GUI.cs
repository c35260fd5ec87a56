// A plain stand-in for the Unity engine's immediate GUI and GUITexture. Nothing is rendered: in the
// event pass a button answers the frame's tap, and in the repaint pass what is drawn is recorded
// for the player to print.
namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;
		public static int depth;
		internal static Vector3? tap;

		// True for the first button whose rect holds the frame's tap.
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			if (Engine.repaint)
			{
				Engine.drawn.Add("button " + style.name + " " + position);
			}
			else if (tap.HasValue && position.Contains(tap.Value))
			{
				tap = null;
				return true;
			}
			return false;
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			if (Engine.repaint)
				Engine.drawn.Add("label " + style.name + " \"" + text.Replace("\n", "\\n") + "\" " + position);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			if (Engine.repaint)
				Engine.drawn.Add("texture " + image.name + " " + position);
		}
	}

	public class GUISkin
	{
		public GUIStyle[] customStyles;
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}

	public class Texture : Object
	{
	}

	// Drawn while its object is active. pixelInset is its rect on screen, origin at the top left
	// as in the GUI.
	public class GUITexture : Component
	{
		public Texture texture;
		public Rect pixelInset;

		// screenPosition has its origin at the bottom left, as touches have.
		public bool HitTest(Vector3 screenPosition)
		{
			return pixelInset.Contains(new Vector3(screenPosition.x, Screen.height - screenPosition.y, 0));
		}
	}
}
