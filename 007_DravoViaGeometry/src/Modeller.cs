using System;
using System.Collections.Generic;
using System.Linq;

namespace DravoVia.Geometry
{
    /// <summary>
    /// Builds meshes and outlines: boxes, circles and arcs, extrusions and sweeps of profiles, and polygon triangulation
    /// </summary>
    public static class Modeller
    {
        #region Outlines

        /// <summary>
        /// A closed circle (first point repeated at the end) around center in the plane facing normal
        /// </summary>
        public static XcPolyLine CreateCircle(XcVector3 center, XcVector3 normal, float radius, int segments)
        {
            XcVector3 start = center + GetPerpendicular(normal) * radius;
            XcPolyLine circle = CreateArc(center, normal, start, 2f * MathF.PI, segments);
            circle.Points[circle.Points.Count - 1] = circle.Points[0];
            return circle;
        }

        /// <summary>
        /// An arc from startPoint turning angle radians around center, about the normal (counter-clockwise seen from the normal's side)
        /// </summary>
        public static XcPolyLine CreateArc(XcVector3 center, XcVector3 normal, XcVector3 startPoint, float angle, int segments)
        {
            XcPolyLine arc = new XcPolyLine();
            XcVector3 radiusVector = startPoint - center;
            XcVector3 axis = normal.Normalized();
            for (int i = 0; i <= segments; i++)
            {
                XcMatrix rotation = CreateRotation(axis, angle * i / segments);
                arc.Points.Add(center + XcVector3.TransformVector(radiusVector, rotation));
            }
            return arc;
        }

        #endregion

        #region Solids

        /// <summary>
        /// An axis-aligned box of the given lengths around center
        /// </summary>
        public static XcMesh CreateBox(XcVector3 center, float lengthX, float lengthY, float lengthZ)
        {
            float x = lengthX / 2f, y = lengthY / 2f, z = lengthZ / 2f;
            XcVector3[] c =
            {
                center + new XcVector3(-x, -y, -z), center + new XcVector3(x, -y, -z),
                center + new XcVector3(x, y, -z), center + new XcVector3(-x, y, -z),
                center + new XcVector3(-x, -y, z), center + new XcVector3(x, -y, z),
                center + new XcVector3(x, y, z), center + new XcVector3(-x, y, z)
            };
            int[] quads =
            {
                0, 3, 2, 1, // bottom
                4, 5, 6, 7, // top
                0, 1, 5, 4, // front (-Y)
                2, 3, 7, 6, // back (+Y)
                1, 2, 6, 5, // right (+X)
                3, 0, 4, 7  // left (-X)
            };
            List<XcVector3> verts = new List<XcVector3>();
            for (int i = 0; i < quads.Length; i += 4)
                AddQuad(verts, c[quads[i]], c[quads[i + 1]], c[quads[i + 2]], c[quads[i + 3]]);
            return CreateMesh(verts);
        }

        /// <summary>
        /// A round cylinder from baseCenter along direction
        /// </summary>
        public static XcMesh Cylinder(XcVector3 baseCenter, XcVector3 direction, float length, float radius, int segments)
        {
            XcPolyLine circle = CreateCircle(baseCenter, direction, radius, segments);
            return CreateExtrudedMesh(circle, direction, length);
        }

        /// <summary>
        /// A cylinder of elliptic section from center along axis: diameterX wide along xDirection and diameterY wide across both
        /// </summary>
        public static XcMesh FlatCylinder(XcVector3 center, XcVector3 axis, XcVector3 xDirection, float diameterX, float length, float diameterY, int segments = 24)
        {
            XcVector3 n = axis.Normalized();
            XcVector3 xd = (xDirection - n * XcVector3.Dot(xDirection, n)).Normalized();
            XcVector3 yd = XcVector3.Cross(n, xd);
            List<XcVector3> section = new List<XcVector3>();
            for (int i = 0; i < segments; i++)
            {
                float a = 2f * MathF.PI * i / segments;
                section.Add(center + xd * (MathF.Cos(a) * diameterX / 2f) + yd * (MathF.Sin(a) * diameterY / 2f));
            }
            return CreateExtrudedMesh(section, n, length);
        }

