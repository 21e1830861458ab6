/*
 * Picks particular faces out of meshes, snaps a cursor point to one of eight compass directions,
 * traces the convex outer outline of a point set, and sorts bar shapes by their extents and lines.
 * The class keeps no fields, so calls do not depend on each other or on their order.
 * GetOuterBoundary rotates the points flat onto the XY plane, splits them at the extreme X points,
 * and lets ExtentizeOuterBoundary recurse on each side. That recursion uses IsRightSide,
 * IsPointInTriangle, CalculateArea and DistancePointLine. GetPlateTopFace looks up neighbour faces
 * through GetFace, and IsCorbelBar filters lines with FindMajorLines before RemoveParallelLines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public static class LaserUtils
    {
        #region Laser3D-specific methods

        public static XcFace GetTopBiggestModelFace(List<XcFace> pfaces, bool useTransform)
        {
            // Works on a copy so that the Remove below does not take the largest face out of the
            // caller's list.
            List<XcFace> faces = new List<XcFace>(pfaces);

            XcFace firstFace = DimensionPoints.GetLargestFace(faces);
            faces.Remove(firstFace);

            XcFace secondFace = DimensionPoints.GetLargestFace(faces);

            // The two candidates are compared by the Z of their extents' centre, so the higher of
            // the two large faces wins.
            XcVector3 extents1Point = firstFace.GetExtents(useTransform).GetCenterPoint();
            XcVector3 extents2Point = secondFace.GetExtents(useTransform).GetCenterPoint();

            if (extents1Point.Z > extents2Point.Z)
            {
                return firstFace;
            }
            else if (extents2Point.Z > extents1Point.Z)
            {
                return secondFace;
            }
            else
            {
                // Equal heights fall back to the first face found, so a tie never returns null.
                return firstFace;
            }
        }

        public static XcFace GetConcreteTop(XcModel model)
        {
            List<XcFace> allFaces = model.GetSimpleFaces(true);
            // Only the six largest faces by area are considered, or all of them if there are
            // fewer; Take would also stop early on its own.
            var t = allFaces.OrderByDescending(f => f.Area).Take(Math.Min(allFaces.Count, 6));

            float highestCenter = float.MinValue;
            XcFace face = null;
            foreach (XcFace aFace in t)
            {
                if (aFace != null)
                {
                    float center = aFace.GetExtents(true).GetCenterPoint().Z;
                    // The comparison is strict, so on equal heights the earlier face, which has
                    // the larger area, is kept. An empty model leaves face null.
                    if (center > highestCenter)
                    {
                        highestCenter = center;
                        face = aFace;
                    }
                }
            }

            return face;
        }

        public static XcFace GetConcreteBottom(XcModel model)
        {
            // Every face is scanned here, not only the six largest. The area ordering matters only
            // for ties: with a strict less-than, the larger of two equally low faces is kept.
            IOrderedEnumerable<XcFace> t = model.GetSimpleFaces(true).OrderByDescending(f => f.Area);
            // Despite its name, this variable holds the lowest centre Z found so far, starting at
            // float.MaxValue.
            float highestCenter = float.MaxValue;
            XcFace face = null;
            foreach (XcFace aFace in t)
            {
                if (aFace != null)
                {
                    float center = aFace.GetExtents(true).GetCenterPoint().Z;
                    if (center < highestCenter)
                    {
                        highestCenter = center;
                        face = aFace;
                    }
                }
            }

            return face;
        }

        public static XcVector3 GetSnapToPoint(XcVector3 mousePos, XcVector3 planeNormal, XcVector3 currentPoint)
        {
            // The rotation turns the plane normal onto +Z, so the eight snap directions below can
            // be built as plain XY offsets in that frame.
            float angle = XcVector3.CalculateAngle(planeNormal, XcVector3.UnitZ);
            XcVector3 axis = XcVector3.Cross(planeNormal, XcVector3.UnitZ);
            XcMatrix align = XcMatrix.CreateFromAxisAngle(axis, angle);
            XcMatrix backAlign = align.Inverted();

            XcVector3 cP;
            XcVector3 mP;
            // At an angle of 0 or π the cross product axis is zero and the rotation is skipped.
            // The plane is already parallel to XY, so the points are used as given.
            if (angle == 0 || GeomUtils.FloatEquals(angle, (float)Math.PI))
            {
                cP = currentPoint;
                mP = mousePos;
            }
            else
            {
                cP = XcVector3.TransformPosition(currentPoint, align);
                mP = XcVector3.TransformPosition(mousePos, align);
            }

            // lP1 to lP8 are unit offsets from the current point, going counter-clockwise at 45°
            // steps starting along +X: E, NE, N, NW, W, SW, S, SE.
            XcVector3 lP1 = cP;
            lP1.X += 1;

            XcVector3 lP2 = cP;
            lP2.X += 1;
            lP2.Y += 1;

            XcVector3 lP3 = cP;
            lP3.Y += 1;

            XcVector3 lP4 = cP;
            lP4.X -= 1;
            lP4.Y += 1;

            XcVector3 lP5 = cP;
            lP5.X -= 1;

            XcVector3 lP6 = cP;
            lP6.X -= 1;
            lP6.Y -= 1;

            XcVector3 lP7 = cP;
            lP7.Y -= 1;

            XcVector3 lP8 = cP;
            lP8.X += 1;
            lP8.Y -= 1;

            // This is the offset from the current point to the mouse. Its Z part also takes part
            // in the angle comparisons.
            XcVector3 xcDummy = mP - cP;

            float angle1 = XcVector3.CalculateAngle(lP1 - cP, xcDummy);
            float angle2 = XcVector3.CalculateAngle(lP2 - cP, xcDummy);
            float angle3 = XcVector3.CalculateAngle(lP3 - cP, xcDummy);
            float angle4 = XcVector3.CalculateAngle(lP4 - cP, xcDummy);
            float angle5 = XcVector3.CalculateAngle(lP5 - cP, xcDummy);
            float angle6 = XcVector3.CalculateAngle(lP6 - cP, xcDummy);
            float angle7 = XcVector3.CalculateAngle(lP7 - cP, xcDummy);
            float angle8 = XcVector3.CalculateAngle(lP8 - cP, xcDummy);

            XcVector3 point;
            // The direction with the smallest angle to the mouse offset wins. Example: cP (0,0,0)
            // and mP (3,1,0) give about 18.4° to lP1 and 26.6° to lP2, so the +X line is used.
            float minimalAngle =
                Math.Min(Math.Min(Math.Min(angle1, angle2), Math.Min(angle3, angle4)),
                    Math.Min(Math.Min(angle5, angle6), Math.Min(angle7, angle8)));
            // The chain tests in order 1 to 8, so when two angles are exactly equal the
            // lower-numbered direction is chosen.
            if (minimalAngle == angle1)
            {
                point = GeomUtils.GetClosestToLine(cP, lP1, mP);
            }
            else if (minimalAngle == angle2)
            {
                point = GeomUtils.GetClosestToLine(cP, lP2, mP);
            }
            else if (minimalAngle == angle3)
            {
                point = GeomUtils.GetClosestToLine(cP, lP3, mP);
            }
            else if (minimalAngle == angle4)
            {
                point = GeomUtils.GetClosestToLine(cP, lP4, mP);
            }
            else if (minimalAngle == angle5)
            {
                point = GeomUtils.GetClosestToLine(cP, lP5, mP);
            }
            else if (minimalAngle == angle6)
            {
                point = GeomUtils.GetClosestToLine(cP, lP6, mP);
            }
            else if (minimalAngle == angle7)
            {
                point = GeomUtils.GetClosestToLine(cP, lP7, mP);
            }
            else if (minimalAngle == angle8)
            {
                point = GeomUtils.GetClosestToLine(cP, lP8, mP);
            }
            else
            {
                // Reached only if the minimum equals none of the eight angles; a NaN angle passes
                // through Math.Min and fails every equality.
                point = mousePos;
            }

            if (angle == 0 || GeomUtils.FloatEquals(angle, (float)Math.PI))
            {
                return point;
            }

            // The snapped point is rotated back from the aligned frame into model space.
            point = XcVector3.TransformPosition(point, backAlign);
            return point;
        }

        #endregion


        public static XcFace GetPlateTopFace(XcModel model, List<WeFace> modelFaces)
        {
            WeFace largestFace = null;
            float largest = float.MinValue;

            // Neighbour faces are moved into the first mesh's transform before their facing
            // directions are compared with +Z.
            XcMatrix units = model.Meshes[0].Transform;

            // The largest face by Area is found first; on equal areas the earlier face in the list
            // is kept.
            for (int b = 0, n = modelFaces.Count; b < n; b++)
            {
                WeFace aFace = modelFaces[b];

                if (aFace.Area > largest)
                {
                    largest = aFace.Area;
                    largestFace = aFace;
                }
            }

            XcFace topFace = null;
            float currentMinimalAngle = float.MaxValue;
            // For each triangle of the largest face, the faces holding its three edge neighbours
            // become candidates. A neighbour triangle that lies in the largest face itself yields
            // that face.
            foreach (WeTriangle aTriangle in largestFace.Triangles)
            {
                XcFace f1 = GetFace(aTriangle.Edge1Triangle, modelFaces);
                XcFace f2 = GetFace(aTriangle.Edge2Triangle, modelFaces);
                XcFace f3 = GetFace(aTriangle.Edge3Triangle, modelFaces);

                // One triangle with a neighbour that cannot be found makes the whole call return
                // null, even if candidates were found earlier.
                if (f1 == null || f2 == null || f3 == null)
                {
                    return null;
                }

                f1.TransformBy(units);
                f2.TransformBy(units);
                f3.TransformBy(units);

                // Each angle is acos of the normalised dot product with +Z, ranging from 0 (facing
                // straight up) to π (facing straight down).
                float last1Angle = (float)Math.Acos(XcVector3.Dot(XcVector3.UnitZ, f1.GetFacingDirection(false)) / f1.GetFacingDirection(false).Length);
                float last2Angle = (float)Math.Acos(XcVector3.Dot(XcVector3.UnitZ, f2.GetFacingDirection(false)) / f2.GetFacingDirection(false).Length);
                float last3Angle = (float)Math.Acos(XcVector3.Dot(XcVector3.UnitZ, f3.GetFacingDirection(false)) / f3.GetFacingDirection(false).Length);

                // A candidate is taken only if it is strictly the most upward of its three and
                // beats the running minimum. If two neighbours tie, that triangle contributes
                // nothing.
                if (last1Angle < last2Angle && last1Angle < last3Angle && last1Angle < currentMinimalAngle)
                {
                    topFace = f1;
                    currentMinimalAngle = last1Angle;
                }
                else if (last2Angle < last1Angle && last2Angle < last3Angle && last2Angle < currentMinimalAngle)
                {
                    topFace = f2;
                    currentMinimalAngle = last2Angle;
                }
                else if (last3Angle < last1Angle && last3Angle < last2Angle && last3Angle < currentMinimalAngle)
                {
                    topFace = f3;
                    currentMinimalAngle = last3Angle;
                }
            }

            return topFace;
        }

        /// <summary>
        /// Finds the face holding a triangle with the same three vertex indices in the same order;
        /// a rotated vertex order does not match.
        /// </summary>
        private static XcFace GetFace(WeTriangle pTriangle, List<WeFace> list)
        {
            if (pTriangle == null)
            {
                return null;
            }

            XcFace face = null;
            foreach (WeFace aFace in list)
            {
                foreach (WeTriangle aTriangle in aFace.Triangles)
                {
                    if (pTriangle.Vertex1.Index == aTriangle.Vertex1.Index
                        && pTriangle.Vertex2.Index == aTriangle.Vertex2.Index
                        && pTriangle.Vertex3.Index == aTriangle.Vertex3.Index)
                    {
                        face = aFace.GetFaceCopy();
                        // The break leaves only the inner loop. The outer loop keeps scanning, so
                        // when several faces match, the last one wins.
                        break;
                    }
                }
            }

            return face;
        }

        public static XcFace GetOuterBoundary(XcVector3[] points, XcVector3 normal)
        {
            XcFace buttonSurface = new XcFace();
            XcLines bLines = new XcLines();

            List<XcVector3> lineLinePoints = new List<XcVector3>();
            // The rotation that turns the normal onto +Z lets the rest of the routine work in XY.
            // DistancePointLine and IsRightSide both rely on that.
            XcVector3 rotationAxis = XcVector3.Cross(normal, XcVector3.UnitZ);
            float rotationAngle = XcVector3.CalculateAngle(normal, XcVector3.UnitZ);
            XcMatrix align = XcMatrix.CreateFromAxisAngle(rotationAxis, rotationAngle);

            XcVector3 pMin = new XcVector3(float.MaxValue, 0, 0);
            XcVector3 pMax = new XcVector3(float.MinValue, 0, 0);

            for (int b = 0; b < points.Length; b++)
            {
                // A zero axis means the normal is already along Z, and the points stay as they
                // are. Rotated positions are written back into the caller's array.
                if (rotationAxis != XcVector3.Zero)
                {
                    points[b] = XcVector3.TransformPosition(points[b], align);
                }

                // pMin and pMax are the points with the smallest and largest X. Their dividing
                // line splits the set into two halves that are hulled separately.
                if (points[b].X < pMin.X)
                {
                    pMin = points[b];
                }

                if (points[b].X > pMax.X)
                {
                    pMax = points[b];
                }
            }

            List<XcVector3> arr1Left = new List<XcVector3>();
            List<XcVector3> arr2Right = new List<XcVector3>();

            XcVector3 pD = pMax - pMin;

            lineLinePoints.Add(pMin);
            lineLinePoints.Add(pMax);

            foreach (XcVector3 point in points)
            {
                // The two extreme points are left out because they already start the outline list.
                if (!GeomUtils.VectorEquals(point, pMin) && !GeomUtils.VectorEquals(point, pMax))
                {
                    if (IsRightSide(pD, point - pMin))
                    {
                        arr1Left.Add(point);
                    }
                    else
                    {
                        arr2Right.Add(point);
                    }
                }
            }

            // The two calls use opposite directions along the dividing line. Each inserts its hull
            // points before its own start point, so the list stays in cyclic order around the
            // outline.
            ExtentizeOuterBoundary(lineLinePoints, arr1Left, pMin, pMax);
            ExtentizeOuterBoundary(lineLinePoints, arr2Right, pMax, pMin);

            XcMatrix invert = align.Inverted();
            for (int b = 0, n = lineLinePoints.Count; b < n; b++)
            {
                lineLinePoints[b] = XcVector3.TransformPosition(lineLinePoints[b], invert);
                // Each point is added twice, then the first copy is dropped and the first point
                // appended, which leaves consecutive segment pairs. Example: hull A,B,C gives
                // AABBCC, then ABBCC, then ABBCCA, which is segments AB, BC and CA.
                bLines.Points.Add(lineLinePoints[b]);
                bLines.Points.Add(lineLinePoints[b]);
            }

            bLines.Points.RemoveAt(0);
            bLines.Points.Add(bLines.Points[0]);

            buttonSurface.Polygons.Add(bLines);
            return buttonSurface;
        }

        /// <summary>
        /// One quickhull step. It finds the point furthest from the line pMin–pMax, adds it to the
        /// outline, drops points inside the triangle it forms, and recurses on the points outside
        /// each new edge.
        /// </summary>
        private static void ExtentizeOuterBoundary(List<XcVector3> lineLinePoints, List<XcVector3> points,
                                                   XcVector3 pMin, XcVector3 pMax)
        {
            if (points.Count == 0)
            {
                return;
            }

            XcVector3 furthestPoint;
            furthestPoint.X = 0;
            furthestPoint.Y = 0;
            furthestPoint.Z = 0;

            float furthestDistance = 0;
            foreach (XcVector3 aPoint in points)
            {
                float aDistance = DistancePointLine(pMin, pMax, aPoint);
                if (aDistance > furthestDistance)
                {
                    furthestPoint = aPoint;
                    furthestDistance = aDistance;
                }
            }

            // A furthest distance of zero means every point lies on the line, so nothing is added
            // on this side.
            if (furthestDistance == 0)
            {
                return;
            }

            // Inserting just before pMin places the new vertex between the previous vertex and
            // pMin in cyclic order.
            lineLinePoints.Insert(lineLinePoints.IndexOf(pMin), furthestPoint);

            List<XcVector3> inside = new List<XcVector3>();
            List<XcVector3> arr4 = new List<XcVector3>();
            List<XcVector3> arr5 = new List<XcVector3>();

            foreach (XcVector3 point in points)
            {
                // Points inside the triangle pMin, furthest point, pMax can no longer be on the
                // outline and are discarded.
                if (IsPointInTriangle(pMin, furthestPoint, pMax, point, CalculateArea(pMin, furthestPoint, pMax)))
                {
                    inside.Add(point);
                }
                else
                {
                    // Points outside the triangle are tested against the edge pMin→furthest first.
                    // Those failing both edge tests go to neither list and are dropped.
                    if (IsRightSide(furthestPoint - pMin, point - pMin))
                    {
                        arr4.Add(point);
                    }
                    else if (IsRightSide(pMax - furthestPoint, point - furthestPoint))
                    {
                        arr5.Add(point);
                    }
                }
            }

            // The furthest point is itself a triangle corner; if a side test put it in a sub-list,
            // it is removed so it is not inserted a second time.
            if (arr4.Contains(furthestPoint))
            {
                arr4.Remove(furthestPoint);
            }
            else if (arr5.Contains(furthestPoint))
            {
                arr5.Remove(furthestPoint);
            }

            ExtentizeOuterBoundary(lineLinePoints, arr4, pMin, furthestPoint);
            ExtentizeOuterBoundary(lineLinePoints, arr5, furthestPoint, pMax);
        }

        /// <summary>
        /// Returns false only when the normalised cross product equals +Z, meaning the point turns
        /// counter-clockwise from the line in XY. Every other result returns true.
        /// </summary>
        private static bool IsRightSide(XcVector3 line, XcVector3 point)
        {
            XcVector3 cross = XcVector3.Cross(line, point).Normalized();

            if (GeomUtils.VectorEquals(cross, XcVector3.UnitZ))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares the three sub-triangle areas with the whole. Their sum is 1 for a point inside
        /// and more than 1 outside. Example: for triangle (0,0),(2,0),(0,2) and point (0.5,0.5),
        /// the ratios 0.25, 0.25 and 0.5 sum to 1.
        /// </summary>
        public static bool IsPointInTriangle(XcVector3 one, XcVector3 two, XcVector3 three, XcVector3 point, float area)
        {
            float allArea1 = CalculateArea(one, point, two) / area;
            float allArea2 = CalculateArea(one, point, three) / area;
            float allArea3 = CalculateArea(two, point, three) / area;

            // When area is zero, every ratio becomes infinity or NaN and fails these comparisons,
            // so a degenerate triangle never contains a point.
            if (0 <= allArea1 && allArea1 <= 1 && 0 <= allArea2 && allArea2 <= 1 && 0 <= allArea3 && allArea3 <= 1 &&
                allArea1 + allArea2 + allArea3 <= 1 + GeomUtils.FLOAT_EQUALITY_TOLERANCE)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Half of |a|·|b|·sin(angle) for the two edges from the first point. Example: legs of
        /// length 2 at 90° give 2.
        /// </summary>
        public static float CalculateArea(XcVector3 one, XcVector3 two, XcVector3 three)
        {
            XcVector3 currentVector = XcVector3.Subtract(one, two);
            XcVector3 point = XcVector3.Subtract(one, three);
            float angle = XcVector3.CalculateAngle(currentVector, point);
            return (float)(currentVector.Length * point.Length * Math.Sin(angle)) * 0.5f;
        }

        /// <summary>
        /// Gives the distance in XY only from a point to a segment, not an infinite line. t is
        /// where the point projects along the segment, clamped to its ends.
        /// </summary>
        public static float DistancePointLine(XcVector3 startPt, XcVector3 endPt, XcVector3 point)
        {
            float dx = point.X - startPt.X;
            float dy = point.Y - startPt.Y;
            float dx1 = endPt.X - startPt.X;
            float dy1 = endPt.Y - startPt.Y;
            float dot = (dx * dx1) + (dy * dy1);
            float len_sq = (dx1 * dx1) + (dy1 * dy1);

            // With a zero-length segment, t stays at -1 and the distance is measured to the start
            // point.
            float t = -1;
            if (len_sq != 0)
            {
                t = dot / len_sq;
            }

            float tempX, tempY;
            // Example: segment (0,0)–(4,0). Point (2,3) gives t 0.5 and distance 3. Point (6,3)
            // gives t 1.5, which clamps to the end, for a distance of about 3.61.
            if (t < 0)
            {
                tempX = startPt.X;
                tempY = startPt.Y;
            }
            else if (t > 1)
            {
                tempX = endPt.X;
                tempY = endPt.Y;
            }
            else
            {
                tempX = startPt.X + (t * dx1);
                tempY = startPt.Y + (t * dy1);
            }

            float distX = point.X - tempX;
            float distY = point.Y - tempY;
            return (float)Math.Sqrt((distX * distX) + (distY * distY));
        }

        /// <summary>
        /// Only the first polygon of each face is read. Duplicate points are merged by the
        /// HashSet's equality for XcVector3, and the array's order follows the set.
        /// </summary>
        public static XcVector3[] FacesToPoints(List<WeFace> faces)
        {
            HashSet<XcVector3> points = new HashSet<XcVector3>();

            foreach (WeFace aFace in faces)
            {
                foreach (XcVector3 aPoint in aFace.Polygons[0].Points)
                {
                    points.Add(aPoint);
                }
            }

            return points.ToArray();
        }

        public static List <WeVertex> GetFirstRings(XcModel model)
        {
            // Non-bent models, and bent bars with fewer than two end faces, give null rather than
            // an empty list.
            if (DimensionPoints.IsBentBar(model))
            {
                List<WeFace> benFaces = DimensionPoints.GetBentBarEndWeFaces(model.Meshes[0]);
                if(benFaces.Count < 2)
                {
                    return null;
                }

                // Only the first end face is used. Its sharp-edge vertices are collected without
                // duplicates, in the order the triangles meet them.
                WeFace firstMainFace = benFaces[0];
                List<WeVertex> sharpVertexes = new List<WeVertex>();
                foreach (WeTriangle aTriangle in firstMainFace.Triangles)
                {
                    if (aTriangle.Edge1.IsSharp())
                    {
                        if (!sharpVertexes.Contains(aTriangle.Edge1.Vertex1))
                        {
                            sharpVertexes.Add(aTriangle.Edge1.Vertex1);
                        }
                        if (!sharpVertexes.Contains(aTriangle.Edge1.Vertex2))
                        {
                            sharpVertexes.Add(aTriangle.Edge1.Vertex2);
                        }
                    }
                    if (aTriangle.Edge2.IsSharp())
                    {
                        if (!sharpVertexes.Contains(aTriangle.Edge2.Vertex1))
                        {
                            sharpVertexes.Add(aTriangle.Edge2.Vertex1);
                        }
                        if (!sharpVertexes.Contains(aTriangle.Edge2.Vertex2))
                        {
                            sharpVertexes.Add(aTriangle.Edge2.Vertex2);
                        }
                    }
                    if (aTriangle.Edge3.IsSharp())
                    {
                        if (!sharpVertexes.Contains(aTriangle.Edge3.Vertex1))
                        {
                            sharpVertexes.Add(aTriangle.Edge3.Vertex1);
                        }
                        if (!sharpVertexes.Contains(aTriangle.Edge3.Vertex2))
                        {
                            sharpVertexes.Add(aTriangle.Edge3.Vertex2);
                        }
                    }
                }

                return sharpVertexes;
            }

            return null;
        }

        /// <summary>
        /// Returns true if the model is thin in X or Y (under 3*0.0254 = 0.0762) and thinner than
        /// its Z extent. It is also true when Z is more than 1.7 times the larger horizontal
        /// extent.
        /// </summary>
        public static bool IsStirrup(XcModel model, XcLine longestLine)
        {
            if (model == null)
            {
                return false;
            }

            XcExtents extents = model.GetExtents(true);

            if ((Math.Abs(extents.LengthX) < 3*0.0254f) &&
                (Math.Abs(extents.LengthX) < Math.Abs(extents.LengthZ)))
            {
                return true;
            }
            else if ((Math.Abs(extents.LengthY) < 3*0.0254f) &&
                     (Math.Abs(extents.LengthY) < Math.Abs(extents.LengthZ)))
            {
                return true;
            }
            else if ( (Math.Abs(extents.LengthX) > Math.Abs(extents.LengthY)) &&
                      (Math.Abs(extents.LengthZ) > Math.Abs(1.7f * extents.LengthX)) ||
                      (Math.Abs(extents.LengthY) > Math.Abs(extents.LengthX)) &&
                      (Math.Abs(extents.LengthZ) > Math.Abs(1.7f * extents.LengthY)))

            {
                return true;
            }

            return false;
        }

        public static bool IsCorbelBar(List<XcLine> lines, XcLine longest)
        {
            // Lines are merged first, and segments of 0.0254 or less are ignored. A corbel bar
            // needs exactly five remaining lines.
            lines = GeomUtils.CombineLines(lines, 0);
            List<XcLine> path = FindMajorLines(lines);

            if (path.Count != 5)
            {
                return false;
            }

            // Exactly one of the five may have no parallel partner, and the longest line must
            // exceed 0.0254.
            if ((RemoveParallelLines(path).Count == 1) &&
                (longest.GetLength() > 0.0254f))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Keeps only lines parallel to no other line in the list, so both members of a parallel
        /// pair are dropped. Example: two parallel pairs plus one odd line leave one. The check is
        /// O(n²).
        /// </summary>
        public static List<XcLine> RemoveParallelLines(List<XcLine> lines)
        {
            if (lines == null)
            {
                throw new ArgumentNullException("line is null");
            }
            List<XcLine> temp = new List<XcLine>();
            for (int b = 0; b < lines.Count; b++)
            {
                bool isParallel = false;
                for (int c = 0; c < lines.Count; c++)
                {
                    if (b != c)
                    {
                        if (lines[b].IsParallel(lines[c]))
                        {
                            isParallel = true;
                            break;
                        }
                    }
                }

                if (!isParallel)
                {
                    temp.Add(lines[b]);
                }
            }

            return temp;
        }

        /// <summary>
        /// Keeps lines strictly longer than 0.0254 in their original order; a line of exactly that
        /// length is dropped.
        /// </summary>
        public static List<XcLine> FindMajorLines(List<XcLine> path)
        {
            List<XcLine> majorPath = new List<XcLine>();

            foreach (XcLine aLine in path)
            {
                if (aLine.GetLength() > 0.0254f)
                {
                    majorPath.Add(aLine);
                }
            }

            return majorPath;
        }

    }
}
