// Stand-in of the Unity engine's value types and static helpers: Vector2, Vector3, Quaternion,
// Color, Mathf, Random, Debug and Application's log event, and Time.
using System;

namespace UnityEngine
{
	[Serializable]
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString()
		{
			return string.Format("({0}, {1})", x, y);
		}
	}

	[Serializable]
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

		/// <summary>
		/// A Vector2 widens with z set to 0.
		/// </summary>
		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}

		public override string ToString()
		{
			return string.Format("({0}, {1}, {2})", x, y, z);
		}
	}

	[Serializable]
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

		public static Quaternion identity
		{
			get { return new Quaternion(0f, 0f, 0f, 1f); }
		}
	}

	[Serializable]
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green { get { return new Color(0f, 1f, 0f); } }
		public static Color red { get { return new Color(1f, 0f, 0f); } }
		public static Color white { get { return new Color(1f, 1f, 1f); } }
	}

	public static class Mathf
	{
		public static int Min(int a, int b) { return Math.Min(a, b); }
		public static int Max(int a, int b) { return Math.Max(a, b); }
		public static float Abs(float f) { return Math.Abs(f); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }

		/// <summary>
		/// A value ending in .5 goes to the even number.
		/// </summary>
		public static int RoundToInt(float f) { return (int)Math.Round(f); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// The upper bound is excluded.
		/// </summary>
		public static int Range(int minInclusive, int maxExclusive)
		{
			return maxExclusive <= minInclusive ? minInclusive : random.Next(minInclusive, maxExclusive);
		}
	}

	public enum LogType
	{
		Error,
		Warning,
	}

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		/// <summary>
		/// Receives every message that Debug logs.
		/// </summary>
		public static event LogCallback logMessageReceived;

		internal static void Log(object message, LogType type)
		{
			Console.Error.WriteLine(type + ": " + message);
			LogCallback handler = logMessageReceived;
			if (handler != null)
			{
				handler(Convert.ToString(message), string.Empty, type);
			}
		}
	}

	public static class Debug
	{
		public static void LogWarning(object message) { Application.Log(message, LogType.Warning); }
		public static void LogError(object message) { Application.Log(message, LogType.Error); }
	}
}

namespace UnityEngine
{
	/// <summary>
	/// The length of the current frame in seconds; the host sets it before it runs a frame.
	/// </summary>
	public static class Time
	{
		public static float deltaTime { get; set; }
	}
}
