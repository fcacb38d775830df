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
	protected static string Texture (string name) { return Find(name).GetComponent<Renderer>().sharedMaterial.mainTexture.name; }

	/// <summary>The menu, then a tap on PlayClassic or PlayTime: the game's first frame has run.</summary>
	protected static void StartGame (string button) {
		Host.Start();
		Host.Tap(button);
	}

	/// <summary>Removes the game's spawner, so that only the test's own dwarfs walk; its prefabs stay at hand.</summary>
	protected static Spawner Quiet () {
		var spawner = Find("Spawner").GetComponent<Spawner>();
		UnityEngine.Object.Destroy(spawner.gameObject);
		Engine.Frame();
		return spawner;
	}

	/// <summary>A dwarf from one of the scene's prefabs, on the ground at (x, z).</summary>
	protected static GameObject Dwarf (GameObject prefab, float x, float z) {
		var dwarf = UnityEngine.Object.Instantiate(prefab);
		dwarf.transform.position = new Vector3(x, dwarf.transform.position.y, z);
		Engine.Frame();
		return dwarf;
	}

	/// <summary>Three dwarfs reach the target at once: the third life goes.</summary>
	protected static void LoseAllLives (Spawner spawner) {
		for (int i = 0; i < 3; i++)
			UnityEngine.Object.Instantiate(spawner.krasnalprefab).transform.position = new Vector3(2 * i - 2, 0, -1.95f);
		Engine.Frame();
	}
}
