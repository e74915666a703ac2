/*
 * The engine's stand-in: the plain values and assets that the scripts use.
 */
using System;

namespace UnityEngine
{
	/// <summary>
	/// Vector3 prints its plain float values here, while Unity's ToString rounds each part to a
	/// fixed number of decimals.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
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
	}

	public struct Color
	{
		public static Color clear
		{
			get { return new Color(); }
		}
	}

	public class Texture
	{
		public string name;

		public Texture(string name)
		{
			this.name = name;
		}
	}

	public class GUISkin
	{
	}

	public enum ScreenOrientation
	{
		Portrait,
		LandscapeLeft
	}

	public static class Mathf
	{
		public static int CeilToInt(float f)
		{
			return (int)Math.Ceiling(f);
		}
	}
}
