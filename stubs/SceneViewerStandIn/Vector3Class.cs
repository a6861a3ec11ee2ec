// Stand-in for the native scene control's Vector3 and Color objects (creatable with new).
using System;
using System.Runtime.InteropServices;
using ZalroFenViewer;

namespace SceneViewerStandIn
{
	/// <summary>
	/// A point or direction in scene coordinates.
	/// </summary>
	[ComVisible(true), Guid("7FAC83D2-9828-42F0-8286-96C8C535A855"), ClassInterface(ClassInterfaceType.None)]
	public class Vector3Class : IVector3, Vector3
	{
		private float _x, _y, _z;

		/// <summary>
		/// The zero vector.
		/// </summary>
		public Vector3Class()
		{
		}

		internal Vector3Class(float x, float y, float z)
		{
			Set(x, y, z);
		}

		/// <summary>
		/// A copy of any vector, a stand-in one or one reached through COM.
		/// </summary>
		internal static Vector3Class Copy(IVector3 v)
		{
			return new Vector3Class(v.X, v.Y, v.Z);
		}

		/// <summary>
		/// The point a fraction t of the way from a to b.
		/// </summary>
		internal static Vector3Class Lerp(Vector3Class a, Vector3Class b, float t)
		{
			return new Vector3Class(a._x + (b._x - a._x) * t, a._y + (b._y - a._y) * t, a._z + (b._z - a._z) * t);
		}

		internal float Length
		{
			get { return (float)Math.Sqrt(_x * _x + _y * _y + _z * _z); }
		}

		internal Vector3Class Times(float f)
		{
			return new Vector3Class(_x * f, _y * f, _z * f);
		}

		/// <summary>X component.</summary>
		public float X
		{
			get { return _x; }
		}

		/// <summary>Y component.</summary>
		public float Y
		{
			get { return _y; }
		}

		/// <summary>Z component.</summary>
		public float Z
		{
			get { return _z; }
		}

		/// <summary>Sets all three components.</summary>
		public void Set(float X, float Y, float Z)
		{
			_x = X;
			_y = Y;
			_z = Z;
		}

		/// <summary>Gets all three components.</summary>
		public void Query(out float X, out float Y, out float Z)
		{
			X = _x;
			Y = _y;
			Z = _z;
		}

		/// <summary>Scales the vector to length 1 (the zero vector stays).</summary>
		public void Normalize()
		{
			float length = Length;
			if (length > 0)
				Set(_x / length, _y / length, _z / length);
		}

		/// <summary>A new vector with the same components.</summary>
		public Vector3 Clone()
		{
			return new Vector3Class(_x, _y, _z);
		}

		/// <summary>A new vector: this plus v.</summary>
		public Vector3 Add(Vector3 v)
		{
			return new Vector3Class(_x + v.X, _y + v.Y, _z + v.Z);
		}

		/// <summary>A new vector: this minus v.</summary>
		public Vector3 Subtract(Vector3 v)
		{
			return new Vector3Class(_x - v.X, _y - v.Y, _z - v.Z);
		}
	}

	/// <summary>
	/// An RGB colour.
	/// </summary>
	[ComVisible(true), Guid("7249E7DD-00C6-4BF0-8380-B2C3213DBBB9"), ClassInterface(ClassInterfaceType.None)]
	public class ColorClass : IColor
	{
		private byte _r, _g, _b;

		/// <summary>Red.</summary>
		public byte R
		{
			get { return _r; }
		}

		/// <summary>Green.</summary>
		public byte G
		{
			get { return _g; }
		}

		/// <summary>Blue.</summary>
		public byte B
		{
			get { return _b; }
		}

		/// <summary>Sets an opaque colour.</summary>
		public void SetRGB(byte R, byte G, byte B)
		{
			_r = R;
			_g = G;
			_b = B;
		}

		/// <summary>Sets a colour; IColor tells no alpha, so it is not kept.</summary>
		public void SetRGBA(byte R, byte G, byte B, byte A)
		{
			SetRGB(R, G, B);
		}
	}
}
