// Stand-in for the Unity engine: vectors, Mathf, Random and Time.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 back => new Vector3(0, 0, -1);
		public static Vector3 left => new Vector3(-1, 0, 0);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public struct Quaternion {
		/// <summary>
		/// This Quaternion carries no components, so identity is just an empty value; Unity's
		/// identity is the no-rotation quaternion (0, 0, 0, 1).
		/// </summary>
		public static Quaternion identity => new Quaternion();
	}

	public static class Mathf {
		public static float Repeat(float t, float length) {
			return Math.Clamp(t - MathF.Floor(t / length) * length, 0, length);
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		// The int form leaves the max out; the float form takes it in.
		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Time {
		public static float time => (float)Engine.time;
		public static float deltaTime => Engine.deltaTime;
	}
}
