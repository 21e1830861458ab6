/*
 * Represents a flat region made of triangles. It derives its boundary loops, area, perimeter,
 * bounding extents and ray hits from those triangles. Boundary loops are built lazily from the
 * sharp edges by walking from vertex to vertex and marking each visited edge with its Flag. Area,
 * perimeter and both extents are cached on first use. Only a change of Transform clears a cache,
 * and it clears only the transformed extents. GetFaceCopy turns the face into a plain XcFace with
 * copied triangles and cloned outlines.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace DravoVia.Geometry
{
	public class WeFace : XcGeometry
	{
		private List<WeTriangle> _triangles = new List<WeTriangle>();

		private List<XcLines> _polygons;

		private XcExtents _realExtents;
		private XcExtents _transformedExtents;
        /// <summary>
        /// NaN marks a value that has not been computed yet. Once computed, later changes to
        /// Triangles are not reflected.
        /// </summary>
        private float _area = float.NaN;
        private float _perimeter = float.NaN;

		public List<WeTriangle> Triangles
		{
			get => _triangles;
		}

		public List<XcLines> Polygons
		{
			get
			{
				// The first read builds and caches the outline list. A face with fewer than three
				// sharp edges caches an empty list rather than null.
				if (_polygons == null)
				{
					BuildPolygons();
				}

				return _polygons;
			}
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
				// Clearing the cache makes the next GetExtents(true) recompute with the new
				// matrix.
				_transformedExtents = null;
			}
		}

        public float Area
        {
            get
            {
                if (float.IsNaN(_area))
                {
                    _area = 0;
                    foreach (WeTriangle tri in Triangles)
                    {
                        _area += tri.GetArea();
                    }
                }

                return _area;
            }
        }

        public float Perimeter
        {
            get
            {
                // Uses the first loop, which BuildPolygons keeps as the one with the largest
                // extent. With no loops the value stays NaN and is retried on each read.
                if (float.IsNaN(_perimeter) && Polygons.Count > 0)
                {
                    _perimeter = Polygons[0].GetTotalLength();
                }

                return _perimeter;
            }
        }

		public WeFace()
		{
		}

		//------------------------
		private void BuildPolygons()
		{
			// The walk below uses Flag to mark visited edges, so the flags are reset before it
			// starts.
			List<WeEdge> sharpEdges = GeomUtils.GetSharpEdges(_triangles);
			GeomUtils.ResetMeshFlags(_triangles);

			_polygons = new List<XcLines>();
			//nothing to do if we don't have enough multi-direction edges to form a triangle. Return
			if (sharpEdges.Count < 3)
			{
				return;
			}

			//can start out testing out any edge
			foreach (WeEdge sharpEdge in sharpEdges)
			{
				if (sharpEdge.Flag == false)
				{
					// Each edge left unflagged by an earlier walk starts a new loop from its
					// Vertex1.
					XcLines line = new(BuildPolygonFromEdge(sharpEdge, sharpEdge.Vertex1, sharpEdges));
					line.LineWidthMultiplier = 2;
					line.IsDashed = false;
					// A new loop goes to index 0 only when its extent distance beats the current
					// first loop. Index 0 therefore always holds the largest loop, and the rest
					// stay in the order they were found.
					if (_polygons.Count > 0)
					{
						float existingExtents = _polygons[0].GetExtents(false).GetDistance();
						if (line.GetExtents(false).GetDistance() > existingExtents)
						{
							_polygons.Insert(0, line);
						}
						else
						{
							_polygons.Add(line);
						}
					}
					else
					{
						_polygons.Add(line);
					}
				}
			}
		}

		//-----------------------
		public List<WeEdge> GetWeFaceHoles()
		{
			return GeomUtils.GetSharpEdges(_triangles);
		}

		//----------------------
		private List<XcVector3> BuildPolygonFromEdge(WeEdge firstEdge, WeVertex curVertex, List<WeEdge> edges)
		{
			// The start vertex is added first. For a closed square A-B-C-D the walk yields A, B,
			// C, D, A, because at A the only unflagged sharp edge is already used.
			List<XcVector3> polyPoints = new();
			polyPoints.Add(curVertex.GetVector());

			while (firstEdge != null)
			{
				firstEdge.Flag = true;

				WeVertex otherVertex = GeomUtils.GetOtherVertex(firstEdge, curVertex);
				polyPoints.Add(otherVertex.GetVector());

				curVertex = otherVertex;
				firstEdge = GetNextEdgeFromVert(firstEdge, otherVertex, edges);
			}

			// Simplifies the point list in place before it is returned.
			GeomUtils.SimplifyPolyline(polyPoints);

			return polyPoints;
		}

		//------------------------
		private WeEdge GetNextEdgeFromVert(WeEdge ignoreEdge, WeVertex vert, List<WeEdge> edges)
		{
			foreach (WeEdge otherEdge in vert.Edges)
			{
				// Takes the first edge at the vertex that is not the one just walked, is still
				// unvisited and is in the sharp-edge list. The order of vert.Edges therefore
				// decides which way the walk turns at a junction.
				if ((otherEdge != ignoreEdge) && otherEdge.Flag == false && edges.Contains(otherEdge) == true)
				{
					return otherEdge;
				}
			}

			return null;
		}

		//------------------------------
		public void CreateExtents()
		{
			// With no triangles the cache stays null, so GetExtents tries again on every call.
			if (_triangles.Count < 1)
			{
				_realExtents = null;
				return;
			}

			_realExtents = new XcExtents();
			foreach (WeTriangle tri in _triangles)
			{
				_realExtents.AddPoint(tri.Vertex1.X, tri.Vertex1.Y, tri.Vertex1.Z);
				_realExtents.AddPoint(tri.Vertex2.X, tri.Vertex2.Y, tri.Vertex2.Z);
				_realExtents.AddPoint(tri.Vertex3.X, tri.Vertex3.Y, tri.Vertex3.Z);
			}
		}

		//------------------------------
		public void CreateTransformedExtents()
		{
			if (_triangles.Count < 1)
			{
				_transformedExtents = null;
				return;
			}

			_transformedExtents = new XcExtents();
			foreach (WeTriangle tri in _triangles)
			{
				XcVector3 v1 = XcVector3.TransformPosition(tri.Vertex1.GetVector(), this.Transform);
				XcVector3 v2 = XcVector3.TransformPosition(tri.Vertex2.GetVector(), this.Transform);
				XcVector3 v3 = XcVector3.TransformPosition(tri.Vertex3.GetVector(), this.Transform);
				_transformedExtents.AddPoint(v1);
				_transformedExtents.AddPoint(v2);
				_transformedExtents.AddPoint(v3);
			}
		}

		//----------------------------------
		public XcVector3 GetFacingDirection()
		{
			if (_triangles.Count > 0)
			{
				return _triangles[0].GetFacingDirection();
			}

			return XcVector3.Zero;
		}

		//----------------------------------------------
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

		public XcFace GetFaceCopy()
		{
			// Reading Polygons here builds the outlines if they do not exist yet.
			XcFace bkupFace = new ();
			foreach (WeTriangle tri in Triangles)
			{
				XcTriangle newTri = tri.GetTriangleCopy();
				bkupFace.Triangles.Add(newTri);
			}

			foreach (XcLines line in Polygons)
			{
				XcLines newLine = line.Clone();
				bkupFace.Polygons.Add(newLine);
			}

			return bkupFace;
		}

		//-----------------------------------------------
		public override string ToString()
		{
			return this.GetType().Name + " Area:" + this.Area.ToString() + " Polygons:" + this.Polygons.Count.ToString() + " Triangles:" + this.Triangles.Count.ToString();
		}

		//--------------------------------
		public override HitInfo HitTest(int x, int y, XcRay ray, ITransformUtils transformUtils)
		{
			HitInfo result = null;

			foreach (WeTriangle tri in _triangles)
			{
				HitInfo inner = tri.HitTest(x, y, ray, transformUtils);
				if (inner != null)
				{
					if (result == null)
					{
						result = new HitInfo();
						result.Geometry = this;
						result.InnerHitInfo = inner;
						result.HitPoint = inner.HitPoint;
						result.Distance = inner.Distance;
					}
					else if (inner.Distance < result.Distance)
					{
						result.InnerHitInfo = inner;
						result.HitPoint = inner.HitPoint;
						result.Distance = inner.Distance;
					}
				}
			}

			return result;
		}
	}
}