        /// <summary>
        /// A cone standing on baseCenter, its tip height above it along +Y
        /// </summary>
        public static XcMesh Cone(XcVector3 baseCenter, float radius, float height, int segments)
        {
            XcVector3 axis = XcVector3.UnitY;
            List<XcVector3> ring = CreateCircle(baseCenter, axis, radius, segments).Points;
            XcVector3 tip = baseCenter + axis * height;
            List<XcVector3> verts = new List<XcVector3>();
            for (int i = 0; i < segments; i++)
            {
                XcVector3 a = ring[i], b = ring[i + 1];
                verts.Add(a); verts.Add(b); verts.Add(tip);
                verts.Add(baseCenter); verts.Add(b); verts.Add(a);
            }
            return CreateMesh(verts);
        }

        /// <summary>
        /// A sphere of rings by segments quads (triangles at the poles)
        /// </summary>
        public static XcMesh Sphere(XcVector3 center, float radius, int rings, int segments)
        {
            XcVector3 Point(int ring, int seg)
            {
                float theta = MathF.PI * ring / rings;
                float phi = 2f * MathF.PI * seg / segments;
                return center + new XcVector3(MathF.Sin(theta) * MathF.Cos(phi), MathF.Sin(theta) * MathF.Sin(phi), MathF.Cos(theta)) * radius;
            }

            List<XcVector3> verts = new List<XcVector3>();
            for (int r = 0; r < rings; r++)
            {
                for (int s = 0; s < segments; s++)
                {
                    XcVector3 a = Point(r, s), b = Point(r + 1, s), c = Point(r + 1, s + 1), d = Point(r, s + 1);
                    if (r > 0)
                    {
                        verts.Add(a); verts.Add(b); verts.Add(d);
                    }
                    if (r < rings - 1)
                    {
                        verts.Add(b); verts.Add(c); verts.Add(d);
                    }
                }
            }
            return CreateMesh(verts);
        }

        /// <summary>
        /// A pyramid on the rectangle length along direction by width along left (centered on basePoint), its tip height above
        /// </summary>
        public static XcMesh Pyramid(XcVector3 basePoint, XcVector3 direction, XcVector3 left, float length, float width, float height)
        {
            XcVector3 dx = direction.Normalized() * (length / 2f);
            XcVector3 dy = left.Normalized() * (width / 2f);
            XcVector3 up = XcVector3.Cross(direction, left).Normalized();
            XcVector3 a = basePoint - dx - dy, b = basePoint + dx - dy, c = basePoint + dx + dy, d = basePoint - dx + dy;
            XcVector3 tip = basePoint + up * height;
            List<XcVector3> verts = new List<XcVector3>();
            AddQuad(verts, a, d, c, b);
            verts.Add(a); verts.Add(b); verts.Add(tip);
            verts.Add(b); verts.Add(c); verts.Add(tip);
            verts.Add(c); verts.Add(d); verts.Add(tip);
            verts.Add(d); verts.Add(a); verts.Add(tip);
            return CreateMesh(verts);
        }

        /// <summary>
        /// A flat arrow at position pointing along +Y in the XY plane: length long, width wide, width / 10 thick
        /// </summary>
        public static XcMesh Arrow(XcVector3 position, float length, float width)
        {
            float headLength = length * 0.4f;
            float shaft = width / 3f;
            List<XcVector3> outline = new List<XcVector3>
            {
                position + new XcVector3(-shaft / 2f, -length / 2f, 0),
                position + new XcVector3(shaft / 2f, -length / 2f, 0),
                position + new XcVector3(shaft / 2f, length / 2f - headLength, 0),
                position + new XcVector3(width / 2f, length / 2f - headLength, 0),
                position + new XcVector3(0, length / 2f, 0),
                position + new XcVector3(-width / 2f, length / 2f - headLength, 0),
                position + new XcVector3(-shaft / 2f, length / 2f - headLength, 0)
            };
            return CreateExtrudedMesh(outline, XcVector3.UnitZ, width / 10f);
        }

        #endregion

        #region Extrusions

        /// <summary>
        /// Extrudes a closed outline (first loop) with holes (the other loops) along direction by depth
        /// </summary>
        public static XcMesh CreateExtrudedMesh(List<XcPolyLine> loops, XcVector3 direction, float depth)
        {
            return CreateExtrudedMesh(loops.Select(l => l.Points).ToList(), direction, depth);
        }

        public static XcMesh CreateExtrudedMesh(XcPolyLine outline, XcVector3 direction, float depth)
        {
            return CreateExtrudedMesh(new List<List<XcVector3>> { outline.Points }, direction, depth);
        }

