/*
 * Represents one mesh triangle that links three vertices and three edges. It offers neighbour
 * lookup through shared edges, area, facing direction, bounding extents and ray hit testing.
 * Neighbours are found by looking in each edge's Triangles list for an entry other than this one.
 * The facing direction and both extents are cached. Setting Transform clears only the transformed
 * extents. Hit testing uses the untransformed vertex positions, and the copy helpers turn the
 * triangle into a plain XcTriangle.
 */
using System;

namespace DravoVia.Geometry
{
	public class WeTriangle : XcGeometry
	{
		private WeEdge _edge1;
		private WeEdge _edge2;
		private WeEdge _edge3;

		private WeVertex _vert1;
		private WeVertex _vert2;
		private WeVertex _vert3;

		private bool _flag = false;

		private XcExtents _realExtents;
		private XcExtents _transformedExtents;

		/// <summary>
		/// The facing is cached on first use and is not recomputed if the vertices move later.
		/// </summary>
		private XcVector3 _facing = new();
		private bool _hasFacing = false;

		private uint _index;

		public eShadingMode _shadingMode = eShadingMode.Shaded;

		//--------------------------------------------
		public uint Index
		{
			get
			{
				return _index;
			}
			set
			{
				_index = value;
			}
		}

		public WeEdge Edge1
		{
			get
			{
				return _edge1;
			}
			set
			{
				_edge1 = value;
			}
		}

		public WeEdge Edge2
		{
			get
			{
				return _edge2;
			}
			set
			{
				_edge2 = value;
			}
		}

		public WeEdge Edge3
		{
			get
			{
				return _edge3;
			}
			set
			{
				_edge3 = value;
			}
		}

		public WeVertex Vertex1
		{
			get
			{
				return _vert1;
			}
			set
			{
				_vert1 = value;
			}
		}

		public WeVertex Vertex2
		{
			get
			{
				return _vert2;
			}
			set
			{
				_vert2 = value;
			}
		}

		public WeVertex Vertex3
		{
			get
			{
				return _vert3;
			}
			set
			{
				_vert3 = value;
			}
		}

		/// <summary>
		/// Returns null when no other triangle uses that edge, that is, at a mesh boundary.
		/// </summary>
		public WeTriangle Edge1Triangle
		{
			get => GetSharedTriangle(_edge1);
		}

		public WeTriangle Edge2Triangle
		{
			get => GetSharedTriangle(_edge2);
		}

		public WeTriangle Edge3Triangle
		{
			get => GetSharedTriangle(_edge3);
		}

		public bool Flag
		{
			get
			{
				return _flag;
			}
			set
			{
				_flag = value;
			}
		}

		public eShadingMode ShadingMode
		{
			get { return _shadingMode; }
			set { _shadingMode = value; }
		}

		public override XcMatrix Transform
		{
			get
			{
				return base.Transform;
			}
			set
			{
				base.Transform = value;
				// Forces the next GetExtents(true) to rebuild using the new matrix.
				_transformedExtents = null;
			}
		}

		//--------------------------
		public WeTriangle()
		{
		}

		//------------------------
		private WeTriangle GetSharedTriangle(WeEdge e)
		{
			// Returns the first other triangle found. If an edge is shared by more than two
			// triangles, the rest are ignored.
			foreach (WeTriangle tri in e.Triangles)
			{
				if (tri != this)
				{
					return tri;
				}
			}

			return null;
		}

		//---------------------------------------------------------
		public override XcExtents GetExtents(bool useTransform = true)
		{
			if (useTransform == true)
			{
				if (_transformedExtents == null)
				{
					CreateTransformedExtents();
				}

				return _transformedExtents;
			}
			else
			{
				if (_realExtents == null)
				{
					CreateExtents();
				}

				return _realExtents;
			}
		}

		//------------------------
		public void CreateExtents()
		{
			// If any vertex is unset, the cache stays null and GetExtents rebuilds on every call.
			if (_vert1 == null || _vert2 == null || _vert3 == null)
			{
				_realExtents = null;
				return;
			}

			_realExtents = new XcExtents();
			_realExtents.AddPoint(_vert1.GetVector());
			_realExtents.AddPoint(_vert2.GetVector());
			_realExtents.AddPoint(_vert3.GetVector());
		}

