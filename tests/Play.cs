using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep game state in static fields: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh start for each test, through the start program's own host: saved settings in a file of
/// the tests' own, the engine emptied, random numbers seeded, and the log captured.
/// </summary>
public abstract class Play : IDisposable {
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Play () {
		var file = Path.Combine(Path.GetTempPath(), "zombie-dwarfs-tests.txt");
		File.Delete(file);
		PlayerPrefs.File = file;
		Engine.Reset();
		GameScript.ClassicMode = GameScript.TimeMode = false;
		UnityEngine.Random.InitState(1);
		Console.SetOut(log);
	}

	public void Dispose () { Console.SetOut(console); }

	protected string Log { get { return log.ToString(); } }

	protected static GameObject Find (string name) { return Engine.Live().First(g => g.name == name); }
	protected static string Text (string name) { return Find(name).GetComponent<TextMesh>().text; }
	protected static string Texture (string name) { return Find(name).GetComponent<Renderer>().material.mainTexture.name; }

	/// <summary>The menu, then a tap on PlayClassic or PlayTime: the game's first frame has run.</summary>
	protected static void StartGame (string button) {
		Host.Start();
		Host.Tap(button);
	}
}
