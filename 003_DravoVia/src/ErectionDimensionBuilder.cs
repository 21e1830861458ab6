/*
 * Builds the automatic erection dimensions and elevation annotations for one concrete entity from
 * its ConcreteInfo, nearby entities and the settings on mainVM. BuildDimensions runs one generator
 * per category, projects the box, blockout and overall dimensions onto one plane, removes
 * user-deleted dimensions by hash and restores saved extension settings. BuildElevations picks
 * elevation generators by entity type, adds plate and reveal elevations, thins stacked ones and
 * removes deleted ones. Most generators pass points through info.Transform, and several reuse
 * positions saved in the document's CustomData, matched by leader point, so a moved annotation
 * keeps its place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    /// <summary>
    /// The class holds no fields, so every result depends only on the arguments, on mainVM's
    /// settings and grid data, and on the active document's CustomData.
    /// </summary>
    public static class ErectionDimensionBuilder
    {
        /// <summary>
        /// Returns the entities to show around the concrete entities, in one of two modes. In both,
        /// each concrete entity's derived children that hold a chain dimension contribute the
        /// entities their points refer to, except points on the concrete entity itself. With
        /// showUpTo the list also gets every flatTree entry before each concrete entity and is
        /// returned at once. Otherwise it adds entities whose extents meet an enlarged region
        /// around centerEntExts and then removes the concrete entities. The result can hold the
        /// same entity more than once.
        /// </summary>
        public static List<XcEntity> FindNearbyEntities(List<XcEntity> flatTree, List<XcEntity> concreteEntities, XcExtents centerEntExts, bool showUpTo)
        {
            List<XcEntity> dimEnts = new List<XcEntity>();

            foreach (XcEntity concreteEnt in concreteEntities)
            {
                //Getting Dim Distances driving dimensions
                List<XcEntity> dimEnts1 = concreteEnt.Children.Where(x => x.ImgSource == constants.WPC_ELEM_DERIVED).ToList();
                if (dimEnts1.Count > 0)
                {
                    // Computed once per concrete entity so the filter below skips points that sit
                    // on this entity and keeps only points tied to other objects.
                    string parentObjectHierarchy = XcUtils.GetFullHierarchy(concreteEnt.IfcObj);
                    foreach (XcEntity dimEnt1 in dimEnts1)
                    {
                        // Derived children whose geometry is not a chain dimension have no point
                        // hierarchy to follow and are skipped.
                        if (!(dimEnt1.Geometry is XcChainDimension cd))
                        { continue; }

                        foreach (PointInfo info in cd.PointInfos.Where(x => x.FullHierarchy != parentObjectHierarchy))
                        {
                            // The lookup scans flatTree and recomputes each candidate's hierarchy
                            // for every point, so the cost grows with points times tree size. The
                            // first entity whose hierarchy matches wins, and points that match
                            // nothing add nothing.
                            XcEntity child = flatTree.FirstOrDefault(x => XcUtils.GetFullHierarchy(x.IfcObj) == info.FullHierarchy);
                            if (!(child is null)) { dimEnts.Add(child); }
                        }
                    }
                }

                //Getting up to concrete entities/weldmarks/dims
                if (showUpTo)
                {
                    // IndexOf gives -1 when the concrete entity is not in flatTree, and the loop
                    // then adds nothing. With several concrete entities the prefixes overlap: for
                    // entities at indices 3 and 5, entries 0 to 2 are added twice and entries 3
                    // and 4 once.
                    int concreteIndex = flatTree.IndexOf(concreteEnt);
                    for (int i = 0; i < concreteIndex; i++)
                    {
                        dimEnts.Add(flatTree[i]);
                    }
                }
            }

            // In showUpTo mode the region search and the removal of concrete entities are skipped,
            // so a concrete entity that comes before another one in flatTree stays in the result.
            if (showUpTo) { return dimEnts; }

            //show related entities, steel, rebar, weldmarks
            XcExtents searchExtents = centerEntExts.Clone();
            XcVector3 min = searchExtents.GetMinPoint();
            XcVector3 max = searchExtents.GetMaxPoint();
            searchExtents.AddPoint(new XcVector3(min.X - 0.1524f, min.Y - 0.1524f, min.Z - 0.1524f));
            searchExtents.AddPoint(new XcVector3(max.X + 0.1524f, max.Y + 0.1524f, max.Z + 0.1524f));

            foreach (XcEntity ent in flatTree)
            {
                // Entities without geometry are skipped before GetExtents is called. Every
                // flatTree entry that meets the region is added, including entities already
                // collected from chain dimensions.
                if ((!(ent.Geometry is null)) && searchExtents.IntersectsWith(ent.Geometry.GetExtents(true)))
                { dimEnts.Add(ent); }
            }

            // Removes the concrete entities so they are not listed as their own neighbours;
            // List.Remove drops only one occurrence per call.
            foreach (XcEntity ent in concreteEntities)
            { dimEnts.Remove(ent); }

            return dimEnts;
        }

        /// <summary>
        /// Collects steel-class entities with model geometry whose extents meet a box that shares
        /// the center of exts and is 1.1 times its size on each axis. Entities whose geometry is
        /// not an XcModel are skipped even though they passed the class filter.
        /// </summary>
        public static List<XcEntity> FindNearbyFoundations(List<XcEntity> flatTree, XcEntity centerEnt, XcExtents exts)
        {
            List<XcEntity> flatTreeSteel = flatTree.Where(x => !(x.Geometry is null) && x.IfcClass == constants.IFC_CLASS_STEEL).ToList();

            List<XcEntity> nearFoundations = new List<XcEntity>();

            // Scaling each length about the center point keeps the box centered on exts: a LengthX
            // of 10 becomes 11, half a unit more on each side. A zero length stays zero, so the
            // box is flat on that axis.
            XcBox box = Modeller.CreateBox(exts.GetCenterPoint(), exts.LengthX * 1.1f, exts.LengthY * 1.1f, exts.LengthZ * 1.1f);
            XcExtents boxExts = box.GetExtents(true);

            foreach (XcEntity ent in flatTreeSteel)
            {
                if (!(ent.Geometry is XcModel model)) { continue; }
                if (model.GetExtents(true).IntersectsWith(boxExts)) { nearFoundations.Add(ent); }
            }

            return nearFoundations;
        }

        /// <summary>
        /// Returns the dimension geometry for ent keyed by category, or an empty dictionary when
        /// info.AllPass is false. The keys are added in a fixed order, and the foundation
        /// dimensions are appended to the nearby-concrete list, so that key must exist first. After
        /// generation the box, blockout and overall dimensions are projected onto one plane and
        /// user-deleted dimensions are removed by hash. Saved extension settings are then restored,
        /// ordinate style is applied when asked, and every geometry is marked as a hit priority and
        /// given graphics options.
        /// </summary>
        public static Dictionary<string, List<XcGeometry>> BuildDimensions(XcEntity ent, ConcreteInfo info, XcDoc doc, MainWindowViewModel mainVM, bool ordinate, List<XcEntity> nearbyEnts, List<XcEntity> nearFoundations, List<string> deletedDims)
        {
            Dictionary<string, List<XcGeometry>> dimensions = new Dictionary<string, List<XcGeometry>>();
            if (!info.AllPass) { return dimensions; }

            XcExtents overallExtents = new XcExtents();
            // The overall extents come from the end faces when there are any and otherwise from
            // the top faces; with neither, the extents stay as newly constructed.
            if (info.EndFacesAll.Count < 1)
            {
                foreach (XcFace face in info.TopFacesAll)
                {
                    overallExtents.AddExtents(face.GetExtents(false));
                }
            }
            else
            {
                foreach (XcFace face in info.EndFacesAll)
                {
                    overallExtents.AddExtents(face.GetExtents(false));
                }
            }

            // Only the two corners are passed through info.Transform, so under a rotation the
            // results are opposite corners of the transformed box rather than its per-axis minimum
            // and maximum. min feeds GenOverallDims and max anchors the projection plane.
            XcVector3 min = overallExtents.GetMinPoint();
            XcVector3 max = overallExtents.GetMaxPoint();
            min = XcVector3.TransformPosition(min, info.Transform);
            max = XcVector3.TransformPosition(max, info.Transform);

            // Each generator builds its own dimension objects, so the box dimensions here and the
            // ones GenBlockoutDims regenerates from the same data are separate objects.
            dimensions.Add(constants.ERECTION_CONCRETE_DIMENSIONS, GenConcreteDims(ent, info, doc, mainVM));
            dimensions.Add(constants.ERECTION_BLOCKOUT_DIMENSIONS, GenBlockoutDims(ent, info, doc, mainVM));
            dimensions.Add(constants.ERECTION_OVERALL_DIMENSIONS, GenOverallDims(ent, info, min, max, doc, mainVM));
            dimensions.Add(constants.ERECTION_NEAR_CONCRETE_DIMENSIONS, GenNearbyConcreteDims(ent, info, doc, nearbyEnts, mainVM));
            // Foundation gap dimensions share the nearby-concrete category, so deleting or styling
            // that category affects both kinds.
            dimensions[constants.ERECTION_NEAR_CONCRETE_DIMENSIONS].AddRange(GenFoundationDims(nearFoundations, ent, info, doc, mainVM));
            dimensions.Add(constants.ERECTION_GRID_DIMENSIONS, GenGridDimensions(ent, info, doc, mainVM));

            // The projection plane passes through max and is normal to the entity's Y insertion
            // direction after info.Transform. This needs ent.Geometry to be an XcModel with
            // InsertionYDir set; otherwise the cast yields null or reading Value throws.
            XcVector3 plateCenter = max;
            XcPlane flattenPlane = new XcPlane(plateCenter,XcVector3.TransformVector((ent.Geometry as XcModel).InsertionYDir.Value,info.Transform));
            // Only these three categories are flattened; nearby-concrete, foundation and grid
            // dimensions keep their original points.
            FlattenDimensions(dimensions[constants.ERECTION_CONCRETE_DIMENSIONS], flattenPlane);
            FlattenDimensions(dimensions[constants.ERECTION_BLOCKOUT_DIMENSIONS], flattenPlane);
            FlattenDimensions(dimensions[constants.ERECTION_OVERALL_DIMENSIONS], flattenPlane);

            // Deletion runs after flattening, so each stored hash is compared with the dimension
            // as it stands with its projected points. It also runs before saved extensions are
            // applied, so removed dimensions are never touched.
            DeleteDims(deletedDims, dimensions);

            //Set direction and Extensions
            if (mainVM.ActiveDoc.CustomData.ContainsKey(constants.DOC_CUSTOM_DIM_EXT))
            {
                // Saved extension settings are matched to chain dimensions by GetHash. A match
                // restores direction and length and sets IgnoreExtensionUpdate, while dimensions
                // without a saved entry keep their generated extensions. Non-chain geometry such
                // as grid annotations is passed over.
                List<CustomDimensionPosition> exts = CustomDataUtils.DeserializeCustomDimensions(mainVM.ActiveDoc.CustomData[constants.DOC_CUSTOM_DIM_EXT], constants.CUSTOM_DIM_EXT_NAME);
                foreach (List<XcGeometry> geoms in dimensions.Values)
                {
                    foreach (XcGeometry g in geoms)
                    {
                        if (!((g as XcChainDimension) is null))
                        {
                            // When several saved entries share a hash, the first one in the
                            // deserialized list is used.
                            CustomDimensionPosition ext = exts.FirstOrDefault(x => x.Hash == ((XcChainDimension)g).GetHash());
                            if (!(ext is null))
                            {
                                ((XcChainDimension)g).ExtensionDirection = ext.ExtensionDirection;
                                ((XcChainDimension)g).ExtensionLength = ext.ExtensionLength;
                                ((XcChainDimension)g).IgnoreExtensionUpdate = true;
                            }
                        }
                    }
                }
            }

            // Ordinate style is set on every chain dimension in all categories, including the
            // nearby, foundation and grid dimensions that were not flattened.
            if (ordinate)
            {
                foreach (List<XcGeometry> geoms in dimensions.Values)
                {
                    foreach (XcChainDimension chainD in geoms.Where(x => x is XcChainDimension))
                    {
                        chainD.Style = eDimensionStyle.Ordinate;
                    }
                }
            }

            // This pass covers annotations as well as chain dimensions, since the grid category
            // can hold both.
            foreach (KeyValuePair<string, List<XcGeometry>> d in dimensions)
            {
                foreach (XcGeometry g in d.Value)
                {
                    g.IsHitPriority = true;
                    GraphicsOptionsManager.SetGraphicsOptions(mainVM.ActiveDoc, g, mainVM.Settings, true);
                }
            }
            return dimensions;
        }

        /// <summary>
        /// Builds the box dimensions of a concrete element: one along its X insertion axis and one
        /// along its Z axis, plus one along Y for walls. GeraldLine entities are handed to
        /// GenFormFaceDims instead. Other entities need model geometry with all three insertion
        /// directions, or an empty list is returned. The measured span is the diagonal of the
        /// combined top and end face extents, with both corners passed through info.Transform.
        /// </summary>
        private static List<XcGeometry> GenConcreteDims(XcEntity ent, ConcreteInfo info, XcDoc doc, MainWindowViewModel mainVM)
        {
            if (ent.EntityType == eStWpcEEntityType.GeraldLine)
            {
                return GenFormFaceDims(ent, info, doc, mainVM);
            }

            List<XcGeometry> dims = new List<XcGeometry>();
            if (!(ent.Geometry is XcModel model)) { return dims; }
            if (model.InsertionXDir is null || model.InsertionYDir is null || model.InsertionZDir is null) { return dims; }

            XcVector3 ex = XcVector3.TransformVector(model.InsertionXDir.Value, info.Transform);
            XcVector3 ex_ = -ex;
            XcVector3 ey = XcVector3.TransformVector(model.InsertionYDir.Value, info.Transform);
            XcVector3 ey_ = -ey;
            XcVector3 ez = XcVector3.TransformVector(model.InsertionZDir.Value, info.Transform);
            XcVector3 ez_ = -ez;

            XcExtents extents = new XcExtents();
            foreach (XcFace face in info.TopFacesAll)
            { extents.AddExtents(face.GetExtents(false)); }
            foreach (XcFace face in info.EndFacesAll)
            { extents.AddExtents(face.GetExtents(false)); }
            XcVector3 min = extents.GetMinPoint();
            XcVector3 max = extents.GetMaxPoint();
            min = XcVector3.TransformPosition(min, info.Transform);
            max = XcVector3.TransformPosition(max, info.Transform);

            // An axis and its opposite are swapped when the distance check of max against min
            // along that axis is negative. This makes each axis point from min toward max, so the
            // dimensions below read the same way for any model orientation.
            if (GeomUtils.dist_to_plane_normalized_v3(max, min, ex) < 0) { ex = -ex; ex_ = -ex_; }
            if (GeomUtils.dist_to_plane_normalized_v3(max, min, ey) < 0) { ey = -ey; ey_ = -ey_; }
            if (GeomUtils.dist_to_plane_normalized_v3(max, min, ez) < 0) { ez = -ez; ez_ = -ez_; }

            // Each measured axis gets two candidate dimensions with opposite extension directions;
            // the candidate whose extension has the larger Z is kept below.
            XcChainDimension dim1 = new XcChainDimension()
            { DimensionDirection = ex, ExtensionDirection = ez_, Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits, Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding };
            dim1.AddPoint(min); dim1.AddPoint(max);
            XcChainDimension dim2 = new XcChainDimension()
            { DimensionDirection = ex_, ExtensionDirection = ez, Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits, Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding };
            dim2.AddPoint(max); dim2.AddPoint(min);
            XcChainDimension dim3 = new XcChainDimension()
            { DimensionDirection = ez, ExtensionDirection = ex_, Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits, Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding };
            dim3.AddPoint(min); dim3.AddPoint(max);
            XcChainDimension dim4 = new XcChainDimension()
            { DimensionDirection = ez_, ExtensionDirection = ex, Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits, Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding };
            dim4.AddPoint(max); dim4.AddPoint(min);

            // For an upright element with ez pointing up, dim1 extends along ez_ (Z -1) and dim2
            // along ez (Z +1), so dim2 is kept and its extension lines go upward. For the Z pair
            // the extensions are ex_ and ex. When ex is horizontal both Z values are 0, the
            // comparison is false and dim4 is kept.
            dims.Add(dim1.ExtensionDirection.Z > dim2.ExtensionDirection.Z ? dim1 : dim2);
            dims.Add(dim3.ExtensionDirection.Z > dim4.ExtensionDirection.Z ? dim3 : dim4);

            // Only walls get a third dimension, along the Y axis; its extension is ex, with no up
            // or down choice.
            if (ent.EntityType == eStWpcEEntityType.Wall)
            {
                XcChainDimension dim5 = new XcChainDimension()
                { DimensionDirection = ey_, ExtensionDirection = ex, Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits, Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding };
                dim5.AddPoint(max); dim5.AddPoint(min);
                dims.Add(dim5);
            }

            foreach (XcChainDimension d in dims)
            {
                // The tag joins a fixed prefix with the dimension's ToString, so it is set only
                // after every point has been added.
                d.Tag = constants.ERECTION_AUTO_DIM_BOX + d.ToString();
            }
            return dims;
        }

        /// <summary>
        /// Builds edge dimensions on the two top form faces of a GeraldLine entity. It indexes
        /// TopFormFacesMS[0] and [1], so the list needs at least two faces, and it orders them so
        /// the first face has the higher center Z. Each face is cloned and transformed. The
        /// horizontal direction from the entity's center to the face's center is the side toward
        /// which GenFaceEdgeDims pushes the extension lines.
        /// </summary>
        private static List<XcGeometry> GenFormFaceDims(XcEntity ent, ConcreteInfo info, XcDoc doc, MainWindowViewModel mainVM)
        {
            List<XcGeometry> dims = new List<XcGeometry>();
            XcFace topFormFace1 = info.TopFormFacesMS[0];
            XcFace topFormFace2 = info.TopFormFacesMS[1];
            if (topFormFace1.GetCenterPoint(true).Z < topFormFace2.GetCenterPoint(true).Z)
            {
                topFormFace1 = info.TopFormFacesMS[1];
                topFormFace2 = info.TopFormFacesMS[0];
            }

            XcExtents extents1 = topFormFace1.GetExtents(false);
            XcExtents extents2 = topFormFace2.GetExtents(false);

            topFormFace1 = topFormFace1.Clone();
            topFormFace2 = topFormFace2.Clone();

            topFormFace1.TransformBy(info.Transform);
            topFormFace2.TransformBy(info.Transform);

            XcVector3 parentCenter = (ent.Geometry as XcModel).GetExtents(true).GetCenterPoint();
            XcVector3 center1 = topFormFace1.GetCenterPoint(true);
            XcVector3 center2 = topFormFace2.GetCenterPoint(true);

            // Z is cleared before normalizing so the extension side is purely horizontal, whatever
            // the heights of the faces.
            XcVector3 dir1 = (center1 - parentCenter);
            dir1.Z = 0;
            dir1.Normalize();

            XcVector3 dir2 = (center2 - parentCenter);
            dir2.Z = 0;
            dir2.Normalize();

            dims.AddRange(GenFaceEdgeDims(topFormFace1, parentCenter, dir1, mainVM));
            dims.AddRange(GenFaceEdgeDims(topFormFace2, parentCenter, dir2, mainVM));

            return dims;
        }

        /// <summary>
        /// Dimensions two edges of a face. The segment whose midpoint is farthest from a gives the
        /// first axis, and the farthest segment not parallel to it gives the second. b is the
        /// preferred extension direction: each dimension turns it when it runs along the dimension
        /// and flips it so it points away from a. Both dimensions get an extension gap of 0.5 and a
        /// tag with the concrete prefix.
        /// </summary>
        private static List<XcGeometry> GenFaceEdgeDims(XcFace face, XcVector3 a, XcVector3 b, MainWindowViewModel mainVM)
        {
            List<XcGeometry> dims = new List<XcGeometry>();

            // Only the first polygon is used; the combined lines come back as start and end point
            // pairs, which the loop reads two at a time.
            XcLines lines = GeomUtils.CombineLines(face.Polygons[0], 0.001f);
            // Segments are keyed by their midpoint's distance from a under FloatComparison. When
            // two segments fall on the same key only the first is kept, so symmetric edges at
            // equal distance count once.
            Dictionary<float, XcVector3[]> dic = new Dictionary<float, XcVector3[]>(new FloatComparison());
            for (int i = 1; i < lines.Points.Count; i += 2)
            {
                XcVector3 xaxis1 = lines.Points[i - 1];
                XcVector3 xaxis2 = lines.Points[i];
                XcVector3 center = ((xaxis2 + xaxis1) / 2) - a;
                float dis = center.Length;
                if (!dic.ContainsKey(dis))
                { dic.Add(dis, new[] { xaxis1, xaxis2 }); }
            }

            // Max on the keys throws if the polygon gave no segments, and the Max over filtered
            // below throws if every kept segment is parallel to the first axis.
            XcVector3[] axis = dic[dic.Keys.Max()];
            XcVector3 xVector = (axis[1] - axis[0]).Normalized();

            // Removes segments parallel or antiparallel to the first axis so the second dimension
            // measures a different direction.
            IEnumerable<KeyValuePair<float, XcVector3[]>> filtered = dic.Where(x => !GeomUtils.VectorEqualsOrOpposite((x.Value[1] - x.Value[0]).Normalized(), xVector));
            XcVector3[] axis2 = dic[filtered.Max(x => x.Key)];
            XcVector3 yVector = (axis2[1] - axis2[0]).Normalized();


            XcChainDimension dim = new XcChainDimension()
            { DimensionDirection = xVector, ExtensionDirection = b, Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits, Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding };
            // An extension running along the dimension would give no offset, so b is turned a
            // quarter turn about the face's facing direction to make it cross the dimension.
            if (GeomUtils.VectorEqualsOrOpposite(xVector, b, 0.001f))
            {
                dim.ExtensionDirection = XcVector3.TransformVector(b, XcMatrix.CreateFromAxisAngle(face.GetFacingDirection(false), (float)(Math.PI / 2)));
            }
            XcVector3 start2start = (axis[0] - a);
            start2start.Z = 0;
            start2start.Normalize();
            // The extension is flipped when it makes more than a right angle with the horizontal
            // direction from a to the segment's start. With a at the origin, the start at (5,0,0)
            // and the extension (-1,0,0), the angle is pi, so the extension becomes (1,0,0) and
            // points away from the center.
            if (XcVector3.CalculateAngle(start2start, dim.ExtensionDirection) > (float)(Math.PI / 2))
            { dim.ExtensionDirection = -dim.ExtensionDirection; }
            dim.AddPoint(axis[0]);
            dim.AddPoint(axis[1]);
            dim.ExtensionGap = 0.5f;
            dim.Tag = constants.ERECTION_AUTO_DIM_CONECONCRETE + dim;
            dims.Add(dim);

            XcChainDimension dim2 = new XcChainDimension()
            { DimensionDirection = yVector, ExtensionDirection = b, Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits, Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding };
            if (GeomUtils.VectorEqualsOrOpposite(yVector, b, 0.001f))
            {
                dim2.ExtensionDirection = XcVector3.TransformVector(b, XcMatrix.CreateFromAxisAngle(face.GetFacingDirection(false), (float)(Math.PI / 2)));
            }
            start2start = (axis2[0] - a);
            start2start.Z = 0;
            start2start.Normalize();
            if (XcVector3.CalculateAngle(start2start, dim2.ExtensionDirection) > (float)(Math.PI / 2))
            { dim2.ExtensionDirection = -dim2.ExtensionDirection; }
            dim2.AddPoint(axis2[0]);
            dim2.AddPoint(axis2[1]);
            dim2.ExtensionGap = 0.5f;
            dim2.Tag = constants.ERECTION_AUTO_DIM_CONECONCRETE + dim2;
            dims.Add(dim2);

            return dims;
        }

        /// <summary>
        /// Builds blockout dimensions by regenerating the element's box dimensions and adding every
        /// blockout segment end, after info.Transform, to each of them. If no point was added, an
        /// empty list is returned so no blockout dimensions are drawn. Otherwise every dimension is
        /// retagged with the blockout prefix.
        /// </summary>
        private static List<XcGeometry> GenBlockoutDims(XcEntity ent, ConcreteInfo info, XcDoc doc, MainWindowViewModel mainVM)
        {
            List<XcGeometry> dims = new List<XcGeometry>();

            List<XcGeometry> selectionDims = GenConcreteDims(ent, info, doc, mainVM);
            bool ptAdded = false;
            // The tolerance from DimensionBuilder is passed with each added point; the box
            // dimensions themselves were built without it.
            float retrainHeight = DimensionBuilder.GetDimensionTolerance();
            foreach (XcBlockout blockout in info.Blockouts)
            {
                // Blockout points are read in start and end pairs; an odd trailing point is not
                // used.
                for (int j = 1; j < blockout.Points.Count; j += 2)
                {
                    XcVector3 start = blockout.Points[j - 1];
                    XcVector3 end = blockout.Points[j];
                    start = XcVector3.TransformPosition(start, info.Transform);
                    end = XcVector3.TransformPosition(end, info.Transform);

                    foreach (XcChainDimension dim in selectionDims)
                    {
                        // The Contains checks keep a dimension from getting the same point twice,
                        // whether it already holds it as a box corner or from an earlier blockout.
                        if (!dim.Points.Contains(start))
                        {
                            dim.AddPoint(start, retrainHeight);
                            ptAdded = true;
                        }
                        if (!dim.Points.Contains(end))
                        {
                            dim.AddPoint(end, retrainHeight);
                            ptAdded = true;
                        }
                    }
                }
            }

            dims.AddRange(selectionDims);

            // ptAdded is shared by all blockouts and dimensions, so one added point on any
            // dimension keeps the whole set.
            if (!ptAdded) { dims.Clear(); }

            foreach (XcChainDimension d in dims)
            {
                d.Tag = constants.ERECTION_AUTO_DIM_BLOCKOUT + d;
            }
            return dims;
        }

        /// <summary>
        /// Places elevation annotations on one reveal. Among reveals whose direction is not
        /// vertical after info.Transform, the one with the lowest transformed dimension point is
        /// chosen. Each of its dimension points is paired with its nearest distinct point, and an
        /// annotation goes at the midpoint with its height above baseZ. A saved position from
        /// CustomData replaces the default placement when a stored key lies within 1e-05 of the
        /// leader.
        /// </summary>
        private static List<XcAnnotation> GenRevealElevations(XcEntity ent, ConcreteInfo info, XcDoc doc, MainWindowViewModel mainVM, float baseZ)
        {
            List<XcAnnotation> anns = new List<XcAnnotation>();

            Dictionary<XcVector3, XcVector3> positions = null;
            if (mainVM.ActiveDoc.CustomData.ContainsKey(constants.DOC_CUSTOM_ANN_POS))
            {
                positions = CustomDataUtils.DeserializeAnnotationPostions(mainVM.ActiveDoc.CustomData[constants.DOC_CUSTOM_ANN_POS], constants.CUSTOM_ANN_POS_NAME);
            }

            if (!(ent.Geometry is XcModel model)) { return anns; }

            XcExtents gLext = model.GetExtents(true);
            XcVector3 gLCenter = gLext.GetCenterPoint();
            bool annAdded = false;
            DimensionBuilder.GetDimensionTolerance();

            // closestDis tracks a Z height, not a distance. The loop keeps the reveal that holds
            // the lowest transformed dimension point, and a tie keeps the earlier reveal.
            float closestDis = float.PositiveInfinity;
            XcReveal closestReveal = null;
            foreach (List<XcReveal> kvs in info.GetRevealDictionary().Values)
            {
                foreach (XcReveal reveal in kvs)
                {
                    if (GeomUtils.VectorEqualsOrOpposite(XcVector3.TransformVector(reveal.Direction, info.Transform), XcVector3.UnitZ))
                    {
                        continue;
                    }

                    foreach (XcVector3 pt in reveal.DimensionPoints)
                    {
                        XcVector3 dPoint = XcVector3.TransformPosition(pt, info.Transform);

                        if (dPoint.Z < closestDis)
                        {
                            closestDis = dPoint.Z;
                            closestReveal = reveal;
                        }
                    }
                }
            }

            // When no non-vertical reveal has dimension points, no annotations are made.
            if (closestReveal is null) { return anns; }

            List<XcVector3> dimPoints = new List<XcVector3>();
            foreach (XcVector3 pt in closestReveal.DimensionPoints)
            {
                // If a point has no distinct partner, closePt stays XcVector3.Zero and the
                // midpoint falls halfway between the point and the origin.
                float bestDis = float.PositiveInfinity;
                XcVector3 closePt = XcVector3.Zero;
                foreach (XcVector3 pt2 in closestReveal.DimensionPoints)
                {
                    if (GeomUtils.VectorEquals(pt, pt2)) { continue; }
                    float tempdis = GeomUtils.Distance(pt, pt2);
                    if (tempdis < bestDis)
                    {
                        bestDis = tempdis;
                        closePt = pt2;
                    }
                }

                // The midpoints are still untransformed; they go through info.Transform when each
                // annotation is placed below.
                dimPoints.Add(XcVector3.Lerp(pt, closePt, 0.5f));
            }

            foreach (XcVector3 pt in dimPoints)
            {
                XcAnnotation ann = new XcAnnotation();
                XcVector3 annPos = XcVector3.TransformPosition(pt, info.Transform);

                // The right direction is the X insertion axis. When that axis is vertical it is
                // replaced by the Z axis and the down direction becomes -X; otherwise down is -Z.
                // InsertionXDir and InsertionZDir must be set.
                XcVector3 dr = XcVector3.TransformVector(model.InsertionXDir.Value, info.Transform);
                XcVector3 dd;
                if (GeomUtils.VectorEqualsOrOpposite(dr, XcVector3.UnitZ))
                {
                    dr = XcVector3.TransformVector(model.InsertionZDir.Value, info.Transform);
                    dd = XcVector3.TransformVector(-model.InsertionXDir.Value, info.Transform);
                }
                else
                {
                    dd = XcVector3.TransformVector(-model.InsertionZDir.Value, info.Transform);
                }


                // dr is turned to point away from the model's center, so the default text sits on
                // the outside of the element.
                if (GeomUtils.dist_to_plane_normalized_v3(annPos, gLCenter, dr) < 0)
                {
                    dr *= -1;
                }

                // Default placement: for a leader at (10,0,3) with dr (1,0,0), the text goes half
                // a unit out and a quarter unit up, to (10.5,0,3.25).
                XcVector3 annTopPos = annPos + dr * 0.5f;
                annTopPos += XcVector3.UnitZ * 0.25f;

                ann.HasLeader = true;
                ann.LeaderPosition = annPos;
                ann.TopText = "F2F OPNG";

                ann.BotText = UnitConverter.Convert(annPos.Z - baseZ, mainVM.Settings.UserSettings.SelectedMeasurementUnits, mainVM.ActiveDoc.MeasurementRounding);
                ann.DirectionRight = dr;
                ann.DirectionDown = dd;
                ann.AnnotationOutlineType = eAnnotationOutlineType.None;
                ann.IsAutoGenerated = true;
                ann.IsHitPriority = true;
                ann.BasePlane = new XcPlane(annPos, XcVector3.Cross(dr, dd));
                ann.BotXcText.IsMeasurement = true;

                bool anPosSet = false;
                if (positions != null)
                {
                    // The first saved key within 1e-05 of the leader supplies the position. Keys
                    // are leader points, so a leader that moves further than that no longer finds
                    // its saved position.
                    List<XcVector3> annsPoints = positions.Keys.Where(x => GeomUtils.VectorEquals(x, ann.LeaderPosition, 1e-05f)).ToList();
                    if (annsPoints.Count > 0)
                    {
                        ann.Position = positions[annsPoints[0]];
                        anPosSet = true;
                    }
                }

                if (!anPosSet)
                {
                    ann.Position = annTopPos;
                }
                // Rebuild is called after every property is set, including the final position.
                ann.Rebuild();
                anns.Add(ann);
                annAdded = true;
            }

            if (!annAdded) { anns.Clear(); }

            foreach (XcAnnotation a in anns)
            {
                // Tags join the prefix with ToString after Rebuild.
                a.Tag = constants.ERECTION_AUTO_ANN_CONECONCRETE + a.ToString();
            }
            return anns;
        }

        /// <summary>
        /// Builds overall dimensions that locate inserts. Descendants of type Insert are grouped by
        /// code, and for each group one dimension runs along X and one along Y from the element's
        /// corners through the center of each insert. Both lie at min's height with downward
        /// extensions, and the Y dimension is kept only when one of its lengths is over 0.5.
        /// DimensionBuilder.StackDimensions then arranges the whole set before the tags are set.
        /// </summary>
        private static List<XcGeometry> GenOverallDims(XcEntity ent, ConcreteInfo info, XcVector3 min, XcVector3 max, XcDoc doc, MainWindowViewModel mainVM)
        {
            List<XcEntity> inserts = new List<XcEntity>();
            List<XcEntity> children = ent.GetAllChildren();
            inserts.AddRange(children.Where(x => x.EntityType == eStWpcEEntityType.Insert));
            IEnumerable<IGrouping<string, XcEntity>> groups = inserts.GroupBy(x => x.GetCode());

            // Setting max.Z to min.Z puts both end points at the same height, so the dimensions
            // measure plan distances only.
            max.Z = min.Z;
            List<XcChainDimension> dims = new List<XcChainDimension>();
            foreach (IGrouping<string, XcEntity> group in groups)
            {
                XcModel model = ent.Geometry as XcModel;
                // The check is on the host's model, not the group's, so it skips either every
                // group or none.
                if (model is null || !model.InsertionXDir.HasValue) { continue; }

                XcVector3 ez = XcVector3.TransformVector(model.InsertionZDir.Value, info.Transform);
                XcVector3 ex = XcVector3.TransformVector(model.InsertionXDir.Value, info.Transform);
                XcVector3 ey = XcVector3.TransformVector(model.InsertionYDir.Value, info.Transform);

                XcChainDimension dimX = new XcChainDimension();
                dimX.AddPoint(max);
                dimX.AddPoint(min);
                dimX.Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits;
                dimX.Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding;
                dimX.ExtensionDirection = -XcVector3.UnitZ;
                dimX.DimensionDirection = ex;
                // A dimension direction parallel to the downward extension would measure nothing,
                // so ez is used instead.
                if (GeomUtils.VectorEqualsOrOpposite(dimX.DimensionDirection, dimX.ExtensionDirection))
                {
                    dimX.DimensionDirection = ez;
                }
                // The direction is multiplied by the sign of min measured against max along it, so
                // it points a fixed way between the two corners; a zero result leaves it
                // unchanged.
                int sign = Math.Sign(GeomUtils.dist_to_plane_normalized_v3(min, max, dimX.DimensionDirection));
                if (sign != 0)
                {
                    dimX.DimensionDirection *= sign;
                }
                dimX.StartText = group.Key;
                // Insert centers come from the extents of their geometry, so each insert must have
                // geometry; every insert in the group adds a point to both dimensions.
                List<XcVector3> centers = group.Select(x => x.Geometry.GetExtents(true).GetCenterPoint()).ToList();
                foreach (XcVector3 c in centers)
                {
                    dimX.AddPoint(c);
                }
                dims.Add(dimX);

                XcChainDimension dimY = new XcChainDimension();
                dimY.AddPoint(max);
                dimY.AddPoint(min);
                dimY.Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits;
                dimY.Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding;
                dimY.ExtensionDirection = -XcVector3.UnitZ;
                dimY.DimensionDirection = ey;
                if (GeomUtils.VectorEqualsOrOpposite(dimY.DimensionDirection, dimY.ExtensionDirection))
                {
                    dimY.DimensionDirection = ez;
                }
                sign = Math.Sign(GeomUtils.dist_to_plane_normalized_v3(min, max, dimY.DimensionDirection));
                if (sign != 0)
                {
                    dimY.DimensionDirection *= sign;
                }
                dimY.StartText = group.Key;
                // The Y dimension's extension length of 2 separates it from the X dimension of the
                // same group.
                dimY.ExtensionLength = 2f;
                foreach (XcVector3 c in centers)
                {
                    dimY.AddPoint(c);
                }
                // If every segment of the Y dimension is 0.5 or shorter, for example when the
                // inserts line up with the corners, the dimension is not added.
                foreach (float len in dimY.GetLengths())
                {
                    if (len > 0.5f)
                    {
                        dims.Add(dimY);
                        break;
                    }
                }
            }

            // Stacking runs before tagging, so the tags use ToString of the stacked dimensions.
            DimensionBuilder.StackDimensions(dims);

            List<XcGeometry> result = new List<XcGeometry>();
            foreach (XcChainDimension d in dims)
            {
                d.Tag = constants.ERECTION_AUTO_DIM_OVERALL + d.ToString();
                result.Add(d);
            }
            return result;
        }

        /// <summary>
        /// Places top-of-form elevations on the two top form faces of a GeraldLine entity, higher
        /// face first. On each face the vertex farthest from the model's center, after
        /// info.Transform, becomes the leader. The text gives its height above baseZ, with the
        /// top-of-form label below it. Saved positions come from their own CustomData entry. The
        /// method indexes TopFormFacesMS[0] and [1] and reads the model's insertion directions, so
        /// it needs two faces and an XcModel with those directions set.
        /// </summary>
        private static List<XcAnnotation> GenFormFaceElevations(float baseZ, XcEntity ent, ConcreteInfo info, XcDoc doc, MainWindowViewModel mainVM)
        {
            List<XcAnnotation> anns = new List<XcAnnotation>();

            Dictionary<XcVector3, XcVector3> positions = null;
            if (mainVM.ActiveDoc.CustomData.ContainsKey(constants.DOC_CUSTOM_AEREC_ANN_POS))
            {
                positions = CustomDataUtils.DeserializeAnnotationPostions(mainVM.ActiveDoc.CustomData[constants.DOC_CUSTOM_AEREC_ANN_POS], constants.CUSTOM_AEREC_ANN_POS_NAME);
            }

            XcFace topFormFace1 = info.TopFormFacesMS[0];

            XcFace topFormFace2 = info.TopFormFacesMS[1];
            if (topFormFace1.GetCenterPoint(true).Z < topFormFace2.GetCenterPoint(true).Z)
            {
                topFormFace1 = info.TopFormFacesMS[1];
                topFormFace2 = info.TopFormFacesMS[0];
            }

            XcModel model = ent.Geometry as XcModel;

            XcVector3 parentCenter = model.GetExtents(true).GetCenterPoint();

            // Vertices are keyed after transformation so shared corners count once; the stored
            // value is the distance from the model's center.
            Dictionary<XcVector3, float> vertDic = new Dictionary<XcVector3, float>();
            foreach (XcVector3 vert in topFormFace1.GetVerticies())
            {
                XcVector3 transV = XcVector3.TransformPosition(vert, info.Transform);
                if (!vertDic.ContainsKey(transV))
                {
                    vertDic.Add(transV, (transV - parentCenter).Length);
                }
            }
            // minDic holds the largest distance. First finds its vertex by exact equality, which
            // holds because the value was read from the same dictionary.
            float minDic = vertDic.Max(x => x.Value);
            XcVector3 orgVert = vertDic.First(x => x.Value == minDic).Key;
            vertDic.Remove(orgVert);

            XcAnnotation ann = new XcAnnotation();
            ann.AnnotationOutlineType = eAnnotationOutlineType.None;
            ann.LeaderPosition = orgVert;
            ann.BasePlane = new XcPlane(orgVert, model.InsertionZDir.Value);
            ann.IsAutoGenerated = true;
            ann.DirectionRight = XcVector3.TransformVector(model.InsertionYDir.Value, info.Transform);
            ann.DirectionDown = XcVector3.TransformVector(model.InsertionXDir.Value, info.Transform);

            // The default text sits one unit from the leader, along the direction from the face's
            // center out to the chosen corner.
            XcVector3 dir = (ann.LeaderPosition - topFormFace1.GetCenterPoint(true)).Normalized();

            bool anPosSet = false;
            if (positions != null)
            {
                List<XcVector3> annsPoints = positions.Keys.Where(x => GeomUtils.VectorEquals(x, ann.LeaderPosition, 1e-05f)).ToList();
                if (annsPoints.Count > 0)
                {
                    ann.Position = positions[annsPoints[0]];
                    anPosSet = true;
                }
            }

            if (!anPosSet)
            {
                ann.Position = ann.LeaderPosition + dir;
            }

            // The side is chosen by which side of the plane through the model's center, normal to
            // DirectionRight, the leader falls on.
            if (GeomUtils.dist_to_plane_normalized_v3(ann.LeaderPosition, parentCenter, ann.DirectionRight) > 0)
            { ann.ElevationDirection = eElevationOrientation.Right; }
            else { ann.ElevationDirection = eElevationOrientation.Left; }

            ann.TopText = UnitConverter.Convert(ann.LeaderPosition.Z - baseZ, mainVM.Settings.UserSettings.SelectedMeasurementUnits, mainVM.ActiveDoc.MeasurementRounding);
            ann.TopXcText.IsMeasurement = true;
            ann.BotText = mainVM.Settings.ErectionDimensionSettings.TopOfNomenclature + constants.ERECTION_TOP_OF_FORM;

            // The tag joins the annotation prefix with the measured text, so two form faces at the
            // same height get equal tags.
            ann.Tag = constants.ERECTION_AUTO_ANN_GERALD + ann.TopText;
            anns.Add(ann);

            // The second face reuses the dictionary and repeats the same steps.
            vertDic.Clear();
            foreach (XcVector3 vert in topFormFace2.GetVerticies())
            {
                XcVector3 transV = XcVector3.TransformPosition(vert, info.Transform);
                if (!vertDic.ContainsKey(transV))
                {
                    vertDic.Add(transV, (transV - parentCenter).Length);
                }
            }
            minDic = vertDic.Max(x => x.Value);
            orgVert = vertDic.First(x => x.Value == minDic).Key;
            vertDic.Remove(orgVert);

            ann = new XcAnnotation();
            ann.AnnotationOutlineType = eAnnotationOutlineType.None;
            ann.LeaderPosition = orgVert;
            ann.BasePlane = new XcPlane(orgVert, model.InsertionZDir.Value);
            ann.IsAutoGenerated = true;
            ann.DirectionRight = XcVector3.TransformVector(model.InsertionYDir.Value, info.Transform);
            ann.DirectionDown = XcVector3.TransformVector(model.InsertionXDir.Value, info.Transform);

            dir = (ann.LeaderPosition - topFormFace1.GetCenterPoint(true)).Normalized();

            anPosSet = false;
            if (positions != null)
            {
                List<XcVector3> annsPoints = positions.Keys.Where(x => GeomUtils.VectorEquals(x, ann.LeaderPosition, 1e-05f)).ToList();
                if (annsPoints.Count > 0)
                {
                    ann.Position = positions[annsPoints[0]];
                    anPosSet = true;
                }
            }

            if (!anPosSet)
            {
                ann.Position = ann.LeaderPosition + dir;
            }

            if (GeomUtils.dist_to_plane_normalized_v3(ann.LeaderPosition, parentCenter, ann.DirectionRight) > 0)
            { ann.ElevationDirection = eElevationOrientation.Right; }
            else { ann.ElevationDirection = eElevationOrientation.Left; }

            ann.TopText = UnitConverter.Convert(ann.LeaderPosition.Z - baseZ, mainVM.Settings.UserSettings.SelectedMeasurementUnits, mainVM.ActiveDoc.MeasurementRounding);
            ann.TopXcText.IsMeasurement = true;
            ann.BotText = mainVM.Settings.ErectionDimensionSettings.TopOfNomenclature + constants.ERECTION_TOP_OF_FORM;

            ann.Tag = constants.ERECTION_AUTO_ANN_GERALD + ann.TopText;
            anns.Add(ann);

            return anns;
        }

        /// <summary>
        /// Places beam elevations from the perimeter of the bottom form faces. When the perimeter
        /// is flat in Z within 0.001 there is one annotation at its highest point; otherwise there
        /// is one at its maximum corner and one at its minimum corner. Each shows the top-of-beam
        /// label with the description and the height above baseZ. Directions come straight from the
        /// insertion axes, no tag is set and saved positions are not read. An XcModel with an X
        /// insertion direction is required, or the list is empty.
        /// </summary>
        private static List<XcAnnotation> GenBeamElevations(float baseZ, XcEntity ent, ConcreteInfo info, XcDoc doc, MainWindowViewModel mainVM)
        {
            List<XcAnnotation> anns = new List<XcAnnotation>();

            XcModel model = ent.Geometry as XcModel;
            if (model is null || model.InsertionXDir is null) { return anns; }

            //Based off botform face perimeter
            XcLines lines = info.GetBotFormFacesPerimeter(true);

            XcExtents ex = new XcExtents();
            ex.AddPoints(lines.Points);

            // With a flat perimeter the minimum and maximum points share a height, so one
            // annotation carries the whole elevation.
            if (GeomUtils.FloatEquals(ex.MaxZ, ex.MinZ, 0.001f)) //only care about max from a line
            {
                XcAnnotation ann1 = new XcAnnotation();
                ann1.AnnotationOutlineType = eAnnotationOutlineType.None;
                ann1.LeaderPosition = ex.GetMaxPoint();
                ann1.BasePlane = new XcPlane(ann1.LeaderPosition, model.InsertionXDir.Value);
                ann1.IsAutoGenerated = true;
                ann1.DirectionRight = -model.InsertionYDir.Value;
                ann1.DirectionDown = -model.InsertionZDir.Value;
                // The text goes one unit back along Y and one unit down along Z: for a leader at
                // (5,2,10) with Y (0,1,0) and Z (0,0,1), it lands at (5,1,9).
                ann1.Position = ann1.LeaderPosition + -model.InsertionYDir.Value + -model.InsertionZDir.Value;

                ann1.TopText = constants.ERECTION_TOP_BEAM + ent.Description;
                ann1.BotText = UnitConverter.Convert(ann1.LeaderPosition.Z - baseZ, mainVM.Settings.UserSettings.SelectedMeasurementUnits, mainVM.ActiveDoc.MeasurementRounding);
                ann1.BotXcText.IsMeasurement = true;

                anns.Add(ann1);
            }
            else
            {
                XcAnnotation ann1 = new XcAnnotation();
                ann1.AnnotationOutlineType = eAnnotationOutlineType.None;
                ann1.LeaderPosition = ex.GetMaxPoint();
                ann1.BasePlane = new XcPlane(ann1.LeaderPosition, model.InsertionXDir.Value);
                ann1.IsAutoGenerated = true;
                ann1.DirectionRight = -model.InsertionYDir.Value;
                ann1.DirectionDown = -model.InsertionZDir.Value;
                ann1.Position = ann1.LeaderPosition + -model.InsertionYDir.Value + -model.InsertionZDir.Value;

                ann1.TopText = constants.ERECTION_TOP_BEAM + ent.Description;
                ann1.BotText = UnitConverter.Convert(ann1.LeaderPosition.Z - baseZ, mainVM.Settings.UserSettings.SelectedMeasurementUnits, mainVM.ActiveDoc.MeasurementRounding);
                ann1.BotXcText.IsMeasurement = true;

                XcAnnotation ann2 = new XcAnnotation();
                ann2.AnnotationOutlineType = eAnnotationOutlineType.None;
                ann2.LeaderPosition = ex.GetMinPoint();
                ann2.BasePlane = new XcPlane(ann2.LeaderPosition, model.InsertionXDir.Value);
                ann2.IsAutoGenerated = true;
                ann2.DirectionRight = -model.InsertionYDir.Value;
                ann2.DirectionDown = -model.InsertionZDir.Value;
                ann2.Position = ann2.LeaderPosition + -model.InsertionYDir.Value + -model.InsertionZDir.Value;

                ann2.TopText = constants.ERECTION_TOP_BEAM + ent.Description;
                ann2.BotText = UnitConverter.Convert(ann2.LeaderPosition.Z - baseZ, mainVM.Settings.UserSettings.SelectedMeasurementUnits, mainVM.ActiveDoc.MeasurementRounding);
                ann2.BotXcText.IsMeasurement = true;

                anns.Add(ann1);
                anns.Add(ann2);
            }

            return anns;
        }

        /// <summary>
        /// Places elevations on embedded plates and their connections. The plates are the
        /// EmbedPlate descendants plus the weld-annotation children of those plates. Each is
        /// matched to a rule from the document's plate list, or from settings when that list is
        /// empty, and CreateElevation builds its annotation. Bottom-dimensioned plates longer than
        /// 0.6096 get a second annotation, and connection children with a matching rule get their
        /// own. With SingleCodeElevation only the lowest annotation per top text is returned.
        /// </summary>
        private static List<XcAnnotation> GenPlateElevations(XcEntity ent, ConcreteInfo info, XcDoc doc, MainWindowViewModel mainVM, float baseZ)
        {
            List<XcAnnotation> annotations = new List<XcAnnotation>();
            Dictionary<XcVector3, XcVector3> positions = null;
            if (mainVM.ActiveDoc.CustomData.ContainsKey(constants.DOC_CUSTOM_PLATE_ANN_POS))
            {
                positions = CustomDataUtils.DeserializeAnnotationPostions(mainVM.ActiveDoc.CustomData[constants.DOC_CUSTOM_PLATE_ANN_POS], constants.CUSTOM_PLATE_ANN_POS_NAME);
            }

            XcModel model = ent.Geometry as XcModel;
            XcVector3 parentCenter = ent.Geometry.GetExtents(true).GetCenterPoint();

            List<XcEntity> ents = new List<XcEntity>();

            // Weld-annotation children are appended after the plates, so they go through the same
            // rule matching.
            ents.AddRange(ent.GetAllChildren().Where(x => x.EntityType == eStWpcEEntityType.EmbedPlate));

            List<ErectionDimensionPlate> plates = new List<ErectionDimensionPlate>();
            // The document's own plate rules replace the settings' rules entirely when there is at
            // least one.
            if (mainVM.ActiveDoc.ErectionDimensionPlates.Count > 0)
            {
                plates = mainVM.ActiveDoc.ErectionDimensionPlates;
            }
            else
            {
                plates = mainVM.Settings.ErectionDimensionSettings.Plates.ToList();
            }

            List<XcEntity> annsEnts = ents.Where(x => x.Children.Count > 0).ToList();
            foreach (XcEntity e in annsEnts)
            {
                // The name is compared in upper case; a null name gives null and does not match.
                foreach (XcEntity c in e.Children.Where(x => x.Name?.ToUpper() == constants.ERECTION_WELD_ANN))
                {
                    ents.Add(c);
                }
            }
            foreach (XcEntity entC in ents)
            {
                // Rule lookup order: a plate rule on the entity code, a part rule on the part
                // name, then a plate rule with the stricter TextMatches call, and last a strict
                // part rule, only when nothing has matched and a part name exists. A plate match
                // always wins over a part match.
                ErectionDimensionPlate plate = plates.FirstOrDefault(x => x.Type == constants.ERECTION_DIM_PLATE && XcUtils.TextMatches(entC.GetCode().ToLower(), x.PlateCode.ToLower()));
                ErectionDimensionPlate plate2 = null;

                string temp = XcUtils.GetEntityPartName(entC);
                if (temp != null)
                {
                    plate2 = plates.FirstOrDefault(x => x.Type == constants.ERECTION_DIM_PART && XcUtils.TextMatches(temp.ToLower(), x.PlateCode.ToLower()));
                }

                if (plate is null)
                { //try to find plate with confirmed name
                    plate = plates.FirstOrDefault(x => x.Type == constants.ERECTION_DIM_PLATE2 && XcUtils.TextMatches(entC.GetCode().ToLower(), x.PlateCode.ToLower(), true));
                }

                if (plate is null && plate2 is null && !(temp is null))
                { //try to find plate with confirmed name
                    plate2 = plates.FirstOrDefault(x => x.Type == constants.ERECTION_DIM_PART2 && XcUtils.TextMatches(XcUtils.GetEntityPartName(entC).ToLower(), x.PlateCode.ToLower(), true));
                }

                ErectionDimensionPlate bestplate = null;
                if (!(plate is null)) { bestplate = plate; }
                else { bestplate = plate2; }

                // Anchor bolt assemblies ignore the matched rules and always get a Top elevation
                // labelled BOLT; entC.Name must not be null here.
                if (entC.Name.ToUpper() == constants.ANCHOR_BOLT_ASSEMBLY)
                {
                    bestplate = new ErectionDimensionPlate() { Description = new StringWrapper() { Name = "BOLT" }, DimType = eErectionDimensionDimType.Top, PlateCode = "BOLT" };
                }

                // plateCenter is passed by ref into CreateElevation and shared with the bottom
                // annotation and the connection annotations of this entity.
                XcVector3 plateCenter = XcVector3.Zero;
                // Entities with no rule, or with a rule that lacks a description, get no plate
                // annotation but still reach the connection loop below.
                if (!(bestplate?.Description is null))
                {
                    XcAnnotation ann1 = CreateElevation(bestplate, ref plateCenter, entC.Geometry as XcModel, entC, baseZ, mainVM, ent.Geometry as XcModel, info, parentCenter, positions, out bool anPosSetz, out float dirDotz);
                    annotations.Add(ann1);

                    //add second annotation if plate is dimensioned at its bottom and is longer than two feet
                    if (bestplate.DimType == eErectionDimensionDimType.Bot && entC.Geometry.GetExtents(false).MaxLength > 0.6096f)
                    {
                        XcFace enFace = null;

                        float angle = float.MaxValue;

                        // The face that points most nearly downward is chosen, ignoring faces with
                        // area under 0.001. If every face is that small, enFace stays null and
                        // reading its polygon throws.
                        foreach (XcFace face in (entC.Geometry as XcModel).GetSimpleFaces(true))
                        {
                            if (face.Area < 0.001f) { continue; }
                            float faceAngle = XcVector3.CalculateAngle(face.GetFacingDirection(false), -XcVector3.UnitZ);
                            if (faceAngle < angle)
                            {
                                enFace = face;
                                angle = faceAngle;
                            }
                        }

                        float botZ = float.MinValue;
                        XcVector3 pt = new XcVector3();

                        // Among the first polygon's points, the highest one other than the first
                        // annotation's leader is taken, so the second annotation marks the other
                        // edge of the downward face.
                        foreach (XcVector3 point in enFace.Polygons[0].Points)
                        {
                            if (GeomUtils.VectorEquals(point, ann1.LeaderPosition)) { continue; }

                            if (point.Z > botZ)
                            {
                                botZ = point.Z;
                                pt = point;
                            }
                        }

                        // A second annotation at the same height as the first would repeat it, so
                        // it is added only when the heights differ.
                        if (!GeomUtils.FloatEquals(botZ, ann1.LeaderPosition.Z))
                        {
                            XcAnnotation ann2 = new XcAnnotation();
                            ann2.TopText = bestplate.Description.Name;
                            ann2.BotText = UnitConverter.Convert(botZ - baseZ, mainVM.Settings.UserSettings.SelectedMeasurementUnits, mainVM.ActiveDoc.MeasurementRounding);
                            ann2.BotXcText.IsMeasurement = true;
                            ann2.LeaderPosition = pt;
                            ann2.AnnotationOutlineType = eAnnotationOutlineType.None;
                            ann2.IsAutoGenerated = true;
                            ann2.Tag = constants.ERECTION_AUTO_ANN_PLATE_BOT + ann2.BotText;
                            ann2.DirectionRight = XcVector3.TransformVector(model.InsertionZDir.Value, info.Transform);
                            ann2.DirectionDown = XcVector3.TransformVector(model.InsertionXDir.Value, info.Transform);

                            bool anPosSet = false;

                            if (positions != null)
                            {
                                List<XcVector3> keys = positions.Keys.Where(x => GeomUtils.VectorEquals(x, ann2.LeaderPosition, 1e-05f)).ToList();
                                if (keys.Count > 0)
                                {
                                    ann2.Position = positions[keys[0]];
                                    anPosSet = true;
                                }
                            }

                            if (!anPosSet)
                            {
                                // Default placement is one unit from the point toward right and
                                // up; on the left side it is rebuilt from plateCenter in the
                                // mirrored direction.
                                ann2.Position = pt + (ann2.DirectionRight - ann2.DirectionDown).Normalized();
                            }
                            ann2.BasePlane = new XcPlane(ann2.Position, XcVector3.Cross(ann2.DirectionRight, ann2.DirectionDown).Normalized());

                            // The side test for this annotation uses the first annotation's right
                            // direction; dirDotz is overwritten and used only here.
                            dirDotz = GeomUtils.dist_to_plane_normalized_v3(ann2.LeaderPosition, parentCenter, ann1.DirectionRight);
                            if (dirDotz > 0)
                            {
                                ann2.ElevationDirection = eElevationOrientation.Right;
                            }
                            else
                            {
                                ann2.ElevationDirection = eElevationOrientation.Left;
                                if (!anPosSet)
                                {
                                    ann2.Position = plateCenter + (-ann2.DirectionRight - ann2.DirectionDown).Normalized();
                                }
                            }
                            annotations.Add(ann2);
                        }
                    }
                }

                foreach (XcEntity entCon in entC.GetAllChildren().Where(x => ConnectionManager.IsConnection(x)))
                {
                    if (entCon.Geometry is XcModel modelCon)
                    {
                        // The connection number is the text between the first '{' and the next
                        // '}': "Conn {12} A" gives "12". A name without '{' makes the [1] index
                        // throw.
                        string number = entCon.Name.Split('{')[1].Split('}')[0].Trim();
                        // A connection is annotated only when the connection manager knows its
                        // number and a connection rule matches it, first by normal and then by
                        // strict matching.
                        if (mainVM.ConnectionManager.ConnectionsByNumber.ContainsKey(number))
                        {
                            bestplate = plates.FirstOrDefault(x => x.Type == constants.ERECTION_DIM_CON_PLATE && XcUtils.TextMatches(number.ToLower(), x.PlateCode.ToLower()));
                            if (bestplate is null)
                            {
                                bestplate = plates.FirstOrDefault(x => x.Type == constants.ERECTION_DIM_CON_PLATE2 && XcUtils.TextMatches(number.ToLower(), x.PlateCode.ToLower(), true));
                            }

                            if (!(bestplate is null))
                            {
                                XcAnnotation ann = CreateElevation(bestplate, ref plateCenter, modelCon, entCon, baseZ, mainVM, ent.Geometry as XcModel, info, parentCenter, positions, out bool anPosSetz, out float dirDotz);
                                annotations.Add(ann);
                            }
                        }
                    }
                }
            }

            // Annotations are grouped by TopText, the rule's description, and the one with the
            // lowest leader Z is kept per group; the comparison is strict, so on equal heights the
            // first one wins.
            if ((mainVM.Tools[constants.TOOLBOX_D_ERM_ID] as ErectionDimensionTool).SingleCodeElevation)
            {
                Dictionary<string, List<XcAnnotation>> anns = new Dictionary<string, List<XcAnnotation>>();
                foreach (XcAnnotation ele in annotations)
                {
                    if (anns.ContainsKey(ele.TopText))
                    {
                        anns[ele.TopText].Add(ele);
                    }
                    else
                    {
                        anns.Add(ele.TopText, new List<XcAnnotation>());
                        anns[ele.TopText].Add(ele);
                    }
                }

                List<XcAnnotation> lowest = new List<XcAnnotation>();
                foreach (string codeKey in anns.Keys)
                {
                    XcAnnotation low = null;
                    foreach (XcAnnotation ann in anns[codeKey])
                    {
                        if (low is null)
                        {
                            low = ann;
                        }
                        else if (low.LeaderPosition.Z > ann.LeaderPosition.Z)
                        {
                            low = ann;
                        }
                    }
                    lowest.Add(low);
                }

                // This branch returns only the lowest annotations, dropping the rest from the
                // result.
                return lowest;
            }
            return annotations;
        }

        /// <summary>
        /// Builds one plate elevation. Its leader depends on the rule: Bot takes the model's lowest
        /// point, Top the highest vertex of the face DimensionPoints picks, snapped to the entity's
        /// origin when the heights match, and Origin the entity's origin; any other type keeps
        /// plateCenter as passed in. The text shows the description over the height above baseZ.
        /// Directions come from the host model's Z and X axes after info.Transform, and the default
        /// text sits one unit up and outward, on the side away from the host's center.
        /// </summary>
        private static XcAnnotation CreateElevation(ErectionDimensionPlate plate, ref XcVector3 plateCenter, XcModel model, XcEntity entC, float baseZ, MainWindowViewModel mainVM, XcModel model1, ConcreteInfo info, XcVector3 parentCenter, Dictionary<XcVector3, XcVector3> positions, out bool anPosSet, out float dirDot)
        {
            XcAnnotation an = new XcAnnotation();
            switch (plate.DimType)
            {
                case eErectionDimensionDimType.Bot:
                    // Z starts at float.MaxValue so the first point replaces it; with no points,
                    // plateCenter keeps its earlier X and Y and that huge Z.
                    plateCenter.Z = float.MaxValue;
                    foreach (XcVector3 p in model.GetPoints(true))
                    {
                        if (p.Z < plateCenter.Z) { plateCenter = p; }
                    }
                    break;

                case eErectionDimensionDimType.Top:
                    plateCenter.Z = float.MinValue;
                    List<XcVector3> polypoints = DimensionPoints.GetPlatePoints(model);
                    XcFace planeFace = DimensionPoints.GetPlateFace(model.GetSimpleFaces(true));

                    float maxZ = float.MinValue;
                    foreach (XcVector3 p in planeFace.GetVerticies())
                    {
                        if (p.Z > maxZ)
                        {
                            plateCenter = p;
                            maxZ = p.Z;
                        }
                    }

                    // When the highest face vertex is level with the entity's origin, the origin
                    // is used so the leader sits on the insertion point.
                    if (GeomUtils.FloatEquals(plateCenter.Z, entC.Origin.Z)) { plateCenter = entC.Origin; }
                    break;

                case eErectionDimensionDimType.Origin:
                    plateCenter = entC.Origin; break;
            }

            an.TopText = plate.Description.Name;
            an.BotText = UnitConverter.Convert(plateCenter.Z - baseZ, mainVM.Settings.UserSettings.SelectedMeasurementUnits, mainVM.ActiveDoc.MeasurementRounding);
            an.BotXcText.IsMeasurement = true;
            an.LeaderPosition = plateCenter;
            an.AnnotationOutlineType = eAnnotationOutlineType.None;
            an.IsAutoGenerated = true;
            // The tag joins the prefix with the measured text, so plates at the same height get
            // equal tags.
            an.Tag = constants.ERECTION_AUTO_ANN_PLATE + an.BotText;
            an.DirectionRight = XcVector3.TransformVector(model1.InsertionZDir.Value, info.Transform);
            an.DirectionDown = XcVector3.TransformVector(model1.InsertionXDir.Value, info.Transform);

            anPosSet = false;

            if (positions != null)
            {
                List<XcVector3> keys = positions.Keys.Where(x => GeomUtils.VectorEquals(x, an.LeaderPosition, 1e-05f)).ToList();
                if (keys.Count > 0)
                {
                    an.Position = positions[keys[0]];
                    anPosSet = true;
                }
            }

            // A down direction equal to +Z is reversed to -Z, which keeps the default placement
            // below moving upward.
            if (GeomUtils.VectorEquals(an.DirectionDown, XcVector3.UnitZ))
            {
                an.DirectionDown = -XcVector3.UnitZ;
            }

            if (!anPosSet)
            {
                // For right (1,0,0) and down (0,0,-1), right minus down is (1,0,1), so the text
                // goes to about (0.707,0,0.707) from the leader: up and to the right.
                an.Position = plateCenter + (an.DirectionRight - an.DirectionDown).Normalized();
            }

            an.BasePlane = new XcPlane(an.Position, XcVector3.Cross(an.DirectionRight, an.DirectionDown).Normalized());

            // dirDot is the signed result for the leader against the plane through the host's
            // center normal to DirectionRight; zero counts as left.
            dirDot = GeomUtils.dist_to_plane_normalized_v3(an.LeaderPosition, parentCenter, an.DirectionRight);
            if (dirDot > 0)
            {
                an.ElevationDirection = eElevationOrientation.Right;
            }
            else
            {
                an.ElevationDirection = eElevationOrientation.Left;
                if (!anPosSet)
                {
                    // On the left side the horizontal part is mirrored: with the same axes the
                    // offset becomes about (-0.707,0,0.707). A saved position is never moved.
                    an.Position = plateCenter + (-an.DirectionRight - an.DirectionDown).Normalized();
                }
            }

            return an;
        }

        /// <summary>
        /// Builds gap dimensions between the element and neighbouring concrete. ConcreteInfos are
        /// computed for the nearby entities. For each neighbour and host face direction, each
        /// neighbour face of at least 0.3 area whose normal opposes the host face is tested. A
        /// dimension runs from the host face's highest corner to the neighbour face plane when that
        /// gap is under 0.205 and the corner lies on the host's side. Duplicates are then removed,
        /// extensions are turned for GeraldLine and CMU Box hosts, and the set is stacked.
        /// </summary>
        private static List<XcGeometry> GenNearbyConcreteDims(XcEntity ent, ConcreteInfo info, XcDoc doc, List<XcEntity> nearbyEnts, MainWindowViewModel mainVM)
        {
            List<XcGeometry> dims = new List<XcGeometry>();
            XcModel model = ent.Geometry as XcModel;
            if (model is null) { return dims; }
            // A model without meshes gives no dimensions.
            if (model.Meshes.FirstOrDefault() is null) { return dims; }
            #region code

            ConcreteInfoPrefs prefs = new ConcreteInfoPrefs()
            {
                MinBlockoutWidthFeet = mainVM.Settings.UserSettings.MinBlockoutWidthFeet
            };
            // Infos are computed for the whole nearby list in one call and looked up per entity
            // below; neighbours without an info are skipped.
            List<ConcreteInfo> infos = ConcreteInfoManager.GetConcreteInfos(nearbyEnts, prefs, null, null);

            //Check for gaps and apply Dimension
            Dictionary<XcVector3, HashSet<XcEntity>> facesAndENts = new Dictionary<XcVector3, HashSet<XcEntity>>();
            foreach (XcEntity nearbyEnt in nearbyEnts)
            {
                ConcreteInfo nearbyInfo = infos.FirstOrDefault(x => x.Entity == nearbyEnt);
                if (nearbyInfo is null) { continue; }

                // The host itself can appear in nearbyEnts and is skipped by ID.
                if (nearbyEnt.ID == ent.ID) { continue; }

                foreach (XcFace targetFace in info.AllFaces)
                {
                    XcVector3 fDir1 = targetFace.GetFacingDirection(false);
                    // The set records which neighbours have been handled for a facing direction,
                    // so host faces that share a direction are measured against each neighbour
                    // only once.
                    if (!(facesAndENts.ContainsKey(fDir1) && facesAndENts[fDir1].Contains(nearbyEnt)))
                    {
                        foreach (XcFace sourceFace in nearbyInfo.AllFaces)
                        {
                            XcFace face = sourceFace.Clone();
                            face.TransformBy(nearbyInfo.Transform);
                            if (face.Area < 0.3f) { continue; }


                            // fDir1 is the host face's direction before info.Transform; it is
                            // transformed here to compare with neighbour faces already moved by
                            // their own transform.
                            XcVector3 dir = XcVector3.TransformVector(fDir1, info.Transform);
                            XcVector3 dirX = dir.Normalized();
                            // Unless the host face normal is within 0.15 of vertical, its Z is
                            // dropped so the gap is measured horizontally.
                            if (!(GeomUtils.VectorEqualsOrOpposite(XcVector3.UnitZ, dirX, 0.15f)))
                            {
                                dirX.Z = 0;
                                dirX.Normalize();
                            }
                            XcVector3 dir2 = -dirX;
                            // Only neighbour faces whose normal opposes the host face's direction
                            // can close a gap with it.
                            if (GeomUtils.VectorIsOpposite(dirX, face.GetFacingDirection(false), 0.15f))
                            {
                                XcVector3 start = face.GetExtents(false).GetCenterPoint();
                                // Starting at float.MinValue lets the first vertex replace it; the
                                // highest transformed corner of the host face becomes the
                                // dimension's start.
                                XcVector3 origin = new XcVector3(0, 0, float.MinValue);
                                foreach (XcVector3 point in targetFace.GetVerticies())
                                {
                                    XcVector3 tp = XcVector3.TransformPosition(point, info.Transform);
                                    if (tp.Z > origin.Z)
                                    {
                                        origin = tp;
                                    }
                                }

                                XcPlane faceToPlane = new XcPlane();
                                faceToPlane.Origin = start;
                                faceToPlane.Normal = dir2;

                                // The line from the corner along dirX meets the plane through the
                                // neighbour face's center with normal dir2; the distance to that
                                // hit is the gap.
                                XcVector3 point1 = GeomUtils.isect_line_plane_v3(origin, origin + dirX, start, dir2, false);

                                dir = point1 - origin;
                                if (dir.Length < 0.205f)
                                {
                                    // When the hit falls outside the neighbour face, its height is
                                    // set to that of the face center, so the dimension ends at the
                                    // face's mid height.
                                    if (!face.PointInFace(point1)) { point1.Z = start.Z; }
                                    // dir2 points back toward the host, so the positive-side check
                                    // keeps only corners on the host's side of the neighbour
                                    // plane, and overlapping elements give no gap dimension.
                                    if (faceToPlane.PointOnPositiveSide(origin))
                                    {
                                        XcChainDimension gapDim = new XcChainDimension();
                                        gapDim.DimensionDirection = -dir2;
                                        gapDim.Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits;
                                        gapDim.Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding;
                                        // A near-vertical gap gets a world X extension and any
                                        // other gap a world Z extension.
                                        if (GeomUtils.VectorEqualsOrOpposite(gapDim.DimensionDirection, XcVector3.UnitZ, 0.15f))
                                        {
                                            gapDim.ExtensionDirection = XcVector3.UnitX;
                                        }
                                        else { gapDim.ExtensionDirection = XcVector3.UnitZ; }
                                        gapDim.AddPoint(origin);
                                        gapDim.AddPoint(point1);
                                        // The tag adds the neighbour's name after a host-id
                                        // marker, so the same gap measured to two neighbours stays
                                        // distinguishable.
                                        gapDim.Tag = constants.ERECTION_AUTO_DIM_SQUEEZEDIN + gapDim.ToString() + constants.ERECTION_AUTO_DIM_SQUEEZEDIN_HOSTID + nearbyEnt.Name;
                                        dims.Add(gapDim);
                                    }
                                }
                            }
                        }

                        if (!facesAndENts.ContainsKey(fDir1)) { facesAndENts.Add(fDir1, new HashSet<XcEntity>()); }
                        if (!facesAndENts[fDir1].Contains(nearbyEnt)) { facesAndENts[fDir1].Add(nearbyEnt); }
                    }
                }
            }

            List<XcChainDimension> temp = new List<XcChainDimension>();
            foreach (XcChainDimension inAdd in dims)
            {
                // Single-point dimensions are dropped. A dimension is a duplicate when its first
                // two points match the first two points of a kept one in either order, so A to B
                // and B to A count once.
                if (inAdd.Points.Count == 1) { continue; }

                if (temp.Any(x => (GeomUtils.VectorEquals(x.Points[0], inAdd.Points[0]) || GeomUtils.VectorEquals(x.Points[0], inAdd.Points[1])) &&
                (GeomUtils.VectorEquals(x.Points[1], inAdd.Points[0]) || GeomUtils.VectorEquals(x.Points[1], inAdd.Points[1]))))
                {
                    continue;
                }

                temp.Add(inAdd);
            }

            if (ent.EntityType == eStWpcEEntityType.GeraldLine)
            {
                foreach (XcChainDimension dim in temp)
                {
                    // For GeraldLine hosts every extension is turned a quarter turn about its
                    // dimension direction.
                    XcMatrix mat = XcMatrix.CreateFromAxisAngle(dim.DimensionDirection, (float)(Math.PI / 2));
                    dim.ExtensionDirection = XcVector3.TransformVector(dim.ExtensionDirection, mat);
                }
            }


            // For CMU Box hosts the extension is also turned a quarter turn. A probe point decides
            // the side: Z scaled by gap plus extension length, turned the same way and moved to
            // the first point. If the probe lands inside the host's extents, the extension is
            // reversed so it points out of the box.
            if (ent.ObjectType == "CMU Box")
            {
                XcExtents entExtents = ent.Geometry.GetExtents(true);
                foreach (XcChainDimension dim in temp)
                {
                    XcMatrix mat = XcMatrix.CreateFromAxisAngle(dim.DimensionDirection, (float)(Math.PI / 2));
                    XcVector3 newExt = (XcVector3.TransformVector(dim.ExtensionDirection, mat));

                    XcVector3 extOffset = XcVector3.Zero + XcVector3.UnitZ * (dim.ExtensionGap + dim.ExtensionLength);
                    extOffset = XcVector3.TransformVector(extOffset, mat);
                    extOffset = XcVector3.TransformPosition(extOffset, XcMatrix.CreateTranslation(dim.Points[0]));

                    if (entExtents.ContainsPoint(extOffset))
                    {
                        dim.ExtensionDirection = -newExt;
                    }
                    else
                    {
                        dim.ExtensionDirection = newExt;
                    }
                }
            }

            // Stacking runs after all extension changes and only on the deduplicated list.
            DimensionBuilder.StackDimensions(temp);

            return temp.ToList<XcGeometry>();

            #endregion code
        }

        /// <summary>
        /// Dimensions the gap under the element's lowest face to nearby steel. The lowest face is
        /// found by the Z of its extents center, and its normal goes through ent.Transform. For
        /// each steel entity, the first face that opposes that normal, sits below the center and
        /// covers the center's X and Y gives a ray-plane distance. A distance under 0.127 in
        /// magnitude yields one dimension. Every steel entity passed in is made visible, whether or
        /// not it got a dimension.
        /// </summary>
        private static List<XcGeometry> GenFoundationDims(List<XcEntity> nearFoundations, XcEntity ent, ConcreteInfo info, XcDoc doc, MainWindowViewModel mainVM)
        {
            List<XcGeometry> dims = new List<XcGeometry>();

            //Find lowest face on the concrete
            XcFace lowestFace = null;
            XcVector3 center = new XcVector3();
            XcVector3 faceNormal = new XcVector3();
            // The first face seeds the search, and each later face replaces it only when its
            // center is strictly lower, so ties keep the earlier face.
            foreach (XcFace face in (ent.Geometry as XcModel).GetSimpleFaces(true))
            {
                if (lowestFace is null)
                {
                    lowestFace = face;
                    center = face.GetExtents(false).GetCenterPoint();
                    faceNormal = XcVector3.TransformVector(face.GetFacingDirection(false), ent.Transform);
                    continue;
                }
                if (face.GetExtents(false).GetCenterPoint().Z < lowestFace.GetExtents(false).GetCenterPoint().Z)
                {
                    lowestFace = face;
                    center = face.GetExtents(false).GetCenterPoint();
                    faceNormal = XcVector3.TransformVector(face.GetFacingDirection(false), ent.Transform);
                }
            }

            //Find distance to steel members
            foreach (XcEntity entSteel in nearFoundations)
            {
                foreach (XcFace steelFace in (entSteel.Geometry as XcModel).GetSimpleFaces(true))
                {
                    //Find near steel
                    XcExtents ex = steelFace.GetExtents(true);
                    // The X and Y containment test uses the steel face's extents, so only steel
                    // under the face center counts.
                    if (GeomUtils.VectorIsOpposite(XcVector3.TransformVector(steelFace.GetFacingDirection(false), entSteel.Transform), faceNormal)
                        && ex.GetCenterPoint().Z < center.Z && center.X >= ex.MinX && center.X <= ex.MaxX
                        && center.Y >= ex.MinY && center.Y <= ex.MaxY)
                    {
                        float distance = 0;
                        //make dimension
                        GeomUtils.isect_ray_plane_v3(center, faceNormal, steelFace.Triangles[0].Vertex1, steelFace.Triangles[0].Vertex2, steelFace.Triangles[0].Vertex3, ref distance, false);
                        if (Math.Abs(distance) < 0.127)
                        {
                            XcChainDimension dim = new XcChainDimension();
                            dim.Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits;
                            dim.Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding;
                            dim.AddPoint(center);
                            // The end point is the center moved along the face normal by the
                            // signed distance, so a negative distance moves it the other way.
                            dim.AddPoint(center + faceNormal * distance);

                            XcModel model = ent.Geometry as XcModel;
                            // The extension follows the host's Z insertion axis through the first
                            // mesh's transform; the model needs InsertionZDir and at least one
                            // mesh.
                            dim.ExtensionDirection = XcVector3.TransformVector(model.InsertionZDir.Value, model.Meshes[0].Transform);
                            dim.DimensionDirection = (dim.Points[1] - dim.Points[0]).Normalized();
                            dim.Tag = constants.ERECTION_AUTO_DIM_FOUSTEEL + dim.ToString() + constants.ERECTION_AUTO_DIM_FOUSTEEL_HOSTID + entSteel.Name;
                            dims.Add(dim);
                            // Only the first qualifying face of each steel entity gives a
                            // dimension.
                            break;
                        }
                    }
                }
                // Runs for every near foundation, so building dimensions changes the visibility of
                // the caller's steel entities.
                entSteel.IsVisible = true;
            }

            return dims;
        }

        /// <summary>
        /// Projects every point of each dimension onto flattenPlane along the plane normal.
        /// Dimensions that run along the normal are left alone, since projecting would collapse
        /// them to one point. For origin (0,5,0), normal (0,1,0) and point (2,7,3), the point
        /// becomes (2,5,3). The foreach casts every element to XcChainDimension, so the list must
        /// hold only chain dimensions.
        /// </summary>
        private static void FlattenDimensions(List<XcGeometry> dimensions, XcPlane flattenPlane)
        {
            foreach (XcChainDimension dim in dimensions)
            {
                if (!GeomUtils.VectorEqualsOrOpposite(dim.DimensionDirection, flattenPlane.Normal))
                {
                    for (int i = 0; i < dim.Points.Count; i++)
                    {
                        XcVector3 flatPoint = default;
                        GeomUtils.linePlaneIntersection3d(flattenPlane.Origin, flattenPlane.Normal, dim.Points[i], flattenPlane.Normal, out flatPoint);

                        // Translating by the offset lands exactly on the projection; ChangePoint
                        // writes it back at the same index, so the point order is kept.
                        XcMatrix transmat = XcMatrix.CreateTranslation(flatPoint - dim.Points[i]);
                        dim.ChangePoint(XcVector3.TransformPosition(dim.Points[i], transmat), i);
                    }
                }
            }
        }

        /// <summary>
        /// Builds dimensions from the element's faces to the nearest lines of the lowest grid, or a
        /// grid-name annotation when a face lies on a grid line. Near-horizontal faces are skipped.
        /// Duplicate dimensions are removed, pairs with the same direction are reduced and rebuilt
        /// from the host face the longer one starts on, and wall extensions are turned a quarter
        /// turn. Each remaining extension reaches one unit above the element's top. The result
        /// lists the dimensions first, then the annotations.
        /// </summary>
        private static List<XcGeometry> GenGridDimensions(XcEntity ent, ConcreteInfo info, XcDoc doc, MainWindowViewModel mainVM)
        {
            if (mainVM.GridManager.LowestGrid is null)
            { return new List<XcGeometry>(); }

            List<XcGeometry> dims = new List<XcGeometry>();

            foreach (XcFace face in info.AllFaces)
            {
                XcVector3 faceDir = XcVector3.TransformVector(face.GetFacingDirection(false), info.Transform);
                XcVector3 faceCenter = face.GetExtents(true).GetCenterPoint();

                float angleTopFace = XcVector3.CalculateAngle(XcVector3.UnitZ, faceDir);

                // Faces whose normal is within 0.08 of vertical, such as tops and bottoms, give no
                // grid dimension.
                if (GeomUtils.VectorEqualsOrOpposite(faceDir, XcVector3.UnitZ, 0.08f)) { continue; }

                // The array holds, in order, the nearest line on the face's positive side with its
                // distance and stop point, then the same three for the negative side; the casts
                // below depend on that order.
                object[] objs = GetClosestGridLines(faceDir, faceCenter, mainVM);
                XcGridLine g = (XcGridLine)objs[0];
                float gridDis = (float)objs[1];
                XcVector3 plusstop = (XcVector3)objs[2];

                XcGridLine gg = (XcGridLine)objs[3];
                float ggridDis = (float)objs[4];
                XcVector3 minusStop = (XcVector3)objs[5];

                XcChainDimension gridDim = new XcChainDimension();

                // When no grid line lies on the positive side, the nearest negative-side line is
                // used in its place.
                if (g is null && gg is not null)
                {
                    g = gg;
                    plusstop = minusStop;
                    gridDis = ggridDis;
                }

                if (!(g is null))
                {
                    // A zero distance means the face lies on the grid line, so a black annotation
                    // naming the line is placed one unit to the right of the face center instead
                    // of a dimension.
                    if (GeomUtils.FloatEquals(gridDis, 0))
                    {
                        XcAnnotation ann = new XcAnnotation();
                        ann.TopText = constants.ERECTION_TOP_GRID + g.Name;
                        ann.LeaderPosition = faceCenter;
                        ann.DirectionDown = (g.Points.Last() - g.Points[0]).Normalized();
                        ann.DirectionRight = XcVector3.Cross(ann.DirectionDown, XcVector3.UnitZ).Normalized();
                        ann.HasLeader = true;
                        ann.Position = ann.LeaderPosition + ann.DirectionRight;
                        ann.DrawColor = XcColor.Black;
                        ann.IsAutoGenerated = true;
                        ann.BasePlane = new XcPlane(ann.Position, XcVector3.Cross(ann.DirectionRight, ann.DirectionDown).Normalized());
                        ann.TextHeight = GeomUtils.InchesToMeters(mainVM.Settings.UserSettings.TextHeight);
                        dims.Add(ann);
                    }
                    else
                    {
                        gridDim.Units = mainVM.Settings.UserSettings.SelectedMeasurementUnits;
                        gridDim.Rounding = mainVM.Settings.UserSettings.SelectedMeasurementRounding;
                        gridDim.AddPoint(faceCenter);
                        gridDim.AddPoint(plusstop + (plusstop - faceCenter).Normalized() * gridDis);
                        gridDim.ExtensionDirection = XcVector3.UnitZ;
                        gridDim.DimensionDirection = (gridDim.Points[1] - gridDim.Points[0]).Normalized();
                        // The end point is dropped to the height of the lowest grid's first line,
                        // so the grid dimensions end at grid level; that grid line needs at least
                        // one point.
                        gridDim.ChangePoint(new XcVector3(gridDim.Points[1].X, gridDim.Points[1].Y, mainVM.GridManager.LowestGrid.GridLines[0].Points[0].Z), 1);
                        dims.Add(gridDim);
                        gridDim.Tag = constants.ERECTION_AUTO_DIM_GRID + gridDim.ToString() + constants.ERECTION_AUTO_DIM_GRID_HOSTID + g.Name;
                    }
                }
            }

            List<XcChainDimension> dimsFinal = new List<XcChainDimension>();
            // Annotations are left out of deduplication. Chain dimensions with equal direction and
            // equal ToString are kept once, the first one winning.
            foreach (XcChainDimension d in dims.Where(x => x is XcChainDimension).ToList())
            {
                if (dimsFinal.Count == 0)
                { dimsFinal.Add(d); }
                else
                {
                    bool exists = false;
                    foreach (XcChainDimension d2 in dimsFinal)
                    {
                        if (GeomUtils.VectorEquals(d2.DimensionDirection, d.DimensionDirection) && d2.ToString() == d.ToString())
                        {
                            exists = true;
                        }
                    }

                    if (!exists)
                    {
                        dimsFinal.Add(d);
                    }
                }
            }

            // longestDims starts as a copy of the deduplicated list, and entries are removed from
            // the copy while dimsFinal is walked, so the loop enumerates a list that does not
            // change.
            List<XcChainDimension> longestDims = new List<XcChainDimension>(dimsFinal);
            foreach (XcChainDimension outerD in dimsFinal)
            {
                // Only the first other dimension with the same direction is compared; a dimension
                // with no such partner stays as it is.
                XcChainDimension outerLong = dimsFinal.FirstOrDefault(x => x != outerD && GeomUtils.VectorEquals(x.DimensionDirection, outerD.DimensionDirection));
                if (outerLong is null) { continue; }
                XcChainDimension longestDim = outerD;
                if ((outerD.Points[1] - outerD.Points[0]).Length < (outerLong.Points[1] - outerLong.Points[0]).Length)
                {
                    longestDim = outerLong;
                }
                // The longer dimension of the pair is kept only if its start lies on a host face.
                // It is then rebuilt from that face's center to the nearest positive-side grid
                // line, or to the negative-side line when the positive stop equals its current end
                // and such a line exists.
                bool remove = true;
                foreach (XcFace face in info.AllFaces)
                {
                    if (face.PointInFace(longestDim.Points[0]))
                    {
                        remove = false;
                        XcVector3 faceDir = face.GetFacingDirection(false);
                        // Faces within 0.015 of vertical keep the dimension without rebuilding it,
                        // and the search moves on to the next face.
                        if (!GeomUtils.VectorEqualsOrOpposite(faceDir, XcVector3.UnitZ, 0.015f))
                        {
                            XcVector3 faceCenter = face.GetExtents(true).GetCenterPoint();
                            object[] objs = GetClosestGridLines(faceDir, faceCenter, mainVM);
                            XcGridLine g = (XcGridLine)objs[0];
                            float gridDis = (float)objs[1];
                            XcVector3 plusstop = (XcVector3)objs[2];

                            XcGridLine gg = (XcGridLine)objs[3];
                            float ggridDis = (float)objs[4];
                            XcVector3 minusStop = (XcVector3)objs[5];

                            if (GeomUtils.VectorEquals(plusstop, longestDim.Points[1]) && !(gg is null))
                            {
                                longestDim.Clear();
                                longestDim.AddPoint(faceCenter);
                                longestDim.AddPoint(minusStop + (minusStop - faceCenter).Normalized() * ggridDis);
                                longestDim.ExtensionDirection = XcVector3.UnitZ;
                                longestDim.DimensionDirection = (longestDim.Points[1] - longestDim.Points[0]).Normalized();
                                longestDim.ChangePoint(new XcVector3(longestDim.Points[1].X, longestDim.Points[1].Y, mainVM.GridManager.LowestGrid.GridLines[0].Points[0].Z), 1);
                                longestDim.Tag = constants.ERECTION_AUTO_DIM_GRID + longestDim.ToString() + constants.ERECTION_AUTO_DIM_GRID_HOSTID + gg.Name;
                                break;
                            }

                            // With no positive-side line, the dimension keeps its current points.
                            if (g is null)
                            {
                                break;
                            }

                            longestDim.Clear();
                            longestDim.AddPoint(faceCenter);
                            longestDim.AddPoint(plusstop + (plusstop - faceCenter).Normalized() * gridDis);
                            longestDim.ExtensionDirection = XcVector3.UnitZ;
                            longestDim.DimensionDirection = (longestDim.Points[1] - longestDim.Points[0]).Normalized();
                            longestDim.ChangePoint(new XcVector3(longestDim.Points[1].X, longestDim.Points[1].Y, mainVM.GridManager.LowestGrid.GridLines[0].Points[0].Z), 1);
                            longestDim.Tag = constants.ERECTION_AUTO_DIM_GRID + longestDim.ToString() + constants.ERECTION_AUTO_DIM_GRID_HOSTID + g.Name;
                            break;
                        }
                    }
                }

                // A dimension whose start lies on no host face is removed; the removal targets the
                // longer dimension of the pair.
                if (remove)
                {
                    longestDims.Remove(longestDim);
                }
            }

            // For walls every chain dimension's extension is turned a quarter turn about its
            // direction; longestDims holds the same objects, so the turn carries over.
            if (ent.ObjectType == "Wall")
            {
                foreach (XcGeometry d2 in dims.Where(x => x is XcChainDimension))
                {
                    if (d2 is XcChainDimension d)
                    {
                        XcMatrix mat = XcMatrix.CreateFromAxisAngle(d.DimensionDirection, (float)(Math.PI / 2));
                        XcVector3 newExt = (XcVector3.TransformVector(d.ExtensionDirection, mat));
                        d.ExtensionDirection = newExt;
                    }
                }
            }

            float maxZ = info.GetWorldExtents().MaxZ;
            foreach (XcChainDimension dim in longestDims)
            {
                // The extension length is the vertical distance from the start to one unit above
                // the element's top: for a start at Z 2 and a top at Z 5 it is 4.
                XcVector3 extF = (new XcVector3(dim.Points[0].X, dim.Points[0].Y, maxZ + 1) - dim.Points[0]);
                dim.ExtensionLength = extF.Length;
            }

            // The annotations are split off before dims is cleared and are appended after the kept
            // dimensions.
            List<XcGeometry> anns = dims.Where(x => x is XcAnnotation).ToList();
            dims.Clear();
            dims.AddRange(longestDims);
            dims.AddRange(anns);

            return dims;
        }

        /// <summary>
        /// Finds, among the lowest grid's lines at a right angle to the face direction in plan, the
        /// nearest line on each side of faceCenter; faceDir is flattened to horizontal first. The
        /// result is a six-element array: positive-side line, distance and stop, then negative-side
        /// line, distance and stop. A side with no line keeps a null line, a distance of
        /// float.MaxValue or float.MinValue, and a newly constructed stop point.
        /// </summary>
        public static object[] GetClosestGridLines(XcVector3 faceDir, XcVector3 faceCenter, MainWindowViewModel mainVM)
        {
            faceDir.Z = 0;
            faceDir.Normalize();
            XcGridLine gridLinePlus = null;
            float minsDis = float.MaxValue;
            XcVector3 stopPosPlus = new XcVector3();

            XcGridLine gridLineMinus = null;
            float minsDisN = float.MinValue;
            XcVector3 stopPosMinus = new XcVector3();
            foreach (XcGridLine l in mainVM.GridManager.LowestGrid.GridLines)
            {
                // The line direction runs from its first point to its last; only lines at a right
                // angle to the face direction in plan are considered.
                float gridAngle = XcVector3.CalculateAngle(faceDir, l.Points[l.Points.Count - 1] - l.Points[0]);
                if (GeomUtils.FloatEquals(gridAngle, (float)(Math.PI / 2)) || GeomUtils.FloatEquals(gridAngle, (float)(3 * Math.PI / 2)))
                {
                    //find distance of grid line stop
                    //PLus is norm, minus is negative
                    float dis = GeomUtils.dist_to_plane_normalized_v3(l.Points[0], faceCenter, faceDir);

                    if (dis >= 0)
                    {
                        if (dis < minsDis)
                        {
                            gridLinePlus = l;
                            minsDis = dis;
                            // The stop point is faceCenter moved along faceDir by the distance
                            // found.
                            stopPosPlus = faceCenter + faceDir * dis;
                        }
                    }
                    else
                    {
                        if (dis > minsDisN)
                        {
                            gridLineMinus = l;
                            minsDisN = dis;
                            stopPosMinus = faceCenter - faceDir * dis;
                        }
                    }
                }
            }

            return new object[] { gridLinePlus, minsDis, stopPosPlus, gridLineMinus, minsDisN, stopPosMinus };
        }

        /// <summary>
        /// Thins elevation annotations that share a height and turns the rest toward their text.
        /// Leaders are grouped by Z rounded to three decimals, and in each group only the first
        /// annotation stays in the list, which is changed in place. An annotation whose text offset
        /// makes more than a right angle with its elevation line direction has its side switched.
        /// </summary>
        private static void FixStackedElevations(List<XcAnnotation> elevations)
        {
            Dictionary<double, List<XcAnnotation>> byHeight = new Dictionary<double, List<XcAnnotation>>(new DoubleComparison());
            foreach (XcAnnotation ele in elevations)
            {
                // Rounding to three decimals groups 2.0004 and 1.9996 as 2.000, so the second is
                // removed; 2.0004 and 2.0006 round to 2.000 and 2.001, and both stay.
                double z = Math.Round((double)ele.LeaderPosition.Z, 3);
                if (byHeight.ContainsKey(z))
                {
                    byHeight[z].Add(ele);
                }
                else
                {
                    byHeight.Add(z, new List<XcAnnotation>());
                    byHeight[z].Add(ele);
                }
            }

            foreach (List<XcAnnotation> eles in byHeight.Values)
            {
                if (eles.Count > 1)
                {
                    for (int i = 1; i < eles.Count; i++)
                    {
                        elevations.Remove(eles[i]);
                    }
                }
            }

            foreach (XcAnnotation ele in elevations)
            {
                // 1.570796 is a right angle in radians; past it the text offset points against the
                // elevation line direction, so Left and Right are swapped.
                if (XcVector3.CalculateAngle(ele.GetElevationLineDirection(), (ele.Position - ele.LeaderPosition).Normalized()) > 1.570796f)
                {
                    if (ele.ElevationDirection == eElevationOrientation.Left)
                    {
                        ele.ElevationDirection = eElevationOrientation.Right;
                    }
                    else
                    {
                        ele.ElevationDirection = eElevationOrientation.Left;
                    }
                }
            }
        }

        /// <summary>
        /// Removes annotations whose leader matches any point in deletedAnnotations under
        /// VectorEquals. Each category's list is replaced by a new list, so the dictionary then
        /// refers to new list objects, and a list taken from it before the call is left unchanged.
        /// </summary>
        private static void DeleteAnnotations(List<XcVector3> deletedAnnotations, Dictionary<string, List<XcAnnotation>> elevations)
        {
            List<XcAnnotation> toBeDelted = new List<XcAnnotation>();
            foreach (List<XcAnnotation> eles in elevations.Values)
            {
                foreach (XcAnnotation ele in eles)
                {
                    if (deletedAnnotations.Any(x => GeomUtils.VectorEquals(x, ele.LeaderPosition)))
                    {
                        toBeDelted.Add(ele);
                    }
                }
            }


            string[] keys = elevations.Keys.ToArray();
            foreach (string key in keys)
            {
                List<XcAnnotation> newList = new List<XcAnnotation>();
                foreach (XcAnnotation ele in elevations[key])
                {
                    if (!toBeDelted.Contains(ele))
                    {
                        newList.Add(ele);
                    }
                }
                elevations[key] = newList;
            }
        }

        /// <summary>
        /// Removes chain dimensions whose GetHash equals, as an exact string, any entry in
        /// deletedDims. Non-chain geometry is always kept. As in DeleteAnnotations, each category's
        /// list is replaced by a new list instead of being changed in place.
        /// </summary>
        private static void DeleteDims(List<string> deletedDims, Dictionary<string, List<XcGeometry>> dimensions)
        {
            List<XcChainDimension> toBeDeleted = new List<XcChainDimension>();
            foreach (List<XcGeometry> geoms in dimensions.Values)
            {
                foreach (XcGeometry g in geoms)
                {
                    if (!(g as XcChainDimension is null))
                    {
                        XcChainDimension ch = (XcChainDimension)g;
                        string hash = ch.GetHash();
                        foreach (string s in deletedDims)
                        {
                            if (hash == s)
                            {
                                toBeDeleted.Add(ch);
                            }
                        }
                    }
                }
            }

            string[] keys = dimensions.Keys.ToArray();
            foreach (string key in keys)
            {
                List<XcGeometry> newList = new List<XcGeometry>();
                foreach (XcGeometry g in dimensions[key])
                {
                    if (!toBeDeleted.Contains(g))
                    {
                        newList.Add(g);
                    }
                }
                dimensions[key] = newList;
            }
        }

        /// <summary>
        /// Returns elevation annotations keyed by category, or an empty dictionary when
        /// info.AllPass is false. The general, plate and reveal categories are built in that order.
        /// Stacked elevations are thinned in the general and reveal categories but not in plates,
        /// and user-deleted leaders are removed. When ElevationsOnBottom is set, an annotation
        /// whose top text is a measurement gets its texts and measurement flags swapped; then every
        /// annotation receives graphics options.
        /// </summary>
        public static Dictionary<string, List<XcAnnotation>> BuildElevations(float measureFromZ, XcEntity ent, ConcreteInfo info, XcDoc doc, MainWindowViewModel mainVM, List<XcVector3> deletedAnnotations)
        {
            Dictionary<string, List<XcAnnotation>> annotations = new Dictionary<string, List<XcAnnotation>>();
            if (!info.AllPass) { return annotations; }

            annotations.Add(constants.ERECTION_ANNOTATION, GenElevations(measureFromZ, ent, info, doc, mainVM));
            annotations.Add(constants.ERECTIONPLATE_ANNOTATION, GenPlateElevations(ent, info, doc, mainVM, measureFromZ));
            annotations.Add(constants.ERECTION_CONNECTION_ANNOTATION, GenRevealElevations(ent, info, doc, mainVM, measureFromZ));

            // FixStackedElevations changes these lists in place, so the dictionary sees the
            // thinned lists without reassignment.
            FixStackedElevations(annotations[constants.ERECTION_ANNOTATION]);
            FixStackedElevations(annotations[constants.ERECTION_CONNECTION_ANNOTATION]);

            DeleteAnnotations(deletedAnnotations, annotations);

            foreach (List<XcAnnotation> ans in annotations.Values)
            {
                foreach (XcAnnotation an in ans)
                {
                    if (mainVM.Settings.UserSettings.ElevationsOnBottom &&
                        an.TopXcText.IsMeasurement)
                    {
                        // The swap exchanges both the text and the IsMeasurement flag, so
                        // measurement formatting follows the number to the bottom line.
                        string temp1 = an.TopText;
                        bool temp2 = an.TopXcText.IsMeasurement;
                        an.TopText = an.BotText;
                        an.TopXcText.IsMeasurement = an.BotXcText.IsMeasurement;
                        an.BotText = temp1;
                        an.BotXcText.IsMeasurement = temp2;
                    }

                    GraphicsOptionsManager.SetGraphicsOptions(mainVM.ActiveDoc, an, mainVM.Settings, true);
                }
            }
            return annotations;
        }

        /// <summary>
        /// Builds the general elevations of an element. GeraldLine and Beam entities go to their
        /// own builders. Others use the top form face perimeter, or the end face perimeter for
        /// walls, and get one annotation per segment start that is not on a reveal, labelled with
        /// its height above baseZ. Overlapping annotations are pushed apart. The highest and lowest
        /// are then relabelled by entity type, so the measurement moves to the bottom text under a
        /// top-of or bottom-of label.
        /// </summary>
        private static List<XcAnnotation> GenElevations(float baseZ, XcEntity ent, ConcreteInfo info, XcDoc doc, MainWindowViewModel mainVM)
        {
            if (ent.EntityType == eStWpcEEntityType.GeraldLine)
            {
                return GenFormFaceElevations(baseZ, ent, info, doc, mainVM);//go with the form face for the elevation
            }
            else if (ent.EntityType == eStWpcEEntityType.Beam)
            {
                return GenBeamElevations(baseZ, ent, info, doc, mainVM);
            }

            List<XcAnnotation> anns = new List<XcAnnotation>();

            Dictionary<XcVector3, XcVector3> positions = null;
            if (mainVM.ActiveDoc.CustomData.ContainsKey(constants.DOC_CUSTOM_EREC_ANN_POS))
            {
                positions = CustomDataUtils.DeserializeAnnotationPostions(mainVM.ActiveDoc.CustomData[constants.DOC_CUSTOM_EREC_ANN_POS], constants.CUSTOM_EREC_ANN_POS_NAME);
            }

            XcLines lines = info.GetTopFormFacesPerimeter(true);

            if (ent.EntityType == eStWpcEEntityType.Wall)
            {
                // For walls the end face perimeter replaces the top form face perimeter read
                // above.
                lines = info.GetEndFacesPerimiter(true);


                // Points are grouped by height under FloatComparison; the wall case below applies
                // only when there are exactly two heights.
                Dictionary<float, List<XcVector3>> dic = new Dictionary<float, List<XcVector3>>(new FloatComparison());
                foreach (XcVector3 v in lines.Points)
                {
                    if (dic.ContainsKey(v.Z))
                    {
                        dic[v.Z].Add(v);
                    }
                    else
                    {
                        dic.Add(v.Z, new List<XcVector3>());
                        dic[v.Z].Add(v);
                    }
                }

                // With two heights, each level is cut down to one segment, from its point nearest
                // the center of the top form faces to that center, so the loop below gets one
                // start point per level.
                if (dic.Count == 2)
                {
                    XcVector3 center = new XcVector3();
                    foreach (XcFace form in info.TopFormFacesMS)
                    {
                        center += form.GetCenterPoint(true);
                    }
                    center = center / info.TopFormFacesMS.Count;

                    lines.Points.Clear();
                    foreach (KeyValuePair<float, List<XcVector3>> kv in dic)
                    {
                        // The seed kv.Value[1] needs at least two points on each level; the loop
                        // then replaces it with the nearest point.
                        XcVector3 closeToCenter = kv.Value[1];
                        float disLen = float.MaxValue;
                        foreach (XcVector3 point in kv.Value)
                        {
                            XcVector3 temp = point - center;
                            float len = temp.Length;
                            if (len < disLen)
                            {
                                disLen = len;
                                closeToCenter = point;
                            }
                        }

                        lines.Points.Add(closeToCenter);
                        lines.Points.Add(center);
                    }
                }
            }

            XcModel model = ent.Geometry as XcModel;
            XcVector3 parentCenter = model.GetExtents(true).GetCenterPoint();

            //remove reveals points
            HashSet<XcVector3> revPoints = new HashSet<XcVector3>();
            // Reveal line ends are collected after info.Transform, and perimeter points equal to
            // them get no annotation.
            foreach (KeyValuePair<double, List<XcReveal>> kv in info.GetRevealDictionary())
            {
                foreach (XcReveal reveal in kv.Value)
                {
                    foreach (XcLine l in reveal.Lines)
                    {
                        XcLine line = l.Clone();
                        line.TransformBy(info.Transform);
                        revPoints.Add(line.StartPoint);
                        revPoints.Add(line.EndPoint);
                    }
                }
            }

            // Only the start of each pair is read; adding it to revPoints stops a later segment
            // that starts at the same point from getting a second annotation.
            for (int i = 0; i < lines.Points.Count; i += 2)//just need one since they are stacked
            {
                if (!revPoints.Contains(lines.Points[i]))
                {
                    XcAnnotation ann = new XcAnnotation();
                    XcVector3 annPos = lines.Points[i];
                    revPoints.Add(lines.Points[i]);
                    ann.LeaderPosition = annPos;
                    ann.AnnotationOutlineType = eAnnotationOutlineType.None;
                    ann.IsAutoGenerated = true;
                    // Right is the Z insertion axis and down the X axis; horizontal piers and
                    // pilasters use X as right and -Z as down instead.
                    ann.DirectionRight = XcVector3.TransformVector(model.InsertionZDir.Value, info.Transform);
                    ann.DirectionDown = XcVector3.TransformVector(model.InsertionXDir.Value, info.Transform);

                    if ((ent.EntityType == eStWpcEEntityType.Pier || ent.EntityType == eStWpcEEntityType.Pilaster) && XcUtils.IsGeometryHorizontal(model))
                    {
                        ann.DirectionRight = XcVector3.TransformVector(model.InsertionXDir.Value, info.Transform);
                        ann.DirectionDown = XcVector3.TransformVector(-model.InsertionZDir.Value, info.Transform);
                    }

                    XcExtents topExtents = new XcExtents();
                    foreach (XcFace face in info.TopFacesAll)
                    {
                        topExtents.AddPoints(face.GetVerticies());
                    }
                    // annDir starts as the direction from the top faces' center to the leader; it
                    // stays in use only when no component below is strictly the smallest.
                    XcVector3 dir = annPos - XcVector3.TransformPosition(topExtents.GetCenterPoint(), info.Transform);
                    XcVector3 annDir = dir.Normalized();

                    XcMatrix transformInv = info.Transform.Inverted();
                    XcExtents exts = new XcExtents();
                    foreach (XcVector3 p in lines.Points) { exts.AddPoint(XcVector3.TransformPosition(p, transformInv)); }
                    bool anPosSet = false;
                    if (positions != null)
                    {
                        List<XcVector3> annsPoints = positions.Keys.Where(x => GeomUtils.VectorEquals(x, ann.LeaderPosition, 1e-05f)).ToList();
                        if (annsPoints.Count > 0)
                        {
                            ann.Position = positions[annsPoints[0]];
                            anPosSet = true;
                        }
                    }

                    if (!anPosSet)
                    {
                        // The default offset is worked out in the element's local frame: the
                        // smallest component of the direction from the perimeter's center is
                        // dropped and the signs of the other two are averaged, giving a diagonal.
                        // For (0.8,0.55,0.1) Z is smallest, so (1,0,0) and (0,1,0) average and
                        // normalize to about (0.707,0.707,0) before info.Transform turns it back.
                        dir = XcVector3.TransformPosition(annPos, transformInv) - exts.GetCenterPoint();
                        XcVector3 orgdir = dir.Normalized();
                        if (Math.Abs(orgdir.Z) < Math.Abs(orgdir.Y) && Math.Abs(orgdir.Z) < Math.Abs(orgdir.X))
                        {
                            dir = new XcVector3(0, orgdir.Y, 0);
                            XcVector3 dirY = dir.Normalized();
                            dir = new XcVector3(orgdir.X, 0, 0);
                            XcVector3 dirX = dir.Normalized();
                            dir = (dirY + dirX) / 2;
                            annDir = dir.Normalized();
                        }
                        else if (Math.Abs(orgdir.Y) < Math.Abs(orgdir.X) && Math.Abs(orgdir.Y) < Math.Abs(orgdir.Z))
                        {
                            dir = new XcVector3(orgdir.X, 0, 0);
                            XcVector3 dirX = dir.Normalized();
                            dir = new XcVector3(0, 0, orgdir.Z);
                            XcVector3 dirZ = dir.Normalized();
                            dir = (dirX + dirZ) / 2;
                            annDir = dir.Normalized();
                        }
                        else if (Math.Abs(orgdir.X) < Math.Abs(orgdir.Y) && Math.Abs(orgdir.X) < Math.Abs(orgdir.Z))
                        {
                            dir = new XcVector3(0, orgdir.Y, 0);
                            XcVector3 dirY = dir.Normalized();
                            dir = new XcVector3(0, 0, orgdir.Z);
                            XcVector3 dirZ = dir.Normalized();
                            dir = (dirY + dirZ) / 2;
                            annDir = dir.Normalized();
                        }

                        annDir = XcVector3.TransformVector(annDir, info.Transform);
                        ann.Position = annPos + annDir;
                    }

                    ann.BasePlane = new XcPlane(ann.Position, XcVector3.Cross(ann.DirectionRight, ann.DirectionDown).Normalized());

                    // The side comes from which side of the plane through the model's center,
                    // normal to DirectionRight, the leader lies on.
                    if (GeomUtils.dist_to_plane_normalized_v3(annPos, parentCenter, ann.DirectionRight) > 0)
                    { ann.ElevationDirection = eElevationOrientation.Right; }
                    else { ann.ElevationDirection = eElevationOrientation.Left; }


                    ann.TopText = UnitConverter.Convert(ann.LeaderPosition.Z - baseZ, mainVM.Settings.UserSettings.SelectedMeasurementUnits, mainVM.ActiveDoc.MeasurementRounding);
                    ann.TopXcText.IsMeasurement = true;

                    // The tag is built from the measured text before the relabelling below changes
                    // TopText.
                    ann.Tag = constants.ERECTION_AUTO_ANN_CONNDER + ann.TopText;
                    anns.Add(ann);
                }
            }

            //move annotations visuals if on top of each other
            float annHeight = GeomUtils.InchesToMeters(mainVM.Settings.UserSettings.TextHeight);
            // Each annotation's footprint is taken as a box reaching one text height plus 0.1
            // above and below its position, 1.2 along its right side and 0.025 to either side of
            // its plane. A pair is compared only when neither their top texts nor their bottom
            // texts are equal and non-empty. If the boxes meet, the other annotation moves one
            // text height down and this one moves one text height up; each pair is visited from
            // both sides.
            foreach (XcAnnotation ann in anns)
            {
                XcVector3 dirRight = ann.DirectionRight;
                if (ann.ElevationDirection == eElevationOrientation.Left)
                {
                    dirRight = -dirRight;
                }
                XcExtents annExtents = new XcExtents();
                // Text height comes from settings in inches and is converted to meters for these
                // offsets.
                annExtents.AddPoint(ann.Position - ann.DirectionDown * (annHeight + 0.1f));
                annExtents.AddPoint(ann.Position + ann.DirectionDown * (annHeight + 0.1f));
                annExtents.AddPoint(ann.Position + dirRight * 1.2f);
                annExtents.AddPoint(ann.Position + XcVector3.Cross(ann.DirectionRight, ann.DirectionDown).Normalized() * 0.025f);
                annExtents.AddPoint(ann.Position + -XcVector3.Cross(ann.DirectionRight, ann.DirectionDown).Normalized() * 0.025f);

                foreach (XcAnnotation annOther in anns)
                {
                    if (ann == annOther) continue;
                    if (String.IsNullOrEmpty(ann.TopText) || String.IsNullOrEmpty(annOther.TopText) || ann.TopText != annOther.TopText)
                    {
                        if (String.IsNullOrEmpty(ann.BotText) || String.IsNullOrEmpty(annOther.BotText) || ann.BotText != annOther.BotText)
                        {
                            XcVector3 dirRight2 = annOther.DirectionRight;
                            if (ann.ElevationDirection == eElevationOrientation.Left)
                            {
                                dirRight2 = -dirRight2;
                            }
                            XcExtents annExtents2 = new XcExtents();
                            annExtents2.AddPoint(annOther.Position + annOther.DirectionDown * (annHeight + 0.1f));
                            annExtents2.AddPoint(annOther.Position + dirRight2 * 1.2f);
                            annExtents2.AddPoint(annOther.Position + -annOther.DirectionDown * (annHeight + 0.1f));
                            annExtents2.AddPoint(annOther.Position + XcVector3.Cross(annOther.DirectionRight, annOther.DirectionDown).Normalized() * 0.025f);
                            annExtents2.AddPoint(annOther.Position + -XcVector3.Cross(annOther.DirectionRight, annOther.DirectionDown).Normalized() * 0.025f);

                            if (annExtents.IntersectsWith(annExtents2))
                            {
                                //move
                                float yOffset = annHeight;
                                annOther.Position = annOther.Position + ann.DirectionDown * yOffset;
                                ann.Position += -ann.DirectionDown * yOffset;
                            }
                        }
                    }
                }
            }

            List<XcAnnotation> topAnns = new List<XcAnnotation>();
            List<XcAnnotation> botAnns = new List<XcAnnotation>();
            float maxZ = float.MinValue;
            float minZ = float.MaxValue;
            string topText = mainVM.Settings.ErectionDimensionSettings.TopOfNomenclature;
            string botText = mainVM.Settings.ErectionDimensionSettings.BottomOfNomenclature;
            // The lowest and highest leaders are found in one pass, with FloatEquals letting
            // near-equal heights share a group: for heights 3, 5 and 5 the bottom group holds the
            // 3 and the top group holds both 5s.
            foreach (XcAnnotation ann in anns)
            {
                if (GeomUtils.FloatEquals(ann.LeaderPosition.Z, minZ))
                {
                    botAnns.Add(ann);
                }
                else if (ann.LeaderPosition.Z < minZ)
                {
                    botAnns.Clear();
                    botAnns.Add(ann);
                    minZ = ann.LeaderPosition.Z;

                }

                if (GeomUtils.FloatEquals(ann.LeaderPosition.Z, maxZ))
                {
                    topAnns.Add(ann);
                }
                else if (ann.LeaderPosition.Z > maxZ)
                {
                    topAnns.Clear();
                    topAnns.Add(ann);
                    maxZ = ann.LeaderPosition.Z;
                }
            }

            // Spandrels use the fixed top-of label with the object type on both the top and the
            // bottom group.
            if (ent.EntityType == eStWpcEEntityType.Spandrel)
            {
                foreach (XcAnnotation ann in topAnns)
                {
                    ann.BotText = ann.TopText;

                    ann.TopText = constants.ERECTION_TOP_OF + ent.ObjectType;
                    ann.TopXcText.IsMeasurement = false;
                    ann.BotXcText.IsMeasurement = true;
                }
                //repeat for bottom
                if (!GeomUtils.FloatEquals(minZ, maxZ))
                {
                    // Skipped when all leaders share one height, since the bottom group then holds
                    // the same annotations already relabelled.
                    foreach (XcAnnotation ann in botAnns)
                    {
                        ann.BotText = ann.TopText;

                        ann.TopText = constants.ERECTION_TOP_OF + ent.ObjectType;
                        ann.TopXcText.IsMeasurement = false;
                        ann.BotXcText.IsMeasurement = true;
                    }
                }
            }
            else if (ent.EntityType == eStWpcEEntityType.Column)
            {
                // Columns relabel every annotation, not just the highest and lowest.
                foreach (XcAnnotation ann in anns)
                {
                    ann.BotText = ann.TopText;

                    ann.TopText = constants.ERECTION_TOP_OF + ent.ObjectType;
                    ann.TopXcText.IsMeasurement = false;
                    ann.BotXcText.IsMeasurement = true;
                }
            }
            else if (ent.EntityType == eStWpcEEntityType.ConcreteBlock)
            {
                // Concrete blocks use the configured top-of text on both the top and the bottom
                // group.
                foreach (XcAnnotation ann in topAnns)
                {
                    ann.BotText = ann.TopText;

                    ann.TopText = topText + ent.ObjectType;
                    ann.TopXcText.IsMeasurement = false;
                    ann.BotXcText.IsMeasurement = true;
                }
                //repeat for bottom
                if (!GeomUtils.FloatEquals(minZ, maxZ))
                {
                    foreach (XcAnnotation ann in botAnns)
                    {
                        ann.BotText = ann.TopText;

                        ann.TopText = topText + ent.ObjectType;
                        ann.TopXcText.IsMeasurement = false;
                        ann.BotXcText.IsMeasurement = true;
                    }
                }
            }
            else
            {
                foreach (XcAnnotation ann in topAnns)
                {
                    // The measurement moves into the bottom text and its flag follows, so the
                    // bottom line is formatted as a measurement and the top line as a label.
                    ann.BotText = ann.TopText;

                    ann.TopText = topText + ent.ObjectType;
                    ann.TopXcText.IsMeasurement = false;
                    ann.BotXcText.IsMeasurement = true;
                }

                // When every leader is at one height, the bottom group is the top group, and
                // relabelling it again would move the label into the bottom text, so the bottom
                // pass runs only when the heights differ.
                if (!GeomUtils.FloatEquals(minZ, maxZ))
                {
                    foreach (XcAnnotation ann in botAnns)
                    {
                        ann.BotText = ann.TopText;

                        // Other elements get the bottom-of text on the lowest group and the top-of
                        // text on the highest.
                        ann.TopText = botText + ent.ObjectType;
                        ann.TopXcText.IsMeasurement = false;
                        ann.BotXcText.IsMeasurement = true;
                    }
                }
            }

            // Annotations that are neither highest nor lowest keep their measurement as the top
            // text.
            return anns;
        }
    }
}
