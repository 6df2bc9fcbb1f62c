// Stand-in for the Unity engine, not the engine: the value types and the Mathf functions the
// scripts use.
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

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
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

		// Degrees, turned round z first, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			double hx = x * Math.PI / 360, hy = y * Math.PI / 360, hz = z * Math.PI / 360;
			double cx = Math.Cos(hx), sx = Math.Sin(hx), cy = Math.Cos(hy), sy = Math.Sin(hy), cz = Math.Cos(hz), sz = Math.Sin(hz);
			return new Quaternion((float)(cy * sx * cz + sy * cx * sz), (float)(sy * cx * cz - cy * sx * sz),
				(float)(cy * cx * sz - sy * sx * cz), (float)(cy * cx * cz + sy * sx * sz));
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			// v + w t + q x t, where t = 2 (q x v)
			float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3(v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz,
				v.z + q.w * tz + q.x * ty - q.y * tx);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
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

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0, 1);
		}

		// Goes the shorter way round the circle.
		public static float LerpAngle(float a, float b, float t)
		{
			var delta = Repeat(b - a, 360);
			if (delta > 180)
				delta -= 360;
			return a + delta * Math.Clamp(t, 0, 1);
		}

		// Runs from 0 up to length and back down, over and over.
		public static float PingPong(float t, float length)
		{
			return length - Math.Abs(Repeat(t, length * 2) - length);
		}

		/// <summary>
		/// Unity's Mathf.Repeat is public and clamps its result to 0..length; this one is private
		/// and returns t - Floor(t / length) * length unclamped.
		/// </summary>
		static float Repeat(float t, float length)
		{
			return t - (float)Math.Floor(t / length) * length;
		}
	}
}
