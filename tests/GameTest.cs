using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh from its first level through the example's levels and commands,
/// with PlayerPrefs in a file of its own, and reads what the game prints.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	readonly string prefs = Path.GetTempFileName();

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		Console.SetOut(output);
		Levels.Register();
		Engine.Start(Levels.First);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(prefs);
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Commands.Run(command);
	}

	/// <summary>From the launch to a started round, with the dog at x = -5.</summary>
	protected static void StartRound()
	{
		Run("frames 3", "click GameStartButton", "frames 1", "click START_BUTTON", "frames 1");
	}

	protected void Forget() { output.GetStringBuilder().Clear(); }

	protected int Printed(string text) { return Regex.Matches(output.ToString(), Regex.Escape(text)).Count; }

	protected static GameObject Any(string name) { return Engine.objects.First(o => o.name == name); }

	protected static bool Active(string name) { return GameObject.Find(name); }

	protected static float X(string name) { return Any(name).transform.position.x; }

	protected static GameLogic Logic { get { return Any("GameLogic").GetComponent<GameLogic>(); } }

	protected static bool Playing(string name) { return Any(name).audio.isPlaying; }
}
