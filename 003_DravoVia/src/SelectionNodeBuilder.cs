/*
 * Builds the point markers drawn over a model for selection and measuring. For each entity it
 * collects candidate points (origins, embeds, concrete corners, apparent intersections, midpoints,
 * face centers, plate points) into one styled XcPoints collection per category, and records the
 * entity's Guid beside each point. Styles come from user settings reached through the static
 * MainVM, so it must be assigned before any method here is called. Entities that share mesh data
 * are measured only once: the first is measured in full and its points are kept in that mesh's
 * local space, and later ones reuse them through their own transforms. Reference lines add their
 * crossings as apparent intersections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Settings;

namespace DravoVia
{
    /// <summary>
    /// Stateless apart from MainVM, which every method except CreateMeshAxis and
    /// GenerateIntersections reads for colours, node size, active document and settings.
    /// </summary>
    public static class SelectionNodeBuilder
    {
        /// <summary>
        /// Must be set before any node-building method runs, because those methods dereference it
        /// with no null check.
        /// </summary>
        public static MainWindowViewModel MainVM;
        /// <summary>
        /// Builds nodes for the visible entities of a tree, taking every category switch from the
        /// user settings and allowing plate points even in Structure documents.
        /// </summary>
        public static List<XcPoints> CreateSelectionNodes(XcTree tree, XcSettings settings)
        {
            // GetFlatTreeItems(true) flattens the tree, and hidden items are removed before
            // measuring so that they produce no nodes.
            return SelectionNodeBuilder.CreateSelectionNodes(tree.GetFlatTreeItems(true).Where(a => a.IsVisible).ToList(),
                settings.UserSettings.MeasureEmbeds,
                settings.UserSettings.MeasureOrigins,
                settings.UserSettings.MeasureMidpoints,
                settings.UserSettings.MeasureApparentIntersections,
                settings.UserSettings.MeasurePlatePoints,
                settings.UserSettings.MeasureFaceCenters,
                settings.UserSettings.MeasureConcrete,
                true);
        }

        /// <summary>
        /// Same as the main overload but with no reference geometry, so no line crossings are
        /// added.
        /// </summary>
        public static List<XcPoints> CreateSelectionNodes(List<XcEntity> ents, bool showEmbeds, bool showOrigins, bool showMidPoints, bool showApparentIntersections, bool showPlatePoints, bool showFaceCenters, bool showConcrete, bool platesInStructure = false)
        {
            return CreateSelectionNodes(ents, null, showEmbeds, showOrigins, showMidPoints, showApparentIntersections, showPlatePoints, showFaceCenters, showConcrete, platesInStructure);
        }

        /// <summary>
        /// Returns one XcPoints per category that ends up non-empty; in each one, Points[i] belongs
        /// to the entity in EntityGuids[i] for every point that comes from an entity. The show
        /// flags turn categories on and off, but Block entities always get face centers and corner
        /// points.
        /// </summary>
        public static List<XcPoints> CreateSelectionNodes(List<XcEntity> ents, List<XcEntity> referenceGeometryEnts, bool showEmbeds, bool showOrigins, bool showMidPoints, bool showApparentIntersections, bool showPlatePoints, bool showFaceCenters, bool showConcrete, bool platesInStructure = false)
        {
            var retval = new List<XcPoints>();
            var origins = new XcPoints();
            var embeds = new XcPoints();
            var pts = new XcPoints();//Concrete
            var apparentInstersections = new XcPoints();
            var midpoints = new XcPoints();
            var platePts = new XcPoints();//Center points of Simple faces
            var platePtsAll = new XcPoints();//All points for plates
            // These dictionaries are keyed by the mesh key built below and hold points in the
            // first entity's local mesh space, so that later entities with the same mesh can reuse
            // them.
            var embedPoints = new Dictionary<string, List<XcVector3>>();
            var concretePoints = new Dictionary<string, List<XcVector3>>();
            var appIntersectionPoints = new Dictionary<string, List<XcVector3>>();
            var midpointPoints = new Dictionary<string, List<XcVector3>>();
            var plateCenters = new Dictionary<string, List<XcVector3>>();
            var platePoints = new Dictionary<string, List<XcVector3>>();
            var origionPoints = new Dictionary<string, List<XcVector3>>();
            // Nodes are drawn with a screen radius of half the configured diameter; a diameter of
            // 10 gives a radius of 5.
            var selectionLineWidth = MainVM.Settings.UserSettings.SelectionNodeDiameter / 2f;
            // Each collection below follows the same pattern: its own category colour, the shared
            // radius and highlight colour, a diamond shape and a Tag naming the category.
            origins.DrawColor = MainVM.Settings.UserSettings.SelectionNodeColor;
            origins.ScreenRadius = selectionLineWidth;
            origins.HighlightColor = MainVM.Settings.UserSettings.SelectedItemColor;
            origins.PointType = eSelectionNodeType.Diamond;
            origins.Tag = "Origins";
            embeds.DrawColor = MainVM.Settings.UserSettings.EmbedsNodeColor;
            embeds.ScreenRadius = selectionLineWidth;
            embeds.HighlightColor = MainVM.Settings.UserSettings.SelectedItemColor;
            embeds.PointType = eSelectionNodeType.Diamond;
            embeds.Tag = "Embeds";
            pts.DrawColor = MainVM.Settings.UserSettings.ConcreteNodeColor;
            pts.ScreenRadius = selectionLineWidth;
            pts.HighlightColor = MainVM.Settings.UserSettings.SelectedItemColor;
            pts.PointType = eSelectionNodeType.Diamond;
            pts.Tag = "Points";
            apparentInstersections.DrawColor = MainVM.Settings.UserSettings.ApparentIntersectionNodeColor;
            apparentInstersections.ScreenRadius = selectionLineWidth;
            apparentInstersections.HighlightColor = MainVM.Settings.UserSettings.SelectedItemColor;
            apparentInstersections.PointType = eSelectionNodeType.Diamond;
            apparentInstersections.Tag = "Apparent Intersections";
            midpoints.DrawColor = MainVM.Settings.UserSettings.MidpointNodeColor;
            midpoints.ScreenRadius = selectionLineWidth;
            midpoints.HighlightColor = MainVM.Settings.UserSettings.SelectedItemColor;
            midpoints.PointType = eSelectionNodeType.Diamond;
            midpoints.Tag = "Midpoints";
            platePts.DrawColor = MainVM.Settings.UserSettings.FaceCenterNodeColor;
            platePts.ScreenRadius = selectionLineWidth;
            platePts.HighlightColor = MainVM.Settings.UserSettings.SelectedItemColor;
            platePts.PointType = eSelectionNodeType.Diamond;
            platePts.Tag = "FaceCenters";
            // Computes the same half-diameter radius as selectionLineWidth, directly from the
            // setting.
            platePtsAll.DrawColor = MainVM.Settings.UserSettings.PlateNodeColor;
            platePtsAll.HighlightColor = MainVM.Settings.UserSettings.SelectedItemColor;
            platePtsAll.ScreenRadius = MainVM.Settings.UserSettings.SelectionNodeDiameter / 2f;
            platePtsAll.PointType = eSelectionNodeType.Diamond;
            platePtsAll.Tag = "PlatePoints";

            // When no document is open, the type is treated as Model, which is not Structure, so
            // the plate point check later passes.
            var docType = eDocType.Model;
            var doc = MainVM.ActiveDoc;
            if (doc != null)
                docType = doc.GetDocType();

            //Reduce the list by looking at meshes
            var newList = new List<XcEntity>();
            //Look for entities that reference the same mesh
            var entitiesWithSameMesh = new Dictionary<string, List<XcEntity>>();
            // First pass: splits entities into newList, which holds those to measure in full, and
            // entitiesWithSameMesh, which holds later entities keyed by a mesh shared with one
            // already in newList. Entities without a mesh-bearing XcModel go straight into
            // newList.
            foreach (var ent in ents)
            {
                if (ent.Geometry is XcModel && ((XcModel)ent.Geometry).Meshes.Count > 0)
                {
                    // The key joins the hash codes of each mesh's MeshData in mesh order; for
                    // example, codes 101 and 202 give "101,202". Two entities share a key only
                    // when every mesh, in order, gives equal codes.
                    var triCount = "";
                    foreach (var mesh in ((XcModel)ent.Geometry).Meshes)
                    {
                        if (triCount == "")
                            triCount = mesh.MeshData.GetHashCode().ToString();
                        else
                            triCount = $"{triCount},{mesh.MeshData.GetHashCode()}";
                    }
                    // The first entity with a key is measured, and its key is registered with an
                    // empty list; every later entity with that key is only queued under it.
                    if (entitiesWithSameMesh.ContainsKey(triCount))
                        entitiesWithSameMesh[triCount].Add(ent);
                    else
                    {
                        newList.Add(ent);
                        entitiesWithSameMesh.Add(triCount, new List<XcEntity>());
                    }
                }
                else
                    newList.Add(ent);
            }

            // Second pass: measures each entity in newList in world space, and for model entities
            // also stores local-space copies under the mesh key.
            foreach (var ent in newList)
            {
                var model = ent.Geometry as XcModel;
                if (model != null && model.Meshes.Count > 0)
                {
                    // Rebuilt exactly as in the first pass, so the dictionary keys match the keys
                    // in entitiesWithSameMesh.
                    var triCount = "";
                    foreach (var mesh in model.Meshes)
                    {
                        if (triCount == "")
                            triCount = mesh.MeshData.GetHashCode().ToString();
                        else
                            triCount = $"{triCount},{mesh.MeshData.GetHashCode()}";
                    }

                    List<XcVector3> originList = null;
                    // Concrete entities need their dimension points for the concrete and apparent
                    // intersection categories; other entities need them only for origins. When
                    // neither applies, originList stays null and no local copy is stored.
                    if (XcUtils.IsConcreteEntity(ent) && (showConcrete | showApparentIntersections))
                        originList = DimensionPoints.Get(ent, false);//false (no recurse)
                    else if (showOrigins)
                        originList = DimensionPoints.Get(ent, false);//false (no recurse)
                    if (originList != null)
                    {
                        var pointList = new List<XcVector3>();
                        foreach (var origin in originList)
                            pointList.Add(XcVector3.TransformPosition(origin, model.Meshes.First().InvertedTransform));
                        // Keys are unique at this point because newList holds one model entity per
                        // mesh key, so Add cannot meet a duplicate.
                        origionPoints.Add(triCount, pointList);
                    }

                    // Concrete entities may contribute concrete points, midpoints and apparent
                    // intersections; origins and face centers are not collected for them.
                    if (XcUtils.IsConcreteEntity(ent))
                    {
                        if (showConcrete)
                        {
                            // originList is set here because showConcrete is one of the conditions
                            // that filled it above.
                            foreach (var origin in originList)
                            {
                                pts.Points.Add(origin);
                                pts.EntityGuids.Add(ent.Guid);
                            }
                        }
                        // Midpoints are added in world space and also stored in the inverse of the
                        // first mesh's transform, so duplicates can map them back.
                        if (showMidPoints)
                        {
                            var inverted = model.Meshes.First().InvertedTransform;
                            var pointList = new List<XcVector3>();
                            foreach (var v in DimensionPoints.GetMidPoints(model))
                            {
                                midpoints.Points.Add(v);
                                midpoints.EntityGuids.Add(ent.Guid);
                                pointList.Add(XcVector3.TransformPosition(v, inverted));
                            }
                            midpointPoints.Add(triCount, pointList);
                        }
                        // Uses the corners of the model's extents, skipping any corner already
                        // among the dimension points, so the same spot is not marked twice.
                        if (showApparentIntersections)
                        {
                            var inverted = model.Meshes.First().InvertedTransform;
                            var pointList = new List<XcVector3>();
                            foreach (var v in model.GetExtents(true).GetPoints())
                            {
                                if (!GeomUtils.ContainsPoint(v, originList))
                                {
                                    apparentInstersections.Points.Add(v);
                                    apparentInstersections.EntityGuids.Add(ent.Guid);
                                    pointList.Add(XcVector3.TransformPosition(v, inverted));
                                }
                            }
                            appIntersectionPoints.Add(triCount, pointList);
                        }
                    }
                    else if (ent.ImgSource is "Block")
                    {
                        // Block entities get face centers and corner points whatever the show
                        // flags are.
                        var inverted = model.Meshes.First().InvertedTransform;
                        var centerList = new List<XcVector3>();
                        var concreteList = new List<XcVector3>();
                        // Faces are taken largest area first, and at most eight of them are used.
                        var planes = model.GetSimpleFaces(true).OrderByDescending(a => a.Area).ToList();
                        for (int intFaces = 0; intFaces < 8; intFaces++)
                        {
                            // Stops early when the block has fewer than eight simple faces, so the
                            // index never goes past the list.
                            if (intFaces == planes.Count) break;
                            var plane = planes[intFaces];
                            var center = plane.GetExtents(true).GetCenterPoint();
                            platePts.Points.Add(center);
                            platePts.EntityGuids.Add(ent.Guid);
                            centerList.Add(XcVector3.TransformPosition(center, inverted));
                            // Only the first polygon of each face adds corners, and these go into
                            // the concrete "Points" collection, not into plate points.
                            foreach (var p in plane.Polygons[0].Points)
                            {
                                pts.Points.Add(p);
                                pts.EntityGuids.Add(ent.Guid);
                                concreteList.Add(XcVector3.TransformPosition(p, inverted));
                            }
                        }
                        // Both lists are stored even when empty, so duplicates of this block can
                        // always look their key up.
                        plateCenters.Add(triCount, centerList);
                        concretePoints.Add(triCount, concreteList);
                        //Other settings do not apply
                    }
                    else
                    {
                        //Plate Endpoints ONLY
                        if (XcUtils.IsPlateTypeImgSource(ent.ImgSource) || ent.ImgSource is "Profile")
                        {
                            // Plate end points are added only when requested and either plates are
                            // allowed in structures or the document is not a Structure document.
                            if (showPlatePoints)
                            {
                                // The non-short-circuit | evaluates both sides, but neither has
                                // side effects, so it behaves like ||.
                                if (platesInStructure | docType != eDocType.Structure)
                                {
                                    var inverted = model.Meshes.First().InvertedTransform;
                                    var pointList = new List<XcVector3>();
                                    foreach (var v in DimensionPoints.GetPlatePoints(model))
                                    {
                                        platePtsAll.Points.Add(v);
                                        platePtsAll.EntityGuids.Add(ent.Guid);
                                        pointList.Add(XcVector3.TransformPosition(v, inverted));
                                    }
                                    platePoints.Add(triCount, pointList);
                                }
                            }
                            // Embeds are every point of the model, gathered for plate and Profile
                            // entities only.
                            if ((XcUtils.IsPlateTypeImgSource(ent.ImgSource) || ent.ImgSource is "Profile") && showEmbeds)
                            {
                                var inverted = model.Meshes.First().InvertedTransform;
                                var pointList = new List<XcVector3>();
                                //Embeds
                                foreach (var v in model.GetPoints(true))
                                {
                                    embeds.Points.Add(v);
                                    embeds.EntityGuids.Add(ent.Guid);
                                    pointList.Add(XcVector3.TransformPosition(v, inverted));
                                }
                                embedPoints.Add(triCount, pointList);
                            }
                        }
                        //Origins
                        if (showOrigins)
                        {
                            // originList is non-null here because, for a non-concrete entity,
                            // showOrigins alone caused it to be filled above.
                            foreach (var origin in originList)
                            {
                                origins.Points.Add(origin);
                                origins.EntityGuids.Add(ent.Guid);
                            }
                        }
                        // Unlike the Block branch, every simple face contributes its center, with
                        // no area order and no limit.
                        if (showFaceCenters)
                        {
                            var inverted = model.Meshes.First().InvertedTransform;
                            var pointList = new List<XcVector3>();
                            foreach (var simpleFace in model.GetSimpleFaces(true))
                            {
                                var p = simpleFace.GetExtents(true).GetCenterPoint();
                                platePts.Points.Add(p);
                                platePts.EntityGuids.Add(ent.Guid);
                                pointList.Add(XcVector3.TransformPosition(p, inverted));
                            }
                            // Shares plateCenters with the Block branch; each entity takes only
                            // one branch, so a key is written at most once.
                            plateCenters.Add(triCount, pointList);
                        }
                    }
                }
                else if (ent.Geometry is XcGeometryGroup)
                {
                    // Geometry groups are not grouped by mesh and contribute only origins;
                    // DimensionPoints.Get runs even when origins are off.
                    var originList = DimensionPoints.Get(ent, false);
                    if (showOrigins)
                    {
                        foreach (var origin in originList)
                        {
                            origins.Points.Add(origin);
                            origins.EntityGuids.Add(ent.Guid);
                        }
                    }
                }
            }


            //Same mesh entities
            foreach (var key in entitiesWithSameMesh)
            {
                // Third pass: each queued entity reuses its key's stored local points and maps
                // them into world space with its own first mesh transform, so no geometry is
                // measured again.
                foreach (var ent in key.Value)
                {
                    var model = ent.Geometry as XcModel;
                    if (model != null && model.Meshes.Count > 0)
                    {
                        List<XcVector3> originList = null;
                        // Origins are rebuilt only if the first entity stored them. Otherwise
                        // originList stays null, and the loops below that use it depend on the
                        // same flags that caused it to be stored.
                        if (origionPoints.ContainsKey(key.Key))
                        {
                            originList = new List<XcVector3>();
                            foreach (var origin in origionPoints[key.Key])
                                originList.Add(XcVector3.TransformPosition(origin, model.Meshes[0].Transform));
                        }
                        if (XcUtils.IsConcreteEntity(ent))
                        {
                            if (showConcrete)
                            {
                                foreach (var origin in originList)
                                {
                                    pts.Points.Add(origin);
                                    pts.EntityGuids.Add(ent.Guid);
                                }
                            }
                            if (showMidPoints)
                            {
                                //Transform back to world and add
                                var transform = model.Meshes[0].Transform;
                                // The indexer assumes the first entity with this key stored
                                // midpoints, which holds when it took the concrete branch under
                                // the same flags.
                                foreach (var v in midpointPoints[key.Key])
                                {
                                    midpoints.Points.Add(XcVector3.TransformPosition(v, transform));
                                    midpoints.EntityGuids.Add(ent.Guid);
                                }
                            }
                            if (showApparentIntersections)
                            {
                                //Transform back to world and add
                                var transform = model.Meshes[0].Transform;
                                foreach (var v in appIntersectionPoints[key.Key])
                                {
                                    apparentInstersections.Points.Add(XcVector3.TransformPosition(v, transform));
                                    apparentInstersections.EntityGuids.Add(ent.Guid);
                                }
                            }
                        }
                        else if (ent.ImgSource is "Block")
                        {
                            // Replays the stored face centers and first-polygon corners of the
                            // first block that used this mesh.
                            var transform = model.Meshes[0].Transform;
                            foreach (var v in plateCenters[key.Key])
                            {
                                platePts.Points.Add(XcVector3.TransformPosition(v, transform));
                                platePts.EntityGuids.Add(ent.Guid);
                            }
                            foreach (var v in concretePoints[key.Key])
                            {
                                pts.Points.Add(XcVector3.TransformPosition(v, transform));
                                pts.EntityGuids.Add(ent.Guid);
                            }
                            //Other settings do not apply
                        }
                        else
                        {
                            //Plate Endpoints ONLY
                            if (XcUtils.IsPlateTypeImgSource(ent.ImgSource) || ent.ImgSource is "Profile")
                            {
                                if (showPlatePoints)
                                {
                                    // Uses the same document-type check as the second pass, so
                                    // duplicates get plate points exactly when the first entity
                                    // did.
                                    if (platesInStructure | docType != eDocType.Structure)
                                    {
                                        //Transform back to world and add
                                        var transform = model.Meshes[0].Transform;
                                        foreach (var v in platePoints[key.Key])
                                        {
                                            platePtsAll.Points.Add(XcVector3.TransformPosition(v, transform));
                                            platePtsAll.EntityGuids.Add(ent.Guid);
                                        }
                                    }
                                }
                            }
                            // Embeds are the model's points stored in local space and now placed
                            // with this entity's transform.
                            if ((XcUtils.IsPlateTypeImgSource(ent.ImgSource) || ent.ImgSource is "Profile") && showEmbeds)
                            {
                                var transform = model.Meshes[0].Transform;
                                //Embeds
                                foreach (var v in embedPoints[key.Key])
                                {
                                    embeds.Points.Add(XcVector3.TransformPosition(v, transform));
                                    embeds.EntityGuids.Add(ent.Guid);
                                }
                            }
                            // Origins here are already in world space, having been rebuilt from
                            // origionPoints above.
                            if (showOrigins)
                            {
                                foreach (var origin in originList)
                                {
                                    origins.Points.Add(origin);
                                    origins.EntityGuids.Add(ent.Guid);
                                }
                            }
                            // Face centers come from plateCenters, filled by the face-center
                            // branch of the second pass for the first entity.
                            if (showFaceCenters)
                            {
                                var transform = model.Meshes[0].Transform;
                                foreach (var v in plateCenters[key.Key])
                                {
                                    platePts.Points.Add(XcVector3.TransformPosition(v, transform));
                                    platePts.EntityGuids.Add(ent.Guid);
                                }
                            }
                        }
                    }
                }
            }

            //Add points for existing (previously built relationships)
            if (referenceGeometryEnts != null)
            {
                //Stirrup intersections
                var lineEnts = referenceGeometryEnts.Where(a => a.Geometry is XcLine).Select(a => a.Geometry).ToList();
                // Crossings between reference lines join the apparent intersections, with no
                // entity Guid added beside them.
                foreach (var pnt in GenerateIntersections(lineEnts))
                    apparentInstersections.Points.Add(pnt);
            }

            //Vertices
            if (embeds.Points.Count > 0)
                retval.Add(embeds);
            if (origins.Points.Count > 0)
                retval.Add(origins);
            if (pts.Points.Count > 0)
                retval.Add(pts);
            if (apparentInstersections.Points.Count > 0)
                retval.Add(apparentInstersections);
            if (midpoints.Points.Count > 0)
                retval.Add(midpoints);
            if (platePts.Points.Count > 0)
                retval.Add(platePts);
            if (platePtsAll.Points.Count > 0)
                retval.Add(platePtsAll);
            return retval;
        }

        /// <summary>
        /// Builds one plate-point collection for a single model, styled like the PlatePoints
        /// category but with no Tag.
        /// </summary>
        public static XcPoints CreatePlateNodes(XcModel model)
        {
            var platePtsAll = new XcPoints();
            platePtsAll.DrawColor = MainVM.Settings.UserSettings.PlateNodeColor;
            platePtsAll.HighlightColor = MainVM.Settings.UserSettings.SelectedItemColor;
            platePtsAll.ScreenRadius = MainVM.Settings.UserSettings.SelectionNodeDiameter / 2f;
            platePtsAll.PointType = eSelectionNodeType.Diamond;
            foreach (var p in DimensionPoints.GetPlatePoints(model)) platePtsAll.Points.Add(p);
            // Returns null rather than an empty collection when the model has no plate points, so
            // callers must check for null.
            if (platePtsAll.Points.Count > 0)
                return platePtsAll;
            else
                return null;
        }

        /// <summary>
        /// Returns two lines from the first mesh's origin: red along the mesh's transformed X axis
        /// and blue along its transformed Y axis.
        /// </summary>
        public static List<XcGeometry> CreateMeshAxis(XcModel model)
        {
            var retval = new List<XcGeometry>();
            // A model with no meshes yields an empty list, not null.
            if (model.Meshes.Count < 1)
                return retval;
            var mesh = model.Meshes[0];
            var x = new XcLines();
            var y = new XcLines();
            var vecX = new XcVector3(1, 0, 0);
            var vecY = new XcVector3(0, 1, 0);
            // The unit X and Y vectors are passed through the first mesh's transform, so the drawn
            // axes follow that mesh's orientation.
            vecX = XcVector3.TransformVector(vecX, mesh.Transform);
            vecY = XcVector3.TransformVector(vecY, mesh.Transform);
            x.Points.Add(mesh.Origin);
            // Each line ends at origin plus the transformed vector times 1, so its length is the
            // length of that transformed vector.
            x.Points.Add(mesh.Origin + vecX * 1f);
            x.DrawColor = XcColor.Red;
            y.Points.Add(mesh.Origin);
            y.Points.Add(mesh.Origin + vecY * 1f);
            y.DrawColor = XcColor.Blue;
            retval.Add(x);
            retval.Add(y);
            return retval;
        }

        /// <summary>
        /// Finds points where two non-parallel lines in the input cross. Each point found lies on
        /// both segments and is listed once.
        /// </summary>
        public static List<XcVector3> GenerateIntersections(IEnumerable<XcGeometry> geometry)
        {
            var retval = new List<XcVector3>();
            // Non-line geometry is ignored, and every line is checked against every other line.
            var lines = geometry.Where(a => a is XcLine);
            foreach (var line in lines)
            {
                var mainPlane = new XcPlane();
                mainPlane.Origin = ((XcLine)line).StartPoint;
                // The plane passes through the line's start and has normal Direction × Z, so it
                // holds the line and the vertical direction. For a line along Z, Y is used
                // instead, because Z × Z would give a zero normal. Example: a line from (0,0,0)
                // along (1,0,0) gives normal (0,-1,0), which is the plane y = 0.
                if (!GeomUtils.VectorEquals(((XcLine)line).Direction, XcVector3.UnitZ))
                    mainPlane.Normal = XcVector3.Cross(((XcLine)line).Direction, XcVector3.UnitZ);
                else
                    mainPlane.Normal = XcVector3.Cross(((XcLine)line).Direction, XcVector3.UnitY);

                foreach (XcLine segment in geometry.Where(a => a is XcLine))
                {
                    // The reference comparison skips pairing a line with itself.
                    if ((object)line != (object)segment)
                    {
                        // Parallel and opposite lines are skipped, because they have no single
                        // crossing with the plane.
                        if (!GeomUtils.VectorEqualsOrOpposite(((XcLine)line).Direction, segment.Direction))
                        {
                            // Continuing the example, a segment from (2,-1,0) to (2,1,0) meets the
                            // plane y = 0 at (2,0,0).
                            XcVector3 ptl = GeomUtils.isect_line_plane_v3(segment.StartPoint, segment.EndPoint, mainPlane.Origin, mainPlane.Normal, false);
                            // The plane hit is kept only if it lies on both segments; (2,0,0) lies
                            // on both when the first line reaches x = 2.
                            if (GeomUtils.IsPointOnLine(ptl, segment) && GeomUtils.IsPointOnLine(ptl, ((XcLine)line)))
                            {
                                // Each pair is found from both sides, and this check stops the
                                // same point from being added twice.
                                if (!retval.Any(a => GeomUtils.VectorEquals(a, ptl)))
                                    retval.Add(ptl);
                            }
                        }
                    }
                }
            }
            return retval;
        }
    }
}