        public static XcMesh CreateExtrudedMesh(List<XcVector3> outline, XcVector3 direction, float depth)
        {
            return CreateExtrudedMesh(new List<List<XcVector3>> { outline }, direction, depth);
        }

        /// <summary>
        /// Extrudes a closed outline (first loop) with holes (the other loops) along direction by depth
        /// </summary>
        public static XcMesh CreateExtrudedMesh(List<List<XcVector3>> loops, XcVector3 direction, float depth)
        {
            XcVector3 extrusion = direction.Normalized() * depth;
            List<List<XcVector3>> oriented = OrientLoops(loops, extrusion);
            List<XcVector3> verts = new List<XcVector3>();
            if (oriented.Count == 0 || extrusion.LengthSquared == 0)
                return CreateMesh(verts);

            // caps: the triangulation faces the extrusion, so the start cap is turned around
            List<XcVector3> cap = TriangulatePolygon(oriented.Select(ToPolyLine).ToList());
            for (int i = 0; i + 2 < cap.Count; i += 3)
            {
                verts.Add(cap[i]); verts.Add(cap[i + 2]); verts.Add(cap[i + 1]);
            }
            foreach (XcVector3 v in cap)
                verts.Add(v + extrusion);

            // sides
            foreach (List<XcVector3> loop in oriented)
            {
                for (int i = 0; i < loop.Count; i++)
                {
                    XcVector3 a = loop[i], b = loop[(i + 1) % loop.Count];
                    AddQuad(verts, a, b, b + extrusion, a + extrusion);
                }
            }
            return CreateMesh(verts);
        }

        /// <summary>
        /// Extrudes a plane's rectangle (Size by Size) along its normal by depth: the half space on the normal's side, cut to a block
        /// </summary>
        public static XcMesh CreateExtrudedMesh(XcPlane plane, float depth)
        {
            return CreateExtrudedMesh(plane.GetCornerPoints().ToList(), plane.Normal, depth);
        }

        /// <summary>
        /// Extrudes a profile given in 2D (X, Y) from startLocation along zDirection by height; the profile's X runs along xDirection.
        /// With drawUnder the profile is laid on the other side of the path (its Y turned around)
        /// </summary>
        public static XcMesh CreateExtrudedMesh(List<XcVector3> profilePoints, XcVector3 startLocation, XcVector3 zDirection, XcVector3 xDirection, float height, bool drawUnder)
        {
            XcVector3 z = zDirection.Normalized();
            XcVector3 x = xDirection.Normalized();
            XcVector3 y = XcVector3.Cross(z, x);
            if (drawUnder)
                y = -y;
            List<XcVector3> placed = profilePoints.Select(p => startLocation + x * p.X + y * p.Y).ToList();
            return CreateExtrudedMesh(placed, z, height);
        }

        /// <summary>
        /// Extrudes each outline by itself and joins the results in one mesh
        /// </summary>
        public static XcMesh CreateExtrudedMeshes(List<List<XcVector3>> outlines, XcVector3 direction, float depth)
        {
            return CombineMeshes(outlines.Select(o => CreateExtrudedMesh(o, direction, depth)).ToList());
        }

