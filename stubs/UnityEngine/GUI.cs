/*
 * The engine's stand-in: the immediate-mode GUI. Nothing is rendered; each call of the current
 * frame's Repaint is kept in the list of what was drawn, for the host and the tests to read.
 */
using System.Collections.Generic;

namespace UnityEngine
{
	public record Drawn(string kind, Rect position, string content, string style);

	// The GUI event that OnGUI is called for.
	public class Event
	{
		public static Event current;
		public EventType type;
	}

	public enum EventType { MouseUp, Repaint, Layout }

	public static class GUI
	{
		public static GUISkin skin;
		public static Color backgroundColor;
		public static List<Drawn> drawn = new List<Drawn>();

		public static void Label(Rect position, string text, string style)
		{
			drawn.Add(new Drawn("Label", position, text, style));
		}

		public static void Label(Rect position, Texture image)
		{
			drawn.Add(new Drawn("Label", position, image?.name, null));
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			drawn.Add(new Drawn("DrawTexture", position, image?.name, null));
		}

		// True in the MouseUp event of the frame in which the host pressed mouse 0 inside the button.
		public static bool Button(Rect position, Texture image)
		{
			drawn.Add(new Drawn("Button", position, image?.name, null));
			Vector3? press = Engine.press;
			return Event.current.type == EventType.MouseUp && press != null && press.Value.x >= position.x && press.Value.x < position.x + position.width
				&& press.Value.y >= position.y && press.Value.y < position.y + position.height;
		}
	}
}
