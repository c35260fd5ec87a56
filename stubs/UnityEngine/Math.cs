// A plain stand-in for the Unity engine's math types. Vector3 and Quaternion hand their math on to
// System.Numerics; Rect is a screen rect with its origin at the top left, as the GUI uses it.
using System;
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine
{
	/// <summary>
	/// Holds the vector, rotation and rect values the scripts use, passes distance, subtraction,
	/// slerp and look rotation on to System.Numerics, and formats the values for the recorded frame
	/// lines.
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

		Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z)
		{
		}

		internal N.Vector3 numerics { get { return new N.Vector3(x, y, z); } }

		public static float Distance(Vector3 a, Vector3 b)
		{
			return N.Vector3.Distance(a.numerics, b.numerics);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.numerics - b.numerics);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		Quaternion(N.Quaternion q)
		{
			x = q.X;
			y = q.Y;
			z = q.Z;
			w = q.W;
		}

		N.Quaternion numerics { get { return new N.Quaternion(x, y, z, w); } }

		public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return new Quaternion(N.Quaternion.Slerp(a.numerics, b.numerics, Math.Clamp(t, 0f, 1f)));
		}

		// The rotation that turns +Z toward forward with +Y kept up, as in Unity.
		public static Quaternion LookRotation(Vector3 forward)
		{
			N.Vector3 front = N.Vector3.Normalize(forward.numerics);
			N.Vector3 right = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, front));
			N.Vector3 up = N.Vector3.Cross(front, right);
			return new Quaternion(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(
				right.X, right.Y, right.Z, 0,
				up.X, up.Y, up.Z, 0,
				front.X, front.Y, front.Z, 0,
				0, 0, 0, 1)));
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", x, y, z, w);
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

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			// Prints bare x, y, width and height, unlike Unity's Rect, which prints labelled
			// fields in parentheses.
			return string.Format(CultureInfo.InvariantCulture, "{0:0.#} {1:0.#} {2:0.#} {3:0.#}", x, y, width, height);
		}
	}

	public static class Mathf
	{
		public static int FloorToInt(float f)
		{
			return (int)Math.Floor(f);
		}
	}
}