        /// <summary>
        /// Sweeps a closed profile along a path: the profile is moved so that its center follows the path and it stays at right
        /// angles to it; the ends are closed
        /// </summary>
        public static XcMesh CreateSweptMesh(IList<XcVector3> profile, XcPolyLine path)
        {
            List<XcVector3> section = OpenLoop(profile.ToList());
            List<XcVector3> pathPts = RemoveRepeats(path.Points);
            List<XcVector3> verts = new List<XcVector3>();
            if (section.Count < 3 || pathPts.Count < 2)
                return CreateMesh(verts);

            XcVector3 center = XcVector3.Zero;
            foreach (XcVector3 v in section)
                center += v;
            center /= section.Count;
            XcVector3 normal = GetNormal(section);

            // the rings: the section carried along the path, turned with each segment (no twist); at an inner corner
            // the ring is stretched onto the plane halfway between the two segments, so the section keeps its size
            List<XcVector3[]> rings = new List<XcVector3[]>();
            XcVector3 previousDirection = normal;
            XcMatrix rotation = XcMatrix.Identity;
            for (int i = 0; i < pathPts.Count; i++)
            {
                XcVector3 incoming = i > 0 ? (pathPts[i] - pathPts[i - 1]).Normalized() : (pathPts[1] - pathPts[0]).Normalized();
                if (i == 0)
                {
                    rotation = rotation * RotationBetween(previousDirection, incoming);
                    previousDirection = incoming;
                }

                XcVector3[] ring = new XcVector3[section.Count];
                for (int j = 0; j < section.Count; j++)
                    ring[j] = pathPts[i] + XcVector3.TransformVector(section[j] - center, rotation);

                if (i > 0 && i < pathPts.Count - 1)
                {
                    XcVector3 outgoing = (pathPts[i + 1] - pathPts[i]).Normalized();
                    XcVector3 miter = (incoming + outgoing).Normalized();
                    float along = XcVector3.Dot(miter, incoming);
                    if (along > 1e-4f)
                    {
                        for (int j = 0; j < ring.Length; j++)
                            ring[j] += incoming * (XcVector3.Dot(miter, pathPts[i] - ring[j]) / along);
                    }
                    rotation = rotation * RotationBetween(incoming, outgoing);
                    previousDirection = outgoing;
                }
                rings.Add(ring);
            }

            // sides, turned outwards
            bool flip = XcVector3.Dot(GetNormal(rings[0].ToList()), (pathPts[1] - pathPts[0])) < 0;
            for (int i = 0; i + 1 < rings.Count; i++)
            {
                for (int j = 0; j < section.Count; j++)
                {
                    int k = (j + 1) % section.Count;
                    if (flip)
                        AddQuad(verts, rings[i][k], rings[i][j], rings[i + 1][j], rings[i + 1][k]);
                    else
                        AddQuad(verts, rings[i][j], rings[i][k], rings[i + 1][k], rings[i + 1][j]);
                }
            }

            // end caps
            AddCap(verts, rings[0].ToList(), -(pathPts[1] - pathPts[0]));
            AddCap(verts, rings[rings.Count - 1].ToList(), pathPts[pathPts.Count - 1] - pathPts[pathPts.Count - 2]);
            return CreateMesh(verts);
        }

        public static XcMesh CreateSweptMesh(XcPolyLine profile, XcPolyLine path)
        {
            return CreateSweptMesh(profile.Points, path);
        }

        /// <summary>
        /// The polyline with each inner corner replaced by an arc of the given radius (shorter where the segments are too short)
        /// </summary>
        public static XcPolyLine CreateRoundedPolyline(XcPolyLine polyline, float radius, int arcSegments = 8)
        {
            List<XcVector3> pts = RemoveRepeats(polyline.Points);
            XcPolyLine ret = new XcPolyLine() { DrawColor = polyline.DrawColor };
            if (pts.Count < 3 || radius <= 0)
            {
                ret.Points.AddRange(pts);
                return ret;
            }

            ret.Points.Add(pts[0]);
            for (int i = 1; i < pts.Count - 1; i++)
            {
                XcVector3 toPrev = pts[i - 1] - pts[i];
                XcVector3 toNext = pts[i + 1] - pts[i];
                float angle = XcVector3.CalculateAngle(toPrev, toNext);
                if (angle < 1e-4f || MathF.PI - angle < 1e-4f)
                {
                    ret.Points.Add(pts[i]);
                    continue;
                }

                // the arc touches both segments at 'cut' from the corner
                float cut = radius / MathF.Tan(angle / 2f);
                float maxCut = Math.Min(toPrev.Length, toNext.Length) / 2f;
                float r = radius;
                if (cut > maxCut)
                {
                    cut = maxCut;
                    r = cut * MathF.Tan(angle / 2f);
                }
                XcVector3 start = pts[i] + toPrev.Normalized() * cut;
                XcVector3 bisector = (toPrev.Normalized() + toNext.Normalized()).Normalized();
                XcVector3 center = pts[i] + bisector * (r / MathF.Sin(angle / 2f));
                XcVector3 axis = XcVector3.Cross(start - center, pts[i] + toNext.Normalized() * cut - center).Normalized();
                XcPolyLine arc = CreateArc(center, axis, start, MathF.PI - angle, arcSegments);
                ret.Points.AddRange(arc.Points);
            }
            ret.Points.Add(pts[pts.Count - 1]);
            return ret;
        }

