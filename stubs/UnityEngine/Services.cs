// Stand-in for the 3D game engine (not the engine itself): time, screen, input, raycasts, saved
// settings, scene loading and the log, fed by the frame loop of Engine.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class Time {
		/// <summary>
		/// Both steps share one fixed length here; in the engine deltaTime follows the real frame
		/// time.
		/// </summary>
		public static float deltaTime { get { return Engine.Step; } }
		public static float fixedDeltaTime { get { return Engine.Step; } }
		public static float timeSinceLevelLoad { get { return (float)(Engine.Now - Engine.levelStart); } }
	}

	public static class Screen {
		/// <summary>
		/// A fixed 1280 by 720 screen, while the engine reports the real display size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		internal static Touch[] current = new Touch[0];
		public static Touch[] touches { get { return current.ToArray(); } }
		public static int touchCount { get { return current.Length; } }
		public static Touch GetTouch (int index) { return current[index]; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && current.Any(t => t.phase == TouchPhase.Began); }
		public static Vector3 mousePosition { get { return current.Length > 0 ? current[0].position : Vector3.zero; } }
	}

	public static class Physics {
		// The nearest enabled box of an active object along the ray; boxes are axis-aligned and scaled.
		public static bool Raycast (Ray ray, out RaycastHit hit) {
			hit = new RaycastHit { distance = float.MaxValue };
			foreach (var box in Engine.Colliders().OfType<BoxCollider>()) {
				Bounds(box, out var min, out var max);
				// A ray starting inside a box hits it at distance 0 here; the engine does not
				// detect colliders that contain the ray's origin.
				float near = 0f, far = float.MaxValue;
				for (int axis = 0; axis < 3; axis++) {
					float o = Get(ray.origin, axis), d = Get(ray.direction, axis);
					if (Math.Abs(d) < 1e-6f) {
						if (o < Get(min, axis) || o > Get(max, axis))
							far = -1f;
						continue;
					}
					float t1 = (Get(min, axis) - o) / d, t2 = (Get(max, axis) - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near < hit.distance)
					hit = new RaycastHit { collider = box, distance = near };
			}
			return hit.collider != null;
		}

		static float Get (Vector3 v, int axis) { return axis == 0 ? v.x : axis == 1 ? v.y : v.z; }

		internal static void Bounds (Collider c, out Vector3 min, out Vector3 max) {
			var box = (BoxCollider)c;
			var scale = c.transform.localScale;
			var center = c.transform.position + Vector3.Scale(box.center, scale);
			var size = Vector3.Scale(box.size, scale);
			var half = new Vector3(Math.Abs(size.x), Math.Abs(size.y), Math.Abs(size.z)) * 0.5f;
			min = center - half;
			max = center + half;
		}

		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		// After each FixedUpdate: bodies fall and move, and pairs that start to overlap get their messages.
		internal static void Step () {
			var colliders = Engine.Colliders().ToList();
			foreach (var body in Engine.Live().Select(g => g.GetComponent<Rigidbody>()).Where(b => b != null && !b.dying)) {
				if (body.useGravity)
					body.velocity += new Vector3(0f, -9.81f * Engine.Step, 0f);
				body.transform.position += body.velocity * Engine.Step;
			}
			var moving = colliders.Select(c => c.GetComponent<Rigidbody>() != null).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (!moving[i] && !moving[j] || !Overlap(a, b))
						continue;
					now.Add((a, b));
					// Only the start of an overlap sends messages; the engine also sends stay and
					// exit messages.
					if (!touching.Contains((a, b)))
						Touch(a, b);
				}
			touching = now;
		}

		static bool Overlap (Collider a, Collider b) {
			Bounds(a, out var amin, out var amax);
			Bounds(b, out var bmin, out var bmax);
			return amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y && amin.z < bmax.z && bmin.z < amax.z;
		}

		static void Touch (Collider a, Collider b) {
			bool trigger = a.isTrigger || b.isTrigger;
			foreach (var (self, other) in new[] { (a, b), (b, a) })
				foreach (var script in self.gameObject.components.OfType<MonoBehaviour>().ToList())
					if (trigger)
						Engine.Call(script, "OnTriggerEnter", other);
					else
						Engine.Call(script, "OnCollisionEnter", new Collision { contacts = new[] { new ContactPoint { otherCollider = other } } });
		}
	}

	// Saved as "key<TAB>value" lines in a small text file, so values survive a restart.
	public static class PlayerPrefs {
		static string file = "playerprefs.txt";
		static Dictionary<string, int> values;

		// Host side: where the values are kept (the tests use a file of their own).
		public static string File { get { return file; } set { file = value; values = null; } }

		static Dictionary<string, int> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, int>();
					if (System.IO.File.Exists(file))
						foreach (var line in System.IO.File.ReadAllLines(file)) {
							int tab = line.LastIndexOf('\t');
							if (tab > 0 && int.TryParse(line.Substring(tab + 1), out int value))
								values[line.Substring(0, tab)] = value;
						}
				}
				return values;
			}
		}

		public static int GetInt (string key) { return GetInt(key, 0); }
		public static int GetInt (string key, int defaultValue) { return Values.TryGetValue(key, out int value) ? value : defaultValue; }

		public static void SetInt (string key, int value) {
			Values[key] = value;
			// Every SetInt rewrites the file at once, whereas the engine saves on quit or on
			// PlayerPrefs.Save.
			System.IO.File.WriteAllLines(file, values.Select(p => p.Key + "\t" + p.Value));
		}
	}

	public static class RenderSettings {
		public static Material skybox;
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
		internal static void LogError (object message) { Console.WriteLine("Error: " + message); }
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		// Takes effect at the end of the frame.
		public static void LoadScene (int sceneBuildIndex) { Engine.pendingScene = sceneBuildIndex; }
	}
}
