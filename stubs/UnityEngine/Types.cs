// Stand-in for the UnityEngine engine (a plain replacement, no renderer, no window): the value
// types, input, preferences, resources and application calls that the game's scripts use.
using System;
using System.Collections.Generic;
using System.Globalization;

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

		public static implicit operator Vector3(Vector2 value)
		{
			return new Vector3(value.x, value.y, 0);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y);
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

		public Vector3(float x, float y) : this(x, y, 0) { }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Max(0f, Math.Min(1f, t));
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static implicit operator Vector2(Vector3 value)
		{
			return new Vector2(value.x, value.y);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	/// <summary>A rotation kept as its Euler angles.</summary>
	public struct Quaternion
	{
		Vector3 angles;

		public Vector3 eulerAngles { get { return angles; } }

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { angles = new Vector3(x, y, z) };
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random(1);

		public static void InitState(int seed)
		{
			generator = new System.Random(seed);
		}

		/// <summary>The upper bound is excluded, as for the engine's int overload.</summary>
		public static int Range(int min, int max)
		{
			return generator.Next(min, max);
		}
	}

	/// <summary>Kept while the program runs.</summary>
	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }

	/// <summary>Art is not shipped: a sprite loads as a blank placeholder named by its path.</summary>
	public static class Resources
	{
		public static T Load<T>(string path) where T : Object
		{
			return typeof(T) == typeof(Sprite) ? new Sprite { name = path } as T : null;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Log(message == null ? "Null" : message.ToString());
		}
	}

	public static class Input
	{
		/// <summary>Set by the host's pointer.</summary>
		public static Vector3 mousePosition { get; internal set; }
	}

	public sealed class Camera
	{
		public static readonly Camera main = new Camera();

		/// <summary>Screen x and y are taken as world x and y.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return new Vector3(position.x, position.y, 0);
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android,
		IPhonePlayer
	}

	public static class Application
	{
		public static RuntimePlatform platform { get { return Engine.Platform; } }

		/// <summary>Carried out at the end of the frame: the caller's method finishes first.</summary>
		public static void LoadLevel(string name)
		{
			Engine.LoadLevel(name);
		}

		/// <summary>No browser here: the address is a line on the output.</summary>
		public static void OpenURL(string url)
		{
			Engine.Log("[url] " + url);
		}
	}
}
