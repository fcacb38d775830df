using System;
using UnityEngine;

/// <summary>
/// Helpers for building the scenes in code: plain objects at a place, and placeholder textures,
/// materials, sprites and clips named after what they stand for.
/// </summary>
static class Build {

	/// <summary>An object at (x, y, z) from its parent's place.</summary>
	public static GameObject Make (string name, float x, float y, float z = 0f, GameObject parent = null) {
		var g = new GameObject(name);
		var offset = new Vector3(x, y, z);
		if (parent != null) {
			g.transform.parent = parent.transform;
			offset += parent.transform.position;
		}
		g.transform.position = offset;
		return g;
	}

	public static T Add<T> (this GameObject g, Action<T> set = null) where T : Component, new() {
		var c = g.AddComponent<T>();
		set?.Invoke(c);
		return c;
	}

	/// <summary>A renderer showing a placeholder texture.</summary>
	public static GameObject Seen (this GameObject g, string texture) {
		g.AddComponent<Renderer>().material = Mat(texture);
		return g;
	}

	/// <summary>A text shown on screen.</summary>
	public static GameObject Text (this GameObject g, string text) {
		g.AddComponent<TextMesh>().text = text;
		g.AddComponent<Renderer>();
		return g;
	}

	/// <summary>A box to tap, centred on the object.</summary>
	public static GameObject Box (this GameObject g, float width, float height, float depth = 0.2f) {
		g.AddComponent<BoxCollider>().size = new Vector3(width, height, depth);
		return g;
	}

	/// <summary>Not drawn (and, with a box, not tapped) until a script turns it on.</summary>
	public static GameObject Hidden (this GameObject g) {
		g.GetComponent<Renderer>().enabled = false;
		if (g.GetComponent<Collider>() != null)
			g.GetComponent<Collider>().enabled = false;
		return g;
	}

	public static GameObject Off (this GameObject g) {
		g.SetActive(false);
		return g;
	}

	public static Texture Tex (string name) { return new Texture { name = name }; }
	public static Material Mat (string texture) { return new Material { name = texture, mainTexture = Tex(texture) }; }
	public static AudioClip Clip (string name) { return new AudioClip { name = name }; }
	public static Sprite Sprite (string name) { return new Sprite { name = name }; }

	/// <summary>A particle effect prefab with its sound, removing itself when done.</summary>
	public static GameObject Effect (string name, string sound) {
		var g = Engine.Prefab(Make(name, 0, 0).Seen(name));
		g.AddComponent<ParticleSystem>();
		g.AddComponent<AudioSource>().clip = Clip(sound);
		g.AddComponent<ParticleSelfKill>();
		return g;
	}
}
