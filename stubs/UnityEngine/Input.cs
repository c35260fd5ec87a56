// A plain stand-in for the Unity engine's input: the player hands in one tap or one key a frame.
namespace UnityEngine
{
	public static class Input
	{
		// The frame's tap in screen pixels, origin at the top left.
		internal static Vector3? tap;
		internal static KeyCode? key;

		// A tap is a touch that begins this frame; its position has its origin at the bottom left.
		public static Touch[] touches
		{
			get
			{
				if (!tap.HasValue)
					return new Touch[0];
				return new Touch[] { new Touch { position = new Vector3(tap.Value.x, Screen.height - tap.Value.y, 0), phase = TouchPhase.Began } };
			}
		}

		public static bool anyKeyDown { get { return tap.HasValue || key.HasValue; } }

		public static bool GetKeyDown(KeyCode key)
		{
			return Input.key == key;
		}
	}

	public struct Touch
	{
		public Vector3 position;
		public TouchPhase phase;
	}

	public enum TouchPhase
	{
		Began
	}

	public enum KeyCode
	{
		Escape,
		Space
	}
}
