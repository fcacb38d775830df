using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's side of the start program: registers the two scene builders, loads the menu, and
/// turns each command line into taps, drags and frames of the engine stand-in.
/// </summary>
public static class Host {

	public static void Start () {
		Engine.Scenes[0] = MenuScene.Build;
		Engine.Scenes[1] = GameScene.Build;
		Engine.Load(0);
		Engine.Frame();
	}

	public static void Command (string line) {
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 2 && words[0] == "tap")
			Tap(words[1]);
		else if (words.Length == 3 && words[0] == "tap" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x) && float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
			Engine.Tap(new Vector2(x, y));
		else if (words.Length == 3 && words[0] == "swipe")
			Swipe(words[1], words[2]);
		else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
			Engine.Run(seconds);
		else if (words.Length == 1 && words[0] == "show")
			Show();
		else if (words.Length > 0)
			Console.WriteLine("unknown command: " + line.Trim());
	}

	/// <summary>Taps the first live object of that name that is on the screen, at its place.</summary>
	public static void Tap (string name) {
		if (OnScreen(name, out var point))
			Engine.Tap(point);
	}

	/// <summary>Drags one touch from the first object's place to the second's.</summary>
	public static void Swipe (string from, string to) {
		if (OnScreen(from, out var a) && OnScreen(to, out var b))
			Engine.Drag(a, b, 10);
	}

	static bool OnScreen (string name, out Vector2 point) {
		point = default(Vector2);
		var named = Engine.Live().Where(g => g.name == name).ToList();
		foreach (var g in named) {
			var p = Camera.main.WorldToScreenPoint(g.transform.position);
			if (p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height) {
				point = new Vector2(p.x, p.y);
				return true;
			}
		}
		Console.WriteLine(named.Count == 0 ? "no object named " + name : name + " is off screen");
		return false;
	}

	/// <summary>The scene, its skybox, and each object with a renderer on: place, texture, text, and
	/// where they are not 1 or white, its size on screen, its text's colour and its animator's speed.</summary>
	public static void Show () {
		Console.WriteLine("scene " + Engine.Scene + ", skybox " + (RenderSettings.skybox?.name ?? "none"));
		foreach (var g in Engine.Live()) {
			var seen = g.GetComponent<Renderer>();
			if (seen == null || !seen.enabled)
				continue;
			var texture = (seen as SpriteRenderer)?.sprite?.name ?? seen.sharedMaterial?.mainTexture?.name;
			var words = g.GetComponent<TextMesh>();
			var text = words?.text;
			var size = Vector3.one;
			for (var t = g.transform; t != null; t = t.parent)
				size = Vector3.Scale(size, t.localScale);
			var colour = words?.color ?? new Color(1, 1, 1);
			var speed = g.GetComponent<Animator>()?.speed ?? 1f;
			Console.WriteLine("  " + g.name + " " + g.transform.position + (texture == null ? "" : " " + texture) + (text == null ? "" : " \"" + text.Replace("\n", " / ") + "\"")
				+ (size.Equals(Vector3.one) ? "" : " size " + size)
				+ (colour.Equals(new Color(1, 1, 1)) ? "" : " colour " + new Vector3(colour.r, colour.g, colour.b))
				+ (speed == 1f ? "" : " speed " + speed.ToString(CultureInfo.InvariantCulture)));
		}
	}
}
