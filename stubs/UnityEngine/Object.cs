// Stand-in for the 3D game engine (not the engine itself): objects, components and behaviours,
// headless, driven by the frame loop of Engine.cs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Object {
		public string name;
		[System.NonSerialized] internal bool destroyed;
		[System.NonSerialized] internal bool dying;

		// As in the engine: a destroyed object counts as null.
		public static implicit operator bool (Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator == (Object a, Object b) { return ReferenceEquals(a, b) || (!a && !b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		/// <summary>
		/// Equals compares references only, so a destroyed object's Equals(null) is false here; the
		/// engine's Equals treats it as null, as == does.
		/// </summary>
		public override bool Equals (object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode () { return base.GetHashCode(); }

		public static void Destroy (Object o) { Engine.Destroy(o); }

		public static T Instantiate<T> (T original) where T : Object {
			// Only a GameObject can be cloned here; a component throws an invalid cast, while the
			// engine clones its object and returns the copied component.
			return (T)(Object)Engine.Clone((GameObject)(Object)original);
		}

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			var clone = Engine.Clone(original);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}

		public static void DontDestroyOnLoad (Object o) {
			var g = o as GameObject ?? ((Component)o).gameObject;
			g.transform.Root().gameObject.keep = true;
		}

		public static Object[] FindObjectsOfType (System.Type type) {
			return Engine.Live().SelectMany(g => g.components).Where(c => type.IsInstanceOfType(c)).ToArray();
		}
	}

	public sealed class GameObject : Object {
		public int layer;
		[System.NonSerialized] internal bool active = true, prefab, keep;
		[System.NonSerialized] internal readonly List<Component> components = new List<Component>();
		[System.NonSerialized] readonly Transform own;

		public GameObject (string name) {
			this.name = name;
			own = Attach(new Transform());
			Engine.objects.Add(this);
		}

		public Transform transform { get { return own; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		internal bool IsPrefab { get { return prefab || (transform.parent != null && transform.parent.gameObject.IsPrefab); } }

		public void SetActive (bool value) {
			if (active == value)
				return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy)
				Engine.Activate(this, value);
		}

		public T GetComponent<T> () {
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Inactive children are searched too, unlike the engine, which skips inactive objects by
		/// default.
		/// </summary>
		public T GetComponentInChildren<T> () {
			var mine = GetComponent<T>();
			if (mine != null)
				return mine;
			foreach (var child in transform.children) {
				var found = child.gameObject.GetComponentInChildren<T>();
				if (found != null)
					return found;
			}
			return default(T);
		}

		public T AddComponent<T> () where T : Component, new() {
			var c = Attach(new T());
			if (!Engine.building && !IsPrefab && activeInHierarchy && c is MonoBehaviour b)
				Engine.Wake(b, false);
			return c;
		}

		internal T Attach<T> (T c) where T : Component {
			c.go = this;
			components.Add(c);
			return c;
		}

		public void SendMessage (string methodName) {
			bool received = false;
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
				received |= Engine.Call(b, methodName);
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver on " + name + "!");
		}
	}

	public class Component : Object {
		[System.NonSerialized] internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public T GetComponent<T> () { return go.GetComponent<T>(); }
		public void SendMessage (string methodName) { go.SendMessage(methodName); }
	}

	public class Behaviour : Component {
		bool on = true;
		public bool enabled {
			get { return on; }
			set {
				if (on == value)
					return;
				on = value;
				if (this is MonoBehaviour b && b.awoken && Engine.Live(go))
					Engine.Call(b, value ? "OnEnable" : "OnDisable");
				// Enabling always plays here; the engine plays on enable only when playOnAwake is
				// set.
				if (this is AudioSource a && value && Engine.Live(go))
					a.Play();
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		[System.NonSerialized] internal bool awoken, started;

		public static void print (object message) { Debug.Log(message); }

		public void StartCoroutine (IEnumerator routine) { Engine.StartCoroutine(this, routine); }

		public void StartCoroutine (string methodName) {
			var m = Engine.Find(GetType(), methodName, 0);
			Engine.StartCoroutine(this, (IEnumerator)m.Invoke(this, null));
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.invokes.Add(new Engine.Invoke { owner = this, method = methodName, at = Engine.Now + time, rate = repeatRate });
		}

		public void CancelInvoke (string methodName) {
			Engine.invokes.RemoveAll(i => ReferenceEquals(i.owner, this) && i.method == methodName);
		}
	}

	public class Transform : Component, IEnumerable {
		Vector3 pos;
		Quaternion rot = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		[System.NonSerialized] Transform up;
		[System.NonSerialized] internal readonly List<Transform> children = new List<Transform>();

		// A child keeps its offset from its parent when the parent moves.
		public Vector3 position {
			get { return pos; }
			set {
				var shift = value - pos;
				pos = value;
				foreach (var child in children)
					child.position += shift;
			}
		}

		/// <summary>
		/// Setting rotation leaves children where they are, unlike the engine, which turns them
		/// around the parent.
		/// </summary>
		public Quaternion rotation { get { return rot; } set { rot = value; } }
		public Vector3 eulerAngles { get { return rot.eulerAngles; } set { rot = Quaternion.Euler(value.x, value.y, value.z); } }

		public Transform parent {
			get { return up; }
			set {
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
			}
		}

		internal Transform Root () { return up == null ? this : up.Root(); }

		public void Translate (Vector3 translation) { position += rot * translation; }
		public void Translate (float x, float y, float z) { Translate(new Vector3(x, y, z)); }

		public void LookAt (Vector3 worldPosition) {
			var forward = worldPosition - pos;
			if (forward.magnitude > 0)
				rot = Quaternion.LookRotation(forward);
		}

		public IEnumerator GetEnumerator () { return children.ToList().GetEnumerator(); }
	}
}
