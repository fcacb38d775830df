// Stand-in for the 3D game engine (not the engine itself): vectors, rotations, colours and random
// numbers, as the scripts use them.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y) : this(x, y, 0f) { }
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public float magnitude { get { return MathF.Sqrt(Dot(this, this)); } }

		public static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 Cross (Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static Vector3 Scale (Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		public static Vector3 operator * (float f, Vector3 a) { return a * f; }

		public override string ToString () { return FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})"); }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0f); }
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		static Quaternion Axis (Vector3 axis, float degrees) {
			float half = degrees * MathF.PI / 360f;
			var v = axis * MathF.Sin(half);
			return new Quaternion(v.x, v.y, v.z, MathF.Cos(half));
		}

		static Quaternion Multiply (Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		// The engine's order: z first, then x, then y.
		public static Quaternion Euler (float x, float y, float z) {
			return Multiply(Multiply(Axis(Vector3.up, y), Axis(Vector3.right, x)), Axis(Vector3.forward, z));
		}

		/// <summary>
		/// A zero vector gives NaN angles in this stub, as the pitch divides by a zero magnitude;
		/// the engine's LookRotation logs a message and returns the identity instead.
		/// </summary>
		public static Quaternion LookRotation (Vector3 forward) {
			float yaw = MathF.Atan2(forward.x, forward.z) * 180f / MathF.PI;
			float pitch = MathF.Asin(Math.Clamp(-forward.y / forward.magnitude, -1f, 1f)) * 180f / MathF.PI;
			return Euler(pitch, yaw, 0f);
		}

		public static Quaternion Lerp (Quaternion a, Quaternion b, float t) {
			t = Math.Clamp(t, 0f, 1f);
			float sign = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1f : 1f;
			var q = new Quaternion(a.x + (sign * b.x - a.x) * t, a.y + (sign * b.y - a.y) * t, a.z + (sign * b.z - a.z) * t, a.w + (sign * b.w - a.w) * t);
			float length = MathF.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return length > 0 ? new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length) : identity;
		}

		public Vector3 eulerAngles {
			get {
				float m02 = 2 * (x * z + w * y), m12 = 2 * (y * z - w * x), m22 = 1 - 2 * (x * x + y * y);
				float m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
				return new Vector3(Degrees(MathF.Asin(Math.Clamp(-m12, -1f, 1f))), Degrees(MathF.Atan2(m02, m22)), Degrees(MathF.Atan2(m10, m11)));
			}
		}

		static float Degrees (float radians) { return (radians * 180f / MathF.PI + 360f) % 360f; }

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			var u = new Vector3(q.x, q.y, q.z);
			var t = 2f * Vector3.Cross(u, v);
			return v + q.w * t + Vector3.Cross(u, t);
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1f; }
	}

	public static class Mathf {
		public static float Min (float a, float b) { return a < b ? a : b; }
		public static float Max (float a, float b) { return a > b ? a : b; }
	}

	public static class Random {
		static System.Random source = new System.Random();

		public static void InitState (int seed) { source = new System.Random(seed); }

		// Both ends included.
		public static float Range (float min, float max) {
			return min + (max - min) * (float)(source.Next() / (double)(int.MaxValue - 1));
		}

		// The upper end excluded.
		public static int Range (int min, int max) {
			return max <= min ? min : source.Next(min, max);
		}
	}
}
