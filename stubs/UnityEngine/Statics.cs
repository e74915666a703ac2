/*
 * The engine's stand-in: the console, the screen, time, input and the application.
 */
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static ScreenOrientation orientation;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Input
	{
		public static bool GetKey(string name)
		{
			return Engine.held.Contains(name);
		}
	}

	public static class Application
	{
		// The level loaded last, or asked for in this frame and loaded at its end.
		public static string loadedLevelName;
		public static string openedURL;
		public static bool hasQuit;
		internal static bool levelAsked;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			levelAsked = true;
		}

		// There is no browser here: the address is printed and kept.
		public static void OpenURL(string url)
		{
			openedURL = url;
			Console.WriteLine("Opening " + url);
		}

		public static void Quit()
		{
			hasQuit = true;
			Console.WriteLine("The game quits");
		}
	}
}
