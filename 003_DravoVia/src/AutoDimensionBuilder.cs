/*
 * Builds automatic dimension containers in the active document's tree for the children of a
 * selected step. The parameterless AutoDimension checks the licence flag, document type, active
 * tree and selection. It then sorts the step's children into rebar, mesh, concrete and text groups
 * by icon path or by the concrete test, and calls the typed AutoDimension overload once for each
 * non-empty group. Each typed branch removes earlier generated items, creates new tree items
 * through undoable NewTreeItemCommand instances, and fills their DimensionSet with world-space
 * points and chain dimensions through the Handle helpers and AddIP. The static worldSpacePolys
 * field carries blockout polygons from the concrete branch into HandleConcreteDimensionBuilding,
 * and MainVM has to be assigned before any method that reads it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DravoVia.Commands;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    /// <summary>
    /// Apart from its two static fields the class holds no state; most methods reach the active
    /// document, scene camera, tree manager and geometry layer through MainVM.
    /// </summary>
    public static class AutoDimensionBuilder
    {
        /// <summary>
        /// Shared view model that supplies the active document, user settings, scene camera, tree
        /// manager, cursor and messages; it has to be assigned before any call that uses it.
        /// </summary>
        public static MainWindowViewModel? MainVM;
        /// <summary>
        /// Blockout polygons from the last concrete analysis. Initialize resets this to null at the
        /// start of each parameterless run, the concrete branch assigns it, and the 'Ra 11' branch
        /// of HandleConcreteDimensionBuilding indexes it and transforms its points by ci.Transform.
        /// </summary>
        private static List<List<XcLines>>? worldSpacePolys;

        /// <summary>
        /// Keys read from a rebar entity's CustomData in HandleRebarDimensionBuilding; the values
        /// are stored as strings and parsed there.
        /// </summary>
        private const string FirstLengthKey = "FirstLength";
        private const string SecondLengthKey = "SecondLength";
        private const string ShapeKey = "Shape";
        private const string PlacementKey = "Placement";
        private const string ExtraPointKey = "ExtraPoint";
        /// <summary>
        /// The placement value that selects the extents-based extension length; any other placement
        /// scales the length the dimension builder chose.
        /// </summary>
        private const string DefaultPlacement = "Default";
        /// <summary>
        /// Shape values: TwoPoint adds two more rebar points to the set, and NoDimension suppresses
        /// the second aligned dimension.
        /// </summary>
        private const string TwoPointShape = "TwoPoint";
        private const string NoDimensionShape = "NoDimension";
        /// <summary>
        /// Child CustomData key and value that mark a child whose object points 5 and 6 are also
        /// added to the rebar dimension set.
        /// </summary>
        private const string ChildTypeKey = "Type";
        private const string ExtraPointsChildType = "ExtraPoints";

        #region Methods

        /// <summary>
        /// Drops blockout polygons left over from a previous run so they are not reused by a later
        /// concrete set.
        /// </summary>
        private static void Initialize()
        {
            worldSpacePolys = null;
        }
        /// <summary>
        /// Runs one auto-dimension pass for a single category. Only the first entity in entsToDim
        /// is used, and its Parent is treated as the step that receives the new containers;
        /// entsToDim must be non-empty, because First throws on an empty list.
        /// </summary>
        public static void AutoDimension(eAutoDimensionType dimType, List<XcEntity> entsToDim)
        {
            XcEntity ent = entsToDim.First();
            XcDoc? doc = MainVM.ActiveDoc;
            
            if (doc == null) return;

            // Concrete: one 'Concrete' set for the whole pour, then blockout and reveal sets
            // derived from the ConcreteInfo analysis.
            if (dimType == eAutoDimensionType.Concrete)
            {
                // The minimum blockout sizes from the user settings are passed to the concrete
                // analysis.
                var cip = new ConcreteInfoPrefs()
                {
                    MinBlockoutLengthFeet = MainVM!.Settings!.UserSettings.MinBlockoutLengthFeet,
                    MinBlockoutWidthFeet = MainVM!.Settings!.UserSettings.MinBlockoutWidthFeet,
                };

                // A null result means the entity could not be analysed as concrete, so nothing is
                // built.
                ConcreteInfo? ci = ConcreteInfoManager.GetConcreteInfo(ent, cip, null);

                if (ci == null) return;

                // The whole-pour set is kept so that the blockout loop can compare point counts
                // against it.
                XcEntity newSetEntire = NewConcreteDimSet("Concrete", ent, ent.Parent, ci);

                // Handle Blockouts
                List<XcLine> blockoutSegments = ci.GetBlockoutLinesTop();
                // Complex Pour
                if (blockoutSegments != null && blockoutSegments.Count > 0)
                {
                    // The polygons are cached in the static field so
                    // HandleConcreteDimensionBuilding can read them while later sets are built.
                    worldSpacePolys = ci.GetSeparatedBlockoutPolygonsTop();
                    if (worldSpacePolys != null)
                    {
                        // A complex blockout gets two combined outer sets instead of one set per
                        // polygon.
                        if (ci.GetIsComplexBlockout())
                        {
                            NewConcreteDimSet("Blockouts Outer Width", ent, ent.Parent, ci);
                            NewConcreteDimSet("Blockouts Outer Height", ent, ent.Parent, ci);
                        }
                        else
                        {
                            // Walks the polygons from last to first. Names carry a 1-based number
                            // only when there is more than one polygon; for example, three
                            // polygons yield 'Blockout 3', 'Blockout 2' and 'Blockout 1' in that
                            // order, while a single polygon yields plain 'Blockout'.
                            for (int i = worldSpacePolys.Count - 1; i >= 0; i--)
                            {
                                XcEntity? blockout = null;
                                if (worldSpacePolys.Count > 1)
                                {
                                    blockout = NewConcreteDimSet("Blockout " + (i + 1).ToString(), ent, ent.Parent, ci);
                                }
                                else
                                {
                                    blockout = NewConcreteDimSet("Blockout", ent, ent.Parent, ci);
                                }

                                // A blockout set that ends up with as many points as the
                                // whole-pour set is treated as redundant, so it is selected alone
                                // and removed through the tree manager.
                                if (blockout.DimensionSet.Count == newSetEntire.DimensionSet.Count)
                                {
                                    MainVM.ActiveDoc.SelectEntity(blockout, false);
                                    MainVM.TreeManager.Delete();
                                }
                            }
                        }


                    }
                }

                // Handle Reveals
                IEnumerable<KeyValuePair<double, List<XcReveal>>> revealsDict = ci.GetRevealDictionary().Reverse();
                // Reveal stacks are visited in reverse dictionary order; without any reveals the
                // concrete branch ends here.
                if (!revealsDict.Any()) return;

                // Distinct reveal widths, split by orientation, and each width becomes one reveals
                // set. A longitudinal width already in its list falls to the else branch, where
                // the IsLongitudinal check skips it.
                List<double> longitudinalRevealStacks = new List<double>();
                List<double> verticalRevealStacks = new List<double>();
                foreach (KeyValuePair<double, List<XcReveal>> kvp in revealsDict)
                {
                    // Stacks whose key exceeds 8 are ignored.
                    if (kvp.Key > 8) continue;
                    foreach (XcReveal reveal in kvp.Value)
                    {
                        if (reveal is null) continue;

                        // Example: longitudinal widths 0.75 and 0.75 plus a vertical width 0.5
                        // give a longitudinal list of [0.75] and a vertical list of [0.5].
                        if (reveal.IsLongitudinal && !longitudinalRevealStacks.Contains(reveal.Width))
                        {
                            longitudinalRevealStacks.Add(reveal.Width);
                        }
                        else
                        {
                            if (reveal.IsLongitudinal || verticalRevealStacks.Contains(reveal.Width)) continue;
                            verticalRevealStacks.Add(reveal.Width);
                        }
                    }
                }

                // Longitudinal reveals
                foreach (double revealWidth in longitudinalRevealStacks)
                {
                    // The width is embedded in the name through double.ToString, and
                    // HandleConcreteDimensionBuilding reads it back from the name's digits.
                    NewConcreteDimSet("Reveals " + revealWidth.ToString(), ent, ent.Parent, ci);
                }
                // Vertical reveals
                foreach (double revealWidth in verticalRevealStacks)
                {
                    // Vertical sets are built after the longitudinal ones, in the order their
                    // widths were first seen.
                    NewConcreteDimSet("Reveals " + revealWidth.ToString(), ent, ent.Parent, ci);
                }
            }
            else if (dimType == eAutoDimensionType.Rebar)
            {
                // Rebar: every sibling tagged with a DimType key is selected and deleted through
                // the tree manager. ToList takes a snapshot so the deletions do not change the
                // sequence being enumerated.
                foreach (XcEntity oldDims in ent.Parent.Children.Where(a => a.CustomData.ContainsKey(XcConstants.DimType)).ToList())
                {
                    doc.SelectEntity(oldDims, false);
                    MainVM.TreeManager.Delete();
                }

                // A new container is inserted at index 0 of the step, executed and recorded on the
                // undo stack before it is configured.
                var newDims = new NewTreeItemCommand(ent.Parent, 0, MainVM.ActiveDoc);
                newDims.Execute();
                MainVM.ActiveDoc.InsertUndoCommand(newDims);
                var dimTreeItem = newDims.TreeItem;
                dimTreeItem.TreeName = "Rebar";
                dimTreeItem.IsTreeNameReadOnly = false;
                dimTreeItem.ImgSource = $"{DatabaseLib.Globals.RayRes}Dimension.ico";
                // The DimType tag is what the cleanup query above finds on the next rebar run.
                dimTreeItem.CustomData.Add(XcConstants.DimType, XcConstants.Auto);

                // Only the first rebar entity is measured.
                HandleRebarDimensionBuilding(dimTreeItem, ent);
            }
            else if (dimType == eAutoDimensionType.Curb)
            {
                // Curb: earlier items tagged CurbsType are removed directly from the parent's
                // Children, bypassing the tree manager and the undo stack.
                foreach (XcEntity oldDims in ent.Parent.Children.Where(a => a.CustomData.ContainsKey(XcConstants.CurbsType)).ToList())
                {
                    ent.Parent.Children.Remove(oldDims);
                }

                var newDims = new NewTreeItemCommand(ent.Parent, 0, MainVM.ActiveDoc);
                newDims.Execute();
                MainVM.ActiveDoc.InsertUndoCommand(newDims);
                var dimTreeItem = newDims.TreeItem;
                dimTreeItem.TreeName = "Rebar";
                dimTreeItem.IsTreeNameReadOnly = false;
                dimTreeItem.ImgSource = $"{DatabaseLib.Globals.RayRes}Dimension.ico";
                dimTreeItem.CustomData.Add(XcConstants.DimType, XcConstants.Auto);

                // Curb points come from the poured concrete's form faces plus the first object
                // point of every child of the step.
                HandleCurbsDimensionBuilding(dimTreeItem, ent.Parent);
            }
            else if (dimType == eAutoDimensionType.Numbered)
            {
                // Numbered: earlier items tagged NumberedType are removed the same direct way.
                foreach (XcEntity oldDims in ent.Parent.Children.Where(a => a.CustomData.ContainsKey(XcConstants.NumberedType)).ToList())
                {
                    ent.Parent.Children.Remove(oldDims);
                }

                var newDims = new NewTreeItemCommand(ent.Parent, 0, MainVM.ActiveDoc);
                newDims.Execute();
                MainVM.ActiveDoc.InsertUndoCommand(newDims);
                var dimTreeItem = newDims.TreeItem;
                dimTreeItem.TreeName = "Rebar";
                dimTreeItem.IsTreeNameReadOnly = false;
                dimTreeItem.ImgSource = $"{DatabaseLib.Globals.RayRes}Dimension.ico";
                dimTreeItem.CustomData.Add(XcConstants.DimType, XcConstants.Auto);

                // AddIP adds up to six points for each child of the step.
                AddIP(dimTreeItem, ent.Parent);
            }
        }

        /// <summary>
        /// Command entry point: validates state, groups the selected step's children and runs the
        /// typed overload for each group. Initialize runs first so blockout polygons from a
        /// previous invocation are dropped.
        /// </summary>
        public static void AutoDimension()
        {
            Initialize();
            if (!MainVM.LicenseManager.LicenseActivationStatus["automatic_steel_dimensioning"])
            {
                MainVM.DisplayMessage("Automatic dimensioning is only available for Melmevio customers.");
                return;
            }

            if (MainVM.ActiveDoc is null) return;


            if (MainVM is null) return;

            if (MainVM.ActiveDoc == null)
            {
                MainVM.DisplayMessage("Selected Items are not AutoDim capable");
                return;
            }

            // Only presentation documents that have an active tree can be auto-dimensioned.
            if (MainVM.ActiveDoc.GetDocType() != eDocType.Presentation)
            {
                MainVM.DisplayMessage("Selected Items are not AutoDim capable");
                return;
            }

            if (MainVM.ActiveDoc.ActiveTree == null)
            {
                MainVM.DisplayMessage("Selected Items are not AutoDim capable");
                return;
            }

            List<XcEntity> selected = MainVM.ActiveDoc.GetSelectedEntities();

            XcEntity ent;
            // Only the first selected entity is considered, and it must be a step.
            if (selected.Count > 0)
            {
                ent = selected[0];
            }
            else
            {
                MainVM.DisplayMessage("No item selected");
                return;
            }

            if (!ent.IsStep)
            {
                MainVM.DisplayMessage("Please select a step in the tree");
                return;
            }

            // The wait cursor is set here, and both returns that follow restore the arrow cursor.
            MainVM.SetCursor(Cursors.Wait, true);
            bool ItemsToDim = false;

            List<XcEntity> dimRebar = new List<XcEntity>();
            List<XcEntity> dimCurbs = new List<XcEntity>();
            List<XcEntity> dimConcrete = new List<XcEntity>();
            List<XcEntity> dimNumbered = new List<XcEntity>();

            // Children are classified by exact icon path for rebar, mesh and text, and by
            // XcUtils.IsConcreteEntity for concrete.
            foreach (XcEntity r in ent.Children.Where(a => a.ImgSource == $"{DatabaseLib.Globals.RayRes}Rebar.ico"))
            {
                dimRebar.Add(r);
            }
            // Mesh children are measured by the curb branch.
            foreach (XcEntity r in ent.Children.Where(a => a.ImgSource == $"{DatabaseLib.Globals.RayRes}Mesh.ico"))
            {
                dimCurbs.Add(r);
            }
            foreach (XcEntity r in ent.Children.Where(a => XcUtils.IsConcreteEntity(a)))
            {
                dimConcrete.Add(r);
            }

            foreach (XcEntity r in ent.Children.Where(a => a.ImgSource == $"{DatabaseLib.Globals.RayRes}Text.ico"))
            {
                dimNumbered.Add(r);
            }

            // Groups run in a fixed order: rebar, concrete, curb, then numbered.
            if (dimRebar.Count > 0)
            {
                ItemsToDim = true;
                AutoDimension(eAutoDimensionType.Rebar, dimRebar);

            }
            if (dimConcrete.Count > 0)
            {
                ItemsToDim = true;
                AutoDimension(eAutoDimensionType.Concrete, dimConcrete);
            }
            if (dimCurbs.Count > 0)
            {
                ItemsToDim = true;
                AutoDimension(eAutoDimensionType.Curb, dimCurbs);
            }
            if (dimNumbered.Count > 0)
            {
                ItemsToDim = true;
                AutoDimension(eAutoDimensionType.Numbered, dimNumbered);
            }
            // Reached only when every group was empty.
            if (!ItemsToDim)
            {
                MainVM.SetCursor(Cursors.Arrow, true);
                MainVM.DisplayMessage("No Rebar, concrete or mesh items selected");
                return;
            }

            // The view is refreshed and the step items are updated once, after all groups have
            // run.
            MainVM.Refresh();
            MainVM.ActiveDoc.UpdateStepItems();
            MainVM.SetCursor(Cursors.Arrow, true);
        }

        /// <summary>
        /// Creates one named concrete dimension container under selectedStep and fills it. Any item
        /// in the active tree with exactly the same name is deleted first, so a second call with
        /// the same name replaces the set instead of duplicating it. concrete is the entity being
        /// measured and ci is its analysis.
        /// </summary>
        public static XcEntity? NewConcreteDimSet(string treeName, XcEntity concrete, XcEntity selectedStep, ConcreteInfo ci)
        {
            XcDoc? doc = MainVM.ActiveDoc;
            if (doc != null && doc.ActiveTree != null)
            {
                List<XcEntity> matches =
                    doc.ActiveTree.GetFlatTreeItems().Where(a => a.TreeName == treeName).ToList();

                // The selection is replaced with the matches because the tree manager's Delete
                // acts on what is selected; with no matches the selection is simply cleared.
                MainVM.ActiveDoc.DeselectAll();
                MainVM.ActiveDoc.SelectEntities(matches);

                MainVM.TreeManager.Delete();
            }

            // Child index is 0 when the upper-cased name contains FIRST_WORD and 1 otherwise; the
            // second test assigns the same value as the default, so any other name also ends at
            // index 1.
            int selectedStepIndex = 1;
            if (treeName.ToUpper().Contains(ConcreteInfoPrefs.FIRST_WORD)) selectedStepIndex = 0;
            else if (treeName.ToUpper().Contains(ConcreteInfoPrefs.SECOND_WORD) || treeName.ToUpper().Contains("RA11")) selectedStepIndex = 1;

            // The item is inserted through an undoable command, then named and given the concrete
            // icon before it is filled.
            var dims = new NewTreeItemCommand(selectedStep, selectedStepIndex, MainVM.ActiveDoc);
            dims.Execute();
            MainVM.ActiveDoc.InsertUndoCommand(dims);
            var intersection = dims.TreeItem;
            intersection.TreeName = treeName;
            intersection.IsTreeNameReadOnly = false;
            intersection.ImgSource = $"{DatabaseLib.Globals.RayRes}Concrete.ico";

            HandleConcreteDimensionBuilding(treeName, intersection, concrete, ci);

            return intersection;
        }

        /// <summary>
        /// Fills a curb container with the corners of the merged min-face and max-face extents of
        /// the poured concrete, then the first object point of each child of step, in world
        /// coordinates. It adds nothing when the active tree has no poured concrete entity.
        /// </summary>
        private static void HandleCurbsDimensionBuilding(XcEntity container, XcEntity step)
        {
            XcEntity? pouredConcreteEntity = XcUtils.GetPAConcreteEntity(MainVM.ActiveDoc.ActiveTree.Items);
            if (pouredConcreteEntity == null) return;

            XcExtents extents = (pouredConcreteEntity.Geometry as XcModel).GetExtents();

            List<XcFace> minFaces = DimensionPoints.GetFormMinFaces(pouredConcreteEntity);
            List<XcFace> maxFaces = DimensionPoints.GetFormMaxFaces(pouredConcreteEntity);
            XcExtents minFaceExts = new XcExtents();
            XcExtents maxFaceExts = new XcExtents();
            // Face extents are merged into one box per side, so each side contributes box corners
            // rather than face outlines.
            foreach (XcFace face in minFaces)
            {
                minFaceExts.AddExtents(face.GetExtents());
            }
            foreach (XcFace face in maxFaces)
            {
                maxFaceExts.AddExtents(face.GetExtents());
            }

            container.DimensionSet.AddRange(minFaceExts.GetPoints());
            container.DimensionSet.AddRange(maxFaceExts.GetPoints());

            // Add the data point of all the children to the container entity that will be dimensioned
            foreach (var child in step.Children)
            {
                if (child.ObjPoints.Count > 0)
                {
                    // Only ObjPoints[0] is used, moved by the child's own Transform.
                    container.DimensionSet.Add(XcVector3.TransformPosition(child.ObjPoints[0], child.Transform));
                }
            }
        }

        /// <summary>
        /// Fills a rebar container with the form-face box corners, selected rebar points and up to
        /// two aligned chain dimensions. pointIndex walks ObjPoints in a fixed layout driven by the
        /// rebar's CustomData, so the rebar needs enough object points for the chosen options or
        /// the indexing throws.
        /// </summary>
        private static void HandleRebarDimensionBuilding(XcEntity container, XcEntity rebar)
        {
            XcEntity? pouredConcreteEntity = XcUtils.GetPAConcreteEntity(MainVM.ActiveDoc.ActiveTree.Items);
            if (pouredConcreteEntity == null) return;
            XcExtents extents = (pouredConcreteEntity.Geometry as XcModel).GetExtents();

            PointInfo aligned = new PointInfo() { Type = eDimensionEntityType.Center };

            List<XcFace> minFaces = DimensionPoints.GetFormMinFaces(pouredConcreteEntity);
            List<XcFace> maxFaces = DimensionPoints.GetFormMaxFaces(pouredConcreteEntity);
            XcExtents minFaceExts = new XcExtents();
            XcExtents maxFaceExts = new XcExtents();
            foreach (XcFace face in minFaces)
            {
                minFaceExts.AddExtents(face.GetExtents());
            }
            foreach (XcFace face in maxFaces)
            {
                maxFaceExts.AddExtents(face.GetExtents());
            }

            container.DimensionSet.AddRange(minFaceExts.GetPoints());
            container.DimensionSet.AddRange(maxFaceExts.GetPoints());

            // Defaults used when a key is absent: zero lengths, an empty shape, the default
            // placement and no extra point.
            float firstLength = 0f;
            float secondLength = 0f;
            string shape = "";
            string placement = DefaultPlacement;
            int pointIndex = 0;
            bool hasExtraPoint = false;

            // An unparsable length ends as 0, which disables the first dimension below.
            if (rebar.CustomData.ContainsKey(FirstLengthKey) && !float.TryParse(rebar.CustomData[FirstLengthKey], out firstLength))
                firstLength = 0f;
            if (rebar.CustomData.ContainsKey(SecondLengthKey) && !float.TryParse(rebar.CustomData[SecondLengthKey], out secondLength))
                secondLength = 0f;
            if (rebar.CustomData.ContainsKey(ShapeKey))
                shape = rebar.CustomData[ShapeKey];
            if (rebar.CustomData.ContainsKey(PlacementKey))
                placement = rebar.CustomData[PlacementKey];
            // ExtraPoint goes through bool.Parse, which throws on any text other than true or
            // false; without that key, a non-zero first length implies an extra point.
            if (rebar.CustomData.ContainsKey(ExtraPointKey))
                hasExtraPoint = bool.Parse(rebar.CustomData[ExtraPointKey]);
            else if (firstLength != 0f)
                hasExtraPoint = true;

            // Points 0, 1, 4 and 5 are added and points 2 and 3 are skipped, which leaves
            // pointIndex at 6.
            container.DimensionSet.Add(XcVector3.TransformPosition(rebar.ObjPoints[pointIndex++], rebar.Transform));
            container.DimensionSet.Add(XcVector3.TransformPosition(rebar.ObjPoints[pointIndex++], rebar.Transform));
            pointIndex += 2;
            container.DimensionSet.Add(XcVector3.TransformPosition(rebar.ObjPoints[pointIndex++], rebar.Transform));
            container.DimensionSet.Add(XcVector3.TransformPosition(rebar.ObjPoints[pointIndex++], rebar.Transform));

            // When both lengths are positive, points 6 and 7 form the first aligned dimension and
            // pointIndex moves on to 8.
            if (firstLength > 0f && secondLength > 0f)
            {
                XcChainDimension? d1 = DimensionBuilder.BuildAligned(
                    XcVector3.TransformPosition(rebar.ObjPoints[pointIndex], rebar.Transform),
                    XcVector3.TransformPosition(rebar.ObjPoints[pointIndex + 1], rebar.Transform),
                    aligned, aligned, MainVM.Scene.ActiveCamera);
                pointIndex += 2;
                // Default placement sets the extension to 60% of the poured concrete's Y span; for
                // example, MinY 0 and MaxY 10 give 6. Any other placement halves the builder's
                // length.
                if (placement == DefaultPlacement)
                    d1.ExtensionLength = Math.Abs(extents.MaxY - extents.MinY) * 0.6f;
                else
                    d1.ExtensionLength = d1.ExtensionLength / 2f;
                // Extension lines point along negative Y.
                d1.ExtensionDirection = -XcVector3.UnitY;
                XcUtils.AddDim(d1, container, MainVM.ActiveDoc);
                MainVM.GetGeometryLayer().Geometry.Add(d1);
            }

            // Without a positive second length, an extra point is skipped. Example: firstLength 5
            // with no SecondLength or ExtraPoint key makes hasExtraPoint true, builds no first
            // dimension, and moves pointIndex from 6 to 7.
            if (secondLength <= 0f && hasExtraPoint)
                pointIndex++;

            // The TwoPoint shape adds the next two points to the set and advances past them.
            if (shape == TwoPointShape)
            {
                container.DimensionSet.Add(XcVector3.TransformPosition(rebar.ObjPoints[pointIndex++], rebar.Transform));
                container.DimensionSet.Add(XcVector3.TransformPosition(rebar.ObjPoints[pointIndex++], rebar.Transform));
            }

            // Unless the shape is NoDimension, a second dimension runs from point 1 to the point
            // at pointIndex, with its direction fixed to X. Any non-default placement doubles the
            // builder's length. Example: both lengths positive and an empty shape give a dimension
            // from point 1 to point 8.
            if (shape != NoDimensionShape)
            {
                XcChainDimension? d2 = DimensionBuilder.BuildAligned(
                    XcVector3.TransformPosition(rebar.ObjPoints[1], rebar.Transform),
                    XcVector3.TransformPosition(rebar.ObjPoints[pointIndex++], rebar.Transform),
                    aligned, aligned, MainVM.Scene.ActiveCamera);
                if (placement == DefaultPlacement)
                    d2.ExtensionLength = Math.Abs(extents.MaxY - extents.MinY) * 0.6f;
                else
                    d2.ExtensionLength = d2.ExtensionLength * 2f;
                d2.ExtensionDirection = -XcVector3.UnitY;
                d2.DimensionDirection = XcVector3.UnitX;
                XcUtils.AddDim(d2, container, MainVM.ActiveDoc);
                MainVM.GetGeometryLayer().Geometry.Add(d2);
            }

            // Add the data point of all the children to the container entity that will be dimensioned
            foreach (var child in rebar.Children)
            {
                if (child.ObjPoints.Count > 0)
                {
                    container.DimensionSet.Add(XcVector3.TransformPosition(child.ObjPoints[0], child.Transform));
                    // Children tagged Type = ExtraPoints also contribute points 5 and 6, so they
                    // need at least seven object points.
                    if (child.CustomData.TryGetValue(ChildTypeKey, out string? childType) && childType == ExtraPointsChildType)
                    {
                        container.DimensionSet.Add(XcVector3.TransformPosition(child.ObjPoints[5], child.Transform));
                        container.DimensionSet.Add(XcVector3.TransformPosition(child.ObjPoints[6], child.Transform));
                    }
                }
            }
        }

        /// <summary>
        /// Fills a concrete container according to treeName. XcConstants.Overall gets box corners
        /// and top-edge dimensions; names containing 'Ra 11' use the cached blockout polygons; the
        /// inside blockout length and width names use blockout segment midpoints; names containing
        /// 'Reveals' use reveal points. Any other name leaves the container empty.
        /// </summary>
        private static void HandleConcreteDimensionBuilding(string treeName, XcEntity container, XcEntity concrete, ConcreteInfo? ci)
        {
            // Without geometry there is nothing to measure.
            if (concrete.Geometry == null) return;

            PointInfo aligned = new PointInfo() { Type = eDimensionEntityType.Center };

            XcExtents minExtents = new XcExtents();
            XcExtents maxExtents = new XcExtents();

            List<XcVector3> minFaceCornerPoints = new List<XcVector3>();

            // Both heights start at float.MinValue and only rise through Math.Max, so each ends as
            // the highest non-zero Z seen in its source. In the overall-extents path both end
            // equal, because they are fed the same points.
            float minZ = float.MinValue;
            float maxZ = float.MinValue;

            // A document option selects the geometry's whole bounding box for both sides instead
            // of the form min and max faces.
            if (MainVM.ActiveDoc.UseOverallExtentsForDimensioning)
            {
                minExtents.AddExtents(concrete.Geometry.GetExtents());
                maxExtents.AddExtents(concrete.Geometry.GetExtents());

                // Box corners whose Z equals 0 within tolerance are dropped, which keeps only the
                // raised corners.
                minFaceCornerPoints.AddRange(minExtents.GetPoints().Where(a => !GeomUtils.FloatEquals(0f, a.Z)));

                foreach (XcVector3 pt in minFaceCornerPoints)
                {
                    minZ = Math.Max(minZ, pt.Z);
                    maxZ = Math.Max(maxZ, pt.Z);
                }
            }
            else
            {
                List<XcFace> minFaces = DimensionPoints.GetFormMinFaces(concrete);
                List<XcFace> maxFaces = DimensionPoints.GetFormMaxFaces(concrete);

                // Each min face widens minExtents, and its loop points with non-zero Z raise minZ
                // and are collected as candidate top corners.
                foreach (XcFace minFace in minFaces)
                {
                    minExtents.AddExtents(minFace.GetExtents());
                    foreach (XcLines loop in minFace.Polygons)
                    {
                        IEnumerable<XcVector3> nonZero = loop.Points.Where(a => !GeomUtils.FloatEquals(0f, a.Z));

                        foreach (XcVector3 pt in nonZero)
                        {
                            minZ = Math.Max(minZ, pt.Z);
                        }

                        minFaceCornerPoints.AddRange(nonZero);
                    }
                }

                foreach (XcFace maxFace in maxFaces)
                {
                    maxExtents.AddExtents(maxFace.GetExtents());
                    foreach (XcLines loop in maxFace.Polygons)
                    {
                        IEnumerable<XcVector3> nonZero = loop.Points.Where(a => !GeomUtils.FloatEquals(0f, a.Z));

                        foreach (XcVector3 pt in nonZero)
                        {
                            maxZ = Math.Max(maxZ, pt.Z);
                        }

                        // Max-face points go into the same list as the min-face points, so
                        // minFaceCornerPoints holds both sides.
                        minFaceCornerPoints.AddRange(nonZero);
                    }
                }
            }

            List<XcVector3> cornerPoints = new List<XcVector3>();
            foreach (XcVector3 pt in minExtents.GetPoints())
            {
                GeomUtils.AddUniquePoint(pt, cornerPoints);
            }
            foreach (XcVector3 pt in maxExtents.GetPoints())
            {
                GeomUtils.AddUniquePoint(pt, cornerPoints);
            }

            // Overall: all corner points go into the set, and then dimensions are built on the top
            // corners.
            if (treeName.Equals(XcConstants.Overall))
            {
                container.DimensionSet.AddRange(cornerPoints);

                // Top corners are the collected points whose Z matches minZ or maxZ within
                // FloatEquals tolerance.
                List<XcVector3> topCornerPoints = new List<XcVector3>();
                foreach (XcVector3 pt in minFaceCornerPoints)
                {
                    if (GeomUtils.FloatEquals(pt.Z, minZ) || GeomUtils.FloatEquals(pt.Z, maxZ))
                        topCornerPoints.Add(pt);
                }

                XcVector3 topNearestPt = GeomUtils.GetMinMaxVector(topCornerPoints);
                XcVector3 topFarthestPt = GeomUtils.GetMaxMinVector(topCornerPoints);
                // The view is switched to isometric before dimensions are built from the active
                // camera.
                MainVM.ViewManager.ViewIsometric();
                {
                    List<XcChainDimension> al = new List<XcChainDimension>();
                    {
                        // The first dimension spans the GetMinMaxVector and GetMaxMinVector points
                        // of the top corners and extends along +Z.
                        XcChainDimension? d1 = DimensionBuilder.BuildAligned(topNearestPt, topFarthestPt, aligned, aligned, MainVM.Scene.ActiveCamera);
                        d1.ExtensionDirection = new XcVector3(0, 0, 1);
                        XcUtils.AddDim(d1, container, MainVM.ActiveDoc);
                        MainVM.GetGeometryLayer().Geometry.Add(d1);
                        al.Add(d1);

                        // The second pair comes from GetMaxVector and GetMinVector. It is added
                        // only when its string form differs from the first, which avoids two
                        // identical dimensions.
                        topFarthestPt = GeomUtils.GetMinVector(topCornerPoints);
                        topNearestPt = GeomUtils.GetMaxVector(topCornerPoints);
                        XcChainDimension? d2 = DimensionBuilder.BuildAligned(topNearestPt, topFarthestPt, aligned, aligned, MainVM.Scene.ActiveCamera);
                        if (d1.ToString() != d2.ToString())
                        {
                            d2.ExtensionDirection = new XcVector3(0, 0, 1);
                            XcUtils.AddDim(d2, container, MainVM.ActiveDoc);
                            MainVM.GetGeometryLayer().Geometry.Add(d2);
                            al.Add(d2);
                        }

                        // Two dimensions get centred text, and a single one gets Below.
                        InlinePointHandling(al, eTextAlignment.Center);
                    }
                }
            }
            else if (treeName.Contains("Ra 11"))
            {
                // If the digits in the name parse to a positive n, polygon n - 1 of
                // worldSpacePolys is used; otherwise TryParse leaves 0 and every polygon is
                // merged.
                int ra11index;
                int.TryParse(GeomUtils.GetDigitsFromString(treeName), out ra11index);
                List<XcLines> lastBlockout = new List<XcLines>();
                if (ra11index > 0)
                {
                    ra11index--;
                    lastBlockout.AddRange(worldSpacePolys[ra11index]);
                }
                else
                {
                    foreach (List<XcLines> blockout in worldSpacePolys)
                    {
                        lastBlockout.AddRange(blockout);
                    }
                }

                List<XcChainDimension> dims = new List<XcChainDimension>();
                // Points are de-duplicated by their ToString form, so a shared vertex is added
                // once, after being moved by ci.Transform.
                Dictionary<string, XcVector3> pointSet = new Dictionary<string, XcVector3>();

                foreach (XcLines polygon in lastBlockout)
                {
                    foreach (XcVector3 pt in polygon.Points)
                    {
                        string ptString = pt.ToString();
                        if (!pointSet.ContainsKey(ptString))
                        {
                            pointSet[ptString] = pt;
                            container.DimensionSet.Add(XcVector3.TransformPosition(pt, ci.Transform));
                        }
                    }

                    // Each polygon gets one aligned dimension between its GetMinMaxVector and
                    // GetMaxMinVector points, both moved by ci.Transform first.
                    XcVector3 topNearestPt = GeomUtils.GetMinMaxVector(polygon.Points);
                    topNearestPt = XcVector3.TransformPosition(topNearestPt, ci.Transform);

                    XcVector3 topFarthestPt = GeomUtils.GetMaxMinVector(polygon.Points);
                    topFarthestPt = XcVector3.TransformPosition(topFarthestPt, ci.Transform);

                    {
                        XcChainDimension? d1 = DimensionBuilder.BuildAligned(topNearestPt, topFarthestPt, aligned, aligned, MainVM.Scene.ActiveCamera);
                        {
                            d1.ExtensionDirection = new XcVector3(0, 0, 1);
                            XcUtils.AddDim(d1, container, MainVM.ActiveDoc);
                            MainVM.GetGeometryLayer().Geometry.Add(d1);
                            dims.Add(d1);
                        }
                    }
                }

                // The concrete corner points are appended after the blockout points.
                container.DimensionSet.AddRange(cornerPoints);

                InlinePointHandling(dims, eTextAlignment.Center);
            }
            else if (treeName.Equals(XcConstants.InsideBlockoutLength))
            {
                // Inside length: midpoints of blockout top segments whose transformed direction
                // runs more along Y than X; exact 45-degree segments are skipped. Example: a
                // direction of (0.2, 0.98) is kept and (0.98, 0.2) is not.
                List<XcVector3> intersections = new List<XcVector3>();
                foreach (XcLine seg in ci.GetBlockoutLinesTop())
                {
                    XcVector3 normed = XcVector3.TransformVector(seg.Direction.Normalized(), ci.Transform);
                    if (GeomUtils.FloatEquals(Math.Abs(normed.Y), Math.Abs(normed.X))) continue;
                    if (Math.Abs(normed.Y) > Math.Abs(normed.X))
                    {
                        intersections.Add(XcVector3.TransformPosition(seg.GetMidPoint(), ci.Transform));
                    }
                }

                container.DimensionSet.AddRange(intersections);
                container.DimensionSet.AddRange(cornerPoints);
            }
            else if (treeName.Equals(XcConstants.InsideBlockoutWidth))
            {
                // Inside width applies the mirror test and keeps segments that run more along X.
                List<XcVector3> intersections = new List<XcVector3>();
                foreach (XcLine seg in ci.GetBlockoutLinesTop())
                {
                    XcVector3 normed = XcVector3.TransformVector(seg.Direction.Normalized(), ci.Transform);
                    if (GeomUtils.FloatEquals(Math.Abs(normed.Y), Math.Abs(normed.X))) continue;
                    if (Math.Abs(normed.X) > Math.Abs(normed.Y))
                    {
                        intersections.Add(XcVector3.TransformPosition(seg.GetMidPoint(), ci.Transform));
                    }
                }

                container.DimensionSet.AddRange(intersections);
                container.DimensionSet.AddRange(cornerPoints);
            }
            else if (treeName.Contains("Reveals"))
            {
                // The reveal width is parsed from the digits in the name; on failure it stays 0.
                double revealWidth;
                double.TryParse(GeomUtils.GetDigitsFromString(treeName), out revealWidth);
                Dictionary<double, List<XcReveal>> stacksDict = ci.GetRevealDictionary();
                if (stacksDict == null) return;
                // Only names containing 'Length' select longitudinal reveals, and all others
                // select vertical ones.
                bool longitudinal = treeName.Contains("Length") ? true : false;
                // The parsed width is checked against the dictionary keys, and matching reveals
                // are then gathered from all stacks by float-compared width and orientation.
                if (stacksDict.ContainsKey(revealWidth))
                {
                    foreach (List<XcReveal> values in stacksDict.Values)
                    {
                        foreach (XcReveal reveal in values)
                        {
                            if (GeomUtils.FloatEquals((float)reveal.Width, (float)revealWidth) &&
                                longitudinal == reveal.IsLongitudinal)
                            {
                                foreach (XcVector3 pt in reveal.DimensionPoints)
                                {
                                    container.DimensionSet.Add(XcVector3.TransformPosition(pt, ci.Transform));
                                }
                            }
                        }
                    }
                }

                // When no reveal point was added the set stays empty; otherwise the concrete
                // extent points at Z 0 are appended.
                if (container.DimensionSet.Count <= 0) return;
                container.DimensionSet.AddRange(ci.GetExtentPoints(false).Where(a => GeomUtils.FloatEquals(a.Z, 0f)));
            }
        }

        /// <summary>
        /// Adds up to the first six object points of each child of step, in world coordinates.
        /// Children without points are skipped, as are those named 'section plane' in any casing.
        /// Example: a child with 4 points adds 4, and one with 9 adds 6.
        /// </summary>
        private static void AddIP(XcEntity container, XcEntity step)
        {
            foreach (XcEntity ip in step.Children)
            {
                if (ip.ObjPoints.Count > 0 && !ip.TreeName.ToLower().Equals("section plane"))
                {
                    for (int i = 0; i < Math.Min(6, ip.ObjPoints.Count); i++)
                    {
                        XcVector3 objPtInWc = XcVector3.TransformPosition(ip.ObjPoints[i], ip.Transform);
                        container.DimensionSet.Add(objPtInWc);
                    }
                }
            }
        }
        /// <summary>
        /// Sets the text alignment for a group of dimensions: each gets the given alignment when
        /// there is more than one, and a lone dimension is placed Below. A null or empty list is
        /// ignored.
        /// </summary>
        private static void InlinePointHandling(List<XcChainDimension> dimensions, eTextAlignment alignment)
        {
            if (dimensions == null || dimensions.Count < 1) return;

            foreach (var dim in dimensions)
            {
                if (dimensions.Count > 1)
                {
                    dim.TextAlignment = alignment;
                }
                else
                {
                    dim.TextAlignment = eTextAlignment.Below;
                }
            }
        }
        #endregion
    }
}