		//------------------------
		public void CreateTransformedExtents()
		{
			if (_vert1 == null || _vert2 == null || _vert3 == null)
			{
				_transformedExtents = null;
				return;
			}

			_transformedExtents = new XcExtents();

			XcVector3 v1 = XcVector3.TransformPosition(_vert1.GetVector(), this.Transform);
			XcVector3 v2 = XcVector3.TransformPosition(_vert2.GetVector(), this.Transform);
			XcVector3 v3 = XcVector3.TransformPosition(_vert3.GetVector(), this.Transform);

			_transformedExtents.AddPoint(v1);
			_transformedExtents.AddPoint(v2);
			_transformedExtents.AddPoint(v3);
		}

		//--------------------------------------------------
		public XcVector3 GetNormal()
		{
			// Uses the same cross product (v2-v1)x(v3-v1) as GetFacingDirection but is computed
			// each time. The winding order of the vertices decides which side it points to.
			XcVector3 vec1 = _vert2.GetVector() - _vert1.GetVector();
			XcVector3 vec2 = _vert3.GetVector() - _vert1.GetVector();

			XcVector3 normal = XcVector3.Cross(vec1, vec2);
			normal.Normalize();

			return normal;
		}

		//----------------------
		public float GetArea()
		{
			// Half the length of the cross product of two edge directions. For directions (2,0,0)
			// and (0,3,0), the cross has length 6, giving an area of 3. Any two edges give the
			// same result whatever their orientation.
			XcVector3 cross = XcVector3.Cross(_edge1.GetDirection(), _edge2.GetDirection());

			return cross.Length / 2f;
		}

		//--------------------------------------
		public XcVector3 GetFacingDirection()
		{
			// Computed once and then reused, so callers such as DirectionMatches avoid repeated
			// cross products.
			if (_hasFacing == false)
			{
				XcVector3 vec1 = _vert2.GetVector() - _vert1.GetVector();
				XcVector3 vec2 = _vert3.GetVector() - _vert1.GetVector();

				_facing = XcVector3.Cross(vec1, vec2);
				_facing.Normalize();

				_hasFacing = true;
			}

			return _facing;
		}

		//-----------------------------------------------------
		public bool DirectionMatches(WeTriangle otherTri)
		{
			XcVector3 ourDir = this.GetFacingDirection();
			XcVector3 otherDir = otherTri.GetFacingDirection();

			// Unlike the edge version, an opposite facing does not match. Only nearly equal unit
			// normals count, within the 0.05 tolerance.
			if (GeomUtils.VectorEquals(ourDir, otherDir, 0.05f))
			{
				return true;
			}

			return false;
		}

		//----------------------
		public bool IsValid()
		{
			if (Vertex1.IsValid() == false || Vertex2.IsValid() == false || Vertex3.IsValid() == false)
			{
				return false;
			}

			return true;
		}

		public XcTriangle GetTriangleCopy()
		{
			return new()
			{
				Vertex1 = this.Vertex1.GetVector(),
				Vertex2 = this.Vertex2.GetVector(),
				Vertex3 = this.Vertex3.GetVector()
			};
		}

		public XcTriangle GetTransformedTriangle(XcMatrix transform)
		{
			return new()
			{
				Vertex1 = XcVector3.TransformPosition(this.Vertex1.GetVector(), transform),
				Vertex2 = XcVector3.TransformPosition(this.Vertex2.GetVector(), transform),
				Vertex3 = XcVector3.TransformPosition(this.Vertex3.GetVector(), transform)
			};
		}

		//--------------------------------
		public override HitInfo HitTest(int x, int y, XcRay ray, ITransformUtils transformUtils)
		{
			HitInfo result = null;

			//Calculating static stuff.
			if (this.IsValid() == false)
			{
				return result;
			}

			XcVector3 v0 = this.Vertex1.GetVector();
			XcVector3 v1 = this.Vertex2.GetVector();
			XcVector3 v2 = this.Vertex3.GetVector();

			float hitDistance = 0;

			// On a hit, hitDistance is the distance along the ray, so the hit point is origin plus
			// direction scaled by that distance.
			if (GeomUtils.RayTriangleIntersect(ray, new XcTriangle(v0, v1, v2), ref hitDistance) == true)
			{
				result = new HitInfo();
				result.Geometry = this;
				result.HitPoint = ray.Origin + ray.Direction * hitDistance;
				result.Distance = hitDistance;
			}

			return result;
		}
	}
}
