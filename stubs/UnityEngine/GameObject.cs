/*
 * The engine's stand-in: an object of the loaded scene, holding its components and passing
 * messages to them by method name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Components sit in a list and get their methods called by name; unlike Unity, AddComponent
	/// here runs no Awake and SetActive calls no OnEnable or OnDisable.
	/// </summary>
	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		public void SendMessage(string methodName, object value)
		{
			if (!Call(methodName, value))
			{
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal bool Call(string methodName, object value)
		{
			bool found = false;
			foreach (Component component in components.ToList())
			{
				found |= component.Call(methodName, value);
			}
			return found;
		}
	}
}
