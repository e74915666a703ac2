/*
 * The example does the engine's part: it builds each level's objects, runs frames of 0.25 s and
 * hands the scripts the clicks, messages and triggers that a player types, one command a line.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	const float frame = 0.25f;
	static string shown;

	public static void Main(string[] args)
	{
		Engine.sceneBuilder = Build;
		Engine.LoadLevel(args.Length > 0 ? args[0] : "Menu");
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null)
		{
			Run(line);
		}
	}

	// Builds a level: the menu, or a race (Scene_1 to Scene_11, or ScoreBoard for the base race).
	public static void Build(string level)
	{
		Console.WriteLine("Level " + level);
		if (level == "Menu")
		{
			Place<GUI_Menu>("Title");
			Place<Car1_Rotate>("Car");
			for (int n = 1; n <= 11; n++)
			{
				Place<mousedown>("Scene_" + n).SceneName = "Scene_" + n;
			}
			Place<Menu>("Menu");
			Place<Admob_Button>("AdButton").admob = AdMob();
			return;
		}
		Type board = level == "ScoreBoard" || level.StartsWith("Scene_") ? typeof(ScoreBoard).Assembly.GetType(level.Replace("Scene_", "ScoreBoard_")) : null;
		if (board == null)
		{
			Console.WriteLine("There is no level " + level);
			return;
		}
		Component scoreBoard = Blank((Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(board).Invoke(new GameObject("ScoreBoard"), null));
		GameObject admob = AdMob();
		board.GetField("admob1")?.SetValue(scoreBoard, admob);
		Place<check>("Checkpoint");
		new GameObject("Player") { tag = "Player" }.AddComponent<Collider>();
		new GameObject("AI").AddComponent<Collider>();
		time timer = Place<time>("Timer");
		timer.useTimer = true;
		timer.countdownTime = 60;
	}

	static T Place<T>(string name) where T : Component, new()
	{
		return Blank(new GameObject(name).AddComponent<T>());
	}

	// Every Texture field gets a blank placeholder named after the field.
	static T Blank<T>(T component)
	{
		foreach (var field in component.GetType().GetFields().Where(f => f.FieldType == typeof(Texture)))
		{
			field.SetValue(component, new Texture(field.Name));
		}
		return component;
	}

	static GameObject AdMob()
	{
		return new GameObject("AdMob").AddComponent<AdmobInterstitial>().gameObject;
	}

	// Runs one command: wait SECONDS, click NAME, send OBJECT MESSAGE [VALUE], enter OBJECT COLLIDER or show OBJECT.
	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		GameObject target = words.Length > 1 ? Engine.objects.FirstOrDefault(o => o.name == words[1]) : null;
		GameObject other = words.Length == 3 ? Engine.objects.FirstOrDefault(o => o.name == words[2]) : null;
		Drawn button = words.Length == 2 ? GUI.drawn.LastOrDefault(d => d.kind == "Button" && d.content == words[1]) : null;
		float seconds;
		if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
		{
			for (int n = (int)Math.Ceiling(seconds / frame); n > 0 && !Application.hasQuit; n--)
			{
				Engine.Frame(frame);
				Show();
			}
		}
		else if (words.Length == 2 && words[0] == "click" && target != null)
		{
			Engine.Click(target);
		}
		else if (words.Length == 2 && words[0] == "click" && button != null)
		{
			Engine.Press(button.position.x + button.position.width / 2, button.position.y + button.position.height / 2);
		}
		else if (words.Length > 1 && "click send enter show".Split(' ').Contains(words[0]) && target == null)
		{
			Console.WriteLine("There is no " + words[1]);
		}
		else if ((words.Length == 3 || words.Length == 4) && words[0] == "send")
		{
			target.SendMessage(words[2], words.Length == 4 ? Value(words[3]) : null);
		}
		else if (words.Length == 3 && words[0] == "enter" && other == null)
		{
			Console.WriteLine("There is no " + words[2]);
		}
		else if (words.Length == 3 && words[0] == "enter")
		{
			Engine.Trigger(target, other);
		}
		else if (words.Length == 2 && words[0] == "show")
		{
			Console.WriteLine(target.name + (target.activeSelf ? " is active" : " is inactive") + ", euler angles " + target.transform.eulerAngles);
		}
		else
		{
			Console.WriteLine("Cannot read: " + line);
		}
	}

	static object Value(string word)
	{
		int number;
		bool flag;
		if (int.TryParse(word, out number))
		{
			return number;
		}
		if (bool.TryParse(word, out flag))
		{
			return flag;
		}
		return word;
	}

	// Prints what the GUI drew in the last frame, where it differs from what was printed last.
	static void Show()
	{
		string now = string.Join(" | ", GUI.drawn.Select(d => d.kind == "Button" ? "[" + d.content + "]" : d.style == null ? d.content : d.content + " (" + d.style + ")"));
		if (now != shown)
		{
			Console.WriteLine("GUI: " + now);
		}
		shown = now;
	}
}
