// Stand-in for the Unity engine's value types and frame state: Vector3, Mathf, Color, Time, Input
// (set by the host) and a main camera that maps one pixel to one world unit.
using System;

namespace UnityEngine
{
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

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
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

	public static class Mathf
	{
		public static float Round(float f)
		{
			return (float)Math.Round(f);
		}

		public static float Repeat(float t, float length)
		{
			return t - (float)Math.Floor(t / length) * length;
		}

		// Turns the short way round: the difference is taken in -180..180 before it is scaled.
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = Repeat(b - a, 360);
			if (delta > 180)
				delta -= 360;
			return a + delta * Math.Clamp(t, 0, 1);
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public class Camera : Component
	{
		public static Camera main = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}
}
