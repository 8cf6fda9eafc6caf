// A plain stand-in for the game engine: the value types and maths that the scripts use.
using N = System.Numerics;

namespace UnityEngine
{
	public enum Space
	{
		World,
		Self
	}

	/// <summary>
	/// Vector2 is empty here, unlike Unity's, which has x and y.
	/// </summary>
	public struct Vector2
	{
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0f, 0f, 0f);
		public static Vector3 up => new Vector3(0f, 1f, 0f);
		public static Vector3 back => new Vector3(0f, 0f, -1f);

		public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a.ToNumerics(), b.ToNumerics());

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		internal N.Vector3 ToNumerics() => new N.Vector3(x, y, z);
		internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Vector4
	{
		public float x, y, z, w;

		public Vector4(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

		public static Quaternion AngleAxis(float angle, Vector3 axis) =>
			From(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.ToNumerics()), angle * (float)System.Math.PI / 180f));

		/// <summary>Rotates about z, then x, then y, as the engine does.</summary>
		public static Quaternion Euler(float x, float y, float z) =>
			AngleAxis(y, Vector3.up) * AngleAxis(x, new Vector3(1f, 0f, 0f)) * AngleAxis(z, new Vector3(0f, 0f, 1f));

		public static Quaternion Inverse(Quaternion q) => From(N.Quaternion.Inverse(q.ToNumerics()));

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) =>
			From(N.Quaternion.Slerp(a.ToNumerics(), b.ToNumerics(), System.Math.Clamp(t, 0f, 1f)));

		/// <summary>The rotation that turns +z to forward, with +y as near to up as it can be.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			// Up is fixed at +y here. Unity's LookRotation also takes an upwards vector.
			N.Vector3 z = N.Vector3.Normalize(forward.ToNumerics());
			N.Vector3 x = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, z));
			N.Vector3 y = N.Vector3.Cross(z, x);
			N.Matrix4x4 m = new N.Matrix4x4(x.X, x.Y, x.Z, 0f, y.X, y.Y, y.Z, 0f, z.X, z.Y, z.Z, 0f, 0f, 0f, 0f, 1f);
			return From(N.Quaternion.CreateFromRotationMatrix(m));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => From(a.ToNumerics() * b.ToNumerics());
		public static Vector3 operator *(Quaternion q, Vector3 v) => Vector3.From(N.Vector3.Transform(v.ToNumerics(), q.ToNumerics()));

		private N.Quaternion ToNumerics() => new N.Quaternion(x, y, z, w);
		private static Quaternion From(N.Quaternion q) => new Quaternion(q.X, q.Y, q.Z, q.W);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Vector4 v) => new Color(v.x, v.y, v.z, v.w);
	}

	/// <summary>
	/// Rect and Matrix4x4 below hold no fields here. Unity's hold a position and size, and sixteen
	/// matrix entries.
	/// </summary>
	public struct Rect
	{
	}

	public struct Matrix4x4
	{
	}

	public static class Mathf
	{
		public static float Abs(float f) => System.Math.Abs(f);

		public static float Min(float a, float b) => System.Math.Min(a, b);

		/// <summary>1 for zero and above, else -1.</summary>
		public static float Sign(float f) => f >= 0f ? 1f : -1f;
	}

	public static class Random
	{
		private static readonly System.Random generator = new System.Random();

		/// <summary>A float from min to max, both included.</summary>
		public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);

		/// <summary>An int from min up to max, max left out.</summary>
		public static int Range(int min, int max) => generator.Next(min, max);

		public static Vector3 onUnitSphere
		{
			get
			{
				N.Vector3 v;
				do
				{
					v = new N.Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
				}
				while (v.LengthSquared() < 1e-4f || v.LengthSquared() > 1f);
				return Vector3.From(N.Vector3.Normalize(v));
			}
		}
	}
}
