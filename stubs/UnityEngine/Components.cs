// Stand-in for the 3D game engine (not the engine itself): the plain components and assets that
// the scripts set and read. Nothing is drawn or heard; the start program prints what is shown.
using System;

namespace UnityEngine {

	public class Texture : Object { }
	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class Material : Object {
		public Texture mainTexture;
		public Material () { }
		public Material (Material source) { name = source.name; mainTexture = source.mainTexture; }
	}

	public class Renderer : Component {
		public bool enabled = true;
		Material shared;
		[NonSerialized] bool own;

		public Material sharedMaterial { get { return shared; } }

		// A renderer's material is its own: the first read copies the one it was given.
		public Material material {
			get {
				if (!own) {
					shared = shared == null ? new Material() : new Material(shared);
					own = true;
				}
				return shared;
			}
			set { shared = value; own = false; }
		}
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class TextMesh : Component {
		public string text = "";
		public Color color = new Color(1, 1, 1);
	}

	public class Animator : Behaviour {
		public float speed = 1f;
	}

	// Plays its clip by itself, as the engine's default does: once when its object first runs
	// (unless it has played already), and again whenever it is enabled.
	public class AudioSource : Behaviour {
		public AudioClip clip;
		[NonSerialized] internal bool played;
		public void Play () { played = true; Sound(clip); }
		public void PlayOneShot (AudioClip sound) { Sound(sound); }

		void Sound (AudioClip sound) {
			if (enabled && sound != null && Engine.Live(gameObject))
				Debug.Log("sound " + sound.name + " (" + gameObject.name + ")");
		}
	}

	public class ParticleSystem : Component {
		public float duration = 1f;
		[NonSerialized] readonly double born = Engine.Now;
		public bool IsAlive () { return Engine.Now - born < duration; }
	}

	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public float mass = 1f;
		public bool useGravity = true;
		public void AddForce (float x, float y, float z) { velocity += new Vector3(x, y, z) * (Time.fixedDeltaTime / mass); }
	}

	public struct ContactPoint {
		public Collider otherCollider;
	}

	public class Collision {
		public ContactPoint[] contacts;
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5f;

		public static Camera main {
			get {
				foreach (var g in Engine.Live())
					if (g.GetComponent<Camera>() is Camera c && c.enabled)
						return c;
				return null;
			}
		}

		float HalfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

		// Orthographic, looking along its forward: screen x, y go along its right and up, z is the depth.
		public Vector3 ScreenToWorldPoint (Vector3 p) {
			var r = transform.rotation;
			return transform.position
				+ r * Vector3.right * ((p.x / Screen.width - 0.5f) * 2f * HalfWidth)
				+ r * Vector3.up * ((p.y / Screen.height - 0.5f) * 2f * orthographicSize)
				+ r * Vector3.forward * p.z;
		}

		public Vector3 WorldToScreenPoint (Vector3 p) {
			var r = transform.rotation;
			var d = p - transform.position;
			return new Vector3(
				(Vector3.Dot(d, r * Vector3.right) / (2f * HalfWidth) + 0.5f) * Screen.width,
				(Vector3.Dot(d, r * Vector3.up) / (2f * orthographicSize) + 0.5f) * Screen.height,
				Vector3.Dot(d, r * Vector3.forward));
		}

		public Ray ScreenPointToRay (Vector3 p) {
			return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0f)), transform.rotation * Vector3.forward);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute {
		public HeaderAttribute (string header) { }
	}
}
