// Stand-in for the Unity engine (not Unity's code): the vector, rotation and number helpers that the
// game's scripts call, with Unity's conventions (y up, z forward, angles in degrees).
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : new Vector3(); } }

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		static Quaternion Axis(float degrees, float ax, float ay, float az)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		/// <summary>Rotates about z, then x, then y, as Unity orders Euler angles.</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(y, 0, 1, 0) * Axis(x, 1, 0, 0) * Axis(z, 0, 0, 1);
		}

		/// <summary>The rotation whose forward is the given direction, with y kept up (no roll).</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			Vector3 f = forward.normalized;
			const double degrees = 180 / Math.PI;
			return Euler((float)(-Math.Asin(f.y) * degrees), (float)(Math.Atan2(f.x, f.z) * degrees), 0);
		}

		/// <summary>Turns from a toward b by the fraction t (clamped to [0, 1]) along the shorter arc.</summary>
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0) { dot = -dot; b = new Quaternion(-b.x, -b.y, -b.z, -b.w); }
			float wa = 1 - t, wb = t;
			if (dot < 0.9995f)
			{
				double theta = Math.Acos(dot), sin = Math.Sin(theta);
				wa = (float)(Math.Sin((1 - t) * theta) / sin);
				wb = (float)(Math.Sin(t * theta) / sin);
			}
			var q = new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
			float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2;
			return v + t * q.w + Vector3.Cross(u, t);
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static float Clamp01(float value) { return Clamp(value, 0, 1); }

		/// <summary>
		/// Moves current toward target as a critically damped spring (omega = 2 / smoothTime) over
		/// one frame of Time.deltaTime, keeping the speed in velocity.
		/// </summary>
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
		{
			// Unity's SmoothDamp also floors smoothTime at 0.0001, approximates the exponential
			// with a polynomial and stops at the target instead of passing it; this version does
			// none of these.
			float omega = 2f / smoothTime, dt = Time.deltaTime;
			float offset = current - target;
			float drift = (currentVelocity + omega * offset) * dt;
			float decay = (float)Math.Exp(-omega * dt);
			currentVelocity = (currentVelocity - omega * drift) * decay;
			return target + (offset + drift) * decay;
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		/// <summary>
		/// max itself is never returned, since NextDouble stays below 1, whereas Unity's float
		/// Range can return max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)source.NextDouble() * (max - min); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", x, y, width, height);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color cyan { get { return new Color(0, 1, 1, 1); } }
		public static Color magenta { get { return new Color(1, 0, 1, 1); } }
	}
}
