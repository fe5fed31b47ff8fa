// Stand-in for the Unity engine's vector and quaternion math (namespace UnityEngine), handed on
// to System.Numerics.
using Num = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public override string ToString() => $"({x:F2}, {y:F2})";
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		internal Vector3(Num.Vector3 v) : this(v.X, v.Y, v.Z) { }
		internal Num.Vector3 N => new Num.Vector3(x, y, z);

		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.N + b.N);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.N - b.N);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.N);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.N * d);
		public static Vector3 operator *(float d, Vector3 a) => new Vector3(a.N * d);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new Vector3(Num.Vector3.Lerp(a.N, b.N, Mathf.Clamp(t, 0, 1)));
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		internal Quaternion(Num.Quaternion q) { x = q.X; y = q.Y; z = q.Z; w = q.W; }
		internal Num.Quaternion N => new Num.Quaternion(x, y, z, w);

		public static Quaternion identity => new Quaternion(Num.Quaternion.Identity);
		/// <summary>
		/// A zero axis gives NaN components here, because System.Numerics normalizes by dividing by
		/// the length; Unity returns the identity rotation for a zero axis.
		/// </summary>
		public static Quaternion AngleAxis(float angle, Vector3 axis) =>
			new Quaternion(Num.Quaternion.CreateFromAxisAngle(Num.Vector3.Normalize(axis.N), angle * Mathf.Deg2Rad));
		// Unity turns about z, then x, then y: the roll, pitch, yaw order of System.Numerics.
		public static Quaternion Euler(float x, float y, float z) =>
			new Quaternion(Num.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(Num.Quaternion.Slerp(a.N, b.N, Mathf.Clamp(t, 0, 1)));
		public static Quaternion Inverse(Quaternion q) => new Quaternion(Num.Quaternion.Inverse(q.N));
		// Local z turns to forward and local y toward up.
		public static Quaternion LookRotation(Vector3 forward)
		{
			if (forward.N.LengthSquared() == 0) return identity;
			return new Quaternion(Num.Quaternion.CreateFromRotationMatrix(Num.Matrix4x4.CreateWorld(Num.Vector3.Zero, -forward.N, Num.Vector3.UnitY)));
		}
		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.N * b.N);
		public static Vector3 operator *(Quaternion q, Vector3 v) => new Vector3(Num.Vector3.Transform(v.N, q.N));
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(System.Math.PI / 180);
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
		public static float SmoothStep(float from, float to, float t)
		{
			t = Clamp(t, 0, 1);
			t = -2f * t * t * t + 3f * t * t;
			return to * t + from * (1f - t);
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();
		public static int Range(int min, int max) => source.Next(min, max);
	}
}