        /// <summary>
        /// One mesh of all the meshes' triangles (each moved by its transform)
        /// </summary>
        public static XcMesh CombineMeshes(List<XcMesh> meshes)
        {
            List<XcVector3> verts = new List<XcVector3>();
            foreach (XcMesh mesh in meshes.Where(m => m != null))
            {
                foreach (XcVector3 v in mesh.MeshData.Vertices)
                    verts.Add(XcVector3.TransformPosition(v, mesh.Transform));
            }
            XcMesh ret = CreateMesh(verts);
            XcMesh first = meshes.FirstOrDefault(m => m != null);
            if (first != null && first.HasDrawColor)
                ret.DrawColor = first.DrawColor;
            return ret;
        }

        #endregion

        #region Triangulation

        /// <summary>
        /// Triangulates a flat polygon: the first loop is its outline, the others its holes. Returns three points a triangle,
        /// each turned like the outline
        /// </summary>
        public static List<XcVector3> TriangulatePolygon(List<XcPolyLine> polygons)
        {
            List<XcVector3> result = new List<XcVector3>();
            List<List<XcVector3>> loops = polygons.Select(p => OpenLoop(RemoveRepeats(p.Points))).Where(l => l.Count >= 3).ToList();
            if (loops.Count == 0)
                return result;

            // work in the plane of the outline
            XcVector3 normal = GetNormal(loops[0]);
            if (normal.LengthSquared == 0 || GeomUtils.IsVectorNaN(normal))
                return result;
            XcVector3 u = GetPerpendicular(normal);
            XcVector3 v = XcVector3.Cross(normal, u);

            List<XcVector3> points = new List<XcVector3>();
            List<int> outer = new List<int>();
            foreach (XcVector3 p in loops[0])
            {
                outer.Add(points.Count);
                points.Add(p);
            }
            List<List<int>> holes = new List<List<int>>();
            foreach (List<XcVector3> hole in loops.Skip(1))
            {
                List<int> idx = new List<int>();
                foreach (XcVector3 p in hole)
                {
                    idx.Add(points.Count);
                    points.Add(p);
                }
                holes.Add(idx);
            }

            float[] px = points.Select(p => XcVector3.Dot(p, u)).ToArray();
            float[] py = points.Select(p => XcVector3.Dot(p, v)).ToArray();

            // outline counter-clockwise, holes clockwise (seen from the normal)
            if (SignedArea(outer, px, py) < 0)
                outer.Reverse();
            foreach (List<int> hole in holes)
            {
                if (SignedArea(hole, px, py) > 0)
                    hole.Reverse();
            }

            // join each hole to the outline by a bridge, rightmost hole first
            foreach (List<int> hole in holes.OrderByDescending(h => h.Max(i => px[i])))
                outer = BridgeHole(outer, hole, px, py);

            // ear clipping
            List<int> poly = new List<int>(outer);
            int guard = 0;
            while (poly.Count > 3 && guard < 10 * points.Count * points.Count)
            {
                guard++;
                bool clipped = false;
                for (int i = 0; i < poly.Count; i++)
                {
                    int a = poly[(i + poly.Count - 1) % poly.Count], b = poly[i], c = poly[(i + 1) % poly.Count];
                    if (Cross2d(px, py, a, b, c) <= 1e-12f)
                        continue;
                    bool containsOther = false;
                    for (int j = 0; j < poly.Count; j++)
                    {
                        int k = poly[j];
                        if (k == a || k == b || k == c)
                            continue;
                        if ((px[k] == px[a] && py[k] == py[a]) || (px[k] == px[b] && py[k] == py[b]) || (px[k] == px[c] && py[k] == py[c]))
                            continue;
                        if (PointInTriangle2d(px, py, k, a, b, c))
                        {
                            containsOther = true;
                            break;
                        }
                    }
                    if (containsOther)
                        continue;
                    result.Add(points[a]);
                    result.Add(points[b]);
                    result.Add(points[c]);
                    poly.RemoveAt(i);
                    clipped = true;
                    break;
                }
                if (!clipped)
                {
                    // no ear left: drop the flattest corner
                    int flat = Enumerable.Range(0, poly.Count).OrderBy(i => Math.Abs(Cross2d(px, py, poly[(i + poly.Count - 1) % poly.Count], poly[i], poly[(i + 1) % poly.Count]))).First();
                    poly.RemoveAt(flat);
                }
            }
            if (poly.Count == 3 && Cross2d(px, py, poly[0], poly[1], poly[2]) > 1e-12f)
            {
                result.Add(points[poly[0]]);
                result.Add(points[poly[1]]);
                result.Add(points[poly[2]]);
            }
            return result;
        }

