/*
 * Models a mesh edge that joins two vertices and records the triangles that use it. Its length and
 * direction are computed from the vertex coordinates on every call. IsSharp compares the facing of
 * the first two triangles to decide whether the edge forms a crease or a boundary. The text key
 * built by ToString and GetHash does not depend on which endpoint is Vertex1, because the
 * endpoints are put in coordinate order first.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.Geometry
{
	//-------------------------------------------------
	public class WeEdge
	{
		private WeVertex _vert1;
		private WeVertex _vert2;
		private bool _flag;

		public WeVertex Vertex1
		{
			get { return _vert1; }
			set { _vert1 = value; }
		}

		public WeVertex Vertex2
		{
			get { return _vert2; }
			set { _vert2 = value; }
		}

		/// <summary>
		/// The average of the two endpoint positions (a lerp at 0.5), computed fresh on each read.
		/// </summary>
		public XcVector3 MidPoint
		{
			get { return XcVector3.Lerp(
				  new XcVector3(_vert1.X, _vert1.Y, _vert1.Z)
				, new XcVector3(_vert2.X, _vert2.Y, _vert2.Z),
				0.5f);
			}
		}

		private List<WeTriangle> _triangles = new List<WeTriangle>();
		public List<WeTriangle> Triangles
		{
			get { return _triangles; }
		}

		public bool Flag
		{
			get { return _flag; }
			set { _flag = value; }
		}

		//-----------------------------------
		public WeEdge()
		{
		}

		//-----------------------------------
		public float GetLength()
		{
			return GetDirection().Length;
		}

		//-----------------------------------
		public bool IsSharp()
		{
			// With zero or one triangle the edge is a boundary and counts as sharp. Otherwise only
			// the first two triangles are compared, and a facing mismatch larger than the triangle
			// tolerance makes it sharp.
			if (_triangles.Count > 1 && _triangles[0].DirectionMatches(_triangles[1]) == true)
			{
				return false;
			}

			return true;
		}

		//-----------------------------------
		public XcVector3 GetDirection()
		{
			return this._vert2.GetVector() - this._vert1.GetVector();
		}

		//----------------------------------------------
		public bool DirectionMatches(WeEdge other)
		{
			// Both directions are normalized so that length is ignored. Accepting an opposite
			// direction makes A-B and B-A count as parallel.
			XcVector3 thisDir = GetDirection();
			thisDir.Normalize();
			XcVector3 otherDir = other.GetDirection();
			otherDir.Normalize();

			if (GeomUtils.VectorEquals(thisDir, otherDir) || GeomUtils.VectorIsOpposite(thisDir, otherDir))
			{
				return true;
			}

			return false;
		}

		//-------------------------------------------
		public string GetHash()
		{
			return this.ToString();
		}

		// The face hash function can take a substitute vertex hash for the hash of vert1 & or vert2.
		//  by this method, a shared edge can have x/y/z vertices swapped around, allowing the faces
		//  that share those vertices to determine if they can be smoothed together.
		//-------------------------------------------
		public string GetHash(string vert1, string vert2)
		{
			return this.ToString(vert1, vert2);
		}

		//-----------------------------------
		public override string ToString()
		{
			// Orders the endpoints by X, then Y, then Z, so both orientations give the same key.
			// For example, (1,0,0)-(0,0,0) and (0,0,0)-(1,0,0) both give
			// "0.00:0.00:0.00-1.00:0.00:0.00".
			if (_vert1.X < _vert2.X)
			{
				return _vert1.GetHash() + "-" + _vert2.GetHash();
			}

			if (_vert1.X > _vert2.X)
			{
				return _vert2.GetHash() + "-" + _vert1.GetHash();
			}

			if (_vert1.X == _vert2.X && _vert1.Y < _vert2.Y)
			{
				return _vert1.GetHash() + "-" + _vert2.GetHash();
			}

			if (_vert1.X == _vert2.X && _vert1.Y > _vert2.Y)
			{
				return _vert2.GetHash() + "-" + _vert1.GetHash();
			}

			if (_vert1.X == _vert2.X && _vert1.Y == _vert2.Y && _vert1.Z < _vert2.Z)
			{
				return _vert1.GetHash() + "-" + _vert2.GetHash();
			}

			if (_vert1.X == _vert2.X && _vert1.Y == _vert2.Y && _vert1.Z > _vert2.Z)
			{
				return _vert2.GetHash() + "-" + _vert1.GetHash();
			}

			// Reached only when all three coordinates are equal, so both orders give the same
			// text.
			return _vert1.GetHash() + "-" + _vert2.GetHash();
		}

		//-----------------------------------
		public string ToString(string vert1, string vert2)
		{
			// The order is decided by the real coordinates, while the caller's strings are what
			// get joined.
			if (_vert1.X < _vert2.X)
			{
				return vert1 + "-" + vert2;
			}

			if (_vert1.X > _vert2.X)
			{
				return vert2 + "-" + vert1;
			}

			if (_vert1.X == _vert2.X && _vert1.Y < _vert2.Y)
			{
				return vert1 + "-" + vert2;
			}

			if (_vert1.X == _vert2.X && _vert1.Y > _vert2.Y)
			{
				return vert2 + "-" + vert1;
			}

			if (_vert1.X == _vert2.X && _vert1.Y == _vert2.Y && _vert1.Z < _vert2.Z)
			{
				return vert1 + "-" + vert2;
			}

			if (_vert1.X == _vert2.X && _vert1.Y == _vert2.Y && _vert1.Z > _vert2.Z)
			{
				return vert2 + "-" + vert1;
			}

			return vert1 + "-" + vert2;
		}
	}
}
