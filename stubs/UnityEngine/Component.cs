/*
 * The engine's stand-in: the components that scripts and colliders are made of.
 */
using System;
using System.Reflection;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
		internal bool started;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		// Calls the method where this component has it; an exception is printed, as the engine does.
		internal bool Call(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
			{
				return false;
			}
			try
			{
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (Exception e)
			{
				Exception error = e.InnerException ?? e;
				Console.WriteLine(error.GetType().Name + ": " + error.Message);
			}
			return true;
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Collider : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 eulerAngles;

		public void Rotate(Vector3 eulers)
		{
			eulerAngles = new Vector3(eulerAngles.x + eulers.x, eulerAngles.y + eulers.y, eulerAngles.z + eulers.z);
		}
	}
}