        #endregion

                #region Helpers

        /// <summary>
        /// A rotation of angle radians about the axis, counter-clockwise seen from the axis' side
        /// </summary>
        private static XcMatrix CreateRotation(XcVector3 axis, float angle)
        {
            return XcMatrix.CreateFromAxisAngle(axis, angle);
        }

        /// <summary>
        /// The smallest rotation that turns direction from onto direction to
        /// </summary>
        private static XcMatrix RotationBetween(XcVector3 from, XcVector3 to)
        {
            XcVector3 axis = XcVector3.Cross(from, to);
            float angle = XcVector3.CalculateAngle(from, to);
            if (float.IsNaN(angle) || angle < 1e-6f)
                return XcMatrix.Identity;
            if (axis.LengthSquared < 1e-12f)
                axis = GetPerpendicular(from);
            return CreateRotation(axis, angle);
        }

        /// <summary>
        /// A unit vector at right angles to the given one
        /// </summary>
        private static XcVector3 GetPerpendicular(XcVector3 normal)
        {
            XcVector3 n = normal.Normalized();
            XcVector3 other = Math.Abs(n.Z) < 0.9f ? XcVector3.UnitZ : XcVector3.UnitX;
            return XcVector3.Cross(other, n).Normalized();
        }

        /// <summary>
        /// The normal of a loop (Newell's method), turned by its winding
        /// </summary>
        private static XcVector3 GetNormal(List<XcVector3> loop)
        {
            XcVector3 n = XcVector3.Zero;
            for (int i = 0; i < loop.Count; i++)
            {
                XcVector3 a = loop[i], b = loop[(i + 1) % loop.Count];
                n.X += (a.Y - b.Y) * (a.Z + b.Z);
                n.Y += (a.Z - b.Z) * (a.X + b.X);
                n.Z += (a.X - b.X) * (a.Y + b.Y);
            }
            return n.LengthSquared == 0 ? n : n.Normalized();
        }

        /// <summary>
        /// The loops without repeated or closing points, the outline turned to face the extrusion and the holes against it
        /// </summary>
        private static List<List<XcVector3>> OrientLoops(List<List<XcVector3>> loops, XcVector3 extrusion)
        {
            List<List<XcVector3>> ret = new List<List<XcVector3>>();
            for (int i = 0; i < loops.Count; i++)
            {
                List<XcVector3> loop = OpenLoop(RemoveRepeats(loops[i]));
                if (loop.Count < 3)
                    continue;
                bool facesExtrusion = XcVector3.Dot(GetNormal(loop), extrusion) > 0;
                if ((ret.Count == 0) != facesExtrusion)
                    loop.Reverse();
                ret.Add(loop);
            }
            return ret;
        }

        private static List<XcVector3> RemoveRepeats(List<XcVector3> points)
        {
            List<XcVector3> ret = new List<XcVector3>();
            foreach (XcVector3 p in points)
            {
                if (ret.Count == 0 || !GeomUtils.VectorEquals(ret[ret.Count - 1], p, 1e-6f))
                    ret.Add(p);
            }
            return ret;
        }

        private static List<XcVector3> OpenLoop(List<XcVector3> points)
        {
            List<XcVector3> ret = new List<XcVector3>(points);
            if (ret.Count > 1 && GeomUtils.VectorEquals(ret[0], ret[ret.Count - 1], 1e-6f))
                ret.RemoveAt(ret.Count - 1);
            return ret;
        }

        /// <summary>
        /// Closes a loop with triangles facing the given direction
        /// </summary>
        private static void AddCap(List<XcVector3> verts, List<XcVector3> loop, XcVector3 facing)
        {
            List<XcVector3> cap = TriangulatePolygon(new List<XcPolyLine> { ToPolyLine(loop) });
            bool reverse = XcVector3.Dot(GetNormal(loop), facing) < 0;
            for (int i = 0; i + 2 < cap.Count; i += 3)
            {
                verts.Add(cap[i]);
                verts.Add(reverse ? cap[i + 2] : cap[i + 1]);
                verts.Add(reverse ? cap[i + 1] : cap[i + 2]);
            }
        }

        private static XcPolyLine ToPolyLine(List<XcVector3> points)
        {
            XcPolyLine line = new XcPolyLine();
            line.Points.AddRange(points);
            return line;
        }

