// Stand-in for the Unity engine (input): the host sets each frame's pointer, touch and key state, y up from the bottom.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, Escape }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		static bool mouseDown;
		static bool mouseUp;
		static KeyCode keyDown;
		static List<Touch> touches = new List<Touch>();
		/// <summary>Where the last press began, in GUI coordinates (y down from the top).</summary>
		internal static Vector2 pressPosition;

		/// <summary>
		/// The host's input for the next frame: the pointer at x, y (GUI pixels from the top left),
		/// a touch in the given phase there (none if null) with the mouse events the phone gives
		/// with it, and a key pressed this frame.
		/// </summary>
		public static void SetFrame(float x, float y, TouchPhase? phase, KeyCode key)
		{
			mousePosition = new Vector3(x, Screen.height - y, 0);
			mouseDown = phase == TouchPhase.Began;
			mouseUp = phase == TouchPhase.Ended;
			if (mouseDown)
			{
				pressPosition = new Vector2(x, y);
			}
			keyDown = key;
			touches.Clear();
			if (phase != null)
			{
				touches.Add(new Touch { position = new Vector2(x, Screen.height - y), phase = phase.Value });
			}
		}

		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static bool GetKeyDown(KeyCode key) { return key != KeyCode.None && key == keyDown; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}
}
