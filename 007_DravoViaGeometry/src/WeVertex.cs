/*
 * Holds a mesh vertex with its coordinates and the edges that meet at it. Coordinates start as
 * NaN, which makes IsValid report false until all three are set. Equality and IndexOfVertex
 * compare coordinates within a float tolerance, while GetHash uses text rounded to two decimals.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.Geometry
{
	//---------------------------------
	public class WeVertex
	{
		private uint _index;

		/// <summary>
		/// NaN marks an unset coordinate, and IsValid checks for it.
		/// </summary>
		private float _x = Single.NaN;
		private float _y = Single.NaN;
		private float _z = Single.NaN;

		private List<WeEdge> _edges = new List<WeEdge>();

		//---------------------------------
		public WeVertex()
		{

		}

		//---------------------------------
		public WeVertex(XcVector3 vec)
		{
			_x = vec.X;
			_y = vec.Y;
			_z = vec.Z;
		}

		//-------------------------
		public WeVertex(float x, float y, float z)
		{
			_x = x;
			_y = y;
			_z = z;
		}

		//-------------------------
		public uint Index
		{
			get { return _index; }
			set { _index = value; }
		}

		public float X
		{
			get { return _x; }
			set { _x = value; }
		}

		public float Y
		{
			get { return _y; }
			set { _y = value; }
		}

		public float Z
		{
			get { return _z; }
			set { _z = value; }
		}

		public List<WeEdge> Edges
		{
			get { return _edges; }
		}

		//---------------------------------------
		public bool Equals(WeVertex otherVert)
		{
			// Compares coordinates with a tolerance, not with exact equality. Two vertices can
			// match here even when their hashes differ.
			if (GeomUtils.FloatEquals(this.X, otherVert.X) == true && GeomUtils.FloatEquals(this.Y, otherVert.Y) == true && GeomUtils.FloatEquals(this.Z, otherVert.Z) == true)
			{
				return true;
			}

			return false;
		}

		//--------------------------
		public bool IsValid()
		{
			if (Single.IsNaN(_x) || Single.IsNaN(_y) || Single.IsNaN(_z))
			{
				return false;
			}

			return true;
		}

		//----------------------------------------------------
		public static int IndexOfVertex(WeVertex vert, List<WeVertex> verts)
		{
			// A linear search that returns the first tolerance match, or -1 when there is none.
			for (int i = 0; i < verts.Count; i++)
			{
				var checkVert = verts[i];
				if (vert.Equals(checkVert) == true)
				{
					return i;
				}
			}

			return -1;
		}

		//----------------------
		public XcVector3 GetVector()
		{
			return new XcVector3(this._x, this._y, this._z);
		}

		//-----------------------------
		public string GetHash()
		{
			return this.ToString();
		}

		//-----------------------------
		public override string ToString()
		{
			// Rounds to two decimals, so 1.004 and 0.996 both give "1.00". Close vertices share a
			// hash, and the decimal separator follows the current culture.
			return this.X.ToString("0.00") + ":" + this.Y.ToString("0.00") + ":" + this.Z.ToString("0.00");
		}
	}
}
