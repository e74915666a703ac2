/*
 * The engine's stand-in: its frame, and what the host hands it (the scene builder, clicks, presses,
 * held keys and triggers).
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		// Builds the objects of the level of that name; the host hands it in.
		public static Action<string> sceneBuilder;
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly HashSet<string> held = new HashSet<string>();
		internal static Vector3? press;
		static GameObject clicked;

		// The objects of the current scene go, and the host builds the new one.
		public static void LoadLevel(string name)
		{
			objects.Clear();
			Application.loadedLevelName = name;
			Application.levelAsked = false;
			sceneBuilder?.Invoke(name);
		}

		// In the next frame mouse 0 is pressed on this object.
		public static void Click(GameObject target)
		{
			clicked = target;
		}

		// In the next frame mouse 0 is pressed at this point of the screen.
		public static void Press(float x, float y)
		{
			press = new Vector3(x, y, 0);
		}

		// The collider of the object other enters the trigger on target.
		public static void Trigger(GameObject target, GameObject other)
		{
			Collider collider = other.components.OfType<Collider>().FirstOrDefault();
			if (collider != null)
			{
				target.Call("OnTriggerEnter", collider);
			}
		}

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds;
			Time.time += seconds;
			bool mouse = (clicked != null || press != null) && held.Add("mouse 0");
			foreach (Component component in Active())
			{
				if (!component.started)
				{
					component.started = true;
					component.Call("Start", null);
				}
			}
			clicked?.Call("OnMouseDown", null);
			foreach (Component component in Active())
			{
				component.Call("Update", null);
			}
			// OnGUI runs for each event, a Layout before each: MouseUp in a frame with a press, then Repaint.
			foreach (EventType type in press != null ? new[] { EventType.MouseUp, EventType.Repaint } : new[] { EventType.Repaint })
			{
				OnGUI(EventType.Layout);
				GUI.drawn = new List<Drawn>();
				OnGUI(type);
			}
			clicked = null;
			press = null;
			if (mouse)
			{
				held.Remove("mouse 0");
			}
			if (Application.levelAsked)
			{
				LoadLevel(Application.loadedLevelName);
			}
		}

		static void OnGUI(EventType type)
		{
			Event.current = new Event { type = type };
			foreach (Component component in Active())
			{
				component.Call("OnGUI", null);
			}
		}

		static IEnumerable<Component> Active()
		{
			return objects.Where(o => o.activeSelf).SelectMany(o => o.components).ToList();
		}
	}
}
