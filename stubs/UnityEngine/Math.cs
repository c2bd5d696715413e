// Stand-in for the Unity engine, which is not on these machines: vectors, rotations, rectangles,
// boxes and random numbers.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public float magnitude => MathF.Sqrt(x * x + y * y);

		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0, 1, 0);

		public static Vector3 forward => new Vector3(0, 0, 1);

		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

		/// <summary>
		/// Any axis other than 0 or 1 gives z here, unlike Unity, which throws for an index outside
		/// 0 to 2.
		/// </summary>
		public float this[int axis] => axis == 0 ? x : axis == 1 ? y : z;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 operator *(float d, Vector3 a) => a * d;

		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var way = target - current;
			var distance = way.magnitude;
			return distance <= maxDistanceDelta ? target : current + way / distance * maxDistanceDelta;
		}

		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		// A turn about y (yaw) after a turn about x (pitch), with y staying up.
		public static Quaternion LookRotation(Vector3 forward)
		{
			var length = forward.magnitude;
			if (length < 1e-6f)
			{
				return identity;
			}
			float yaw = MathF.Atan2(forward.x, forward.z) * 180 / MathF.PI, pitch = -MathF.Asin(forward.y / length) * 180 / MathF.PI;
			return Euler(pitch, yaw, 0);
		}

		// Degrees, turned about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) => Turn(y, new Vector3(0, 1, 0)) * Turn(x, new Vector3(1, 0, 0)) * Turn(z, new Vector3(0, 0, 1));

		private static Quaternion Turn(float degrees, Vector3 axis)
		{
			var half = degrees * MathF.PI / 360;
			return new Quaternion(axis.x * MathF.Sin(half), axis.y * MathF.Sin(half), axis.z * MathF.Sin(half), MathF.Cos(half));
		}

		// b's turn, then a's.
		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var axis = new Vector3(q.x, q.y, q.z);
			return v + 2 * Cross(axis, Cross(axis, v) + q.w * v);
		}

		private static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public Vector2 center => new Vector2(x + width / 2, y + height / 2);

		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public struct Bounds
	{
		public Vector3 center;

		public Vector3 extents;

		public Bounds(Vector3 center, Vector3 size)
		{
			this.center = center;
			extents = size / 2;
		}

		public Vector3 min => center - extents;

		public Vector3 max => center + extents;

		public bool Contains(Vector3 point) => Holds(point, 0) && Holds(point, 1) && Holds(point, 2);

		// Overlapping, not merely touching.
		public bool Intersects(Bounds other) => Overlaps(other, 0) && Overlaps(other, 1) && Overlaps(other, 2);

		/// <summary>
		/// Boxes whose edges meet, or overlap by 1e-4 or less, do not intersect here, unlike Unity,
		/// whose Intersects counts touching boxes as intersecting.
		/// </summary>
		internal bool Overlaps(Bounds other, int axis) => min[axis] < other.max[axis] - 1e-4f && other.min[axis] < max[axis] - 1e-4f;

		internal bool Holds(Vector3 point, int axis) => min[axis] <= point[axis] && point[axis] <= max[axis];
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Random
	{
		/// <summary>
		/// Range draws with System.Random.Next, which throws when min is greater than max, unlike
		/// Unity's Random.Range, which does not throw.
		/// </summary>
		private static readonly System.Random numbers = new System.Random();

		// An int from min up to, not including, max.
		public static int Range(int min, int max) => numbers.Next(min, max);
	}
}
