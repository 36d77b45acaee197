// Stand-in for the Unity engine (immediate-mode GUI): draws nothing, keeps each call of the frame in a draw list and answers buttons from the input.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyle
	{
	}

	public static class GUI
	{
		/// <summary>The calls of the frame's GUI pass: what, texture name or text, rect, uv.</summary>
		public static List<string> drawList = new List<string>();
		static bool buttonAnswered;

		internal static void BeginFrame()
		{
			drawList = new List<string>();
			buttonAnswered = false;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			drawList.Add("texture " + Name(image) + " " + position);
		}

		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords, bool alphaBlend)
		{
			drawList.Add("texture " + Name(image) + " " + position + " uv " + texCoords);
		}

		public static void Label(Rect position, Texture image)
		{
			drawList.Add("label " + Name(image) + " " + position);
		}

		public static bool Button(Rect position, string text)
		{
			return Answer(position, "\"" + text + "\"");
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Button(position, text);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Answer(position, Name(image));
		}

		/// <summary>True on the frame of release when press and release lie inside, for the first such button only.</summary>
		static bool Answer(Rect position, string what)
		{
			drawList.Add("button " + what + " " + position);
			Vector2 release = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			if (buttonAnswered || !Input.GetMouseButtonUp(0) || !position.Contains(Input.pressPosition) || !position.Contains(release))
			{
				return false;
			}
			buttonAnswered = true;
			return true;
		}

		static string Name(Texture image)
		{
			return image == null ? "none" : image.name;
		}
	}
}