        private static float SignedArea(List<int> loop, float[] px, float[] py)
        {
            float area = 0;
            for (int i = 0; i < loop.Count; i++)
            {
                int a = loop[i], b = loop[(i + 1) % loop.Count];
                area += px[a] * py[b] - px[b] * py[a];
            }
            return area / 2f;
        }

        private static float Cross2d(float[] px, float[] py, int a, int b, int c)
        {
            return (px[b] - px[a]) * (py[c] - py[a]) - (py[b] - py[a]) * (px[c] - px[a]);
        }

        private static bool PointInTriangle2d(float[] px, float[] py, int p, int a, int b, int c)
        {
            return Cross2d(px, py, a, b, p) > 0 && Cross2d(px, py, b, c, p) > 0 && Cross2d(px, py, c, a, p) > 0;
        }

        /// <summary>
        /// Joins a hole to the outline: from the hole's rightmost point to the nearest outline point it sees, and back
        /// </summary>
        private static List<int> BridgeHole(List<int> outer, List<int> hole, float[] px, float[] py)
        {
            int hStart = 0;
            for (int i = 1; i < hole.Count; i++)
            {
                if (px[hole[i]] > px[hole[hStart]])
                    hStart = i;
            }
            int h = hole[hStart];

            // the nearest outline point whose bridge crosses no edge and leaves it on the inner side (an end of an
            // earlier bridge is in the outline twice: the bridge goes to the copy whose corner it enters)
            int best = -1;
            float bestDist = float.MaxValue;
            for (int pass = 0; pass < 2 && best < 0; pass++)
            {
                for (int i = 0; i < outer.Count; i++)
                {
                    int o = outer[i];
                    float d = (px[o] - px[h]) * (px[o] - px[h]) + (py[o] - py[h]) * (py[o] - py[h]);
                    if (d >= bestDist || (pass == 0 && px[o] < px[h]))
                        continue;
                    if (!LocallyInside(outer[(i + outer.Count - 1) % outer.Count], o, outer[(i + 1) % outer.Count], h, px, py))
                        continue;
                    if (BridgeCrosses(h, o, outer, px, py) || BridgeCrosses(h, o, hole, px, py))
                        continue;
                    best = i;
                    bestDist = d;
                }
            }
            if (best < 0)
                best = 0;

            List<int> ret = new List<int>();
            for (int i = 0; i <= best; i++)
                ret.Add(outer[i]);
            for (int i = 0; i <= hole.Count; i++)
                ret.Add(hole[(hStart + i) % hole.Count]);
            for (int i = best; i < outer.Count; i++)
                ret.Add(outer[i]);
            return ret;
        }

        /// <summary>
        /// True when point p lies in the inner side of the corner prev-o-next of a counter-clockwise loop
        /// </summary>
        private static bool LocallyInside(int prev, int o, int next, int p, float[] px, float[] py)
        {
            if (Cross2d(px, py, prev, o, next) > 0)
                return Cross2d(px, py, prev, o, p) > 0 && Cross2d(px, py, o, next, p) > 0;
            return Cross2d(px, py, prev, o, p) > 0 || Cross2d(px, py, o, next, p) > 0;
        }

        private static bool BridgeCrosses(int h, int o, List<int> loop, float[] px, float[] py)
        {
            for (int i = 0; i < loop.Count; i++)
            {
                int a = loop[i], b = loop[(i + 1) % loop.Count];
                if (a == h || b == h || a == o || b == o)
                    continue;
                float d1 = Cross2d(px, py, h, o, a), d2 = Cross2d(px, py, h, o, b);
                float d3 = Cross2d(px, py, a, b, h), d4 = Cross2d(px, py, a, b, o);
                if (((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0)))
                    return true;
            }
            return false;
        }

        private static void AddQuad(List<XcVector3> verts, XcVector3 a, XcVector3 b, XcVector3 c, XcVector3 d)
        {
            verts.Add(a);
            verts.Add(b);
            verts.Add(c);
            verts.Add(a);
            verts.Add(c);
            verts.Add(d);
        }

        private static XcMesh CreateMesh(List<XcVector3> verts)
        {
            XcMesh mesh = new XcMesh();
            mesh.MeshData.Vertices = verts.ToArray();
            mesh.CreateNormals();
            return mesh;
        }

        #endregion
    }
}
