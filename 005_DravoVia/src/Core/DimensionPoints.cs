/*
 * Gathers the world-space points used to place dimensions on building entities, and classifies bar
 * and plate meshes so that the right points are picked. Get is the entry point: it switches on the
 * entity's ImgSource string and sends each kind of model to a point extractor, and it recurses
 * through geometry groups. The bar helpers decide "bent or straight" from the triangle count and
 * from the direction of the end faces, then read end points from circular end faces. The plate
 * helpers first choose one representative face with GetPlateFace; the point, side and axis queries
 * then all read that face's first polygon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Geometry;

namespace DravoVia.Core
{
    public static class DimensionPoints
    {
        /// <summary>
        /// Produces one point per simple edge of every mesh, in mesh order. The midpoint is
        /// computed in mesh-local coordinates and then moved through that mesh's Transform. For
        /// example, the edge (0,0,0)-(2,4,0) gives the local point (1,2,0) before the transform is
        /// applied.
        /// </summary>
        public static List<XcVector3> GetMidPoints(XcModel model)
        {
            List<XcVector3> pts = new List<XcVector3>();
            foreach (XcMesh mesh in model.Meshes)
            {
                foreach (XcLine line in mesh.SimpleEdges)
                {
                    XcVector3 vecPoint = new XcVector3((line.StartPoint.X + line.EndPoint.X) / 2, (line.StartPoint.Y + line.EndPoint.Y) / 2, (line.StartPoint.Z + line.EndPoint.Z) / 2);
                    vecPoint = XcVector3.TransformPosition(vecPoint, mesh.Transform);
                    pts.Add(vecPoint);
                }
            }
            return pts;
        }


        /// <summary>
        /// Returns the dimension points for one entity, in world space for the mesh-based cases.
        /// filterMeasurePoints only matters for straight and bent bars. When it is true and the bar
        /// is bent, only the model origin is returned instead of both end points plus the origin.
        /// Geometry that is neither an XcModel nor an XcGeometryGroup yields an empty list.
        /// </summary>
        public static List<XcVector3> Get(XcEntity ent, bool filterMeasurePoints)
        {
            List<XcVector3> dimPoints = new List<XcVector3>();

            if (ent.Geometry is XcModel)
            {
                XcModel model = ent.Geometry as XcModel;
                switch (ent.ImgSource)
                {
                    case svSystem.Util.CommonStrings.FormworkVBShim:
                    case svSystem.Util.CommonStrings.FormworkVBwEdge:
                    case svSystem.Util.CommonStrings.ShoreGridSW550x250cm:
                    case svSystem.Util.CommonStrings.CatchCable:
                    case svSystem.Util.CommonStrings.ConcreteBridging:
                    case svSystem.Util.CommonStrings.FormworkVBCurved:
                    case svSystem.Util.CommonStrings.ShoreU80cm:
                    case svSystem.Util.CommonStrings.FormworkVBCurvedCorner:
                    case svSystem.Util.CommonStrings.Ems:
                        // Formwork, shoring, bridging and similar concrete-like parts use every
                        // outline and hole-centre point of their faces.
                        dimPoints = GetAllConcretePoints(model);
                        break;
                    case svSystem.Util.CommonStrings.ShoreScaffoldH150:
                        // For Tekla documents this scaffold is dimensioned by the corners of its
                        // overall extents, not by its mesh vertices.
                        if (ent.DocApplication == eDocApplication.Tekla)
                        {
                            XcExtents box = ent.Geometry.GetExtents(true);
                            dimPoints.AddRange(box.GetPoints());
                        }
                        else
                        {
                            dimPoints = GeomUtils.GetUniquePoints(model, true);
                        }
                        break;
                    case svSystem.Util.CommonStrings.ShoreScaffold90x75:
                    case svSystem.Util.CommonStrings.ShoreScaffold2Level:
                    case svSystem.Util.CommonStrings.Shore_Stegoplast445:
                    case svSystem.Util.CommonStrings.Shore_Stegoplast600:
                        dimPoints = GeomUtils.GetUniquePoints(model, true);
                        break;
                    case svSystem.Util.CommonStrings.BarStraight:
                    case svSystem.Util.CommonStrings.BarBent:
                        // Bent bars give the centres of their circular end faces, and the model
                        // origin is always appended. Straight bars use the cylinder end points
                        // from GeomUtils instead.
                        if (IsBentBar(model))
                        {
                            if (!filterMeasurePoints)
                            {
                                dimPoints = GetBentBarEndPoints(model);
                            }
                            dimPoints.Add(model.GetOrigin());
                        }
                        else
                        {

                            dimPoints = GeomUtils.GetCylinderEndPoints(model);
                        }
                        break;
                    case svSystem.Util.CommonStrings.BarBundle:
                    case svSystem.Util.CommonStrings.BarSpiral:

                        // Bundles and spirals follow the same bent or straight split as single
                        // bars, but they ignore filterMeasurePoints and never add the origin.
                        if (IsBentBar(model))
                        {
                            dimPoints = GetBentBarEndPoints(model);
                        }
                        else
                        {
                            dimPoints = GeomUtils.GetCylinderEndPoints(model);
                        }
                        break;
                    case svSystem.Util.CommonStrings.PaBasic:
                    case svSystem.Util.CommonStrings.Pa12L:
                    case svSystem.Util.CommonStrings.Pa18L:
                    case svSystem.Util.CommonStrings.Pa6L:
                    case svSystem.Util.CommonStrings.Pa9L:
                    case svSystem.Util.CommonStrings.SystemCeilingElement:
                        dimPoints = GeomUtils.GetUniquePoints(model, true);
                        break;
                    case svSystem.Util.CommonStrings.ConcretePlate:
                        // A concrete plate reads only the first mesh. Its origin and all of the
                        // entity's ObjPoints pass through that mesh's transform, so ObjPoints are
                        // expected in the first mesh's local space.
                        XcVector3 meshPt = model.Meshes[0].Origin;
                        XcMatrix meshXform = model.Meshes[0].Transform;
                        dimPoints.Add(XcVector3.TransformPosition(meshPt, meshXform));
                        foreach (XcVector3 pt in ent.ObjPoints)
                        {
                            dimPoints.Add(XcVector3.TransformPosition(pt, meshXform));
                        }
                        break;
                    default:
                        // Any other ImgSource falls back to the single model origin.
                        dimPoints.Add(model.GetOrigin());
                        break;
                }
            }
            else if (ent.Geometry is XcGeometryGroup)
            {
                XcGeometryGroup group = ent.Geometry as XcGeometryGroup;

                // For a group, the entity's own ObjPoints are mapped through the group transform
                // first. The recursive results of every child are then appended in child order.
                XcMatrix mtx = group.Transform;

                foreach (XcVector3 pt in ent.ObjPoints)
                {
                    dimPoints.Add(XcVector3.TransformPosition(pt, mtx));
                }

                foreach (XcEntity child in ent.Children)
                {
                    dimPoints.AddRange(Get(child, filterMeasurePoints));
                }

                return dimPoints;

            }
            else
            {
                return dimPoints;
            }
            return dimPoints;
        }

        /// <summary>
        /// Uses only the first mesh; a model without meshes returns an empty list. Each end face
        /// found by GetBentBarEndFaces adds the centre of its extents, moved to world space by the
        /// mesh transform.
        /// </summary>
        public static List<XcVector3> GetBentBarEndPoints(XcModel model)
        {
            List<XcVector3> pts = new List<XcVector3>();

            if (model.Meshes.Count < 1)
            {
                return pts;
            }


            XcMesh mesh = model.Meshes[0];

            List<XcFace> endFaces = GetBentBarEndFaces(mesh);


            foreach (XcFace face in endFaces)
            {
                XcVector3 cntrPt = XcVector3.TransformPosition(face.GetExtents().GetCenterPoint(), mesh.Transform);
                pts.Add(cntrPt);
            }

            return pts;
        }

        /// <summary>
        /// Unlike GetBentBarEndPoints, this collects end faces from every mesh, and the faces are
        /// left in mesh-local form. The IsBentBar result picks the bent-bar test for all meshes at
        /// once, or GeomUtils' cylinder test for all meshes.
        /// </summary>
        public static List<XcFace> GetBarEndFaces(XcModel model)
        {
            List<XcFace> endFaces = new List<XcFace>();
            if (IsBentBar(model))
            {
                foreach (XcMesh mesh in model.Meshes)
                {
                    endFaces.AddRange(GetBentBarEndFaces(mesh));
                }
            }
            else
            {
                foreach (XcMesh mesh in model.Meshes)
                {
                    endFaces.AddRange(GeomUtils.GetCylinderEndFaces(mesh.SimpleFaces));
                }
            }

            return endFaces;
        }

        /// <summary>
        /// A face counts as an end face when it has more than three triangles and its first polygon
        /// passes IsCircular with its default tolerance. Flat side faces made of one or two quads'
        /// worth of triangles are therefore excluded.
        /// </summary>
        public static List<XcFace> GetBentBarEndFaces(XcMesh mesh)
        {
            List<XcFace> endFaces = new List<XcFace>();

            // Two circular end faces, one middle face.
            foreach (XcFace face in mesh.SimpleFaces)
            {
                if (face.Triangles.Count > 3 && face.Polygons[0].IsCircular())
                {
                    endFaces.Add(face);
                }

            }
            return endFaces;
        }

        /// <summary>
        /// Stricter variant used by IsCylinder(model, tolerance): a face needs more than ten
        /// triangles, and the circle test uses the caller's tolerance.
        /// </summary>
        public static List<XcFace> GetBentBarEndFaces(XcMesh mesh, float tolerance)
        {
            List<XcFace> endFaces = new List<XcFace>();

            // Two circular end faces, one middle face.
            foreach (XcFace face in mesh.SimpleFaces)
            {
                if (face.Triangles.Count > 10 && face.Polygons[0].IsCircular(tolerance))
                {
                    endFaces.Add(face);
                }

            }
            return endFaces;
        }



        /// <summary>
        /// Same rule as GetBentBarEndFaces(XcMesh), applied to the faces of the mesh's winged-edge
        /// data rather than to its simple faces.
        /// </summary>
        public static List<WeFace> GetBentBarEndWeFaces(XcMesh mesh)
        {
            List<WeFace> endFaces = new List<WeFace>();

            // Two circular end faces, one middle face.

            foreach (WeFace face in mesh.GetWingedEdgeData().Faces)
            {
                if (face.Triangles.Count > 3 && face.Polygons[0].IsCircular())
                {
                    endFaces.Add(face);
                }

            }
            return endFaces;
        }

        /// <summary>
        /// Treats a face as circular when every point of its first polygon lies the same distance
        /// from the centre of the face extents, within 0.0001. Faces without a polygon, or with
        /// fewer than three points, are rejected. Any point set that is equidistant from that
        /// centre passes, so a square's four corners, each √2 from the centre of a 2×2 box, also
        /// return true.
        /// </summary>
        public static bool IsFaceCircular(WeFace face)
        {
            if (face.Polygons.Count < 1 || face.Polygons[0].Points.Count < 3)
            {
                return false;
            }

            XcVector3 cntrPt = face.GetExtents(true).GetCenterPoint();
            XcLines pts = face.Polygons[0];

            float r0 = (cntrPt - pts.Points[0]).Length;

            // The loop starts at index 0, so the first point is compared with its own radius and
            // always matches; the real checks begin at index 1.
            for (int i = 0; i < pts.Points.Count; ++i)
            {
                XcVector3 pt = pts.Points[i];
                float ri = (cntrPt - pt).Length;

                if (!GeomUtils.FloatEquals(r0, ri, 0.0001f))
                {
                    return false;
                }
            }
            return true;
        }



        /// <summary>
        /// Points are deduplicated by their ToString text, so two vertices with the same printed
        /// coordinates collapse to one entry. Polygon 0 of each face contributes all of its
        /// vertices. A later circular polygon, such as a hole, contributes only its centre, while a
        /// later non-circular polygon contributes its vertices.
        /// </summary>
        public static List<XcVector3> GetAllConcretePoints(XcModel model)
        {
            Dictionary<string, XcVector3> dimPoints = new Dictionary<string, XcVector3>();
            List<XcVector3> handlePoints = new List<XcVector3>();

            foreach (XcFace face in model.GetSimpleFaces(true))
            {
                for (int i = 0; i < face.Polygons.Count; ++i)
                {
                    XcLines pts = face.Polygons[i];

                    //first polygon is quad loop containing all the points
                    if (i == 0)
                    {
                        foreach (XcVector3 pt in pts.Points)
                        {
                            if (!dimPoints.ContainsKey(pt.ToString()))
                            {
                                dimPoints.Add(pt.ToString(), pt);
                            }
                        }
                        continue;
                    }



                    if (pts.IsCircular())
                    {
                        XcVector3 cntrPt = pts.GetExtents().GetCenterPoint();
                        if (!dimPoints.ContainsKey(cntrPt.ToString()))
                        {
                            dimPoints.Add(cntrPt.ToString(), cntrPt);
                        }
                        // Ring vertices of circular polygons are remembered and removed after all
                        // faces are read. This drops them even when another face's outline added a
                        // vertex with the same text key, so only the hole centres remain to
                        // represent the circles.
                        foreach (XcVector3 pt in pts.Points)
                        {
                            handlePoints.Add(pt);
                        }
                        continue;
                    }
                    else
                    {
                        foreach (XcVector3 pt in pts.Points)
                        {
                            if (!dimPoints.ContainsKey(pt.ToString()))
                            {
                                dimPoints.Add(pt.ToString(), pt);
                            }
                        }
                    }
                }
            }

            foreach (XcVector3 pt in handlePoints)
            {
                // Dictionary.Remove just returns false for keys that were never added, so ring
                // points absent from the dictionary are harmless.
                dimPoints.Remove(pt.ToString());
            }

            return dimPoints.Values.ToList();

        }

        /// <summary>
        /// Returns null for an empty list. The comparison is strict, so when several faces share
        /// the maximum area the earliest one is kept.
        /// </summary>
        public static XcFace GetLargestFace(List<XcFace> faces)
        {
            XcFace largest = null;
            foreach (XcFace face in faces)
            {
                if (largest != null)
                {
                    if (face.Area > largest.Area)
                    {
                        largest = face;
                    }
                }
                else
                {
                    largest = face;
                }
            }
            return largest;
        }

        public static XcFace GetGreatestTriangleFace(List<XcFace> faces)
        {
            XcFace largest = null;
            foreach (XcFace face in faces)
            {
                if (largest != null)
                {
                    if (face.Triangles.Count > largest.Triangles.Count)
                    {
                        largest = face;
                    }
                }
                else
                {
                    largest = face;
                }
            }
            return largest;
        }

        /// <summary>
        /// upAxis must equal +X, +Y or +Z as judged by GeomUtils.VectorEquals. For any other
        /// direction, including negative axes, no branch runs and null is returned. Faces are
        /// ranked by the centre of their extents along the chosen axis, and the first face wins a
        /// tie.
        /// </summary>
        public static XcFace GetHighestFace(List<XcFace> faces, XcVector3 upAxis)
        {
            XcFace highestFace = null;
            float highest = float.MinValue;
            foreach (XcFace face in faces)
            {
                if (GeomUtils.VectorEquals(upAxis, XcVector3.UnitX))
                {
                    if (face.GetExtents().GetCenterPoint().X > highest)
                    {
                        highestFace = face;
                        highest = face.GetExtents().GetCenterPoint().X;
                    }
                }
                else if (GeomUtils.VectorEquals(upAxis, XcVector3.UnitY))
                {
                    if (face.GetExtents().GetCenterPoint().Y > highest)
                    {
                        highestFace = face;
                        highest = face.GetExtents().GetCenterPoint().Y;
                    }
                }
                else if (GeomUtils.VectorEquals(upAxis, XcVector3.UnitZ))
                {
                    if (face.GetExtents().GetCenterPoint().Z > highest)
                    {
                        highestFace = face;
                        highest = face.GetExtents().GetCenterPoint().Z;
                    }
                }
            }
            return highestFace;
        }

        /// <summary>
        /// Reads the points as consecutive pairs (0,1), (2,3), …; an odd trailing point is ignored.
        /// The kept line runs from the later point of the pair to the earlier one. The result
        /// starts as a default XcLine, whose own length is the first value a pair has to beat.
        /// </summary>
        public static XcLine GetLongestLine(XcLines lines)
        {
            XcLine longest = new XcLine();

            for (int i = 1; i < lines.Points.Count; i += 2)
            {
                if ((lines.Points[i] - lines.Points[i - 1]).Length > longest.GetLength())
                {
                    longest.StartPoint = lines.Points[i];
                    longest.EndPoint = lines.Points[i - 1];
                }
            }

            return longest;
        }

        /// <summary>
        /// Unites the extents of the faces at the smallest X centre and the faces at the largest X
        /// centre. This gives the span of the form along X between its two outermost face groups.
        /// </summary>
        public static XcExtents GetFormExtents(XcEntity concreteEnt)
        {
            List<XcFace> maxFaces = GetFormMaxFaces(concreteEnt);
            List<XcFace> minFaces = GetFormMinFaces(concreteEnt);

            XcExtents extents = new XcExtents();

            foreach (XcFace face in maxFaces)
            {
                extents.AddExtents(face.GetExtents(true));
            }

            foreach (XcFace face in minFaces)
            {
                extents.AddExtents(face.GetExtents(true));
            }
            return extents;

        }

        /// <summary>
        /// Returns null when the entity's geometry is not an XcModel or has fewer than two simple
        /// faces. Otherwise it keeps every face whose extents centre X equals the smallest one
        /// seen, within GeomUtils' default float tolerance. A strictly smaller centre resets the
        /// list.
        /// </summary>
        public static List<XcFace> GetFormMinFaces(XcEntity concreteEnt)
        {
            XcModel model = concreteEnt.Geometry as XcModel;

            if (model == null)
            {
                return null;
            }

            List<XcFace> faces = model.GetSimpleFaces(true);

            if (faces.Count < 2)
            {
                return null;
            }

            List<XcFace> minFaces = new List<XcFace>();


            minFaces.Add(faces[0]);

            for (int i = 1; i < faces.Count; ++i)
            {
                XcFace face = faces[i];

                // The reference value is always taken from minFaces[0], the first face of the
                // current lowest group, so faces that differ slightly within tolerance do not
                // shift the group's reference.
                float combFaceCenter = minFaces[0].GetExtents(true).GetCenterPoint().X;
                float currFaceCenter = face.GetExtents(true).GetCenterPoint().X;

                if (GeomUtils.FloatEquals(currFaceCenter, combFaceCenter))
                {
                    minFaces.Add(face);
                }
                else if (currFaceCenter < combFaceCenter)
                {
                    minFaces.Clear();
                    minFaces.Add(face);
                }
            }

            return minFaces;
        }

        /// <summary>
        /// Mirror of GetFormMinFaces: collects the faces sharing the largest extents centre X,
        /// restarting the list whenever a larger centre appears, and returns null in the same
        /// cases.
        /// </summary>
        public static List<XcFace> GetFormMaxFaces(XcEntity concreteEnt)
        {
            XcModel model = concreteEnt.Geometry as XcModel;

            if (model == null)
            {
                return null;
            }

            List<XcFace> faces = model.GetSimpleFaces(true);

            if (faces.Count < 2)
            {
                return null;
            }

            List<XcFace> maxFaces = new List<XcFace>();

            maxFaces.Add(faces[0]);

            for (int i = 1; i < faces.Count; ++i)
            {
                XcFace face = faces[i];

                float combFaceCenter = maxFaces[0].GetExtents(true).GetCenterPoint().X;
                float currFaceCenter = face.GetExtents(true).GetCenterPoint().X;


                if (GeomUtils.FloatEquals(currFaceCenter, combFaceCenter))
                {
                    maxFaces.Add(face);
                }
                else if (currFaceCenter > combFaceCenter)
                {
                    maxFaces.Clear();
                    maxFaces.Add(face);
                }
            }

            return maxFaces;
        }




        /// <summary>
        /// Returns an empty list when no plate face is found. If the chosen face has no polygons,
        /// the corner points of its extents are used. Otherwise the vertices of its first polygon
        /// are added with GeomUtils.AddUniquePoint, so repeated vertices are meant to appear once.
        /// </summary>
        public static List<XcVector3> GetPlatePoints(XcModel model)
        {
            List<XcVector3> points = new List<XcVector3>();

            XcFace plateFace = GetPlateFace(model.GetSimpleFaces(true));

            if (plateFace != null)
            {
                if (plateFace.Polygons.Count == 0)
                {
                    points.AddRange(plateFace.GetExtents(true).GetPoints());
                }
                else
                {
                    foreach (XcVector3 pt in plateFace.Polygons[0].Points)
                    {
                        GeomUtils.AddUniquePoint(pt, points);
                    }
                }
            }
            return points;
        }

        /// <summary>
        /// Works on a copy so that removing the largest face does not change the caller's list.
        /// With one face that face is returned at once, and an empty list gives null.
        /// </summary>
        public static XcFace GetPlateFace(List<XcFace> pFaces)
        {
            List<XcFace> faces = new List<XcFace>(pFaces);

            if (faces.Count == 0)
            {
                return null;
            }

            //if only one face, return that face;
            if (faces.Count == 1)
            {
                return faces[0];
            }

            // If the two largest faces differ in perimeter by more than 0.001, or face in
            // directions that are neither equal nor opposite within 0.01, they cannot be the
            // matching top and bottom of a plate, and the largest is returned.
            XcFace largest = GetLargestFace(faces);

            faces.Remove(largest);

            XcFace next = GetLargestFace(faces);

            //if perimeter is not same then return the largest face.

            if (!GeomUtils.FloatEquals(largest.Perimeter, next.Perimeter, 0.001f))
            {
                return largest;
            }

            //if normals of faces are not same or opposite, then return the largest face.


            XcVector3 largestNormal = largest.GetFacingDirection(false);
            XcVector3 nextNormal = next.GetFacingDirection(false);

            if ((!GeomUtils.VectorEquals(largestNormal, nextNormal, 0.01f)
                && !GeomUtils.VectorIsOpposite(largestNormal, nextNormal, 0.01f)))
            {
                return largest;
            }

            //merge faces and get the centerpoint

            XcExtents extents = new XcExtents();

            // At this point largest has already been removed from faces, so the combined extents
            // cover every face except the largest one.
            foreach (XcFace face in faces)
            {
                extents.AddExtents(face.GetExtents());
            }

            XcVector3 cntrExt = extents.GetCenterPoint();

            //get center pt of two faces.
            XcVector3 largestCntr = largest.GetExtents(true).GetCenterPoint();
            XcVector3 nextCntr = next.GetExtents(true).GetCenterPoint();

            //check if the center point of the combined Faces is closer to largest Face or next Face
            //return the whichever it is closer to.

            float dst = (cntrExt - largestCntr).Length;
            // next is returned when the combined centre lies farther from next's centre than from
            // largest's; on equal or shorter distance, largest is returned.
            if ((cntrExt - nextCntr).Length > dst)
            {
                return next;
            }
            return largest;
        }

        /// <summary>
        /// Returns false when the plate yields no points or no plate face. The face normal comes
        /// from the first triangle only and is matched loosely (tolerance 0.5) against ±X and ±Y.
        /// The "high" point is then the extreme vertex in the direction the normal points, for
        /// example the greatest X for a normal near +X.
        /// </summary>
        public static bool GetPlateHighSidePoint(XcModel plateModel, ref XcVector3 highPt)
        {
            List<XcVector3> pts = GetPlatePoints(plateModel);

            if (pts.Count < 1)
            {
                return false;
            }

            //get a plate face to determine the direction of the verticies.

            //test upwards (asstuming the plate is horizontal)
            XcFace plateFace = GetPlateFace(plateModel.GetSimpleFaces(true));

            if (plateFace == null)
            {
                return false;
            }

            // Requires the plate face to have at least one triangle; Triangles[0] is indexed
            // without a count check.
            XcVector3 faceNormal = plateFace.Triangles[0].GetFacingDirection(false);

            if (GeomUtils.VectorEquals(faceNormal, XcVector3.UnitX, 0.5f))
            {
                highPt = pts[0];

                for (int i = 1; i < pts.Count; ++i)
                {
                    if (pts[i].X > highPt.X)
                    {
                        highPt = pts[i];
                    }
                }
            }
            else if (GeomUtils.VectorEquals(faceNormal, -XcVector3.UnitX, 0.5f))
            {
                highPt = pts[0];

                for (int i = 1; i < pts.Count; ++i)
                {
                    if (pts[i].X < highPt.X)
                    {
                        highPt = pts[i];
                    }
                }
            }
            else if (GeomUtils.VectorEquals(faceNormal, XcVector3.UnitY, 0.5f))
            {
                highPt = pts[0];

                for (int i = 1; i < pts.Count; ++i)
                {
                    if (pts[i].Y > highPt.Y)
                    {
                        highPt = pts[i];
                    }
                }
            }
            else if (GeomUtils.VectorEquals(faceNormal, -XcVector3.UnitY, 0.5f))
            {
                highPt = pts[0];

                for (int i = 1; i < pts.Count; ++i)
                {
                    if (pts[i].Y < highPt.Y)
                    {
                        highPt = pts[i];
                    }
                }
            }
            else
            {
                // Normals near ±Z, or in any direction not matched above, fall through to the
                // vertex with the smallest X.
                highPt = pts[0];

                for (int i = 1; i < pts.Count; ++i)
                {
                    if (pts[i].X < highPt.X)
                    {
                        highPt = pts[i];
                    }
                }
            }


            return true;
        }
        /// <summary>
        /// Counterpart of GetPlateHighSidePoint that uses the same face, normal and tolerance but
        /// takes the opposite extreme on ±X and ±Y. For a normal near +X it keeps the smallest X.
        /// </summary>
        public static bool GetPlateLowSidePoint(XcModel plateModel, ref XcVector3 lowPt)
        {
            List<XcVector3> pts = GetPlatePoints(plateModel);

            if (pts.Count < 1)
            {
                return false;
            }

            //get a plate face to determine the direction of the verticies.

            //test upwards (asstuming the plate is horizontal)
            XcFace plateFace = GetPlateFace(plateModel.GetSimpleFaces(true));

            if (plateFace == null)
            {
                return false;
            }

            XcVector3 faceNormal = plateFace.Triangles[0].GetFacingDirection(false);

            if (GeomUtils.VectorEquals(faceNormal, XcVector3.UnitX, 0.5f))
            {
                lowPt = pts[0];

                for (int i = 1; i < pts.Count; ++i)
                {
                    if (pts[i].X < lowPt.X)
                    {
                        lowPt = pts[i];
                    }
                }
            }
            else if (GeomUtils.VectorEquals(faceNormal, -XcVector3.UnitX, 0.5f))
            {
                lowPt = pts[0];

                for (int i = 1; i < pts.Count; ++i)
                {
                    if (pts[i].X > lowPt.X)
                    {
                        lowPt = pts[i];
                    }
                }
            }
            else if (GeomUtils.VectorEquals(faceNormal, XcVector3.UnitY, 0.5f))
            {
                lowPt = pts[0];

                for (int i = 1; i < pts.Count; ++i)
                {
                    if (pts[i].Y < lowPt.Y)
                    {
                        lowPt = pts[i];
                    }
                }
            }
            else if (GeomUtils.VectorEquals(faceNormal, -XcVector3.UnitY, 0.5f))
            {
                lowPt = pts[0];

                for (int i = 1; i < pts.Count; ++i)
                {
                    if (pts[i].Y > lowPt.Y)
                    {
                        lowPt = pts[i];
                    }
                }
            }
            else
            {
                // The fallback branch keeps the smallest X here too, the same rule as the fallback
                // of GetPlateHighSidePoint, so both can return the same point for non-X/Y normals.
                lowPt = pts[0];

                for (int i = 1; i < pts.Count; ++i)
                {
                    if (pts[i].X < lowPt.X)
                    {
                        lowPt = pts[i];
                    }
                }
            }


            return true;
        }

        /// <summary>
        /// Returns false unless the plate face's first polygon holds exactly eight points, which
        /// are read as four edges stored as point pairs. The axes are raw edge vectors, not
        /// normalised, so their lengths carry the plate's dimensions.
        /// </summary>
        public static bool GetPlateAxes(XcModel plateModel, ref XcVector3 longAxis, ref XcVector3 shortAxis)
        {
            XcFace plateFace = GetPlateFace(plateModel.GetSimpleFaces(true));

            if (plateFace == null || plateFace.Polygons.Count < 1)
            {
                return false;
            }

            XcLines borderPoints = plateFace.Polygons[0];

            if (borderPoints.Points.Count != 8)
            {
                return false;
            }

            XcVector3 longAxisCand0 = borderPoints.Points[1] - borderPoints.Points[0];
            XcVector3 longAxisCand1 = borderPoints.Points[3] - borderPoints.Points[2];

            //Some plates do not follow points in a perfect sequence so if its the same direction then take the last two points.
            if (GeomUtils.VectorEquals(longAxisCand1, longAxisCand0))
            {
                // If the edges 0→1 and 2→3 are the same vector, they are parallel sides of equal
                // length, so the edge 4→5 is used as the second candidate instead.
                longAxisCand1 = borderPoints.Points[5] - borderPoints.Points[4];
            }

            // Candidates of equal length within 0.001, as on a square plate, leave no long or
            // short axis and the method returns false. For example, edges of length 3 and 1 give
            // longAxis = points[1]−points[0] and shortAxis = points[3]−points[2].
            if (GeomUtils.FloatEquals(longAxisCand0.Length, longAxisCand1.Length, 0.001f))
            {
                return false;
            }

            if (longAxisCand0.Length > longAxisCand1.Length)
            {
                longAxis = longAxisCand0;
                shortAxis = longAxisCand1;
            }
            else
            {
                longAxis = longAxisCand1;
                shortAxis = longAxisCand0;
            }

            return true;
        }

        /// <summary>
        /// Any model with more than 100 triangles is treated as bent. Smaller models count as bent
        /// only when exactly two cylinder end faces exist and their averaged facing directions are
        /// not opposite within 0.0004. Caps of a straight rod point exactly away from each other,
        /// so any measurable angle between them marks a bend.
        /// </summary>
        public static bool IsBentBar(XcModel model)
        {
            if (model.GetTriangleCount() > 100)
            {
                return true;
            }
            else if (model.Meshes.Count > 0)
            {
                //check if mesh has two opposite end faces only
                List<XcFace> faces = GeomUtils.GetCylinderEndFaces(model.GetSimpleFaces(true));

                if (faces.Count == 2)
                {
                    if (!GeomUtils.VectorIsOpposite(faces[0].GetAveragedFacingDirection(false),
                                       faces[1].GetAveragedFacingDirection(false), 0.0004f))
                    {
                        return true;
                    }
                }

            }

            return false;
        }



        /// <summary>
        /// For bent bars this requires exactly two cylinder end faces. Otherwise it takes the two
        /// faces with the most triangles and checks that both first polygons are circular. The
        /// tolerance is 20% of each face's longest extents side, for example 2.0 for a cap whose
        /// extents are 10 long.
        /// </summary>
        public static bool IsCylinder(XcModel model)
        {
            if (IsBentBar(model))
            {
                List<XcFace> endFaces = GeomUtils.GetCylinderEndFaces(model.GetSimpleFaces(true));

                if (endFaces.Count == 2)
                {
                    return true;
                }
                return false;
            }
            else
            {
                List<XcFace> faces = model.GetSimpleFaces(true);

                // Assumes the model has at least two simple faces with polygons; the second lookup
                // runs on the list after the first face has been removed.
                XcFace largest = GetGreatestTriangleFace(faces);
                faces.Remove(largest);
                XcFace secondLargest = GetGreatestTriangleFace(faces);

                float dAmnt0 = largest.GetExtents(true).MaxLength * 0.2f;
                float dAmnt1 = secondLargest.GetExtents(true).MaxLength * 0.2f;

                if (largest.Polygons[0].IsCircular(dAmnt0) && secondLargest.Polygons[0].IsCircular(dAmnt1))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// Same structure as IsCylinder(model), but a single caller-supplied tolerance replaces the
        /// 20% rule. The bent-bar path reads end faces only from the first mesh, and it checks
        /// circularity again on both faces with that tolerance.
        /// </summary>
        public static bool IsCylinder(XcModel model, float tolerance)
        {
            if (IsBentBar(model))
            {
                List<XcFace> endFaces = GetBentBarEndFaces(model.Meshes[0], tolerance);

                if (endFaces.Count == 2 && endFaces[0].Polygons[0].IsCircular(tolerance) &&
                                          endFaces[1].Polygons[0].IsCircular(tolerance))
                {
                    return true;
                }
                return false;
            }
            else
            {
                List<XcFace> faces = model.GetSimpleFaces(true);

                XcFace largest = GetGreatestTriangleFace(faces);
                faces.Remove(largest);
                XcFace secondLargest = GetGreatestTriangleFace(faces);


                if (largest.Polygons[0].IsCircular(tolerance) && secondLargest.Polygons[0].IsCircular(tolerance))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

        }
    }
}
