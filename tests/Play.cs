/*
 * What the tests share: the example builds the levels and runs the commands, as for a player, and
 * the console is read back. The engine's state is shared, so the tests run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected Play()
	{
		Console.SetOut(output);
		Application.hasQuit = false;
		Engine.sceneBuilder = Program.Build;
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected static void Load(string level)
	{
		Engine.LoadLevel(level);
	}

	protected static void Run(params string[] lines)
	{
		foreach (string line in lines)
		{
			Program.Run(line);
		}
	}

	protected int Printed(string line)
	{
		return output.ToString().Split(Environment.NewLine).Count(l => l == line);
	}

	protected static bool Shows(string content)
	{
		return GUI.drawn.Any(d => d.content == content);
	}
}
