/*
 * Builds erection-plan annotations from model entities: wall and plate outlines flattened to plan,
 * chain dimensions measured against the lowest grid, joint dimensions between neighbouring
 * outlines, mark-number text, and elevation labels and grouped dimension chains for embeds.
 * GenWallOutlines runs first in the wall path. Its dictionary feeds BuildDims, GenJointDims and
 * AddMarkNumber, and it resets the shared static wallTopElevation that every later dimension is
 * lifted to. BuildEmbedPlan drives the embed path through GetFoundationEmbeds,
 * GenFoundationElevations and SortEmbeds, and SortEmbeds hands each chain to AddLowestGridDim.
 * Most methods also push what they build straight into the dimension layer, the geometry layer or
 * a tree folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    /// <summary>
    /// The class holds no per-instance state. The one static field means every dimension method
    /// reads whatever the most recent GenWallOutlines call left behind.
    /// </summary>
    public static class ErectionPlanBuilder
    {
        /// <summary>
        /// Highest world Z found among outline polygons in the last GenWallOutlines run, plus
        /// 0.1016; chain dimension points are moved to this height. It is reset to Single.MinValue
        /// at the start of each run, and at that magnitude adding 0.1016 changes nothing in float
        /// precision, so a run that finds no outlines leaves it at Single.MinValue.
        /// </summary>
        private static float wallTopElevation = Single.MinValue;

        private class PositionGroup
        {
            private float position;
            public float Position { get => position; set => position = value; }

            private List<XcEntity> entities = new List<XcEntity>();
        }

        /// <summary>
        /// Entry point for the embed plan. Its results reach the caller as side effects on the
        /// message display, the geometry layer, the dimension layer and the given folder; the
        /// returned list carries no geometry in any path.
        /// </summary>
        public static List<XcGeometry> BuildEmbedPlan(List<XcEntity> flatTree, float measureFromZ, MainWindowViewModel mainVM, XcEntity folder)
        {
            List<XcGeometry> lines = new List<XcGeometry>();
            // Keeps entities that have geometry and whose IfcClass equals one fixed string. These,
            // and not the embeds, are what GenFoundationElevations labels.
            List<XcEntity> walls = flatTree.Where(a => a.Geometry != null && a.IfcClass == ale.jnh("", 62386)).ToList();
            // Embeds are the siblings of entities of a second IfcClass; see GetFoundationEmbeds.
            List<XcEntity> foundations = GetFoundationEmbeds(flatTree);

            // With no embeds, only a message is shown, and neither elevations nor dimensions are
            // produced.
            if (foundations.Count == 0)
            {
                mainVM.DisplayMessage(ale.jnh("", 63271));
                return lines;
            }

            // Elevation labels are added to the folder before SortEmbeds runs, so they take part
            // in the final reordering of the folder's children.
            GenFoundationElevations(walls, measureFromZ, mainVM, folder);

            // SortEmbeds also prunes dimensions already in the folder, so repeated calls on the
            // same folder work from the previous result.
            SortEmbeds(foundations, mainVM, folder);
            return lines;
        }

        /// <summary>
        /// For each selected entity that has an outline, builds a group holding two X dims, grid
        /// labels and overall Y/X chains, joint dims and the mark number. Entities missing from
        /// wallOutlines are skipped. Afterwards, saved per-dimension extension settings are
        /// reapplied from the document's custom data.
        /// </summary>
        public static List<XcGeometryGroup> BuildDims(List<XcEntity> selEnts, Dictionary<XcEntity, XcLines> wallOutlines, MainWindowViewModel mainVM)
        {
            List<XcGeometryGroup> lines = new List<XcGeometryGroup>();
            foreach (XcEntity ent in selEnts)
            {
                if (wallOutlines.ContainsKey(ent))
                {
                    XcGeometryGroup group = new XcGeometryGroup();
                    // AddYDims reads the two dims AddXDims returns and may lengthen their
                    // ExtensionLength, so AddXDims must run first for the same entity. AddYDims
                    // returns nothing when AddXDims returned fewer than two dims.
                    var dimsX = AddXDims(ent, wallOutlines[ent], mainVM);
                    var dimsY = AddYDims(ent, wallOutlines[ent], dimsX, mainVM);

                    group.Geometry.AddRange(dimsX);
                    group.Geometry.AddRange(dimsY);
                    // Joint dims compare this outline against every other entry in wallOutlines,
                    // not only the selected ones.
                    group.Geometry.AddRange(GenJointDims(ent, wallOutlines, mainVM));
                    group.Geometry.Add(AddMarkNumber(ent, wallOutlines, mainVM));

                    lines.Add(group);
                }
            }

            // Custom dimension data is stored under one fixed key in the document's CustomData;
            // without it, the freshly built dimensions keep their computed extensions.
            if (mainVM.ActiveDoc.CustomData.ContainsKey(ale.jnh("", 58044)))
            {
                var customDims = CustomDataUtils.DeserializeCustomDimensions(mainVM.ActiveDoc.CustomData[ale.jnh("", 58044)], ale.jnh("", 63366));
                // Every geometry on the dimension layer is revisited, including dimensions made by
                // earlier calls or by other code, not only the ones built above.
                var allDims0 = mainVM.DimensionManager.DimensionLayer.Geometry;
                foreach (var geom in allDims0)
                {
                    var geomDim = geom as XcChainDimension;
                    if (geomDim != null)
                    {
                        // Saved settings are matched by hash. The first record with an equal hash
                        // wins, and a dimension with no matching record is left as built.
                        var pos = customDims.FirstOrDefault(a => a.Hash == geomDim.GetHash());
                        if (pos != null)
                        {
                            geomDim.ExtensionDirection = pos.ExtensionDirection;
                            geomDim.ExtensionLength = pos.ExtensionLength;
                            geomDim.ExtensionStartOffset = pos.ExtensionStartOffset;
                            // The restored values are copied first and the dimension is then
                            // flagged with IgnoreExtensionUpdate.
                            geomDim.IgnoreExtensionUpdate = true;
                        }
                    }
                }
            }

            return lines;
        }

        /// <summary>
        /// Dimensions a single plate model against the lowest grid in plan. For each axis, if a
        /// grid line passes through the model origin, a grid-name label is drawn and no dimension
        /// is made for that axis. Otherwise the nearest grid line on each side is found by ray
        /// casting, and an aligned chain goes from that line through the origin to the line on the
        /// other side.
        /// </summary>
        public static void BuildPlateDims(XcModel model, MainWindowViewModel mainVM)
        {
            XcVector3 center = model.GetOrigin();
            XcChainDimension dimX = new XcChainDimension();
            XcChainDimension dimY = new XcChainDimension();

            bool hasAnyGridX = false;
            bool hasAnyGridY = false;

            // MaxValue is the "no grid line found on this side" marker that is tested at the
            // point-building step.
            float closestXLower = float.MaxValue;
            float closestXUpper = float.MaxValue;
            foreach (XcGridLine gridLine in mainVM.GridManager.LowestGridYLines)
            {
                // A Y-line grid line counts as passing through the origin when its first point's X
                // is within 0.002 of the origin's X.
                if (GeomUtils.FloatEquals(gridLine.Points.First().X, center.X, 1 / 500f))
                {

                    // (1,1,0) normalised is about (0.7071,0.7071,0), so at 0.5 along it the label
                    // sits about 0.354 right and 0.354 up from the leader point at the origin.
                    XcVector3 dir = XcVector3.UnitX + XcVector3.UnitY;
                    dir.Normalize();

                    hasAnyGridX = true;

                    XcAnnotation anno = new XcAnnotation();
                    anno.DirectionDown = -XcVector3.UnitY;
                    anno.DirectionRight = XcVector3.UnitX;
                    anno.HasLeader = true;
                    anno.LeaderPosition = center;
                    anno.Position = center + (dir * 0.5f);
                    anno.TopText = ale.jnh("", 57853) + gridLine.Name;
                    GraphicsOptionsManager.SetGraphicsOptions(mainVM.ActiveDoc, anno, mainVM.Settings, false);
                    mainVM.DimensionManager.DimensionLayer.Geometry.Add(anno);

                    // The first grid line through the origin ends the search. Distances gathered
                    // from earlier lines are not used, because hasAnyGridX now suppresses the X
                    // dimension.
                    break;
                }
                else
                {
                    float mag = 0;

                    // The plane is vertical, spanned by the grid line's two end points and a point
                    // one unit above its first point. mag receives the distance along the ray cast
                    // from the origin toward -X.
                    bool isect0 = GeomUtils.isect_ray_plane_v3(center, -XcVector3.UnitX, gridLine.Points.First(), gridLine.Points.Last(), gridLine.Points.First() + XcVector3.UnitZ, ref mag, false);
                    // Only positive distances are kept, and the smallest one wins. For example,
                    // with the origin at X=10 and grid lines at X=4, 7 and 15, the -X ray gives 6
                    // and 3, so closestXLower becomes 3, and the +X ray gives 5.
                    if (mag < closestXLower && mag > 0)
                        closestXLower = Math.Abs(mag);

                    bool isect1 = GeomUtils.isect_ray_plane_v3(center, XcVector3.UnitX, gridLine.Points.First(), gridLine.Points.Last(), gridLine.Points.First() + XcVector3.UnitZ, ref mag, false);
                    if (mag < closestXUpper && mag > 0)
                        closestXUpper = Math.Abs(mag);
                }
            }

            // Same search along ±Y against the X-line grid lines, with the same 0.002 tolerance
            // for a grid line through the origin.
            float closestYLower = float.MaxValue;
            float closestYUpper = float.MaxValue;
            foreach (XcGridLine gridLine in mainVM.GridManager.LowestGridXLines)
            {
                if (GeomUtils.FloatEquals(gridLine.Points.First().Y, center.Y, 1 / 500f))
                {
                    hasAnyGridY = true;
                    XcVector3 dir = XcVector3.UnitX + XcVector3.UnitY;
                    dir.Normalize();

                    XcAnnotation anno = new XcAnnotation();
                    anno.DirectionDown = -XcVector3.UnitY;
                    anno.DirectionRight = XcVector3.UnitX;
                    anno.HasLeader = true;
                    anno.LeaderPosition = center;
                    anno.Position = center + (dir * 0.5f);
                    anno.TopText = ale.jnh("", 57853) + gridLine.Name;
                    GraphicsOptionsManager.SetGraphicsOptions(mainVM.ActiveDoc, anno, mainVM.Settings, false);
                    mainVM.DimensionManager.DimensionLayer.Geometry.Add(anno);

                    break;
                }
                else
                {
                    float mag = 0;

                    bool isect0 = GeomUtils.isect_ray_plane_v3(center, -XcVector3.UnitY, gridLine.Points.First(), gridLine.Points.Last(), gridLine.Points.First() + XcVector3.UnitZ, ref mag, false);
                    if (mag < closestYLower && mag > 0)
                        closestYLower = Math.Abs(mag);

                    bool isect1 = GeomUtils.isect_ray_plane_v3(center, XcVector3.UnitY, gridLine.Points.First(), gridLine.Points.Last(), gridLine.Points.First() + XcVector3.UnitZ, ref mag, false);
                    if (mag < closestYUpper && mag > 0)
                        closestYUpper = Math.Abs(mag);
                }
            }

            List<XcVector3> xPts = new List<XcVector3>();
            // Three empty PointInfo entries cover the largest possible chain (lower grid, origin,
            // upper grid). The same list is passed to both the X and the Y BuildAligned call.
            List<PointInfo> pointInfos = new List<PointInfo>();
            pointInfos.Add(new PointInfo());
            pointInfos.Add(new PointInfo());
            pointInfos.Add(new PointInfo());

            if (!hasAnyGridX)
            {
                // A side with no grid hit is left out, so the chain may have two or three points.
                // Continuing the example above, the points are X=7, 10 and 15.
                if (closestXLower != Single.MaxValue)
                    xPts.Add(center - (XcVector3.UnitX * closestXLower));

                xPts.Add(center);

                if (closestXUpper != Single.MaxValue)
                    xPts.Add(center + (XcVector3.UnitX * closestXUpper));

                // The origin alone cannot form a dimension, so at least one grid hit is needed.
                if (xPts.Count > 1)
                {
                    dimX = DimensionBuilder.BuildAligned(xPts, pointInfos, mainVM.Scene.ActiveCamera);
                    // Red marks X-direction dims and dark green marks Y-direction dims, the same
                    // colours AddXDims uses.
                    dimX.DrawColor = XcColor.Red;
                    dimX.Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits;
                    dimX.Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding;
                    mainVM.DimensionManager.DimensionLayer.Geometry.Add(dimX);
                }
            }
            if (!hasAnyGridY)
            {
                List<XcVector3> yPts = new List<XcVector3>();
                if (closestYLower != Single.MaxValue)
                    yPts.Add(center - (XcVector3.UnitY * closestYLower));

                yPts.Add(center);

                if (closestYUpper != Single.MaxValue)
                    yPts.Add(center + (XcVector3.UnitY * closestYUpper));

                if (yPts.Count > 1)
                {
                    dimY = DimensionBuilder.BuildAligned(yPts, pointInfos, mainVM.Scene.ActiveCamera);
                    dimY.DrawColor = XcColor.DarkGreen;
                    dimY.Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits;
                    dimY.Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding;
                    mainVM.DimensionManager.DimensionLayer.Geometry.Add(dimY);
                }
            }
        }

        /// <summary>
        /// Builds a plan outline for each wall or plate entity from those of its bottom faces that
        /// sit on a nearby foundation. Matching faces are flattened to Z=0 and merged through
        /// WingedEdgeData, and the first polygon of each merged face is stored in the entity's
        /// local space with the entity's transform attached. When a tool is passed, flattened face
        /// clones are also drawn on its layer and, for ErectionWallLayoutTool, recorded per entity.
        /// </summary>
        public static Dictionary<XcEntity, XcLines> GenWallOutlines(List<XcEntity> tree, ToolBase tool = null)
        {
            Dictionary<XcEntity, XcLines> lines = new Dictionary<XcEntity, XcLines>();

            // Reset on every call, so the elevation reflects only this tree.
            wallTopElevation = Single.MinValue;
            foreach (XcEntity ent in tree)
            {
                // Four entity types count as walls or plates here; every other type is ignored.
                if (ent.EntityType == eStWpcEEntityType.Wall || ent.EntityType == eStWpcEEntityType.WallStandardCase || ent.EntityType == eStWpcEEntityType.STEEL_COMPONENT_PLATE || ent.EntityType == eStWpcEEntityType.PLATE)
                {
                    if (ent.Geometry != null)
                    {
                        // An entity that appears more than once in the tree is processed only the
                        // first time.
                        if (!lines.ContainsKey(ent))
                        {
                            // The hard casts require the geometry to be an XcModel; any other
                            // geometry type throws InvalidCastException. Only the first mesh's
                            // transforms are used, even for multi-mesh models.
                            XcMatrix invertedMat = ((XcModel)ent.Geometry).Meshes[0].InvertedTransform;
                            XcMatrix model = ((XcModel)ent.Geometry).Meshes[0].Transform;

                            // Candidate supports are limited to the foundations
                            // FindNearbyFoundations returns for this entity's extents.
                            List<XcEntity> ents = ErectionDimensionBuilder.FindNearbyFoundations(tree, ent, (ent.Geometry as XcModel)?.GetExtents());

                            List<XcFace> faces = new List<XcFace>();
                            // Bottom faces are the simple faces whose facing direction equals -Z;
                            // the matching foundation faces below must face +Z.
                            var botFaces = (ent.Geometry as XcModel)?.GetSimpleFaces().Where(a => GeomUtils.VectorEquals(a.GetFacingDirection(false), -XcVector3.UnitZ));
                            foreach (var face in botFaces)
                            {
                                bool foundFace = false;
                                foreach (XcEntity foundation in ents)
                                {
                                    var otherFaces = (foundation.Geometry as XcModel)?.GetSimpleFaces().Where(a => GeomUtils.VectorEquals(a.GetFacingDirection(false), XcVector3.UnitZ));
                                    foreach (var otherFace in otherFaces)
                                    {
                                        // A bottom face is kept when the Z of its first vertex is
                                        // within 6 × 0.0254 = 0.1524 of an upward foundation
                                        // face's first vertex. For example, a bottom at 1.00 and a
                                        // foundation top at 0.90 differ by 0.10 and match, but a
                                        // top at 0.80 differs by 0.20 and does not.
                                        if (Math.Abs((face.Triangles[0].Vertex1 - otherFace.Triangles[0].Vertex1).Z) < 6 * 0.0254f)
                                        {
                                            faces.Add(face);
                                            foundFace = true;

                                            break;
                                        }
                                    }

                                    // foundFace stops both loops, so each bottom face is added at
                                    // most once, even when several foundations match it.
                                    if (foundFace)
                                        break;
                                }
                            }

                            XcMeshData data = new XcMeshData();
                            List<XcVector3> vertices = new List<XcVector3>();
                            // Each triangle is copied with Z forced to 0 into one flat vertex
                            // array, three entries per triangle, so touching faces can be merged
                            // in plan by WingedEdgeData.
                            foreach (var face in faces)
                            {
                                foreach (var tri in face.Triangles)
                                {
                                    var pt0 = tri.Vertex1;
                                    var pt1 = tri.Vertex2;
                                    var pt2 = tri.Vertex3;

                                    pt0.Z = 0;
                                    pt1.Z = 0;
                                    pt2.Z = 0;

                                    vertices.Add(pt0);
                                    vertices.Add(pt1);
                                    vertices.Add(pt2);
                                }
                            }
                            data.Vertices = vertices.ToArray();
                            XcMesh mesh = new XcMesh();
                            mesh.MeshData = data;

                            WingedEdgeData weData = new WingedEdgeData(mesh);
                            foreach (var weFace in weData.Faces)
                            {
                                // Merged faces with no polygon are skipped. For the rest, only
                                // Polygons[0] contributes to the outline.
                                if (weFace.Polygons.Count >= 1)
                                {
                                    XcFace face = weFace.GetFaceCopy();

                                    var points = face.Polygons[0].Points;
                                    for (int i = 0; i < points.Count; i++)
                                    {
                                        // Points are flattened again and then mapped through the
                                        // inverse transform, so the stored points are in the
                                        // entity's local space. The XcLines.Transform set below
                                        // maps them back to world space.
                                        points[i] = new XcVector3(points[i].X, points[i].Y, 0);
                                        points[i] = XcVector3.TransformPosition(points[i], invertedMat);
                                    }

                                    // Several polygons of one entity are appended to the same
                                    // XcLines. AddXDims, GenJointDims and AddMarkNumber read
                                    // Points as consecutive pairs (0,1), (2,3) and so on.
                                    if (lines.ContainsKey(ent))
                                    {
                                        lines[ent].Points.AddRange(points);
                                    }
                                    else
                                    {
                                        XcLines newLines = new XcLines();
                                        newLines.Points.AddRange(points);
                                        newLines.Transform = model;
                                        lines.Add(ent, newLines);
                                    }

                                    // Only the first point of each polygon, taken back to world
                                    // space, is compared against the running maximum.
                                    XcVector3 pt = XcVector3.TransformPosition(points[0], model);
                                    if (pt.Z > wallTopElevation)
                                        wallTopElevation = pt.Z;

                                    if (tool != null)
                                    {
                                        // The clone is added to the tool layer before its
                                        // triangles are flattened. Because it is the same object,
                                        // the layer shows the flattened version.
                                        XcFace clone = face.Clone();
                                        tool.GetLayer().Geometry.Add(clone);

                                        for (int i = 0; i < clone.Triangles.Count; i++)
                                        {
                                            // Each vertex is read into a local, changed and then
                                            // written back through the setter, so the change lands
                                            // in the clone's triangle.
                                            var pt0 = clone.Triangles[i].Vertex1;
                                            var pt1 = clone.Triangles[i].Vertex2;
                                            var pt2 = clone.Triangles[i].Vertex3;

                                            pt0.Z = 0;
                                            pt1.Z = 0;
                                            pt2.Z = 0;

                                            clone.Triangles[i].Vertex1 = pt0;
                                            clone.Triangles[i].Vertex2 = pt1;
                                            clone.Triangles[i].Vertex3 = pt2;
                                        }

                                        // Only an ErectionWallLayoutTool keeps the clones per
                                        // entity; other tools receive them on their layer only.
                                        var wallTool = tool as ErectionWallLayoutTool;

                                        if (wallTool != null)
                                        {
                                            if (wallTool.BotFaces.ContainsKey(ent))
                                            {
                                                wallTool.BotFaces[ent].Add(clone);
                                            }
                                            else
                                            {
                                                wallTool.BotFaces.Add(ent, new List<XcGeometry>() { clone });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            foreach (XcLines xLine in lines.Values)
            {
                xLine.DrawColor = XcColor.Black;
                xLine.LineWidthMultiplier = 2.0f;
            }

            // The lift is applied once after all entities. For example, a maximum of 3.0 gives a
            // dimension height of 3.1016.
            wallTopElevation += (0.0508f * 2);

            return lines;
        }

        /// <summary>
        /// Makes two overall dimensions for one outline. The first runs along the outline's longest
        /// segment and the second runs perpendicular to it. Both span the same two corners of the
        /// outline's extents and are raised to wallTopElevation. Each is coloured by axis, tagged
        /// with the mark number, added to the dimension layer and returned with the along-edge dim
        /// first.
        /// </summary>
        private static List<XcChainDimension> AddXDims(XcEntity selEnt, XcLines lines, MainWindowViewModel mainVM)
        {
            List<XcChainDimension> lineDims = new List<XcChainDimension>();
            XcModel model = selEnt.Geometry as XcModel;
            // Without an insertion X direction, no dims are made and AddYDims then also returns
            // nothing. The Y and Z directions and the insertion point are read with .Value, so
            // they must be set whenever X is.
            if (!model.InsertionXDir.HasValue)
                return lineDims;

            XcVector3 lineVec = default(XcVector3);
            float longest = Single.MinValue;
            // Scans segment pairs for the longest one. Its direction, still in local space,
            // becomes the main dimension direction.
            for (int i = 1; i < lines.Points.Count; i += 2)
            {
                XcVector3 pt0 = lines.Points[i - 1];
                XcVector3 pt1 = lines.Points[i];

                float mag = (pt1 - pt0).Length;
                if (mag > longest)
                {
                    longest = mag;
                    lineVec = pt1 - pt0;
                }
            }

            lineVec = XcVector3.TransformVector(lineVec, model.Meshes[0].Transform);
            lineVec = lineVec.Normalized();

            // The perpendicular is computed before any flip below. For lineVec (1,0,0), (1,0,0) ×
            // (0,0,1) = (0,-1,0).
            XcVector3 perpDir = XcVector3.Cross(lineVec, XcVector3.UnitZ);

            XcVector3 xDir = XcVector3.TransformVector(model.InsertionXDir.Value, model.Meshes[0].Transform);
            XcVector3 yDir = XcVector3.TransformVector(model.InsertionYDir.Value, model.Meshes[0].Transform);
            XcVector3 zDir = XcVector3.TransformVector(model.InsertionZDir.Value, model.Meshes[0].Transform);
            // If the edge direction matches none of the three transformed insertion axes exactly,
            // it is negated, and the negated vector is not checked again. For example, an edge of
            // (-1,0,0) with insertion X (1,0,0) becomes (1,0,0).
            if (!GeomUtils.VectorEquals(xDir, lineVec) && !GeomUtils.VectorEquals(yDir, lineVec) && !GeomUtils.VectorEquals(zDir, lineVec))
                lineVec = -lineVec;

            if (!GeomUtils.VectorEquals(xDir, perpDir) && !GeomUtils.VectorEquals(yDir, perpDir) && !GeomUtils.VectorEquals(zDir, perpDir))
                perpDir = -perpDir;

            // Extents are taken from the untransformed points (false) and their min and max
            // corners are then mapped to world space, so the dimension measures between two
            // opposite corners of the local box.
            XcExtents extents = lines.GetExtents(false);

            XcChainDimension dim = new XcChainDimension();
            GraphicsOptionsManager.SetGraphicsOptions(mainVM.ActiveDoc, dim, mainVM.Settings, false);
            dim.AddPoint(XcVector3.TransformPosition(extents.GetMinPoint(), lines.Transform));
            dim.AddPoint(XcVector3.TransformPosition(extents.GetMaxPoint(), lines.Transform));
            dim.DimensionDirection = lineVec;
            dim.ExtensionDirection = XcVector3.Cross(dim.DimensionDirection, XcVector3.UnitZ);
            dim.NeedsRebuild = true;

            for (int i = 0; i < dim.Points.Count; i++)
            {
                // Points are lifted before the clone is made, so the perpendicular dim inherits
                // the lifted Z.
                dim.ChangePoint(new XcVector3(dim.Points[i].X, dim.Points[i].Y, wallTopElevation), i);
            }

            XcChainDimension secondDim = dim.Clone();
            secondDim.DimensionDirection = perpDir;
            // The second dim's extension is the negated cross product. For perpDir (0,-1,0), the
            // cross with Z is (-1,0,0), so the extension points to (1,0,0).
            secondDim.ExtensionDirection = -XcVector3.Cross(secondDim.DimensionDirection, XcVector3.UnitZ);
            secondDim.NeedsRebuild = true;

            for (int i = 0; i < dim.Points.Count; i++)
            {
                dim.ChangePoint(new XcVector3(dim.Points[i].X, dim.Points[i].Y, dim.Points[i].Z), i);
            }

            for (int i = 0; i < secondDim.Points.Count; i++)
            {
                secondDim.ChangePoint(new XcVector3(secondDim.Points[i].X, secondDim.Points[i].Y, secondDim.Points[i].Z), i);
            }

            XcVector3 pos = XcVector3.TransformPosition((model.InsertionPoint.Value), model.Meshes[0].Transform);
            // If the world insertion point lies within 0.1 of the plane through the first dim
            // point with the second dim's direction as normal, that direction is reversed.
            if (GeomUtils.dist_to_plane_normalized_v3(pos, dim.Points[0], secondDim.DimensionDirection) < 0.1f)
            {
                secondDim.DimensionDirection = -secondDim.DimensionDirection;
            }

            // Colour follows the axis in either sense: red for ±X, dark green for ±Y, black for
            // any skewed direction.
            if (GeomUtils.VectorEqualsOrOpposite(dim.DimensionDirection, XcVector3.UnitX))
            {
                dim.DrawColor = XcColor.Red;
            }
            else if (GeomUtils.VectorEqualsOrOpposite(dim.DimensionDirection, XcVector3.UnitY))
            {
                dim.DrawColor = XcColor.DarkGreen;
            }
            else
            {
                dim.DrawColor = XcColor.Black;
            }

            if (GeomUtils.VectorEqualsOrOpposite(secondDim.DimensionDirection, XcVector3.UnitX))
            {
                secondDim.DrawColor = XcColor.Red;
            }
            else if (GeomUtils.VectorEqualsOrOpposite(secondDim.DimensionDirection, XcVector3.UnitY))
            {
                secondDim.DrawColor = XcColor.DarkGreen;
            }
            else
            {
                secondDim.DrawColor = XcColor.Black;
            }

            GraphicsOptionsManager.SetDimensionExtentionSettings(dim, mainVM.Settings);
            GraphicsOptionsManager.SetDimensionExtentionSettings(secondDim, mainVM.Settings);

            // The tag combines the mark number, a fixed separator and the dimension's own string
            // form.
            dim.Tag = selEnt.MarkNumber + ale.jnh("", 62326) + dim;
            secondDim.Tag = selEnt.MarkNumber + ale.jnh("", 62326) + secondDim;

            mainVM.DimensionManager.DimensionLayer.Geometry.Add(dim);
            mainVM.DimensionManager.DimensionLayer.Geometry.Add(secondDim);

            lineDims.Add(dim);
            lineDims.Add(secondDim);

            return lineDims;
        }

        private static List<XcGeometryGroup> AddYDims(XcEntity selEnt, XcLines lines, List<XcChainDimension> xDims, MainWindowViewModel mainVM)
        {
            // Passes straight through, so the grid-aware version is the only Y-dimension
            // behaviour.
            return AddYDimsWithGrid(selEnt, lines, xDims, mainVM);
        }

        /// <summary>
        /// Adds grid-related annotation around one outline. It labels grid lines that pass through
        /// the outline centre or that coincide with outline edges, and it builds overall X and Y
        /// chains from the nearest grid lines to the outline extents. It needs both dims from
        /// AddXDims, whose ExtensionLength it may increase. The flags perpNeg and perpPos record
        /// which label placements happened, and they decide whether each overall chain is built and
        /// how labels are offset.
        /// </summary>
        private static List<XcGeometryGroup> AddYDimsWithGrid(XcEntity selEnt, XcLines lines, List<XcChainDimension> xDims, MainWindowViewModel mainVM)
        {
            XcChainDimension dim = xDims.ElementAtOrDefault(0);
            XcChainDimension perpDim = xDims.ElementAtOrDefault(1);

            List<XcGeometryGroup> geoms = new List<XcGeometryGroup>();
            // With fewer than two X dims, nothing is added.
            if (dim == null || perpDim == null)
                return geoms;

            XcVector3 center = lines.GetExtents().GetCenterPoint();

            XcLines flattenedLines = new XcLines();
            foreach (XcVector3 pt in lines.Points)
            {
                // Outline points are mapped to world space and flattened before CombineLines
                // merges them. The edge-on-grid tests below use this merged, world-space segment
                // list.
                XcVector3 newPt = XcVector3.TransformPosition(pt, ((XcModel)selEnt.Geometry).Meshes[0].Transform);
                flattenedLines.Points.Add(new XcVector3(newPt.X, newPt.Y, 0));
            }

            XcLines combinedFlat = GeomUtils.CombineLines(flattenedLines, 0);



            XcVector3 closestPosX = default;
            float closestXLower = Single.MaxValue;

            XcVector3 closestNegX = default;
            float closestXUpper = Single.MaxValue;
            foreach (XcGridLine gridLine in mainVM.GridManager.LowestGridYLines)
            {
                // If a Y-line grid line passes through the centre, both X sides collapse to the
                // centre with zero distance and the search stops.
                if (GeomUtils.FloatEquals(gridLine.Points[0].X, center.X))
                {
                    closestPosX = center;
                    closestXLower = 0;

                    closestNegX = center;
                    closestXUpper = 0;
                    break;
                }
                else
                {
                    float mag = 0;

                    // Here the final argument is true and the returned flag gates the update, so
                    // only hits the call reports count. The closestPosX/closestXLower pair tracks
                    // the +X side and the closestNegX/closestXUpper pair tracks the -X side,
                    // despite their names.
                    bool isectPosX = GeomUtils.isect_ray_plane_v3(center, XcVector3.UnitX, gridLine.Points[0], gridLine.Points.Last(), gridLine.Points[0] + XcVector3.UnitZ, ref mag, true);
                    XcVector3 newPointPosX = center + (XcVector3.UnitX * mag);
                    if (isectPosX && mag < closestXLower)
                    {
                        closestPosX = newPointPosX;
                        closestXLower = mag;
                    }

                    bool isectNegX = GeomUtils.isect_ray_plane_v3(center, -XcVector3.UnitX, gridLine.Points[0], gridLine.Points.Last(), gridLine.Points[0] + XcVector3.UnitZ, ref mag, true);
                    XcVector3 newPointNegX = center + (-XcVector3.UnitX * mag);
                    if (isectNegX && mag < closestXUpper)
                    {
                        closestNegX = newPointNegX;
                        closestXUpper = mag;
                    }
                }
            }


            XcVector3 closestPosY = default;
            float closestYLower = Single.MaxValue;

            XcVector3 closestNegY = default;
            float closestYUpper = Single.MaxValue;
            // Same nearest-grid search along ±Y against the X-line grid lines.
            foreach (XcGridLine gridLine in mainVM.GridManager.LowestGridXLines)
            {
                if (GeomUtils.FloatEquals(gridLine.Points[0].Y, center.Y))
                {
                    closestPosY = center;
                    closestYLower = 0;

                    closestNegY = center;
                    closestYUpper = 0;
                    break;
                }
                else
                {
                    float mag = 0;

                    bool isectPosY = GeomUtils.isect_ray_plane_v3(center, XcVector3.UnitY, gridLine.Points[0], gridLine.Points.Last(), gridLine.Points[0] + XcVector3.UnitZ, ref mag, true);
                    XcVector3 newPointPosY = center + (XcVector3.UnitY * mag);
                    if (isectPosY && mag < closestYLower)
                    {
                        closestPosY = newPointPosY;
                        closestYLower = mag;
                    }

                    bool isectNegY = GeomUtils.isect_ray_plane_v3(center, -XcVector3.UnitY, gridLine.Points[0], gridLine.Points.Last(), gridLine.Points[0] + XcVector3.UnitZ, ref mag, true);
                    XcVector3 newPointNegY = center + (-XcVector3.UnitY * mag);
                    if (isectNegY && mag < closestYUpper)
                    {
                        closestNegY = newPointNegY;
                        closestYUpper = mag;
                    }
                }
            }

            bool perpNeg = false;
            bool perpPos = false;
            // An X-line grid line whose first point's Y is within 0.01 of the centre gets a label
            // at the centre. That label reads right along +X and down along -Y.
            XcGridLine negLine = mainVM.GridManager.LowestGridXLines.FirstOrDefault(a => GeomUtils.FloatEquals(a.Points[0].Y, center.Y, 1 / 100f));
            if (negLine != null)
            {
                perpNeg = true;

                XcGeometryGroup newDims1 = AddAlignedWithGrid(ale.jnh("", 59610) + negLine.Name, new XcVector3(center.X, center.Y, center.Z), XcVector3.UnitX, -XcVector3.UnitY, mainVM);

                // Whichever of the two X dims extends toward +X has its extension lengthened by
                // the label's text width. The label group must contain an XcText3d for
                // GetTextWidth to be reached.
                if (GeomUtils.VectorEquals(dim.ExtensionDirection, XcVector3.UnitX))
                    dim.ExtensionLength = dim.ExtensionLength + (newDims1.Geometry.FirstOrDefault(a => a is XcText3d) as XcText3d).GetTextWidth();
                else if (GeomUtils.VectorEquals(perpDim.ExtensionDirection, XcVector3.UnitX))
                    perpDim.ExtensionLength = perpDim.ExtensionLength + (newDims1.Geometry.FirstOrDefault(a => a is XcText3d) as XcText3d).GetTextWidth();
            }

            // The same treatment applies for a Y-line grid line through the centre's X, with the
            // label reading along +Y and the extension check made against +Y.
            XcGridLine posLine = mainVM.GridManager.LowestGridYLines.FirstOrDefault(a => GeomUtils.FloatEquals(a.Points[0].X, center.X, 1 / 100f));
            if (posLine != null)
            {
                perpPos = true;

                XcGeometryGroup newDims1 = AddAlignedWithGrid(ale.jnh("", 59610) + posLine.Name, new XcVector3(center.X, center.Y, center.Z), XcVector3.UnitY, XcVector3.UnitX, mainVM);

                if (GeomUtils.VectorEquals(dim.ExtensionDirection, XcVector3.UnitY))
                    dim.ExtensionLength = dim.ExtensionLength + (newDims1.Geometry.FirstOrDefault(a => a is XcText3d) as XcText3d).GetTextWidth();
                else if (GeomUtils.VectorEquals(perpDim.ExtensionDirection, XcVector3.UnitY))
                    perpDim.ExtensionLength = perpDim.ExtensionLength + (newDims1.Geometry.FirstOrDefault(a => a is XcText3d) as XcText3d).GetTextWidth();
            }

            // Each merged segment is compared with every grid line of the lowest grid. A segment
            // is treated as parallel when the directions match, in either sense, within 0.1.
            for (int i = 1; i < combinedFlat.Points.Count; i += 2)
            {
                XcVector3 pt0 = combinedFlat.Points[i - 1];
                XcVector3 pt1 = combinedFlat.Points[i];

                XcVector3 vec = (pt1 - pt0).Normalized();
                foreach (XcGridLine gridLine in mainVM.GridManager.LowestGrid.GridLines)
                {
                    XcVector3 otherVec3D = gridLine.Points.Last() - gridLine.Points[0];
                    XcVector3 otherVec = otherVec3D.Normalized();
                    if (GeomUtils.VectorEqualsOrOpposite(vec, otherVec, 1 / 10f))
                    {
                        XcVector3 midPoint = (pt0 + pt1) / 2;
                        // Both end points share the grid line's X, so the edge lies on that grid
                        // line.
                        if (GeomUtils.FloatEquals(pt0.X, gridLine.Points[0].X) && GeomUtils.FloatEquals(pt1.X, gridLine.Points[0].X))
                        {
                            XcVector3 dir = XcVector3.UnitX;

                            // A short probe runs from 0.001 right of the edge midpoint to one unit
                            // along +X. If it crosses any outline segment, the outline lies on
                            // that side and the label direction flips to -X, so the label points
                            // away from the outline.
                            for (int j = 1; j < combinedFlat.Points.Count; j += 2)
                            {
                                XcLine virtualLine = new XcLine(new XcVector3(midPoint.X + 1.0f / 1000f, midPoint.Y, 0), midPoint + XcVector3.UnitX);
                                XcLine gridLine2 = new XcLine(combinedFlat.Points[j], combinedFlat.Points[j - 1]);
                                XcVector3? intersection = GeomUtils.LineLineIntersection2d(virtualLine, gridLine2);
                                if (intersection.HasValue)
                                {
                                    dir = -dir;
                                    break;
                                }
                            }

                            // When a label already sits on the Y axis through the centre, this
                            // label is shifted along +Y by a quarter of the edge length; an edge 8
                            // long moves it up by 2.
                            if (perpNeg)
                                geoms.Add(AddAlignedWithGrid(ale.jnh("", 58663) + gridLine.Name, new XcVector3(midPoint.X, midPoint.Y + ((pt1 - pt0).Length / 4), midPoint.Z), dir, -XcVector3.UnitY, mainVM));
                            else
                                geoms.Add(AddAlignedWithGrid(ale.jnh("", 58663) + gridLine.Name, midPoint, dir, -XcVector3.UnitY, mainVM));


                            // Setting perpPos here suppresses the overall X chain and shifts later
                            // labels on Y-constant edges.
                            perpPos = true;

                        }
                        else if (GeomUtils.FloatEquals(pt0.Y, gridLine.Points[0].Y))
                        {
                            XcVector3 dir = XcVector3.UnitY;

                            for (int j = 1; j < combinedFlat.Points.Count; j += 2)
                            {
                                // Same side probe along +Y: crossing the outline flips the label
                                // to -Y.
                                XcLine virtualLine = new XcLine(new XcVector3(midPoint.X, midPoint.Y + 1.0f / 1000f, 0), midPoint + XcVector3.UnitY);
                                XcLine gridLine2 = new XcLine(combinedFlat.Points[j], combinedFlat.Points[j - 1]);
                                XcVector3? intersection = GeomUtils.LineLineIntersection2d(virtualLine, gridLine2);
                                if (intersection.HasValue)
                                {
                                    dir = -dir;
                                    break;
                                }
                            }

                            if (perpPos)
                                geoms.Add(AddAlignedWithGrid(ale.jnh("", 58663) + gridLine.Name, new XcVector3(midPoint.X + ((pt1 - pt0).Length / 4), midPoint.Y, midPoint.Z), dir, XcVector3.UnitX, mainVM));
                            else
                                geoms.Add(AddAlignedWithGrid(ale.jnh("", 58663) + gridLine.Name, midPoint, dir, XcVector3.UnitX, mainVM));

                            // Setting perpNeg here suppresses the overall Y chain.
                            perpNeg = true;
                        }
                    }
                }
            }

            // The overall chains measure from these two extents corners (GetExtents with argument
            // true) to the nearest grid hits found above.
            XcVector3 bottomLeft = lines.GetExtents(true).GetMinPoint();
            XcVector3 topRight = lines.GetExtents(true).GetMaxPoint();

            List<XcVector3> list = new List<XcVector3>();
            // A grid point still at its default zero means no hit. A grid hit exactly at the
            // origin would be dropped the same way.
            if (!GeomUtils.VectorEquals(closestNegX, XcVector3.Zero))
                list.Add(closestNegX);

            list.Add(bottomLeft);
            list.Add(topRight);

            if (!GeomUtils.VectorEquals(closestPosX, XcVector3.Zero))
                list.Add(closestPosX);

            list = list.OrderBy(a => a.X).ToList();

            // Points whose X equals the previous point's X in the sorted original list are removed
            // from the copy, so a run of equal X values keeps only its first member.
            List<XcVector3> moved = new List<XcVector3>(list);
            for (int i = 1; i < list.Count; i++)
            {
                XcVector3 prevPoint = list[i - 1];
                XcVector3 currPoint = list[i];
                if (GeomUtils.FloatEquals(prevPoint.X, currPoint.X))
                {
                    moved.Remove(currPoint);
                }
            }

            list = moved;

            // With both grid hits present, only the side with the shorter outer gap is kept. For X
            // values 0, 2, 7 and 8, dist0 is 2 and dist1 is 1, so index 0 is dropped, leaving 2, 7
            // and 8. Equal gaps keep all four points.
            if (list.Count == 4)
            {
                float dist0 = Math.Abs((list[0] - list[1]).Length);
                float dist1 = Math.Abs((list[2] - list[3]).Length);

                if (!GeomUtils.FloatEquals(dist0, dist1) && dist0 > dist1)
                {
                    list.RemoveAt(0);
                }
                else if (!GeomUtils.FloatEquals(dist0, dist1))
                {
                    list.RemoveAt(3);
                }
            }

            // No X chain is built if every point shares one X, or if a label was already placed on
            // an X-constant edge or on the Y axis through the centre.
            if (!list.All(a => GeomUtils.FloatEquals(a.X, list[0].X)) && !perpPos)
            {
                XcChainDimension newDim = new XcChainDimension();
                newDim.Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits;
                newDim.Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding;
                newDim.AddPoints(list);

                for (int i = 0; i < newDim.Points.Count; i++)
                {
                    newDim.ChangePoint(new XcVector3(newDim.Points[i].X, newDim.Points[i].Y, newDim.Points[i].Z), i);
                }

                // The chain's extension goes to -Y when either X dim already extends toward +Y,
                // and to +Y otherwise.
                if (GeomUtils.VectorEquals(dim.ExtensionDirection, XcVector3.UnitY) || GeomUtils.VectorEquals(perpDim.ExtensionDirection, XcVector3.UnitY))
                {
                    newDim.DimensionDirection = XcVector3.UnitX;
                    newDim.ExtensionDirection = -XcVector3.UnitY;
                    newDim.DrawColor = XcColor.Red;
                }
                else
                {
                    newDim.DimensionDirection = XcVector3.UnitX;
                    newDim.ExtensionDirection = XcVector3.UnitY;
                    newDim.DrawColor = XcColor.Red;
                }

                // When a label sits on the X axis, the chain is pushed 1.5 further out.
                if (perpNeg)
                    newDim.ExtensionLength += 1.5f;

                for (int i = 0; i < newDim.Points.Count; i++)
                {
                    newDim.ChangePoint(new XcVector3(newDim.Points[i].X, newDim.Points[i].Y, wallTopElevation), i);
                }

                newDim.NeedsRebuild = true;

                mainVM.DimensionManager.DimensionLayer.Geometry.Add(newDim);
                geoms.Add(newDim);
            }

            // Same procedure along Y: grid hits and extents corners are sorted by Y, deduplicated,
            // trimmed to the nearer side, and built only when perpNeg is not set.
            list = new List<XcVector3>();
            if (!GeomUtils.VectorEquals(closestNegY, XcVector3.Zero))
                list.Add(closestNegY);

            list.Add(bottomLeft);
            list.Add(topRight);

            if (!GeomUtils.VectorEquals(closestPosY, XcVector3.Zero))
                list.Add(closestPosY);

            list = list.OrderBy(a => a.Y).ToList();

            moved = new List<XcVector3>(list);
            for (int i = 1; i < list.Count; i++)
            {
                XcVector3 prevPoint = list[i - 1];
                XcVector3 currPoint = list[i];
                if (GeomUtils.FloatEquals(prevPoint.Y, currPoint.Y))
                {
                    moved.Remove(currPoint);
                }
            }

            list = moved;

            if (list.Count == 4)
            {
                float dist0 = Math.Abs((list[0] - list[1]).Length);
                float dist1 = Math.Abs((list[2] - list[3]).Length);

                if (!GeomUtils.FloatEquals(dist0, dist1) && dist0 > dist1)
                {
                    list.RemoveAt(0);
                }
                else if (!GeomUtils.FloatEquals(dist0, dist1))
                {
                    list.RemoveAt(3);
                }
            }

            if (!list.All(a => GeomUtils.FloatEquals(a.Y, list[0].Y)) && !perpNeg)
            {
                XcChainDimension newDim = new XcChainDimension();
                newDim.Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits;
                newDim.Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding;
                newDim.AddPoints(list);

                newDim.DrawColor = XcColor.RebeccaPurple;

                for (int i = 0; i < newDim.Points.Count; i++)
                {
                    newDim.ChangePoint(new XcVector3(newDim.Points[i].X, newDim.Points[i].Y, newDim.Points[i].Z), i);
                }

                // The chain's extension goes to -X when either X dim already extends toward +X. In
                // both branches the colour is reset to dark green.
                if (GeomUtils.VectorEquals(dim.ExtensionDirection, XcVector3.UnitX) || GeomUtils.VectorEquals(perpDim.ExtensionDirection, XcVector3.UnitX))
                {
                    newDim.DimensionDirection = XcVector3.UnitY;
                    newDim.ExtensionDirection = -XcVector3.UnitX;
                    newDim.DrawColor = XcColor.DarkGreen;
                }
                else
                {
                    newDim.DimensionDirection = XcVector3.UnitY;
                    newDim.ExtensionDirection = XcVector3.UnitX;
                    newDim.DrawColor = XcColor.DarkGreen;
                }

                if (perpPos)
                    newDim.ExtensionLength += 1.5f;

                for (int i = 0; i < newDim.Points.Count; i++)
                {
                    newDim.ChangePoint(new XcVector3(newDim.Points[i].X, newDim.Points[i].Y, wallTopElevation), i);
                }

                newDim.NeedsRebuild = true;
                mainVM.DimensionManager.DimensionLayer.Geometry.Add(newDim);
                geoms.Add(newDim);
            }



            return geoms;
        }

        /// <summary>
        /// Creates a grid-name callout. The leader point is raised 0.01 in Z, and the text sits one
        /// dirRight step away from it. For example, position (5,3,0) with dirRight +X gives a
        /// leader at (5,3,0.01) and text at (6,3,0.01). Without mainVM, the callout is returned
        /// unstyled and is added to no layer. dimensionLayer chooses between the dimension layer
        /// and the geometry layer.
        /// </summary>
        public static XcAnnotation AddAlignedWithGrid(string content, XcVector3 position, XcVector3 dirRight, XcVector3 dirDown, MainWindowViewModel mainVM = null, bool dimensionLayer = true)
        {
            position = new XcVector3(position.X, position.Y, position.Z + 0.01f);

            XcAnnotation anno = new XcAnnotation();

            anno.DirectionDown = dirDown;
            anno.DirectionRight = dirRight;

            anno.Position = position + dirRight;
            anno.LeaderPosition = position;

            anno.TopText = content;

            anno.HasLeader = true;
            anno.Tag = ale.jnh("", 63305);
            if (mainVM != null)
            {
                if (mainVM.ActiveDoc != null)
                {
                    GraphicsOptionsManager.SetGraphicsOptions(mainVM.ActiveDoc, anno, mainVM.Settings, false);
                }

                if (dimensionLayer)
                    mainVM.DimensionManager.DimensionLayer.Geometry.Add(anno);
                else
                    mainVM.GetGeometryLayer().Geometry.Add(anno);
            }

            return anno;
        }

        /// <summary>
        /// Finds gaps between the selected outline and other outlines. For each segment of the
        /// selected outline, every other outline's segments that run parallel in world space
        /// (either sense) are probed with a short perpendicular line through the selected segment's
        /// midpoint. The first crossing for each other outline becomes a two-point dimension from
        /// the midpoint to the crossing, raised to wallTopElevation.
        /// </summary>
        public static List<XcChainDimension> GenJointDims(XcEntity selEnt, Dictionary<XcEntity, XcLines> wallOutlines, MainWindowViewModel mainVM)
        {
            List<XcChainDimension> dims = new List<XcChainDimension>();

            // The outline is cloned before it is read. The loops below only read points.
            XcLines lines = wallOutlines[selEnt].Clone();
            for (int i = 1; i < lines.Points.Count; i += 2)
            {
                XcVector3 point0 = (lines.Points[i] + lines.Points[i - 1]) / 2;
                point0 = XcVector3.TransformPosition(point0, (selEnt.Geometry as XcModel).Meshes[0].Transform);

                XcVector3 normal0 = (lines.Points[i] - lines.Points[i - 1]).Normalized();
                normal0 = XcVector3.TransformVector(normal0, (selEnt.Geometry as XcModel).Meshes[0].Transform);

                foreach (XcEntity currEnt in wallOutlines.Keys)
                {
                    var currLines = wallOutlines[currEnt];

                    if (currEnt != selEnt && currLines != lines)
                    {
                        for (int j = 1; j < currLines.Points.Count; j += 2)
                        {
                            XcVector3 point1 = (currLines.Points[j] + currLines.Points[j - 1]) / 2;
                            point1 = XcVector3.TransformPosition(point1, (currEnt.Geometry as XcModel).Meshes[0].Transform);

                            XcVector3 normal1 = (currLines.Points[j] - currLines.Points[j - 1]).Normalized();
                            normal1 = XcVector3.TransformVector(normal1, (currEnt.Geometry as XcModel).Meshes[0].Transform);

                            if (GeomUtils.VectorEqualsOrOpposite(normal1, normal0))
                            {
                                // The probe runs 8 × 0.0254 = 0.2032 to each side of the midpoint.
                                // For a segment along (1,0,0), the cross product is (0,-1,0), so
                                // the probe ends at the midpoint ± (0,0.2032,0).
                                XcVector3 extDim0 = point0 + (XcVector3.Cross(normal0, XcVector3.UnitZ) * 8 * 0.0254f);
                                XcVector3 extDim1 = point0 + (XcVector3.Cross(-normal0, XcVector3.UnitZ) * 8 * 0.0254f);

                                XcVector3 extWall0 = XcVector3.TransformPosition(currLines.Points[j - 1], (currEnt.Geometry as XcModel).Meshes[0].Transform);
                                XcVector3 extWall1 = XcVector3.TransformPosition(currLines.Points[j], (currEnt.Geometry as XcModel).Meshes[0].Transform);

                                XcVector3? outPt = GeomUtils.LineLineIntersection2d(new XcLine(extDim1, extDim0), new XcLine(extWall0, extWall1));
                                if (outPt.HasValue)
                                {
                                    XcVector3 dimPt0 = point0;
                                    // The crossing keeps the midpoint's Z, so both ends share a
                                    // height before they are lifted.
                                    XcVector3 dimPt1 = new XcVector3(outPt.Value.X, outPt.Value.Y, point0.Z);

                                    XcChainDimension dim = new XcChainDimension();
                                    dim.Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits;
                                    dim.Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding;
                                    dim.AddPoint(dimPt0);
                                    dim.AddPoint(dimPt1);
                                    dim.DimensionDirection = (dimPt1 - dimPt0).Normalized();
                                    dim.ExtensionDirection = XcVector3.Cross(dim.DimensionDirection, XcVector3.UnitZ);
                                    dim.NeedsRebuild = true;
                                    dim.DrawColor = mainVM.Settings.UserSettings.ErectionDrawJoint;
                                    // The tag names both mark numbers joined by fixed separators,
                                    // followed by the dimension's string form.
                                    dim.Tag = selEnt.MarkNumber + ale.jnh("", 61594) + currEnt.MarkNumber + ale.jnh("", 61800) + dim;
                                    GraphicsOptionsManager.SetDimensionExtentionSettings(dim, mainVM.Settings);

                                    for (int k = 0; k < dim.Points.Count; k++)
                                    {
                                        dim.ChangePoint(new XcVector3(dim.Points[k].X, dim.Points[k].Y, wallTopElevation), k);
                                    }

                                    mainVM.DimensionManager.DimensionLayer.Geometry.Add(dim);
                                    dims.Add(dim);
                                    // Ends the search in this other outline, so each pair of
                                    // segment and neighbouring entity yields at most one joint
                                    // dim.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return dims;
        }

        /// <summary>
        /// Places the entity's mark number as flat text. The text is centred on the average of the
        /// outline's world-space segment end points, turned to run along the longest segment, and
        /// pinned at Z 0.01. The text is added to the dimension layer and returned.
        /// </summary>
        public static XcText3d AddMarkNumber(XcEntity selEnt, Dictionary<XcEntity, XcLines> wallOutlines, MainWindowViewModel mainVM)
        {
            XcText3d txt = new XcText3d(ale.jnh("", 61819));
            txt.Text = selEnt.MarkNumber;
            GraphicsOptionsManager.SetGraphicsOptions(mainVM.ActiveDoc, txt, mainVM.Settings, false);

            XcLines lines = wallOutlines[selEnt];

            List<XcVector3> flattenedLines = new List<XcVector3>();
            foreach (XcVector3 pt in lines.Points)
            {
                flattenedLines.Add(XcVector3.TransformPosition(pt, (selEnt.Geometry as XcModel).Meshes[0].Transform));
            }

            XcVector3 lineVec = default;
            float longest = Single.MinValue;
            XcVector3 avgPt = default;
            // Each pair adds both its ends to the sum. For points (0,0), (4,0), (4,2) and (0,2),
            // the sum is (8,4), and dividing by 4 gives (2,1).
            for (int i = 1; i < flattenedLines.Count; i += 2)
            {
                XcVector3 pt0 = flattenedLines[i - 1];
                XcVector3 pt1 = flattenedLines[i];

                float mag = (pt1 - pt0).Length;
                if (mag > longest)
                {
                    longest = mag;
                    lineVec = pt1 - pt0;
                }

                if (i == 1)
                {
                    avgPt = pt0;
                    avgPt += pt1;
                }
                else
                {
                    avgPt += pt0;
                    avgPt += pt1;
                }
            }

            avgPt /= flattenedLines.Count;

            txt.DirectionRight = lineVec.Normalized();
            // The down direction is the right direction crossed with +Z, so it stays in plan.
            txt.DirectionDown = XcVector3.Cross(txt.DirectionRight, XcVector3.UnitZ);
            txt.Position = avgPt;
            txt.Center();

            // Center() moves the text around avgPt, and Z is then overwritten to 0.01 whatever
            // Center produced.
            txt.Position = new XcVector3(txt.Position.X, txt.Position.Y, 1 / 100f);

            mainVM.DimensionManager.DimensionLayer.Geometry.Add(txt);

            return txt;
        }

        /// <summary>
        /// For every mesh of every given entity, labels a top-face point with its elevation
        /// relative to measureFromZ. Each label becomes a child entity of the folder and is also
        /// drawn on the geometry layer. Each mesh must have at least one simple face; otherwise
        /// topFace stays null and reading its vertices throws.
        /// </summary>
        public static void GenFoundationElevations(List<XcEntity> foundations, float measureFromZ, MainWindowViewModel mainVM, XcEntity folder)
        {
            foreach (XcEntity found in foundations)
            {
                foreach (XcMesh mesh in (found.Geometry as XcModel).Meshes)
                {
                    XcFace topFace = null;
                    float z = Single.MinValue;
                    // The top face is the one with the highest extents-centre Z. When centres tie,
                    // the first face found is kept.
                    foreach (XcFace face in mesh.SimpleFaces)
                    {
                        if (topFace == null)
                        {
                            topFace = face;
                            z = face.GetExtents().GetCenterPoint().Z;
                        }
                        else
                        {
                            float z2 = face.GetExtents().GetCenterPoint().Z;
                            if (z2 > z)
                            {
                                topFace = face;
                                z = z2;
                            }
                        }
                    }

                    // flatMinX and flatMinY each keep whichever transformed vertex last raised the
                    // running maximum of X or Y, compared against their initial value.
                    XcVector3 flatMinX = new XcVector3();
                    XcVector3 flatMinY = new XcVector3();


                    foreach (XcVector3 pt in topFace.GetVerticies())
                    {

                        XcVector3 newPt = XcVector3.TransformPosition(pt, mesh.Transform);
                        if ((newPt.X > flatMinX.X))
                        {
                            flatMinX = newPt;
                        }

                        if (newPt.Y > flatMinY.Y)
                        {
                            flatMinY = newPt;
                        }
                    }

                    var extents = topFace.GetExtents();
                    XcVector3 manualPt = flatMinX;
                    // Of the two candidates, the one closer to the top face's extents max point is
                    // used. A tie keeps the X candidate.
                    if ((extents.GetMaxPoint() - flatMinX).Length > (extents.GetMaxPoint() - flatMinY).Length)
                    {
                        manualPt = flatMinY;
                    }

                    XcAnnotation anno = new XcAnnotation();
                    anno.TopText = ale.jnh("", 60108);
                    // The label shows the height difference in the user's units. For example, a
                    // point at Z 3.5 with measureFromZ 0.5 gives a converted 3.0.
                    anno.BotText = UnitConverter.Convert(manualPt.Z - measureFromZ, mainVM.Settings.UserSettings.SelectedMeasurementUnits, mainVM.ActiveDoc.MeasurementRounding);
                    anno.BotXcText.IsMeasurement = true;
                    anno.LeaderPosition = manualPt;
                    anno.DirectionRight = XcVector3.UnitX;
                    anno.DirectionDown = -XcVector3.UnitY;
                    anno.AnnotationOutlineType = eAnnotationOutlineType.Line;
                    anno.IsAutoGenerated = true;
                    GraphicsOptionsManager.SetGraphicsOptions(mainVM.ActiveDoc, anno, mainVM.Settings, false);

                    XcEntity topElEnt = new XcEntity(mainVM.ActiveDoc);
                    topElEnt.ImgSource = ale.jnh("", 60898);
                    topElEnt.Geometry = anno;
                    topElEnt.TreeName = ale.jnh("", 58238) + anno.BotText;
                    // The annotation object is attached to the tree before its position is set.
                    // Later changes still apply because the entity holds the same object.
                    folder.AddMoveChild(topElEnt);

                    XcVector3 vec = (new XcVector3(1, 1, 0)).Normalized();
                    // The text sits one unit along (0.7071,0.7071,0) from the leader point.
                    anno.Position = anno.LeaderPosition + vec;
                    GeomUtils.SetElevationLeftRight(anno);
                    mainVM.GetGeometryLayer().Geometry.Add(anno);
                }
            }
        }

        /// <summary>
        /// Rebuilds embed dimensions in the folder. It first drops folder dimensions that no longer
        /// span two embed origins. It then groups embeds into rows by Z and, within each row, into
        /// columns by X and lines by Y, and builds a chain along each group, split wherever GetCode
        /// changes. Chains go through AddLowestGridDim, and grid-name callouts are added once per
        /// location. Finally, it renames dimension children after their nearest parallel grid line
        /// and reorders the folder.
        /// </summary>
        public static void SortEmbeds(List<XcEntity> embeds, MainWindowViewModel mainVM, XcEntity folder)
        {
            List<XcChainDimension> dims = new List<XcChainDimension>();
            foreach (var child in folder.Children)
            {
                dims.AddRange(XcUtils.GetDims(child));
            }

            // FilterPerpendicularDims also strips non-embed points from every dimension it is
            // given, including the ones that survive.
            List<XcChainDimension> fakeDims = FilterPerpendicularDims(dims, embeds);

            List<XcEntity> lastChildren = new List<XcEntity>();
            foreach (var fakeDim in fakeDims)
            {
                dims.Remove(fakeDim);
                mainVM.DimensionManager.DimensionLayer.Geometry.Remove(fakeDim);
                // A child is collected when any of its dims is a removed one, so a single stale
                // dimension removes the whole child entity.
                foreach (var child in folder.Children)
                {
                    if (XcUtils.GetDims(child).Contains(fakeDim))
                    {
                        lastChildren.Add(child);
                    }
                }
            }

            foreach (var lastChild in lastChildren)
            {
                folder.Children.Remove(lastChild);
            }

            // Embeds are ordered by X, then regrouped into levels of increasing Z, keeping X order
            // within a level. For origins A(X5,Z0), B(X1,Z2) and C(X3,Z0), X order is B, C, A; the
            // Z=0 pass takes C and A, and B follows.
            List<XcEntity> leftToRight = new List<XcEntity>(embeds);
            leftToRight = leftToRight.OrderBy(a => a.Origin.X).ToList();
            List<XcEntity> leftToRight2 = new List<XcEntity>(leftToRight);
            leftToRight.Clear();

            float yVal = Single.MaxValue;
            while (leftToRight2.Count > 0)
            {
                yVal = leftToRight2.Min(a => a.Origin.Z);
                List<XcEntity> remove = new List<XcEntity>();

                foreach (XcEntity ent in leftToRight2)
                {
                    if (GeomUtils.FloatEquals(ent.Origin.Z, yVal))
                    {
                        leftToRight.Add(ent);
                        remove.Add(ent);
                    }
                }

                foreach (XcEntity removeEnt in remove)
                {
                    leftToRight2.Remove(removeEnt);
                }
            }

            // Rows are formed by exact Z value.
            var verticalGroups = leftToRight.GroupBy(a => a.Origin.Z);

            var array = verticalGroups as IGrouping<float, XcEntity>[] ?? verticalGroups.ToArray();


            List<XcEntity> addList = new List<XcEntity>();
            foreach (var row in array)
            {
                // Each column holds the row's embeds with the same exact X, ordered by Y. A single
                // embed forms no chain.
                foreach (var column in row.GroupBy(a => a.Origin.X))
                {
                    List<XcEntity> column2 = column.OrderBy(a => a.Origin.Y).ToList();
                    if (column2.Count() == 1)
                    {
                        continue;
                    }

                    List<XcChainDimension> newDims = new List<XcChainDimension>();
                    XcChainDimension dim = new XcChainDimension();
                    dim.Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits;
                    dim.Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding;
                    // The chain direction runs from the first to the last embed, and its extension
                    // is perpendicular in plan.
                    dim.DimensionDirection = (column2.Last().Origin - column2.First().Origin).Normalized();
                    dim.ExtensionDirection = XcVector3.Cross(dim.DimensionDirection, XcVector3.UnitZ).Normalized();
                    newDims.Add(dim);

                    foreach (var col in column2.OrderBy(a => a.Origin.Y).ToList())
                    {
                        dim.AddPoint(col.Origin, new PointInfo() { FullHierarchy = XcUtils.GetFullHierarchy(col.IfcObj), Type = eDimensionEntityType.IfcData }, 0.001f);
                    }

                    var orderedEnts = column2.ToList();
                    var currentLevel = orderedEnts[0].GetCode();

                    XcChainDimension currDim = dim;
                    // When codes differ within the column, the chain is split at each code change.
                    // An entity that is the chain's current first point is removed instead.
                    // Otherwise the points from one before it to the end move into a cloned chain,
                    // and that clone becomes the chain to split next.
                    if (orderedEnts.Any(a => a.GetCode() != currentLevel))
                    {
                        string lastLevel = currentLevel;
                        foreach (var ent in orderedEnts)
                        {
                            var newLevel = ent.GetCode();
                            if (newLevel != lastLevel && currDim.Points.Count > 0)
                            {
                                if (currDim.Points[0] == ent.Origin)
                                {
                                    currDim.RemovePoint(ent.Origin);
                                    lastLevel = ent.GetCode();
                                    continue;
                                }

                                int index = currDim.Points.IndexOf(ent.Origin) - 1;
                                List<XcVector3> copied = currDim.Points.ToList().GetRange(index, currDim.Points.Count - index);
                                List<PointInfo> copiedPtInfo = currDim.PointInfos.ToList().GetRange(index, currDim.PointInfos.Count - index);

                                foreach (var move in copied)
                                {
                                    currDim.RemovePoint(move);
                                }

                                XcChainDimension clone = currDim.Clone();
                                clone.Clear();
                                clone.AddPoints(copied, copiedPtInfo);
                                newDims.Add(clone);
                                currDim = clone;
                                // The clone's start text uses the whole column's embed count with
                                // the new code, not the count of its own points.
                                clone.StartText = ale.jnh("", 59347) + orderedEnts.Count + ale.jnh("", 58712) + ent.GetCode();
                            }

                            lastLevel = ent.GetCode();
                        }
                    }

                    // The original chain is labelled with the first embed's code after any
                    // splitting.
                    dim.StartText = ale.jnh("", 59347) + orderedEnts.Count + ale.jnh("", 58712) + currentLevel;
                    foreach (XcChainDimension chainDim in newDims)
                    {
                        if (chainDim.Points.Count >= 2)
                        {
                            // Chains are broken wherever consecutive points are more than 15 ×
                            // 0.3048 = 4.572 apart.
                            addList.AddRange(AddLowestGridDim(chainDim, 15 * 0.3048f, mainVM, folder));
                        }
                    }

                    // A Y-line grid line within 0.01 of the column's X gets a callout at the first
                    // embed, unless the folder already has one with that name at that point.
                    var xLine = mainVM.GridManager.LowestGridYLines.FirstOrDefault(a => GeomUtils.FloatEquals(a.Points[0].X, orderedEnts.First().Origin.X, 1 / 100f));
                    if (xLine != null)
                    {
                        if (!ContainsElevationAnno(ale.jnh("", 59297) + xLine.Name, orderedEnts.First().Origin, folder))
                        {
                            // The callout reads from the last embed toward the first, so it points
                            // out past the first end of the column.
                            var dirVec = (orderedEnts.First().Origin - orderedEnts.Last().Origin).Normalized();
                            var anno = AddAlignedWithGrid(ale.jnh("", 59297) + xLine.Name, orderedEnts.First().Origin, dirVec, XcVector3.Cross(dirVec, XcVector3.UnitZ), mainVM, false);

                            XcEntity topElEnt = new XcEntity(mainVM.ActiveDoc);
                            topElEnt.Geometry = anno;
                            topElEnt.TreeName = ale.jnh("", 59297) + xLine.Name;
                            topElEnt.ImgSource = ale.jnh("", 62134);
                            folder.AddMoveChild(topElEnt);
                        }
                    }
                }

                // Same processing for embeds in the row sharing an exact Y, ordered by X.
                foreach (var col in row.GroupBy(a => a.Origin.Y))
                {
                    List<XcEntity> column2 = col.OrderBy(a => a.Origin.X).ToList();
                    if (column2.Count() == 1)
                    {
                        continue;
                    }

                    List<XcChainDimension> newDims = new List<XcChainDimension>();
                    XcChainDimension dim = new XcChainDimension();
                    dim.Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits;
                    dim.Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding;
                    dim.DimensionDirection = (column2.Last().Origin - column2.First().Origin).Normalized();
                    dim.ExtensionDirection = XcVector3.Cross(dim.DimensionDirection, XcVector3.UnitZ).Normalized();
                    newDims.Add(dim);

                    foreach (var col2 in column2.OrderBy(a => a.Origin.X).ToList())
                    {
                        dim.AddPoint(col2.Origin, new PointInfo() { FullHierarchy = XcUtils.GetFullHierarchy(col2.IfcObj), Type = eDimensionEntityType.IfcData }, 0.001f);
                    }

                    var orderedEnts = column2.ToList();
                    var currentLevel = orderedEnts[0].GetCode();

                    XcChainDimension currDim = dim;
                    if (orderedEnts.Any(a => a.GetCode() != currentLevel))
                    {
                        string lastLevel = currentLevel;
                        foreach (var ent in orderedEnts)
                        {
                            var newLevel = ent.GetCode();
                            if (newLevel != lastLevel && currDim.Points.Count > 0)
                            {
                                if (GeomUtils.VectorEquals(currDim.Points[0], ent.Origin))
                                {
                                    currDim.RemovePoint(ent.Origin);
                                    lastLevel = newLevel;
                                    continue;
                                }

                                // Here the split starts at the entity itself. For points P0–P3
                                // with codes a, a, b, b, P2 and P3 move to a new chain built by
                                // BuildAxis, and P0 and P1 stay.
                                int index = currDim.Points.IndexOf(ent.Origin);
                                List<XcVector3> copied = currDim.Points.ToList().GetRange(index, currDim.Points.Count - index);
                                List<PointInfo> copiedPtInfo = currDim.PointInfos.ToList().GetRange(index, currDim.PointInfos.Count - index);

                                // A tail of a single point is not split off; it stays in the
                                // current chain.
                                if (copied.Count < 2)
                                {
                                    continue;
                                }

                                foreach (var move in copied)
                                {
                                    currDim.RemovePoint(move);
                                }

                                var dim2 = DimensionBuilder.BuildAxis(copied.ToList(), copiedPtInfo, currDim.DimensionDirection, mainVM.Scene.ActiveCamera);

                                newDims.Add(dim2);
                                currDim = dim2;
                                dim2.StartText = ale.jnh("", 59347) + orderedEnts.Count + ale.jnh("", 58712) + newLevel;
                            }

                            lastLevel = newLevel;
                        }
                    }

                    dim.StartText = ale.jnh("", 59347) + orderedEnts.Count + ale.jnh("", 58712) + currentLevel;
                    foreach (XcChainDimension chainDim in newDims)
                    {
                        if (chainDim.Points.Count >= 2)
                        {
                            chainDim.IsAutoGenerated = true;
                            addList.AddRange(AddLowestGridDim(chainDim, 15 * 0.3048f, mainVM, folder));
                        }
                    }

                    // The callout uses an X-line grid line within 0.01 of the row's Y.
                    var xLine = mainVM.GridManager.LowestGridXLines.FirstOrDefault(a => GeomUtils.FloatEquals(a.Points[0].Y, orderedEnts.First().Origin.Y, 1 / 100f));
                    if (xLine != null)
                    {
                        if (!ContainsElevationAnno(ale.jnh("", 59297) + xLine.Name, orderedEnts.First().Origin, folder))
                        {
                            var dirVec = (orderedEnts.First().Origin - orderedEnts.Last().Origin).Normalized();
                            var anno = AddAlignedWithGrid(ale.jnh("", 59297) + xLine.Name, orderedEnts.First().Origin, dirVec, XcVector3.Cross(dirVec, XcVector3.UnitZ), mainVM, false);

                            XcEntity topElEnt = new XcEntity(mainVM.ActiveDoc);
                            topElEnt.Geometry = anno;
                            topElEnt.TreeName = ale.jnh("", 59297) + xLine.Name;
                            topElEnt.ImgSource = ale.jnh("", 62134);
                            folder.AddMoveChild(topElEnt);
                        }
                    }
                }
            }

            // Every folder child with dimensions, except one with a fixed tree name, is renamed
            // after its first dimension's start text followed by the name of the nearest grid line
            // parallel to that dimension.
            foreach (XcEntity child in folder.Children)
            {
                List<XcChainDimension> cd = XcUtils.GetDims(child);

                if (child.TreeName == ale.jnh("", 63248))
                {
                    continue;
                }

                if (cd.Count > 0)
                {
                    XcChainDimension dim = cd[0];
                    string superText = dim.StartText;

                    XcGridLine closestGridLine = null;
                    float closestDist = float.MaxValue;
                    foreach (XcGridLine line in mainVM.GridManager.LowestGrid.GridLines)
                    {
                        var dimVec = dim.DimensionDirection;
                        var gridDir = (line.Points.Last() - line.Points[0]);

                        if (GeomUtils.VectorEqualsOrOpposite(dimVec, gridDir.Normalized()))
                        {
                            // Distance is measured along the dimension's extension direction, from
                            // its first point to the grid line. For a dim along X at Y=12, with
                            // grid lines at Y=10 and Y=15, the distances are 2 and 3, so the Y=10
                            // line wins.
                            float mag = Math.Abs(GeomUtils.dist_to_plane_normalized_v3(dim.Points[0], line.Points[0], dim.ExtensionDirection));

                            if (mag < closestDist)
                            {
                                closestDist = mag;
                                closestGridLine = line;
                            }
                        }
                    }

                    if (closestGridLine != null)
                    {
                        superText += ale.jnh("", 62195) + closestGridLine.Name;
                        child.TreeName = superText;
                    }
                }
            }

            // Children are sorted by the part of their tree name from the first occurrence of a
            // fixed marker onward. Names without the marker get a null key, which the default
            // string comparer places first, and OrderBy keeps the existing order among equal keys.
            List<XcEntity> children = new List<XcEntity>(folder.Children.OrderBy(a =>
                    a.TreeName.IndexOf(ale.jnh("", 61437)) >= 0 && a.TreeName.Length > a.TreeName.IndexOf(ale.jnh("", 61437))
                        ? a.TreeName.Substring(a.TreeName.IndexOf(ale.jnh("", 61437)))
                        : null));

            // The sorted list is built before Clear, so the re-added children come from a finished
            // copy rather than the collection being emptied.
            folder.Children.Clear();
            foreach (XcEntity child in children)
            {
                folder.Children.Add(child);
            }
        }

        /// <summary>
        /// Splits a chain wherever two consecutive points are more than length apart, and adds
        /// grid-line crossings between kept points. Each piece with two or more points that the
        /// folder does not already hold becomes a new folder child on the geometry layer. Each new
        /// piece then gets a child dimension tying its start to the nearest grid intersection, and
        /// that intersection is also added to the piece.
        /// </summary>
        private static List<XcEntity> AddLowestGridDim(XcChainDimension dim, float length, MainWindowViewModel mainVM, XcEntity folder)
        {
            List<XcEntity> addList = new List<XcEntity>();

            XcChainDimension currDim = new XcChainDimension();
            currDim.IsAutoGenerated = true;
            currDim.DimensionDirection = dim.DimensionDirection;
            currDim.ExtensionDirection = dim.ExtensionDirection;
            currDim.Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits;
            currDim.Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding;

            GraphicsOptionsManager.SetDimensionExtentionSettings(dim, mainVM.Settings);
            GraphicsOptionsManager.SetDimensionExtentionSettings(currDim, mainVM.Settings);
            for (int i = 1; i < dim.Points.Count; i++)
            {
                XcVector3 pt0 = dim.Points[i - 1];
                XcVector3 pt1 = dim.Points[i];

                // Every input point except the last is added as it is reached. The last point is
                // added only in the final-iteration branch below.
                currDim.AddPoint(pt0, dim.PointInfos[i - 1], 0.001f);

                currDim.StartText = dim.StartText;

                // The step back to i-2 is reached only when the current piece already has two
                // points, which needs i of at least 2. On the last iteration the checked span is
                // the final pair instead.
                if (currDim.Points.Count > 1)
                {
                    XcVector3 prevPt = dim.Points[i - 2];
                    XcVector3 currPt = pt0;
                    if (i == dim.Points.Count - 1)
                    {
                        prevPt = dim.Points[i - 1];
                        currPt = dim.Points[i];
                    }

                    foreach (XcGridLine line in mainVM.GridManager.LowestGrid.GridLines)
                    {
                        var inDir = currPt - prevPt;
                        var inDirNorm = inDir.Normalized();

                        var gridDir = (line.Points.Last() - line.Points[0]);
                        var gridDirNorm = gridDir.Normalized();
                        // Only grid lines not parallel to the span are intersected, and each
                        // crossing is added as an extra point with an empty PointInfo.
                        if (!GeomUtils.VectorEqualsOrOpposite(inDirNorm, gridDirNorm))
                        {
                            XcVector3? isect = GeomUtils.LineLineIntersection2d(new XcLine(prevPt, currPt), new XcLine(line.Points[0], line.Points.Last()));
                            if (isect.HasValue)
                            {
                                currDim.AddPoint(isect.Value, new PointInfo(), 0.001f);
                            }
                        }
                    }
                }

                var diff = pt1 - pt0;

                // A long gap closes the current piece. For points at 0, 7 and 9 with length 4.572,
                // the 0–7 gap closes a piece holding only 0, which is discarded. Points 7 and 9
                // then form a kept piece in the last-iteration branch.
                if (diff.Length > length)
                {
                    if (currDim.Points.Count > 1)
                    {
                        currDim.DimensionDirection = dim.DimensionDirection;
                        currDim.ExtensionDirection = dim.ExtensionDirection;
                        currDim.DrawColor = mainVM.Settings.UserSettings.ErectionDrawDim;
                        currDim.NeedsRebuild = true;
                        // A piece whose first point and direction match a folder dimension is not
                        // added again.
                        if (!ContainsDimension(currDim, folder))
                        {
                            mainVM.GetGeometryLayer().Geometry.Add(currDim);

                            var ent = new XcEntity(mainVM.ActiveDoc);
                            ent.ImgSource = ale.jnh("", 62136);
                            ent.TreeName = ale.jnh("", 58380);
                            XcUtils.AddDim(currDim, ent, mainVM.ActiveDoc);
                            folder.AddMoveChild(ent);

                            addList.Add(ent);
                        }
                    }

                    // The start text keeps whatever followed the last ')' in the old text,
                    // prefixed with the count of IfcData points. The piece was already attached
                    // above, so the attached entity shows this text.
                    currDim.StartText = ale.jnh("", 59363) + currDim.PointInfos.Count(a => a.Type == eDimensionEntityType.IfcData) + ale.jnh("", 59757) + currDim.StartText.Substring(currDim.StartText.LastIndexOf(')') + 1).Trim();
                    currDim = new XcChainDimension();
                    currDim.IsAutoGenerated = true;
                    currDim.DimensionDirection = dim.DimensionDirection;
                    currDim.ExtensionDirection = dim.ExtensionDirection;
                    currDim.Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits;
                    currDim.Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding;
                }
                else if (i == dim.Points.Count - 1)
                {
                    // The closing point copies the hierarchy of the chain's last input point so it
                    // is still treated as IfcData.
                    currDim.AddPoint(pt1, new PointInfo() { FullHierarchy = dim.PointInfos.Last().FullHierarchy, Type = eDimensionEntityType.IfcData }, 0.001f);
                    if (currDim.Points.Count > 1)
                    {
                        currDim.DimensionDirection = dim.DimensionDirection;
                        currDim.ExtensionDirection = dim.ExtensionDirection;
                        currDim.DrawColor = mainVM.Settings.UserSettings.ErectionDrawDim;
                        currDim.NeedsRebuild = true;
                        if (!ContainsDimension(currDim, folder))
                        {
                            mainVM.GetGeometryLayer().Geometry.Add(currDim);

                            var ent = new XcEntity(mainVM.ActiveDoc);
                            ent.ImgSource = ale.jnh("", 62136);
                            ent.TreeName = ale.jnh("", 58380);
                            XcUtils.AddDim(currDim, ent, mainVM.ActiveDoc);
                            folder.AddMoveChild(ent);
                            addList.Add(ent);
                        }

                        currDim.StartText = ale.jnh("", 59363) + currDim.PointInfos.Count(a => a.Type == eDimensionEntityType.IfcData) + ale.jnh("", 59757) + currDim.StartText.Substring(currDim.StartText.LastIndexOf(')') + 1).Trim();
                    }
                }
            }

            int n = 1;
            foreach (XcEntity ent in addList)
            {
                Dictionary<XcEntity, List<XcEntity>> subents = new Dictionary<XcEntity, List<XcEntity>>();
                foreach (XcEntity child in ent.Children)
                {
                    XcChainDimension cd = child.Geometry as XcChainDimension;
                    if (cd != null)
                    {
                        // The reference point is the first of the piece's ordered points.
                        XcVector3 midPt = cd.GetOrderedPoints()[0];
                        XcGridLine perpLine = null;
                        XcGridLine closestGridLine = null;
                        float closestPerpDist = float.MaxValue;
                        float closestGridDist = float.MaxValue;
                        foreach (XcGridLine line in mainVM.GridManager.LowestGrid.GridLines)
                        {
                            var dimVec = cd.DimensionDirection;
                            var perpVec = (line.Points.Last() - line.Points[0]);

                            // Grid lines perpendicular to the piece are ranked by distance along
                            // the piece's direction, and parallel ones by distance along its
                            // extension direction. The nearest of each kind is kept.
                            if (GeomUtils.VectorIsPerpendicular(dimVec, perpVec.Normalized()))
                            {
                                float mag = Math.Abs(GeomUtils.dist_to_plane_normalized_v3(midPt, line.Points[0], cd.DimensionDirection));

                                if (mag < closestPerpDist)
                                {
                                    closestPerpDist = mag;
                                    perpLine = line;
                                }
                            }
                            else
                            {
                                var gridDir = cd.DimensionDirection;
                                var perpVec2 = (line.Points.Last() - line.Points[0]);

                                if (GeomUtils.VectorEqualsOrOpposite(gridDir, perpVec2.Normalized()))
                                {
                                    float mag = Math.Abs(GeomUtils.dist_to_plane_normalized_v3(midPt, line.Points[0], cd.ExtensionDirection));

                                    if (mag < closestGridDist)
                                    {
                                        closestGridDist = mag;
                                        closestGridLine = line;
                                    }
                                }
                            }
                        }

                        if (closestGridLine != null && perpLine != null)
                        {
                            var intersectionPt = GeomUtils.LineLineIntersection2d(new XcLine(closestGridLine.Points[0], closestGridLine.Points.Last()),
                                new XcLine(perpLine.Points[0], perpLine.Points.Last()));
                            if (intersectionPt.HasValue)
                            {
                                XcChainDimension newDim = new XcChainDimension();
                                newDim.IsAutoGenerated = true;
                                newDim.DrawColor = mainVM.Settings.UserSettings.ErectionDrawDim;
                                newDim.NeedsRebuild = true;
                                newDim.Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits;
                                newDim.Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding;
                                GraphicsOptionsManager.SetDimensionExtentionSettings(newDim, mainVM.Settings);

                                // here we need to find out which of extension/direction of the perpLine 
                                // the intersectionPt - dim.points[0] is closer to

                                XcVector3 dimDir = cd.ExtensionDirection;
                                // The side whose angle to the intersection is smaller is used. If
                                // the intersection lies toward -extension, dot0 is near π and dot1
                                // near 0, so the new dim runs along -extension.
                                float dot0 = XcVector3.CalculateAngle(dimDir, (intersectionPt.Value - cd.Points[0]).Normalized());
                                XcVector3 dimDirNeg = -cd.ExtensionDirection;
                                float dot1 = XcVector3.CalculateAngle(dimDirNeg, (intersectionPt.Value - cd.Points[0]).Normalized());


                                newDim.DimensionDirection = cd.ExtensionDirection;
                                if (dot0 > dot1)
                                {
                                    newDim.DimensionDirection = -cd.ExtensionDirection;
                                }

                                newDim.ExtensionDirection = XcVector3.Cross(newDim.DimensionDirection, XcVector3.UnitZ);

                                // The extension is flipped when it would run along the piece's own
                                // direction.
                                if (GeomUtils.VectorEquals(newDim.ExtensionDirection, cd.DimensionDirection))
                                {
                                    newDim.ExtensionDirection = -newDim.ExtensionDirection;
                                }

                                newDim.AddPoint(cd.Points[0], new PointInfo() { FullHierarchy = cd.PointInfos.First().FullHierarchy }, 0.001f);
                                newDim.AddPoint(intersectionPt.Value, new PointInfo(), 0.001f);

                                // The tie dimension is kept only when its string form differs from
                                // one fixed string.
                                if (newDim.ToString() != ale.jnh("", 61126))
                                {
                                    mainVM.GetGeometryLayer().Geometry.Add(newDim);
                                    var newEnt = new XcEntity(mainVM.ActiveDoc);
                                    XcUtils.AddDim(newDim, newEnt, mainVM.ActiveDoc);
                                    newEnt.TreeName = ale.jnh("", 58784);
                                    newEnt.ImgSource = ale.jnh("", 62136);
                                    if (!subents.ContainsKey(ent))
                                    {
                                        subents.Add(ent, new List<XcEntity>());
                                    }

                                    subents[ent].Add(newEnt);
                                }


                                var dist0 = GeomUtils.dist_to_plane_normalized_v3(intersectionPt.Value, cd.Points[0], cd.DimensionDirection);

                                // The grid intersection is also appended to the piece itself,
                                // extending it to the grid.
                                cd.AddPoint(intersectionPt.Value);
                            }
                        }
                    }
                }

                // New children are attached only after ent.Children has been fully enumerated, so
                // that collection is not changed while the loop reads it.
                foreach (var kvp in subents)
                {
                    foreach (var child in kvp.Value)
                    {
                        kvp.Key.AddMoveChild(child);
                    }
                }

                n++;
            }

            return addList;
        }

        /// <summary>
        /// Two dims count as the same when their first points and directions are equal under
        /// VectorEquals. Later points are ignored.
        /// </summary>
        private static bool ContainsDimension(XcChainDimension dim, XcEntity folder)
        {
            foreach (XcEntity child in folder.Children)
            {
                var childDims = XcUtils.GetDims(child);
                foreach (var chainDim in childDims)
                {
                    if (GeomUtils.VectorEquals(dim.Points[0], chainDim.Points[0]) && GeomUtils.VectorEquals(dim.DimensionDirection, chainDim.DimensionDirection))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Looks for a child with exactly this tree name whose geometry group contains a line
        /// starting within 0.02 of origin.
        /// </summary>
        private static bool ContainsElevationAnno(string name, XcVector3 origin, XcEntity folder)
        {
            foreach (var child in folder.Children.Where(a => a.TreeName == name))
            {
                var group = child.Geometry as XcGeometryGroup;
                if (group != null)
                {
                    foreach (var geom in group.Geometry)
                    {
                        var line = geom as XcLine;
                        if (line != null && GeomUtils.VectorEquals(line.StartPoint, origin, 1 / 50f))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Removes from each dimension every point that matches no embed origin, and returns the
        /// dimensions left with fewer than two points. For points A, B and C where only A is an
        /// embed, B and C are removed and the dimension is returned.
        /// </summary>
        private static List<XcChainDimension> FilterPerpendicularDims(List<XcChainDimension> dims, List<XcEntity> embeds)
        {
            List<XcVector3> pts = new List<XcVector3>();
            foreach (XcEntity ent in embeds)
            {
                pts.Add(ent.Origin);
            }

            List<XcChainDimension> fakeDims = new List<XcChainDimension>();
            foreach (XcChainDimension dim in dims)
            {
                List<XcVector3> ptsToRemove = new List<XcVector3>();
                foreach (XcVector3 pt in dim.Points)
                {
                    if (!pts.Any(a => GeomUtils.VectorEquals(a, pt)))
                        ptsToRemove.Add(pt);
                }

                foreach (XcVector3 toRemove in ptsToRemove)
                {
                    dim.RemovePoint(toRemove);
                }

                if (dim.Points.Count < 2)
                    fakeDims.Add(dim);
            }

            return fakeDims;
        }

        /// <summary>
        /// Collects the distinct non-null parents of entities with geometry and a fixed IfcClass,
        /// and returns those parents' children that are not such entities. For a parent with
        /// children c1 (matching), e1 and e2, the result is e1 and e2, with or without geometry.
        /// </summary>
        public static List<XcEntity> GetFoundationEmbeds(List<XcEntity> flatTree)
        {
            List<XcEntity> car = flatTree.Where(a => a.Geometry != null && a.IfcClass == ale.jnh("", 59530)).ToList();

            HashSet<XcEntity> carParent = new HashSet<XcEntity>();
            List<XcEntity> others = new List<XcEntity>();

            foreach (XcEntity ent in car)
            {
                if (!carParent.Contains(ent.Parent) && ent.Parent != null)
                    carParent.Add(ent.Parent);
            }

            foreach (XcEntity parent in carParent)
            {
                foreach (XcEntity child in parent.Children)
                {
                    if (!car.Contains(child))
                    {
                        others.Add(child);
                    }
                }
            }

            return others;
        }
    }
}
