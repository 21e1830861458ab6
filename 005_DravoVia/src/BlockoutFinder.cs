/*
 * Finds boundary edges of a model's floor-plan outline and filters candidate polygons by ray
 * casting. Find drops triangles whose normal lies along the X or Y axis and flattens the rest onto
 * the XY plane. GetEdges then keeps each edge that no other triangle shares. GetBlockoutPolygons
 * separately casts a ray from each polygon's center and keeps the polygons whose ray hits no face
 * of the model.
 */
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia
{
	/// <summary>
	/// Class to find blockout type lines in building models.
	/// </summary>
	public static class BlockoutFinder
	{
		public static List<XcGeometry> Find(XcModel model)
		{
			return GetEdges(RemoveFacingTriangles(model.GetTriangles(false)));
		}

		/// <summary>
		/// Every triangle is checked against every other, so cost grows with the square of the
		/// count. An edge found in any other triangle is dropped as interior; two triangles forming
		/// a square return only its four outer sides.
		/// </summary>
		public static List<XcGeometry> GetEdges(List<XcTriangle> tris)
		{
			List<XcGeometry> blockouts = new List<XcGeometry>();

			foreach (XcTriangle tri in tris)
			{
				XcLine e1 = tri.Edge1;
				XcLine e2 = tri.Edge2;
				XcLine e3 = tri.Edge3;

				bool include1 = true;
				bool include2 = true;
				bool include3 = true;
				foreach (XcTriangle tri2 in tris)
				{
					// Without this skip, each edge would match its own triangle and nothing would
					// be returned.
					if (tri == tri2)
						continue;
					if (EdgeIsInTriangle(e1, tri2))
						include1 = false;
					if (EdgeIsInTriangle(e2, tri2))
						include2 = false;
					if (EdgeIsInTriangle(e3, tri2))
						include3 = false;
				}

				if (include1)
					blockouts.Add(e1);
				if (include2)
					blockouts.Add(e2);
				if (include3)
					blockouts.Add(e3);

			}
			return blockouts;
		}

		static bool EdgeIsInTriangle(XcLine e, XcTriangle tri)
		{
			XcLine e1 = tri.Edge1;
			XcLine e2 = tri.Edge2;
			XcLine e3 = tri.Edge3;
			if (EdgeEquals(e, e1))
				return true;
			else if (EdgeEquals(e, e2))
				return true;
			else if (EdgeEquals(e, e3))
				return true;
			else return false;
		}


		/// <summary>
		/// Endpoints are compared in both orders, so A-B equals B-A.
		/// </summary>
		public static bool EdgeEquals(XcLine edge1, XcLine edge2)
		{
			if (edge1.StartPoint.VectorEquals(edge2.StartPoint) && edge1.EndPoint.VectorEquals(edge2.EndPoint))
				return true;
			else if (edge1.StartPoint.VectorEquals(edge2.EndPoint) && edge1.EndPoint.VectorEquals(edge2.StartPoint))
				return true;
			else
				return false;
		}

		static List<XcTriangle> RemoveFacingTriangles(List<XcTriangle> tris)
		{
			List<XcTriangle> ret = new List<XcTriangle>();
			foreach (XcTriangle tri in tris)
			{
				XcVector3 normal = tri.GetNormal();
				// A normal along X or Y means the triangle stands in a vertical plane, which would
				// flatten into a line.
				if (normal.VectorEqualsOrOpposite(XcVector3.UnitX) || normal.VectorEqualsOrOpposite(XcVector3.UnitY))
					continue;

				ret.Add(FlattenTriangle(tri));

			}
			return ret;
		}

		static XcTriangle FlattenTriangle(XcTriangle tri)
		{
			return new XcTriangle()
			{
				Vertex1 = new XcVector3(tri.Vertex1.X, tri.Vertex1.Y, 0),
				Vertex2 = new XcVector3(tri.Vertex2.X, tri.Vertex2.Y, 0),
				Vertex3 = new XcVector3(tri.Vertex3.X, tri.Vertex3.Y, 0)
			};
		}

		public static List<XcLines> GetBlockoutPolygons(XcModel mod, List<XcLines> poly, XcVector3 thicknessDir)
		{
			List<XcFace> faces = mod.GetSimpleFaces(false);
			List<XcTriangle> tris = new List<XcTriangle>();
			foreach (XcFace face in faces)
			{
				tris.AddRange(face.Triangles);
			}
			List<XcLines> retPolys = new List<XcLines>();
			// The ray points opposite to the given thickness direction.
			thicknessDir *= -1;
			foreach (XcLines line in poly)
			{
				int tolerance = 0;
				int hitTestTol = 0;
				XcRay ray = new XcRay(line.GetExtents(false).GetCenterPoint(), thicknessDir);
				HitInfo info = null;
				HitInfo info2 = null;
				foreach (XcTriangle tri in tris)
				{
					// Reversing two vertices flips the winding, so the ray is tested against both
					// sides of each triangle.
					XcTriangle tri2 = new XcTriangle(tri.Vertex1, tri.Vertex3, tri.Vertex2);
					info = tri.HitTest(tolerance, hitTestTol, ray);
					info2 = tri2.HitTest(tolerance, hitTestTol, ray);
					if (info != null)
						break;
					if (info2!= null)
						break;
				}
				// A polygon is kept only when its ray hits no triangle in either winding.
				if (info == null && info2 == null)
				{
					retPolys.Add(line);
				}
			}
			return retPolys;
		}

	}
}
