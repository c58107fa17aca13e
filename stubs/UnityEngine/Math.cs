// Stands in for the Unity engine's vector and quaternion math: a plain stand-in, not the engine.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => this * (1 / magnitude);
		/// <summary>
		/// Here any index other than 0 or 1 gives z, where Unity throws IndexOutOfRangeException
		/// for an index outside 0 to 2.
		/// </summary>
		public float this[int index] => index == 0 ? x : index == 1 ? y : z;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 Cross(Vector3 a, Vector3 b) =>
			new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
	}

	/// <summary>Euler angles in degrees, turned about z, then x, then y, as the engine does.</summary>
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

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		public static Quaternion Euler(float x, float y, float z) => Turn(0, 1, 0, y) * Turn(1, 0, 0, x) * Turn(0, 0, 1, z);

		static Quaternion Turn(float axisX, float axisY, float axisZ, float degrees)
		{
			float half = degrees * Mathf.Deg2Rad / 2, sin = (float)Math.Sin(half);
			return new Quaternion(axisX * sin, axisY * sin, axisZ * sin, (float)Math.Cos(half));
		}

		public static Quaternion LookRotation(Vector3 forward) => forward.magnitude == 0 ? identity
			: Euler(Degrees(Math.Asin(-forward.y / forward.magnitude)), Degrees(Math.Atan2(forward.x, forward.z)), 0);

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp(t, 0, 1);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w, sign = dot < 0 ? -1 : 1;
			double angle = Math.Acos(Math.Min(1, dot * sign));
			float wa = 1 - t, wb = t;
			if (angle > 1e-4)
			{
				wa = (float)(Math.Sin((1 - t) * angle) / Math.Sin(angle));
				wb = (float)(Math.Sin(t * angle) / Math.Sin(angle));
			}
			wb *= sign;
			return new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var axis = new Vector3(q.x, q.y, q.z);
			var t = Vector3.Cross(axis, v) * 2;
			return v + t * q.w + Vector3.Cross(axis, t);
		}

		/// <summary>Each angle from 0 to 360.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				Vector3 f = this * Vector3.forward, right = this * new Vector3(1, 0, 0), up = this * Vector3.up;
				return new Vector3(Angle(Math.Asin(Mathf.Clamp(-f.y, -1, 1))), Angle(Math.Atan2(f.x, f.z)),
					Angle(Math.Atan2(right.y, up.y)));
			}
		}

		static float Angle(double radians) => (Degrees(radians) + 360) % 360;

		static float Degrees(double radians) => (float)(radians * 180 / Math.PI);
	}

	/// <summary>Only translation, rotation and scale, the matrices that TRS makes.</summary>
	public struct Matrix4x4
	{
		Vector3 translation, scale;
		Quaternion rotation;

		public static Matrix4x4 identity => TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) =>
			new Matrix4x4 { translation = pos, rotation = q, scale = s };

		public Vector3 MultiplyPoint(Vector3 point) =>
			translation + rotation * new Vector3(point.x * scale.x, point.y * scale.y, point.z * scale.z);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

		public override string ToString() => $"({x:0}, {y:0}, {width:0}x{height:0})";
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
		public const float Deg2Rad = (float)(Math.PI / 180);

		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}
}
