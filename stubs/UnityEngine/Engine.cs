// Stand-in for the 3D game engine (not the engine itself): the host side and the frame loop.
// The start program and the tests register scene builders, load scenes, run frames and tap the
// screen through this class; the game's scripts never call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		public const float Step = 0.02f;

		/// <summary>The builder of each scene, by index (0: menu, 1: game).</summary>
		public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
		public static int Scene { get; private set; } = -1;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invoke> invokes = new List<Invoke>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Object> doomed = new List<Object>();
		static int frame;
		internal static double levelStart;
		internal static bool building;
		internal static int pendingScene = -1;

		internal static double Now { get { return frame * (double)Step; } }

		internal class Invoke { public MonoBehaviour owner; public string method; public double at; public float rate; }
		class Routine { public MonoBehaviour owner; public IEnumerator body; public double at; public int after; }

		/// <summary>Marks a GameObject (and what hangs under it) as a prefab: no messages, not found or hit.</summary>
		public static GameObject Prefab (GameObject g) {
			g.prefab = true;
			return g;
		}

		/// <summary>The live objects of the scene: not prefabs, not destroyed, active.</summary>
		public static IEnumerable<GameObject> Live () { return objects.Where(Live).ToList(); }

		internal static bool Live (GameObject g) { return !g.destroyed && !g.IsPrefab && g.activeInHierarchy; }

		internal static IEnumerable<Collider> Colliders () {
			return Live().SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled);
		}

		/// <summary>Destroys every object of the scene but those kept across loads, then builds scene n.</summary>
		public static void Load (int n) {
			pendingScene = -1;
			foreach (var g in objects.Where(g => !g.transform.Root().gameObject.keep).ToList())
				Destroy(g);
			Flush();
			levelStart = Now;
			building = true;
			Scenes[n]();
			building = false;
			Scene = n;
			foreach (var g in objects.ToList())
				if (Live(g))
					foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
						if (!b.awoken)
							Wake(b, false);
			Console.WriteLine("scene " + n + " loaded");
		}

		/// <summary>Destroys everything, kept objects included: a fresh start for a test.</summary>
		public static void Reset () {
			foreach (var g in objects.ToList())
				Destroy(g);
			Flush();
			invokes.Clear();
			routines.Clear();
			Input.current = new Touch[0];
			Scene = pendingScene = -1;
		}

		public static void Run (float seconds) {
			for (int i = (int)Math.Round(seconds / Step); i > 0; i--)
				Frame();
		}

		public static void Frame () {
			frame++;
			Starts();
			Each("FixedUpdate");
			Physics.Step();
			if (Input.GetMouseButtonDown(0) && Camera.main is Camera cam && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out var hit))
				foreach (var b in hit.collider.gameObject.components.OfType<MonoBehaviour>().ToList())
					Call(b, "OnMouseDown");
			Starts();
			Each("Update");
			foreach (var i in invokes.ToList()) {
				if (i.owner.destroyed)
					invokes.Remove(i);
				else if (i.at <= Now + 1e-6 && Live(i.owner.gameObject) && invokes.Contains(i)) {
					i.at += i.rate;
					Call(i.owner, i.method);
				}
			}
			foreach (var r in routines.ToList())
				if (r.owner.destroyed)
					routines.Remove(r);
				else if (r.owner.enabled && Live(r.owner.gameObject) && frame >= r.after && Now >= r.at - 1e-6)
					Resume(r);
			Flush();
			if (pendingScene >= 0)
				Load(pendingScene);
		}

		/// <summary>One touch at a screen point: it begins this frame and ends the next.</summary>
		public static void Tap (Vector2 point) {
			Touching(point, TouchPhase.Began);
			Touching(point, TouchPhase.Ended);
		}

		/// <summary>One touch dragged from a to b over the given number of frames.</summary>
		public static void Drag (Vector2 a, Vector2 b, int frames) {
			for (int i = 0; i < frames; i++) {
				var p = Vector3.Lerp(a, b, i / (float)(frames - 1));
				Touching(new Vector2(p.x, p.y), i == 0 ? TouchPhase.Began : i == frames - 1 ? TouchPhase.Ended : TouchPhase.Moved);
			}
		}

		static void Touching (Vector2 point, TouchPhase phase) {
			Input.current = new[] { new Touch { position = point, phase = phase } };
			Frame();
			Input.current = new Touch[0];
		}

		static void Starts () {
			var live = Live();
			foreach (var g in live)
				foreach (var a in g.components.OfType<AudioSource>().Where(a => !a.played && a.enabled))
					a.Play();
			foreach (var g in live)
				foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
					if (b.awoken && !b.started && b.enabled && !g.dying) {
						b.started = true;
						Call(b, "Start");
					}
		}

		static void Each (string message) {
			foreach (var g in Live())
				foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
					if (b.started && b.enabled && !b.destroyed && Live(g))
						Call(b, message);
		}

		internal static void Wake (MonoBehaviour b, bool again) {
			if (!b.awoken) {
				b.awoken = true;
				Call(b, "Awake");
			}
			else if (!again)
				return;
			if (b.enabled && !b.destroyed)
				Call(b, "OnEnable");
		}

		// An object turned on wakes what has not woken yet; turned off, its enabled scripts get OnDisable.
		internal static void Activate (GameObject g, bool on) {
			if (building || g.IsPrefab || g.destroyed)
				return;
			foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
				if (on)
					Wake(b, true);
				else if (b.awoken && b.enabled)
					Call(b, "OnDisable");
			foreach (var child in g.transform.children.ToList())
				if (child.gameObject.active)
					Activate(child.gameObject, on);
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) {
			var r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Resume(r);
		}

		static void Resume (Routine r) {
			bool more;
			try {
				more = r.body.MoveNext();
			}
			catch (Exception e) {
				Debug.LogError(e);
				more = false;
			}
			if (!more) {
				routines.Remove(r);
				return;
			}
			r.after = frame + 1;
			r.at = r.body.Current is WaitForSeconds w ? Now + w.seconds : 0;
		}

		internal static void Destroy (Object o) {
			if (o && !o.dying && !(o is Transform)) {
				o.dying = true;
				if (o is Component c && c.gameObject.destroyed)
					return;
				doomed.Add(o);
			}
		}

		// The end of the frame: what was destroyed gets OnDisable, then OnDestroy, and is gone.
		static void Flush () {
			while (doomed.Count > 0) {
				var o = doomed[0];
				doomed.RemoveAt(0);
				if (o.destroyed)
					continue;
				if (o is GameObject g) {
					var all = Tree(g).ToList();
					bool live = Live(g);
					foreach (var b in all.SelectMany(x => x.components.OfType<MonoBehaviour>()).ToList())
						if (live && b.awoken && b.enabled && b.gameObject.activeInHierarchy)
							Call(b, "OnDisable");
					foreach (var b in all.SelectMany(x => x.components.OfType<MonoBehaviour>()).ToList())
						if (b.awoken)
							Call(b, "OnDestroy");
					g.transform.parent = null;
					foreach (var x in all) {
						x.destroyed = true;
						x.components.ForEach(c => c.destroyed = true);
						objects.Remove(x);
					}
				}
				else if (o is Component c) {
					if (c is MonoBehaviour b && b.awoken) {
						if (b.enabled && Live(b.gameObject))
							Call(b, "OnDisable");
						Call(b, "OnDestroy");
					}
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
		}

		static IEnumerable<GameObject> Tree (GameObject g) {
			return new[] { g }.Concat(g.transform.children.SelectMany(c => Tree(c.gameObject)));
		}

		// A copy of the object with its children and components; references into the copied
		// hierarchy point to the copy's own parts, others are kept.
		internal static GameObject Clone (GameObject original) {
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			var root = Copy(original, null, map);
			root.name = original.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is Component)
					CopyFields(pair.Key, pair.Value, map);
			if (!building && root.activeInHierarchy)
				foreach (var g in Tree(root).Where(x => x.activeInHierarchy).ToList())
					foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
						Wake(b, false);
			return root;
		}

		static GameObject Copy (GameObject g, Transform parent, Dictionary<Object, Object> map) {
			var copy = new GameObject(g.name) { layer = g.layer, active = g.active };
			copy.transform.parent = parent;
			map[g] = copy;
			map[g.transform] = copy.transform;
			foreach (var c in g.components.Where(c => !(c is Transform)))
				map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType()));
			foreach (var child in g.transform.children)
				Copy(child.gameObject, copy.transform, map);
			return copy;
		}

		// As the engine's serializer: public fields, and the engine's own state.
		static void CopyFields (Object from, Object to, Dictionary<Object, Object> map) {
			for (var t = from.GetType(); t != typeof(Object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsNotSerialized && (f.IsPublic || t.Namespace == "UnityEngine"))
						f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap (object value, Dictionary<Object, Object> map) {
			if (value is Object o && map.TryGetValue(o, out var mapped))
				return mapped;
			if (value is Array array) {
				var copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			return value;
		}

		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		internal static MethodInfo Find (Type type, string name, int parameters) {
			if (!methods.TryGetValue((type, name, parameters), out var m)) {
				for (var t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == parameters);
				methods[(type, name, parameters)] = m;
			}
			return m;
		}

		// Calls a message by name; an exception is logged and the frame goes on, as in the engine.
		internal static bool Call (MonoBehaviour b, string name, params object[] args) {
			var m = Find(b.GetType(), name, args.Length);
			if (m == null || b.destroyed)
				return m != null;
			try {
				m.Invoke(b, args);
			}
			catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException);
			}
			return true;
		}
	}
}
