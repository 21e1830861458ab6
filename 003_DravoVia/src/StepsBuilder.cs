/*
 * Turns the flat item list of a document's unstyled tree into numbered assembly steps, then names,
 * reorders, merges, splits and decorates those steps from user settings. Build and the dual-deck
 * builders take the first tree whose style is NoStyle, sort and group its entities through
 * BuildHelper, and replace the tree's items with the resulting step entities. NameSteps,
 * ApplyOrdering and ApplySettings then work on an existing step tree, reading rules from
 * AutoStepsSettings keyed by the concrete entity's product code. ApplySettings also drives the
 * view manager and the active camera to record views for each step, so it changes shared view
 * state while it runs and restores part of it. SpliceBars regroups straight bar entities that lie
 * on one line into a single step.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DravoVia.Commands;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Settings;

namespace DravoVia
{
    public static class StepsBuilder
    {
        /// <summary>
        /// Shared logger. It reports a missing concrete entity, a non-model concrete geometry or a
        /// truss whose orientation cannot be found; in each case the method returns early or skips
        /// the item.
        /// </summary>
        private static Logger log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Replaces the items of the first NoStyle tree with grouped steps, and does nothing when
        /// the document has no such tree.
        /// </summary>
        public static void Build(XcDoc doc, eAutoStepsOption option)
        {
            var tree = doc.Trees.Where(t => t.Style == eTreeStyle.NoStyle).FirstOrDefault();
            if (tree == null)
            {
                return;
            }

            var items = BuildHelper(new List<XcEntity>(tree.Items), doc, option);
            // The tree is cleared only after BuildHelper has returned, so its entities are still
            // reachable while they are sorted and grouped.
            tree.Items.Clear();
            foreach (var item in items)
            {
                tree.Items.Add(item);
            }
        }

        /// <summary>
        /// Sorts the items, groups runs of neighbouring items into step entities and returns those
        /// steps. The concrete entity found by GetPAConcreteEntity, if there is one, is taken out
        /// first and always gets step 1 on its own, so the other steps are then numbered from 2.
        /// The numbers in the step names follow creation order.
        /// </summary>
        private static List<XcEntity> BuildHelper(List<XcEntity> items, XcDoc doc, eAutoStepsOption option)
        {
            // Working copy, so removing the concrete entity and re-sorting leave the caller's list
            // as it was.
            var itemsToProcess = new List<XcEntity>(items);
            var pac = XcUtils.GetPAConcreteEntity(itemsToProcess);
            if (pac != null)
            {
                itemsToProcess.Remove(pac);
            }

            if (option == eAutoStepsOption.Mark)
            {
                // LINQ's OrderBy and OrderByDescending are stable, so the second sort makes code
                // plus part name the main key and keeps ascending X as the tie-break. Example:
                // items B1 at X 9, A1 at X 5 and A1 at X 2 come out as B1, A1 at X 2, A1 at X 5.
                // BundleMark below then regroups them by Z level and keeps this order inside each
                // level.
                itemsToProcess = itemsToProcess.OrderBy(x => x.Origin.X).ToList();
                itemsToProcess = itemsToProcess.OrderByDescending(x => x.GetCode() + XcUtils.GetEntityPartName(x)).ToList();
            }
            else if (option == eAutoStepsOption.Level)
            {
                // Same ordering as Mark. For this option BundleMark regroups by Y instead of Z.
                itemsToProcess = itemsToProcess.OrderBy(x => x.Origin.X).ToList();
                itemsToProcess = itemsToProcess.OrderByDescending(x => x.GetCode() + XcUtils.GetEntityPartName(x)).ToList();
            }
            else if (option == eAutoStepsOption.WallLine)
            {
                // Here Z is the tie-break and BundleMark then groups by X, so each wall line of
                // equal X lists its items by descending code and part name, then by ascending Z.
                itemsToProcess = itemsToProcess.OrderBy(x => x.Origin.Z).ToList();
                itemsToProcess = itemsToProcess.OrderByDescending(x => x.GetCode() + XcUtils.GetEntityPartName(x)).ToList();
            }
            else
            {
                // Sorted by code alone. BundleMark returns at once for MarkReverse and leaves this
                // order untouched, and the split below still starts a new step when the part name
                // changes between neighbours.
                itemsToProcess = itemsToProcess.OrderByDescending(x => x.GetCode()).ToList();
            }

            // Reorders itemsToProcess in place. It must run after the sorts because it keeps their
            // order inside each coordinate band.
            BundleMark(itemsToProcess, option);

            var steps = new List<XcEntity>();
            // Running step number shared by the concrete step and the loop below.
            int i = 1;

            if (pac != null)
            {
                var step = CreateStep(doc, i);
                i++;
                step.AddMoveChild(pac);
                steps.Add(step);
            }

            XcEntity currentStep = null;

            // Walks the sorted list once and compares each item only with the one before it. A new
            // step starts when the code, the part name or the option's grouping coordinate
            // differs; otherwise the item joins currentStep. Because only neighbours are compared,
            // two equal items with a different item between them end up in separate steps.
            for (int j = 0; j < itemsToProcess.Count; j++)
            {
                var item = itemsToProcess[j];
                // The first item always opens a step, which also sets currentStep before the else
                // branch uses it.
                if (j == 0)
                {
                    currentStep = CreateStep(doc, i);
                    i++;
                    currentStep.AddMoveChild(item);
                    steps.Add(currentStep);
                }
                else
                {
                    var prevItem = itemsToProcess[j - 1];

                    if (option == eAutoStepsOption.Mark)
                    {
                        // Mark compares Z, the axis BundleMark grouped on, so a change of level
                        // always starts a new step. Example: code A at Z 0, 0 and 3 gives the
                        // steps {A, A} and {A}.
                        if (item.GetCode() != prevItem.GetCode() || XcUtils.GetEntityPartName(item) != XcUtils.GetEntityPartName(prevItem)
                            || !GeomUtils.FloatEquals(item.Origin.Z, prevItem.Origin.Z))
                        {
                            currentStep = CreateStep(doc, i);
                            i++;
                            currentStep.AddMoveChild(item);
                            steps.Add(currentStep);
                        }
                        else
                        {
                            currentStep.AddMoveChild(item);
                        }
                    }
                    else if (option == eAutoStepsOption.Level)
                    {
                        // Level splits on Y, the axis BundleMark grouped on for this option.
                        if (item.GetCode() != prevItem.GetCode() || XcUtils.GetEntityPartName(item) != XcUtils.GetEntityPartName(prevItem) 
                            || !GeomUtils.FloatEquals(item.Origin.Y, prevItem.Origin.Y))
                        {
                            currentStep = CreateStep(doc, i);
                            i++;
                            currentStep.AddMoveChild(item);
                            steps.Add(currentStep);
                        }
                        else
                        {
                            currentStep.AddMoveChild(item);
                        }
                    }
                    else if (option == eAutoStepsOption.WallLine)
                    {
                        // WallLine splits on X, which matches the X bands built by BundleMark.
                        if (item.GetCode() != prevItem.GetCode() || XcUtils.GetEntityPartName(item) != XcUtils.GetEntityPartName(prevItem)
                            || !GeomUtils.FloatEquals(item.Origin.X, prevItem.Origin.X))
                        {
                            currentStep = CreateStep(doc, i);
                            i++;
                            currentStep.AddMoveChild(item);
                            steps.Add(currentStep);
                        }
                        else
                        {
                            currentStep.AddMoveChild(item);
                        }
                    }
                    else
                    {
                        // No coordinate is tested here. Only a change of code or part name starts
                        // a step.
                        if (item.GetCode() != prevItem.GetCode() || XcUtils.GetEntityPartName(item) != XcUtils.GetEntityPartName(prevItem))
                        {
                            currentStep = CreateStep(doc, i);
                            i++;
                            currentStep.AddMoveChild(item);
                            steps.Add(currentStep);
                        }
                        else
                        {
                            currentStep.AddMoveChild(item);
                        }
                    }
                }
            }
            
            return steps;
        }

        /// <summary>
        /// Reorders items in place into bands of equal coordinate, lowest band first: Z for Mark, Y
        /// for Level and X for WallLine. Each pass takes the smallest remaining coordinate and
        /// moves every item within FloatEquals of it to the end of items, in the order they already
        /// had. Example: Z values 3, 0, 3, 0 become 0, 0, 3, 3, and the two 0s keep their relative
        /// order. For MarkReverse it returns before the list is touched.
        /// </summary>
        private static void BundleMark(List<XcEntity> items, eAutoStepsOption option)
        {
            if (option == eAutoStepsOption.MarkReverse)
            {
                return;
            }

            // Snapshot of the input. It is needed because items itself is cleared and then
            // refilled from it.
            List<XcEntity> itemsRemaining = new List<XcEntity>();
            foreach (var item in items)
            {
                itemsRemaining.Add(item);
            }

            items.Clear();

            float lastCheckItem = float.MaxValue;

            if (option == eAutoStepsOption.Mark)
            {
                while (itemsRemaining.Count > 0)
                {
                    // The minimum is computed again on each pass, so the bands come out in
                    // ascending order.
                    lastCheckItem = itemsRemaining.Min(x => x.Origin.Z);
                    List<XcEntity> itemsRemoved = new List<XcEntity>();

                    foreach (var item in itemsRemaining)
                    {
                        if (GeomUtils.FloatEquals(item.Origin.Z, lastCheckItem))
                        {
                            items.Add(item);
                            itemsRemoved.Add(item);
                        }
                    }

                    // Items are removed after the scan because a List cannot be changed while
                    // foreach is enumerating it.
                    foreach (var item in itemsRemoved)
                    {
                        itemsRemaining.Remove(item);
                    }
                }
            }
            else if (option == eAutoStepsOption.Level)
            {
                while (itemsRemaining.Count > 0)
                {
                    // Same banding as the Mark branch, on Y.
                    lastCheckItem = itemsRemaining.Min(x => x.Origin.Y);
                    List<XcEntity> itemsRemoved = new List<XcEntity>();

                    foreach (var item in itemsRemaining)
                    {
                        if (GeomUtils.FloatEquals(item.Origin.Y, lastCheckItem))
                        {
                            items.Add(item);
                            itemsRemoved.Add(item);
                        }
                    }

                    foreach (var item in itemsRemoved)
                    {
                        itemsRemaining.Remove(item);
                    }
                }
            }
            else if (option == eAutoStepsOption.WallLine)
            {
                while (itemsRemaining.Count > 0)
                {
                    // Same banding as the Mark branch, on X.
                    lastCheckItem = itemsRemaining.Min(x => x.Origin.X);
                    List<XcEntity> itemsRemoved = new List<XcEntity>();

                    foreach (var item in itemsRemaining)
                    {
                        if (GeomUtils.FloatEquals(item.Origin.X, lastCheckItem))
                        {
                            items.Add(item);
                            itemsRemoved.Add(item);
                        }
                    }

                    foreach (var item in itemsRemoved)
                    {
                        itemsRemaining.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the step list for the first dual-deck pour. Infill entities, minus the
        /// directional trusses, are grouped by BuildHelper. Trusses, hangers, shore and reshore
        /// parts and add-ons are filtered out of the rest into fixed named steps appended in that
        /// order, followed by a dimension step and a final step for whatever is left. mainVM is
        /// used to switch to the front view and to capture the camera for the dimension step.
        /// </summary>
        public static void BuildDualDeckPour1(XcDoc doc, eAutoStepsOption option, MainWindowViewModel mainVM)
        {
            var tree = doc.Trees.Where(t => t.Style == eTreeStyle.NoStyle).FirstOrDefault();
            if (tree == null)
            {
                return;
            }

            // Captured before the tree is cleared. The first and last of these supply the
            // dimension points, and the list is also searched for the stairs further down.
            var concreteEntities = tree.Items.Where(e => XcUtils.IsConcreteEntity(e)).ToList();

            List<XcEntity> ifcElements = new List<XcEntity>();
            List<XcEntity> nonIfcElements = new List<XcEntity>();

            // Every item goes into exactly one of the two lists, decided by IsDualDeckInfill on
            // its IFC object.
            foreach (var item in tree.Items)
            {
                if (IsDualDeckInfill(item.IfcObj))
                {
                    ifcElements.Add(item);
                }
                else
                {
                    nonIfcElements.Add(item);
                }
            }

            var verticalDutyTrusses = new List<XcEntity>();
            var horizontalDutyTrusses = new List<XcEntity>();

            foreach (var ifcElement in ifcElements)
            {
                // Trusses are sorted by the parent-name patterns in DirectionalTruss. A truss it
                // cannot classify is logged and stays in ifcElements, so it is grouped with the
                // rest of the infill.
                if (XcUtils.IsDualDeckTruss(ifcElement))
                {
                    var orientation = DirectionalTruss(ifcElement.ObjectType, ifcElement.IfcParentName);
                    switch (orientation)
                    {
                        case "Ceiling":
                            horizontalDutyTrusses.Add(ifcElement);
                            continue;
                        case "Wall":
                            verticalDutyTrusses.Add(ifcElement);
                            continue;
                        default:
                            log.Error("Directional Truss orientation could not be determined.");
                            continue;
                    }
                }
            }

            // Trusses are removed after classification, not during it, because the loop above
            // enumerates ifcElements.
            foreach (var truss in verticalDutyTrusses)
            {
                ifcElements.Remove(truss);
            }

            foreach (var truss in horizontalDutyTrusses)
            {
                ifcElements.Remove(truss);
            }

            // Only the infill without trusses is grouped automatically; the other entities are
            // placed in the fixed steps below.
            var steps = BuildHelper(ifcElements, doc, option);

            // The lists built above hold their own references, so clearing the tree here does not
            // lose the entities that still have to be placed.
            tree.Items.Clear();
            foreach (var step in steps)
            {
                tree.Items.Add(step);
            }

            // The number 0 only seeds the name, which is replaced on the next line. ApplySettings
            // later renumbers every step whose name starts with "Step - ".
            var stepUpDT = CreateStep(doc, 0);
            stepUpDT.TreeName = "Step - Install Directional Trusses";
            var stepDownDT = CreateStep(doc, 0);
            stepDownDT.TreeName = "Step - Install Directional Trusses - Hand Rail Wall Flip";
            // Wall (vertical) trusses go into the hand-rail flip step and ceiling (horizontal)
            // trusses into the other one. The flip step is added to the tree first.
            foreach (var truss in verticalDutyTrusses)
            {
                stepDownDT.AddMoveChild(truss);
            }
            foreach (var truss in horizontalDutyTrusses)
            {
                stepUpDT.AddMoveChild(truss);
            }
            tree.Items.Add(stepDownDT);
            tree.Items.Add(stepUpDT);

            var hangers = new List<XcEntity>();

            foreach (var item in nonIfcElements)
            {
                // Hangers are recognised by their image source only.
                if (item.ImgSource == ImageSources.UDBeam)
                {
                    hangers.Add(item);
                }
            }

            foreach (var hanger in hangers)
            {
                nonIfcElements.Remove(hanger);
            }

            var stepHangers = CreateStep(doc, 0);
            stepHangers.TreeName = "Step - Install Hangers";

            foreach (var hanger in hangers)
            {
                stepHangers.AddMoveChild(hanger);
            }

            tree.Items.Add(stepHangers);

            var shoreAndReshore = new List<XcEntity>();

            foreach (var item in nonIfcElements)
            {
                // Shore and reshore parts are matched by code prefix, so GetCode has to return a
                // string for every remaining item.
                if (item.GetCode().StartsWith(XcConstants.DualDeckParts.EnvelorSupports))
                {
                    shoreAndReshore.Add(item);
                }
            }

            foreach (var item in shoreAndReshore)
            {
                nonIfcElements.Remove(item);
            }

            var stepShoreReshore = CreateStep(doc, 0);
            stepShoreReshore.TreeName = "Step - Install Shore and Reshore";

            foreach (var item in shoreAndReshore)
            {
                stepShoreReshore.AddMoveChild(item);
            }

            tree.Items.Add(stepShoreReshore);

            var addOns = new List<XcEntity>();

            foreach (var item in nonIfcElements)
            {
                // Add-ons are the five listed image sources. Anything these filters and the
                // earlier ones do not match ends up in the left-over step.
                if (item.ImgSource == ImageSources.Ladder || item.ImgSource == ImageSources.ConnectionHardware
                    || item.ImgSource == ImageSources.Toolbox || item.ImgSource == ImageSources.SWStiffnerPlate
                    || item.ImgSource == ImageSources.SWHardware)
                {
                    addOns.Add(item);
                }
            }

            foreach (var item in addOns)
            {
                nonIfcElements.Remove(item);
            }

            var stepAddOns = CreateStep(doc, 0);
            stepAddOns.TreeName = "Step - Install Add-ons";

            foreach (var item in addOns)
            {
                stepAddOns.AddMoveChild(item);
            }

            tree.Items.Add(stepAddOns);

            var stepDims = CreateStep(doc, 0);
            stepDims.TreeName = "Step - Dimension RBS Hand Rails";

            // First() and Last() need at least one concrete entity in the tree. The corner points
            // of both extents are collected for the chain dimension.
            var extentsFirst = concreteEntities.First().Geometry.GetExtents(true);
            var extentsLast = concreteEntities.Last().Geometry.GetExtents(true);

            var pointsToDimension = new List<XcVector3>();
            pointsToDimension.AddRange(extentsFirst.GetPoints());
            pointsToDimension.AddRange(extentsLast.GetPoints());

            // The stairs entity is found by a code that contains "stair" in any case. It goes into
            // the dimension step, which is why the left-over loop skips it.
            var stairs = concreteEntities.FirstOrDefault(e => DocTranslator.GetEntityCode(e).ToLower().Contains("stair"));

            // Dimension holder entity: a fixed tree name, the chain-dimension image and the
            // collected corner points.
            var dimsetEntity = new XcEntity(doc);
            dimsetEntity.TreeName = "PA-24006";
            dimsetEntity.ImgSource = ImageSources.ChainDimList;
            dimsetEntity.DimensionSet.AddRange(pointsToDimension);

            stepDims.AddMoveChild(dimsetEntity);

            if (stairs != null)
            {
                stepDims.AddMoveChild(stairs);
            }

            // Switches the live camera to the front view, so the camera state captured next
            // belongs to that view.
            mainVM.ViewManager.ViewFront();

            // Stores the current camera with the ortho zoom widened by a fifth. Example: a zoom of
            // 50 is saved as 60.
            stepDims.SetView(mainVM.Scene.ActiveCamera.OrthoZoom + (mainVM.Scene.ActiveCamera.OrthoZoom / 5), mainVM.Scene.ActiveCamera.IsPerspective,
                            mainVM.Scene.ActiveCamera.Transform, mainVM.Scene.ActiveCamera.Aspect);

            stepDims.IsFirstStepItemSelected = true;

            tree.Items.Add(stepDims);

            var remainingStuff = CreateStep(doc, 0);
            remainingStuff.TreeName = "Step - Install Left Over";

            // The stairs are already in the dimension step and are skipped here so they are not
            // placed in a second step.
            foreach (var item in nonIfcElements)
            {
                if (item == stairs)
                {
                    continue;
                }

                remainingStuff.AddMoveChild(item);
            }

            tree.Items.Add(remainingStuff);
        }

        /// <summary>
        /// Second pour: the non-infill entities are grouped by BuildHelper, and all infill entities
        /// follow in a single "Install Infill" step. This is the opposite split from
        /// BuildDualDeckPour1.
        /// </summary>
        public static void BuildDualDeckPour2(XcDoc doc, eAutoStepsOption option)
        {
            var tree = doc.Trees.Where(t => t.Style == eTreeStyle.NoStyle).FirstOrDefault();
            if (tree == null)
            {
                return;
            }

            List<XcEntity> ifcElements = new List<XcEntity>();
            List<XcEntity> nonIfcElements = new List<XcEntity>();

            foreach (var item in tree.Items)
            {
                if (IsDualDeckInfill(item.IfcObj))
                {
                    ifcElements.Add(item);
                }
                else
                {
                    nonIfcElements.Add(item);
                }
            }

            var steps = BuildHelper(nonIfcElements, doc, option);

            tree.Items.Clear();
            foreach (var step in steps)
            {
                tree.Items.Add(step);
            }

            var stepInfill = CreateStep(doc, 0);
            stepInfill.TreeName = "Step - Install Infill";

            foreach (var ifcElement in ifcElements)
            {
                stepInfill.AddMoveChild(ifcElement);
            }

            tree.Items.Add(stepInfill);
        }


        /// <summary>
        /// Orders truss parts by image source. FilAcross entities are grouped by wall line and
        /// their step order is reversed, FilInRotatedWall entities are grouped as Mark, and the
        /// rest use the caller's option. The three step lists are placed in the tree in that order.
        /// </summary>
        public static void BuildDualDeckTrusses(XcDoc doc, eAutoStepsOption option)
        {
            var tree = doc.Trees.Where(t => t.Style == eTreeStyle.NoStyle).FirstOrDefault();
            if (tree == null)
            {
                return;
            }

            // Copy, so entities can be removed from treeItems while tree.Items is being
            // enumerated.
            var treeItems = new List<XcEntity>(tree.Items);

            var filacross = new List<XcEntity>();
            var filwall = new List<XcEntity>();

            foreach (var item in tree.Items)
            {
                if (item.ImgSource == ImageSources.FilAcross)
                {
                    filacross.Add(item);
                    treeItems.Remove(item);
                }
                else if (item.ImgSource == ImageSources.FilInRotatedWall)
                {
                    filwall.Add(item);
                    treeItems.Remove(item);
                }
            }

            var FilInAcrossList = BuildHelper(filacross, doc, eAutoStepsOption.WallLine);
            // Reverse changes only the order of the steps, so the wall line with the highest X
            // comes first. The items inside each step keep their order.
            FilInAcrossList.Reverse();
            var FilInInWallList = BuildHelper(filwall, doc, eAutoStepsOption.Mark);
            var FilInRestOfTruss = BuildHelper(treeItems, doc, option);

            tree.Items.Clear();

            foreach (var step in FilInAcrossList)
            {
                tree.Items.Add(step);
            }

            foreach (var step in FilInInWallList)
            {
                tree.Items.Add(step);
            }

            foreach (var step in FilInRestOfTruss)
            {
                tree.Items.Add(step);
            }
        }

        /// <summary>
        /// Splits entities into four lists, returned in this fixed order: infill without
        /// directional trusses, other IFC-backed entities, ceiling (horizontal) trusses and wall
        /// (vertical) trusses. Entities without an IFC object are left out of every list. Trusses
        /// that cannot be classified are logged and stay in the infill list.
        /// </summary>
        public static List<List<XcEntity>> GetDualDeckComponents(List<XcEntity> items)
        {
            var infillElements = new List<XcEntity>();
            var otherElements = new List<XcEntity>();

            foreach (var item in items)
            {
                if (item.IfcObj != null)
                {
                    if (IsDualDeckInfill(item.IfcObj))
                    {
                        infillElements.Add(item);
                    }
                    else
                    {
                        otherElements.Add(item);
                    }
                }
            }

            var verticalDutyTrusses = new List<XcEntity>();
            var horizontalDutyTrusses = new List<XcEntity>();

            foreach (var element in infillElements)
            {
                if (XcUtils.IsDualDeckTruss(element))
                {
                    var orientation = DirectionalTruss(element.ObjectType, element.IfcParentName);
                    switch (orientation)
                    {
                        case "Ceiling":
                            horizontalDutyTrusses.Add(element);
                            continue;
                        case "Wall":
                            verticalDutyTrusses.Add(element);
                            continue;
                        default:
                            log.Error("Directional Truss orientation could not be determined.");
                            continue;
                    }
                }
            }

            // Trusses are removed after the loop because infillElements is being enumerated inside
            // it.
            foreach (var truss in verticalDutyTrusses)
            {
                infillElements.Remove(truss);
            }

            foreach (var truss in horizontalDutyTrusses)
            {
                infillElements.Remove(truss);
            }

            return new List<List<XcEntity>>() { infillElements, otherElements, horizontalDutyTrusses, verticalDutyTrusses };
        }

        /// <summary>
        /// Reads fixed positions in a full tree. The children four levels below the first item form
        /// the FilIn system, the child with ObjectType "FilInSubassemblyBarSpacing" gives the
        /// parts, and the first two parts whose description contains "fil bom" are the
        /// bill-of-materials entries. Each of those levels needs at least one child. The result
        /// holds parts, system, the first BOM's children and the second BOM's children, or is an
        /// empty list when fewer than two BOM entries exist, so callers must check Count before
        /// indexing.
        /// </summary>
        public static List<List<XcEntity>> GetDualDeckComponents(XcTree fullTree)
        {
            var filInSystem = new List<XcEntity>(fullTree.Items[0].Children[0].Children[0].Children[0].Children);
            var filInParts = new List<XcEntity>(filInSystem.FirstOrDefault(e => e.ObjectType == "FilInSubassemblyBarSpacing").Children);
            var filBOM = filInParts.FirstOrDefault(e => e.StWDescription.ToLower().Contains("fil bom"));
            // The e != filBOM test picks a second, different entity that matches the same
            // description.
            var splitFilBOM = filInParts.FirstOrDefault(e => e.StWDescription.ToLower().Contains("fil bom") && e != filBOM);

            if (filBOM == null || splitFilBOM == null)
            {
                return new List<List<XcEntity>>();
            }

            var filInBOM = new List<XcEntity>(filBOM.Children);
            var splitFilInBOM = new List<XcEntity>(splitFilBOM.Children);

            return new List<List<XcEntity>>() { filInParts, filInSystem, filInBOM, splitFilInBOM };
        }

        /// <summary>
        /// New step entity with no children, named "Step - n" and with an editable name. Callers
        /// add its children afterwards.
        /// </summary>
        public static XcEntity CreateStep(XcDoc doc, int stepNum)
        {
            XcEntity step = new XcEntity(doc)
            {
                TreeName = "Step - " + stepNum.ToString(),
                IsTreeNameReadOnly = false,
                ImgSource = ImageSources.Xcelerator
            };
            return step;
        }

        /// <summary>
        /// Overload that looks up the concrete entity from the tree's items and passes it on.
        /// </summary>
        public static void NameSteps(XcTree tree, bool onlySelected, Settings.XcSettings settings, XcDoc doc, bool keepExistingNames, string ruleType = "")
        {
            var concreteEntity = XcUtils.GetPAConcreteEntity(tree.Items);

            NameSteps(tree, onlySelected, settings, doc, concreteEntity, keepExistingNames, ruleType);
        }

        /// <summary>
        /// Renames the tree's steps as "Step - n" plus text. n counts every step in tree order,
        /// including skipped ones, so a selected step gets the same number it would get in a full
        /// rename. The text comes from the first matching step rule in settings, or from ruleType
        /// (default "StepNumberOnly") when keepExistingNames is set. Items that are not steps are
        /// passed over and use no number.
        /// </summary>
        public static void NameSteps(XcTree tree, bool onlySelected, Settings.XcSettings settings, XcDoc doc, XcEntity concreteEnt, bool keepExistingNames, string ruleType = "")
        {
            if (concreteEnt == null)
            {
                log.Error("Concrete item on tree was null when NameSteps() was called.");
                return;
            }

            // Product code from the "[XC]" property set. It stays null when the property is
            // missing and is passed to the rule lookup as it is.
            var productCodePropItem = concreteEnt.Properties.Where(p => p.PropertySetName == "[XC]" && p.Name == "ProductCode").FirstOrDefault();
            string productCode = null;

            if (productCodePropItem != null)
            {
                productCode = productCodePropItem.Value;
            }

            var concreteModel = concreteEnt.Geometry as XcModel;
            if (concreteModel == null)
            {
                log.Error("Concrete item geometry was not a model when NameSteps() was called.");
                return;
            }

            // The concrete extents are used by the Orientation and InteriorExterior rules.
            var extents = concreteModel.GetExtents(true);

            int j = 1;
            foreach (var step in tree.Items)
            {
                if (step.IsStep)
                {
                    // Unselected steps keep their name but still advance j.
                    if (onlySelected && !step.IsSelected && !step.IsMultiSelected)
                    {
                        j++;
                    }
                    else
                    {
                        // On dual-deck documents, steps whose name contains "Wall IFC" or "Truss
                        // IFC" keep their text and get only a new number; no rule is applied to
                        // them.
                        if (XcUtils.IsDualDeck(doc) && (step.TreeName.Contains("Wall IFC") || step.TreeName.Contains("Truss IFC")))
                        {
                            string ceiling = "Step - ";
                            ceiling += j.ToString();
                            var stringPart = GetStringPart(step.TreeName);
                            ceiling += " - " + stringPart;
                            step.TreeName = ceiling;

                            j++;
                            continue;
                        }

                        string newName = "Step - ";
                        newName += j.ToString();

                        var stepNamePart = GetStringPart(step.TreeName);
                        string suffix = string.Empty;

                        // Distinct child codes used by the PartName and AllPartNames rules.
                        var itemCodes = GetListOfItems(step);

                        var ruleKey = "";

                        StepRule stepRule = null;

                        // When settings is null or no rule matches, ruleKey stays empty, no case
                        // in the switch applies, and the step is named with the number only, for
                        // example "Step - 4".
                        if (!keepExistingNames)
                        {
                            if (settings != null)
                            {
                                var stepRules = settings.AutoStepsSettings.GetStepRules(step, productCode);

                                if (stepRules.Count > 0)
                                {
                                    stepRule = stepRules[0];
                                    ruleKey = stepRule.SelectedAutoNameOption;

                                    if (stepRule.IncludeSuffix && concreteEnt != null)
                                    {
                                        // GetSuffix builds the suffix from the rule's
                                        // SuffixOption, for example "Top/Bottom", and the leading
                                        // " - " is added here.
                                        suffix = " - " + GetSuffix(step, concreteEnt, stepRule.SuffixOption);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With keepExistingNames the rule lookup is skipped, and the current
                            // text is kept unless ruleType names another format.
                            if (!string.IsNullOrEmpty(ruleType))
                            {
                                ruleKey = ruleType;
                            }
                            else
                            {
                                ruleKey = "StepNumberOnly";
                            }
                        }

                        switch (ruleKey)
                        {
                            case "StepNumberOnly":
                                newName += (" - " + stepNamePart);
                                break;
                            case "PartName":
                                // Example: a step holding codes X1 and X2 becomes "Step - 4 - X1"
                                // plus the suffix. With no IFC-backed children and no suffix, the
                                // existing text is kept.
                                if (itemCodes.Count > 0)
                                {
                                    newName += " - " + itemCodes[0] + suffix;
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(suffix))
                                    {
                                        newName += (" - " + stepNamePart);
                                    }
                                    else
                                    {
                                        newName += suffix;
                                    }
                                }
                                break;
                            case "AllPartNames":
                                if (itemCodes.Count > 0)
                                {
                                    // Codes are joined as " - X1, X2, X3", and the suffix is
                                    // appended once at the end.
                                    for (int i = 0; i < itemCodes.Count; i++)
                                    {
                                        if (i > 0)
                                        {
                                            newName += (", " + itemCodes[i]);
                                        }
                                        else
                                        {
                                            newName += (" - " + itemCodes[i]);
                                        }
                                    }
                                    newName += suffix;
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty(suffix))
                                    {
                                        newName += (" - " + stepNamePart);
                                    }
                                    else
                                    {
                                        newName += suffix;
                                    }
                                }
                                break;
                            case "RequirementDescription":
                                if (step.Children.Count > 0)
                                {
                                    var child = step.Children[0];
                                    if (!string.IsNullOrEmpty(child.StWDescription))
                                    {
                                        newName += ("Step - " + child.StWDescription + " - " + suffix);
                                    }
                                }
                                break;
                            case "RequirementNumber":
                                if (step.Children.Count > 0)
                                {
                                    var child = step.Children[0];
                                    newName += (" - " + child.GetCode());
                                    if (!string.IsNullOrEmpty(child.StWDescription))
                                    {
                                        newName += ("Step - " + child.StWDescription + " - " + suffix);
                                    }
                                }
                                break;
                            // Orientation adds the first child's code, plus "Top" or "Bottom" when
                            // its extents reach the concrete's top or bottom. A concrete child, or
                            // one without model geometry, gives the code alone.
                            case "Orientation":
                                if (step.Children.Count > 0)
                                {
                                    var child = step.Children[0];
                                    string orientation = null;
                                    if (!XcUtils.IsStWConcreteEntity(child) && child.Geometry != null && child.Geometry is XcModel)
                                    {
                                        orientation = TopOrBottom(child.Geometry as XcModel, extents);
                                    }
                                    if (string.IsNullOrEmpty(orientation))
                                    {
                                        newName += ( " - " + child.GetCode());
                                    }
                                    else
                                    {
                                        newName += (" - " + child.GetCode() + " - " + orientation);
                                    }
                                }
                                break;
                            // InteriorExterior compares the first child's centre Z with the
                            // concrete's centre Z: above gives "Exterior", below gives "Interior"
                            // and equal gives the code alone. A first child that is concrete or
                            // has no model geometry adds nothing after the number.
                            case "InteriorExterior":
                                if (step.Children.Count > 0)
                                {
                                    var child = step.Children[0];
                                    string interiorExtents = null;
                                    if(!XcUtils.IsStWConcreteEntity(child) && child.Geometry != null && child.Geometry is XcModel)
                                    {
                                        var center = (child.Geometry as XcModel).GetExtents(true).GetCenterPoint();
                                        var concreteCenter = extents.GetCenterPoint();

                                        if(center.Z > concreteCenter.Z)
                                        {
                                            interiorExtents = "Exterior";
                                        }
                                        if (center.Z < concreteCenter.Z)
                                        {
                                            interiorExtents = "Interior";
                                        }

                                        if (string.IsNullOrEmpty(interiorExtents))
                                        {
                                            newName += (" - " + child.GetCode());
                                        }
                                        else
                                        {
                                            newName += (" - " + child.GetCode() + " - " + interiorExtents);
                                        }
                                    }
                                }
                                break;
                            case "CustomName":
                                // With no rule, which happens when keepExistingNames is combined
                                // with ruleType "CustomName", only the number remains.
                                if (stepRule != null)
                                {
                                    newName += (" - " + stepRule.CustomStepName + suffix);
                                }
                                break;
                        }

                        step.TreeName = newName;
                        j++;
                    }                    
                }
            }
        }

        /// <summary>
        /// Returns the distinct codes of the step's IFC-backed children in the order they are first
        /// seen. Children without an IFC object are ignored.
        /// </summary>
        private static List<string> GetListOfItems(XcEntity step)
        {
            var itemCodes = new List<string>();
            foreach (var item in step.Children)
            {
                if (item.IfcObj != null)
                {
                    var code = item.GetCode();
                    if(!itemCodes.Contains(code))
                    {
                        itemCodes.Add(code);
                    }
                }
            }

            return itemCodes;
        }

        /// <summary>
        /// Returns "Top" when the model's highest Z is within 0.01 of the reference's highest Z,
        /// otherwise "Bottom" when its lowest Z is within 0.01 of the reference's lowest Z,
        /// otherwise null. A model that spans the full height gets "Top".
        /// </summary>
        private static string TopOrBottom(XcModel model, XcExtents extents)
        {
            var modelExtents = model.GetExtents(true);

            if (GeomUtils.FloatEquals(modelExtents.MaxZ, extents.MaxZ, 0.01f))
            {
                return "Top";
            }
            if (GeomUtils.FloatEquals(modelExtents.MinZ, extents.MinZ, 0.01f))
            {
                return "Bottom";
            }
            return null;
        }

        /// <summary>
        /// For names that start with "Step - ", removes the first five characters, then any digits
        /// at the start of what is left, then leading whitespace. Other names come back unchanged.
        /// </summary>
        private static string GetStringPart(string original)
        {
            if (original.StartsWith("Step - "))
            {
                var step = original.Remove(0, 5);
                int charsToRemove = 0;
                for (int i = 0; i < step.Length; ++i)
                {
                    if (!Char.IsDigit(step[i]))
                    {
                        break;
                    }
                    charsToRemove++;
                }
                step = step.Remove(0, charsToRemove);
                step = step.TrimStart();
                return step;
            }
            return original;
        }

        /// <summary>
        /// Walks up the IFC decomposition chain, following only the first Decomposes relation at
        /// each level. Returns true as soon as a relating object's name contains "Dual Deck Primary
        /// Infill", and false when the chain ends. Only the ancestors are tested, not the object
        /// passed in.
        /// </summary>
        private static bool IsDualDeckInfill(DravoVia.IFC.IFC2x3.IfcObject obj)
        {
            var decomposition = obj.Decomposes.FirstOrDefault();

            if (decomposition != null)
            {
                var result = decomposition.RelatingObject as DravoVia.IFC.IFC2x3.IfcObject;

                if (result != null)
                {
                    if (result.Name.ToString().Contains("Dual Deck Primary Infill"))
                    {
                        return true;
                    }

                    return IsDualDeckInfill(result);
                }
            }

            return false;
        }
        
        /// <summary>
        /// Classifies a truss by its parent name b: "Ceiling" for the flipped truss assembly
        /// pattern, "Wall" for the cant-flipped one and "None" otherwise. The patterns contain no
        /// regex metacharacters, so IsMatch works as a plain substring search.
        /// </summary>
        private static string DirectionalTruss(string a, string b)
        {
            Regex check1 = new Regex("Dual Deck Primary Infill::Dual Deck Flipped Truss Assembly");
            Regex check2 = new Regex("Dual Deck Primary Infill::Dual Deck CantFlipped Truss Assembly");

            if(check1.IsMatch(b))
            {
                return "Ceiling";
            }
            
            if (check2.IsMatch(b))
            {
                return "Wall";
            }

            return "None";
        }

        /// <summary>
        /// Reorders steps using the post-processing rule for the concrete entity's code. Each
        /// ordering item claims the matching steps that no earlier item claimed; claimed steps go
        /// first, in ordering-item order, and unclaimed steps follow in their original order.
        /// Example: if item A matches steps 3 and 5 and item B matches step 1, steps 1 to 6 become
        /// 3, 5, 1, 2, 4, 6. Ordering items with a GhostedIndex then link their steps to the steps
        /// of their controller item.
        /// </summary>
        public static void ApplyOrdering(XcTree tree, XcDoc doc, MainWindowViewModel mainVM, XcEntity concrete)
        {
            var concreteEntity = concrete;

            var autoStepsSettings = mainVM.Settings.AutoStepsSettings;

            // Both sides are lowercased. TextMatches is tried with its flag false first and with
            // true only if nothing matched, so a rule found in the first pass takes precedence.
            var exactRule = autoStepsSettings.PostProcessingRules.FirstOrDefault(a => XcUtils.TextMatches(concreteEntity.GetCode().ToLower(), a.ProductCode.ToLower(), false));

            if (exactRule == null)
            {
                exactRule = autoStepsSettings.PostProcessingRules.FirstOrDefault(a => XcUtils.TextMatches(concreteEntity.GetCode().ToLower(), a.ProductCode.ToLower(), true));
            }

            if(exactRule == null)
            {
                return;
            }

            var steps = new List<XcEntity>(tree.Items);

            var resultantSteps = new List<List<XcEntity>>();

            var currentLevelSteps = new List<XcEntity>();

            var itemsAssigned = new Dictionary<Settings.PostProcessingOrderingItem, List<XcEntity>>();

            foreach (var item in exactRule.OrderingAdded)
            {
                string suffix = "";
                // Suffix indexes 1 to 5 map to the listed words, and any other index leaves the
                // suffix empty. The suffix is passed to TextMatches with every identifier.
                switch (item.StepNameSuffixIndex)
                {
                    case 1:
                        suffix = "Wall";
                        break;
                    case 2:
                        suffix = "Grid";
                            break;
                    case 3:
                        suffix = "Ceiling";
                        break;
                    case 4:
                        suffix = "Upper";
                        break;
                    case 5:
                        suffix = "Lower";
                        break;
                }

                var foundSteps = new List<XcEntity>();
                foreach (var step in tree.Items)
                {
                    // Steps claimed by an earlier ordering item are not considered again.
                    if (currentLevelSteps.Contains(step))
                    {
                        continue;
                    }

                    // Identifier type 2 matches against the step's own name text. Types 0, 3 and 1
                    // match against each child's part name, SW configuration or code. Identifier
                    // is a comma-separated list, and each entry is trimmed.
                    if (item.IdentifierTypeIndex == 2)
                    {
                        string stepCheckName = GetStringPart(step.TreeName);
                        foreach (var s in item.Identifier.Split(','))
                        {
                            if (Settings.AutoStepsSettings.TextMatches(stepCheckName, s.Trim(), step.TreeName, suffix))
                            {
                                foundSteps.Add(step);
                                if (item.LimitToOneStep && foundSteps.Count > 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (var child in step.Children)
                        {
                            if (item.IdentifierTypeIndex == 0)
                            {
                                var part = XcUtils.GetEntityPartName(child);
                                foreach (var p in item.Identifier.Split(','))
                                {
                                    if(part != null && Settings.AutoStepsSettings.TextMatches(part, p.Trim(), step.TreeName, suffix))
                                    {
                                        foundSteps.Add(step);
                                        if (item.LimitToOneStep && foundSteps.Count > 0)
                                        {
                                            break;
                                        }
                                    }
                                }
                                // The scan stops at the first child that matched, so the remaining
                                // children of this step are not checked.
                                if(foundSteps.Count > 0)
                                {
                                    break;
                                }
                            }
                            else if(item.IdentifierTypeIndex == 3)
                            {
                                var swConfig = XcUtils.GetEntitySWConfiguration(child);
                                foreach (var p in item.Identifier.Split(','))
                                {
                                    if(swConfig != null && Settings.AutoStepsSettings.TextMatches(swConfig, p.Trim(), step.TreeName, suffix))
                                    {
                                        foundSteps.Add(step);
                                        if (item.LimitToOneStep && foundSteps.Count > 0)
                                        {
                                            break;
                                        }
                                    }
                                }
                                if (foundSteps.Count > 0)
                                {
                                    break;
                                }
                            }
                            else if(item.IdentifierTypeIndex == 1)
                            {
                                var code = child.GetCode();
                                foreach (var p in item.Identifier.Split(','))
                                {
                                    if (Settings.AutoStepsSettings.TextMatches(code, p.Trim(), step.TreeName, suffix))
                                    {
                                        foundSteps.Add(step);
                                        if (item.LimitToOneStep && foundSteps.Count > 0)
                                        {
                                            break;
                                        }
                                    }
                                }
                                if (foundSteps.Count > 0)
                                {
                                    break;
                                }
                            }
                        }                        
                    }
                    // With LimitToOneStep the scan stops at the first matching step, so the item
                    // claims at most one step.
                    if (item.LimitToOneStep && foundSteps.Count > 0)
                    {
                        break;
                    }
                }

                // Every ordering item gets an entry, even an empty one, so the GhostedIndex lookup
                // below always finds its controller's list.
                itemsAssigned.Add(item, foundSteps);
                
                currentLevelSteps.AddRange(foundSteps);

                resultantSteps.Add(foundSteps);
            }

            var newSteps = new List<XcEntity>();

            foreach (var item in resultantSteps)
            {
                foreach (var step in item)
                {
                    newSteps.Add(step);
                    // steps is left holding the unclaimed steps in their original order.
                    steps.Remove(step);
                }
            }

            tree.Items.Clear();
            foreach (var item in newSteps)
            {
                tree.Items.Add(item);
            }
            foreach (var item in steps)
            {
                tree.Items.Add(item);
            }


            // For an ordering item whose GhostedIndex is not -1, the item at that index in
            // OrderingAdded is its controller. Every step this item claimed is linked to every
            // step the controller claimed, except to itself.
            foreach (var kvp in itemsAssigned)
            {
                if(kvp.Key.GhostedIndex != -1)
                {
                    foreach (var item in kvp.Value)
                    {
                        var controller = exactRule.OrderingAdded[kvp.Key.GhostedIndex];

                        foreach (var i in itemsAssigned[controller])
                        {
                            if (i != item)
                            {
                                item.LinkedEntities.Add(i);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overload that finds the concrete entity, and logs and returns when the tree has none.
        /// </summary>
        public static void ApplyOrdering(XcTree tree, XcDoc doc, MainWindowViewModel mainVM)
        {
            var concreteEntity = XcUtils.GetPAConcreteEntity(tree.Items);

            if (concreteEntity == null)
            {
                log.Error("Concrete item on tree was null when ApplyOrdering() was called.");
                return;
            }

            ApplyOrdering(tree, doc, mainVM, concreteEntity);
        }

        /// <summary>
        /// Overload that finds the concrete entity, and logs and returns when the tree has none.
        /// </summary>
        public static void ApplySettings(XcTree tree, XcDoc doc, MainWindowViewModel mainVM, eAutoStepsOption option, bool allSteps)
        {
            var concreteEntity = XcUtils.GetPAConcreteEntity(tree.Items);

            if (concreteEntity == null)
            {
                log.Error("Concrete item on tree was null when ApplySettings() was called.");
                return;
            }

            ApplySettings(tree, doc, mainVM, option, allSteps, concreteEntity);
        }

        /// <summary>
        /// Runs the automatic post-processing of steps for one concrete entity. It combines and
        /// splits steps by rule, renumbers them and applies each step's rule settings and views.
        /// When allSteps is set it also imports storage and shipping presets, adds the configured
        /// extra steps and collapses the tree. Finally it applies the concrete-option settings for
        /// bar splicing and dimension sets, and auto-dimensions the concrete.
        /// </summary>
        public static void ApplySettings(XcTree tree, XcDoc doc, MainWindowViewModel mainVM, eAutoStepsOption option, bool allSteps, XcEntity concrete)
        {
            var concreteEntity = concrete;

            if (concreteEntity == null)
            {
                log.Error("Concrete item on tree was null when ApplySettings() was called.");
                return;
            }

            var concreteProductCode = DocTranslator.GetEntityCode(concreteEntity);

            var autoStepsSettings = mainVM.Settings.AutoStepsSettings;
            // Critical notes are switched off for the combine and split loop and restored right
            // after it, before ApplyRule runs.
            var saveViewSettings = mainVM.ViewManager.CriticalNotesEnabled;
            mainVM.ViewManager.CriticalNotesEnabled = false;

            // Index loop rather than foreach, because steps are combined, inserted and removed
            // during the walk; i is recomputed or adjusted after each such change.
            for (int i = 0; i < tree.Items.Count; ++i)
            {
                var step = tree.Items[i];

                var stepRules = autoStepsSettings.GetStepRules(step, concreteProductCode);

                if (stepRules.Count > 0)
                {
                    var stepRule = stepRules[0];
                    foreach (var item in stepRule.CombineWithList)
                    {
                        // NameType must be the name of an eAutoStepsNameType member, or Enum.Parse
                        // throws.
                        eAutoStepsNameType type = (eAutoStepsNameType)Enum.Parse(typeof(eAutoStepsNameType), item.NameType);

                        var secondSteps = GetSteps(item.Name, type, tree);
                        // A step can match its own combine rule, so it is removed from the
                        // targets.
                        secondSteps.Remove(step);
                        if (secondSteps.Count > 0)
                        {
                            CombineSteps(step, secondSteps, doc);
                            // Combining can remove steps before this one, so its index is looked
                            // up again.
                            i = tree.Items.IndexOf(step);
                        }
                    }

                    // Rules are fetched again because combining changed the step's content. The
                    // switch still uses the first rule from before the combine.
                    stepRules = autoStepsSettings.GetStepRules(step, concreteProductCode);

                    switch (stepRule.NameType)
                    {
                        case nameof(eAutoStepsNameType.ConfigName):
                            // ConfigName rules split the step. One new step per matching rule is
                            // inserted right after it, and each child moves to the first rule
                            // whose name, or one of whose combine-with names, matches its SW
                            // configuration. Children that match no rule stay in the original
                            // step.
                            List<XcEntity> splitSteps = new List<XcEntity>();
                            for (int j = 0; j < stepRules.Count; ++j)
                            {
                                var cs = CreateStep(doc, i + 1);
                                tree.Items.Insert(i + 1, cs);
                                splitSteps.Add(cs);
                                // i advances with each insert, so the outer loop resumes after the
                                // new steps.
                                i++;
                            }

                            // Walks the children backwards, so moving a child out of step.Children
                            // does not shift the indexes still to be visited.
                            for (int j = step.Children.Count - 1; j >= 0; --j)
                            {
                                for (int k = 0; k < stepRules.Count; ++k)
                                {
                                    bool match = false;
                                    string swConfig = XcUtils.GetEntitySWConfiguration(step.Children[j]);
                                    if (XcUtils.TextMatches(swConfig, stepRules[k].Name, true))
                                    {
                                        match = true;
                                    }
                                    foreach (var x in stepRules[k].CombineWithList)
                                    {
                                        if (XcUtils.TextMatches(swConfig, x.Name, true))
                                        {
                                            match = true;
                                        }
                                    }

                                    if (match)
                                    {
                                        splitSteps[k].AddMoveChild(step.Children[j]);
                                        break;
                                    }
                                }
                            }

                            // An emptied step is removed, and i is stepped back so it still points
                            // at the last inserted step.
                            if (step.Children.Count == 0)
                            {
                                tree.Items.Remove(step);
                                --i;
                            }
                            break;
                    }
                }
            }

            mainVM.ViewManager.CriticalNotesEnabled = saveViewSettings;

            // Renumbers from 1 every step whose name starts with "Step - ", in tree order, keeping
            // the text GetStringPart returns. Other items keep their names and use no number.
            int setNum = 1;
            foreach (var step in tree.Items)
            {
                if (step.IsStep && step.TreeName.StartsWith("Step - "))
                {
                    var stepNamePart = GetStringPart(step.TreeName);

                    step.TreeName = "Step - " + setNum.ToString() + " - " + stepNamePart;
                    setNum++;
                }
            }

            // Each step gets its first rule's view, dimension and note settings. This runs after
            // combining and splitting, so rules are matched against the final steps.
            foreach (var step in tree.Items)
            {
                var stepRules = autoStepsSettings.GetStepRules(step, concreteProductCode);

                if (stepRules.Count > 0)
                {
                    var stepRule = stepRules[0];

                    ApplyRule(step, stepRule, tree, mainVM, concreteEntity);
                }
            }

            if (allSteps)
            {
                // The post-processing rule is found with the TextMatches flag set to true only.
                var postProcess = autoStepsSettings.PostProcessingRules.FirstOrDefault(a => XcUtils.TextMatches(concreteEntity.GetCode().ToLower(), a.ProductCode.ToLower(), true));
                if (postProcess != null)
                {
                    if (postProcess.IncludeStorage && postProcess.SelectedStorage != null)
                    {
                        var storageTool = mainVM.Tools[nameof(StorageTool)] as StorageTool;
                        storageTool.PostProcessing = true;
                        storageTool.ImportPresetStorage(postProcess.SelectedStorage);
                        storageTool.PostProcessing = false;
                    }
                    if (postProcess.IncludeShipping && postProcess.SelectedShippingPreset != null)
                    {
                        // A preset with the same name in the current handling settings takes
                        // precedence over the copy stored in the rule.
                        var handlingSettingPreset = mainVM.Settings.HandlingSettings.ShippingPresets.FirstOrDefault(a => a.Name == postProcess.SelectedShippingPreset.Name);

                        if (handlingSettingPreset == null)
                        {
                            handlingSettingPreset = postProcess.SelectedShippingPreset;
                        }

                        var shippingTool = mainVM.Tools[nameof(ShippingTool)] as ShippingTool;
                        shippingTool.ImportPresetShipping(handlingSettingPreset, true);
                    }
                }

                // Insertion point for steps placed at the start. Advancing it keeps several such
                // steps at the top of the tree in their configured order.
                int index1 = 0;

                foreach (var extra in autoStepsSettings.AdditionalSteps)
                {
                    var newStep = new XcEntity(doc);
                    newStep.ImgSource = ImageSources.TempXceleratorImage;
                    newStep.TreeName = "Step - " + extra.StepName;

                    // The new step has no children yet, so ApplyNote stores the note without
                    // filling any <<...>> placeholders.
                    ApplyNote(newStep, extra.Note);

                    // [u] in any case is replaced with Environment.UserName.
                    var nameRegex = new Regex(@"\[u\]", RegexOptions.IgnoreCase);

                    newStep.Note = nameRegex.Replace(newStep.Note, System.Environment.UserName);
                    newStep.Link = extra.NoteLink;

                    newStep.IsNoteCritical = extra.IsCritical;

                    if (extra.StepPositionIndex == 0)
                    {
                        tree.Items.Insert(index1, newStep);
                        ++index1;
                    }
                    else
                    {
                        tree.Items.Add(newStep);
                    }
                }

                // After a full run, every item in the flattened tree is collapsed and deselected.
                foreach (var item in tree.GetFlatTreeItems())
                {
                    item.IsExpanded = false;
                    item.IsSelected = false;
                    item.IsMultiSelected = false;
                }
            }

            // Concrete options are looked up by exact product-code name, then by TextMatches, then
            // by the "Any" entry; the first that is not null is used.
            var mergedOption = autoStepsSettings.ConcreteOptionProductCodes.FirstOrDefault(p => p.Name == concreteProductCode)
                          ?? autoStepsSettings.ConcreteOptionProductCodes.FirstOrDefault(p => XcUtils.TextMatches(concreteProductCode, p.Name, true))
                          ?? autoStepsSettings.ConcreteOptionProductCodes.FirstOrDefault(p => p.Name == "Any");

            if (mergedOption != null)
            {
                if (mergedOption.SpliceBars)
                {
                    SpliceBars(tree, mergedOption.SpliceAxisBars);
                }

                doc.UseOverallExtentsForDimensioning = mergedOption.UseOverallExtentsForDimensioning;

                // One dimension-set entity per configured set is created, named after the set and
                // added under the concrete entity's parent.
                foreach (var dimset in mergedOption.Dimsets)
                {
                    var dimsetEntity = new XcEntity(doc);
                    dimsetEntity.TreeName = dimset.Name;
                    dimsetEntity.ImgSource = ImageSources.Dimension;
                    concreteEntity.Parent.AddMoveChild(dimsetEntity);
                }
            }

            // Auto-dimensioning runs on a full run, and on a partial run only when the concrete
            // entity is selected.
            if (allSteps || doc.SelectedEntities.Contains(concreteEntity))
            {
                AutoDimensionBuilder.AutoDimension(eAutoDimensionType.ConcretePoints, new List<XcEntity> { concreteEntity });
            }

            doc.ShowAll();

        }

        /// <summary>
        /// Copies a rule's step settings onto the step. With IsViewEnabled, ApplyView moves the
        /// live camera and may store it; otherwise any stored view is cleared. A null note leaves
        /// the step's note as it was, while Link and IsNoteCritical are always overwritten.
        /// </summary>
        private static void ApplyRule(XcEntity step, Settings.StepRule rule, XcTree tree, MainWindowViewModel mainVM, XcEntity concrete)
        {
            step.IsFirstStepItemSelected = rule.IsFirstStepItemSelected;
            step.IsDimensionEnabled = rule.IsDimensionEnabled;
            step.DimensionType = rule.DimensionType;

            if (rule.IsViewEnabled)
            {
                ApplyView(step, rule.View, mainVM, concrete);
            }
            else
            {
                step.ClearView();
            }

            if (rule.Note != null)
            {
                ApplyNote(step, rule.Note);
            }

            step.Link = rule.Link;
            step.IsNoteCritical = rule.IsNoteCritical;
        }

        /// <summary>
        /// Fills &lt;&lt;name&gt;&gt; placeholders from the properties of the step's first child
        /// and stores the result. Placeholders with no matching property stay in the text, and so
        /// do all of them when the step has no children.
        /// </summary>
        private static void ApplyNote(XcEntity step, string note)
        {
            var someChild = step.Children.FirstOrDefault();

            if (someChild != null)
            {
                var parameters = GetListOfParameters(note);

                foreach (var p in parameters)
                {
                    var newValue = GetValue(someChild, p);
                    if (newValue != null)
                    {
                        note = note.Replace("<<" + p + ">>", newValue);
                    }
                }
            }

            step.Note = note;
        }

        /// <summary>
        /// Returns the text between each "&lt;&lt;" and the next "&gt;&gt;", left to right,
        /// duplicates included. Example: "A &lt;&lt;L&gt;&gt; B &lt;&lt;W&gt;&gt; &lt;&lt;L" gives
        /// L and W; the last marker has no "&gt;&gt;" and is ignored.
        /// </summary>
        private static List<string> GetListOfParameters(string note)
        {
            List<string> paramList = new List<string>();

            int currentStep = 0;

            while (true)
            {
                currentStep = note.IndexOf("<<", currentStep);
                if (currentStep == -1)
                {
                    return paramList;
                }

                int found = note.IndexOf(">>", currentStep);
                if (found == -1)
                {
                    return paramList;
                }

                var original = note.Substring(currentStep + 2, found - (currentStep + 2));
                paramList.Add(original);

                currentStep = found + 2;
            }
        }

        /// <summary>
        /// Resolves one placeholder against a property of child, matching the name regardless of
        /// case. An optional factor between two "$$" markers multiplies numeric values, and numbers
        /// are rounded to two decimals. Example: "LENGTH $$0.5$$" with LENGTH set to 120 gives
        /// "60". A value that is not a number is returned unchanged, and null means there is no
        /// such property.
        /// </summary>
        private static string GetValue(XcEntity child, string p)
        {
            double factor = 0;
            bool hasFactor = false;
            int factorIndex = p.IndexOf("$$");
            int factorEndIndex = factorIndex >= 0 ? p.IndexOf("$$", factorIndex + 2) : -1;

            if(factorIndex >= 0 && factorEndIndex >= 0)
            {
                var tempP = p.Substring(factorIndex + 2, factorEndIndex - (factorIndex + 2));

                // Removes the factor together with both markers (its length plus four) and leaves
                // only the name to trim; "LENGTH $$0.5$$" becomes "LENGTH ".
                p = p.Remove(factorIndex, (tempP.Length + 4));
                // A factor that does not parse leaves hasFactor false, so the value is used
                // unscaled.
                hasFactor = Double.TryParse(tempP, out factor);
            }

            p = p.Trim();

            var prop = child.Properties.Where(a => a.Name.ToUpper() == p.ToUpper()).FirstOrDefault();

            if(prop != null)
            {
                double theVal = 0;
                if (Double.TryParse(prop.Value, out theVal))
                {
                    if (hasFactor)
                    {
                        return Math.Round((theVal * factor), 2).ToString();
                    }
                    else
                    {
                        return Math.Round(theVal, 2).ToString();
                    }
                }
                else
                {
                    return prop.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Moves the live camera to the named standard view, with Isometric for any other name. It
        /// then builds the step's chain dimensions for that camera and zooms to fit them. The
        /// camera state is stored only when the step has no view data yet, so a step that already
        /// has a view keeps it even though the camera still moves.
        /// </summary>
        private static void ApplyView(XcEntity step, string view, MainWindowViewModel mainVM, XcEntity nextStepItem = null)
        {
            switch (view)
            {
                case "Top":
                    mainVM.ViewManager.ViewTop();
                    break;
                case "Bottom":
                    mainVM.ViewManager.ViewBottom();
                    break;
                case "Left":
                    mainVM.ViewManager.ViewLeft();
                    break;
                case "Right":
                    mainVM.ViewManager.ViewRight();
                    break;
                case "Front":
                    mainVM.ViewManager.ViewFront();
                    break;
                case "Back":
                    mainVM.ViewManager.ViewBack();
                    break;
                case "Isometric":
                    mainVM.ViewManager.ViewIsometric();
                    break;
                default:
                    mainVM.ViewManager.ViewIsometric();
                    break;
            }

            var dir = mainVM.Scene.ActiveCamera.GetViewDirection();
            var up = mainVM.Scene.ActiveCamera.GetViewUpDirection();

            var dimEntities = mainVM.DimensionManager.GetEntitiesToDimension(true, false, step, nextStepItem);

            // DimensionType "Center" selects centre dimensioning; any other value selects the
            // default.
            List<XcChainDimension> dims = DimensionBuilder.Build(dimEntities, step.DimensionType == "Center", mainVM.Scene.ActiveCamera);

            if (dims != null)
            {
                XcExtents extents = new XcExtents();

                foreach (var item in dims)
                {
                    item.Rebuild();
                    extents.AddExtents(item.GetExtents(true));
                }

                mainVM.Scene.ActiveCamera.ZoomToFit(extents);
            }

            if (!step.HasViewData())
            {
                step.SetView(mainVM.Scene.ActiveCamera.OrthoZoom, mainVM.Scene.ActiveCamera.IsPerspective, mainVM.Scene.ActiveCamera.Transform, mainVM.Scene.ActiveCamera.Aspect);
            }
        }

        /// <summary>
        /// Builds a suffix from a "first/second" option such as "Top/Bottom". Children whose model
        /// origin is above the concrete form's centre Z count as first, and all others, equal
        /// height included, count as second. If both are present the result is "Top &amp; Bottom";
        /// a step with no model children gets the second part. The option must contain a '/'
        /// whenever the second part is used.
        /// </summary>
        private static string GetSuffix(XcEntity step, XcEntity pac, string suffix)
        {
            var pacOrigin = DimensionPoints.GetFormExtents(pac).GetCenterPoint();
            var stepOrigins = GetStepOrigins(step);

            var suffixes = suffix.Split('/');

            bool topFound = false;
            bool bottomFound = false;

            foreach (var origin in stepOrigins)
            {
                if (origin.Z > pacOrigin.Z)
                {
                    topFound = true;
                }
                else
                {
                    bottomFound = true;
                }
            }

            if (topFound && bottomFound)
            {
                return suffixes[0] + " & " + suffixes[1];
            }
            else if (topFound)
            {
                return suffixes[0];
            }
            return suffixes[1];
        }

        /// <summary>
        /// Returns the tree's steps whose code, part name or SW configuration, chosen by a, matches
        /// name. Steps with an empty value never match.
        /// </summary>
        private static List<XcEntity> GetSteps(string name, eAutoStepsNameType a, XcTree tree)
        {
            var found = new List<XcEntity>();
            foreach (var item in tree.Items)
            {
                string productCode = null;

                switch (a)
                {
                    case eAutoStepsNameType.ProductCode:
                        productCode = XcUtils.GetStepCode(item);
                        break;
                    case eAutoStepsNameType.PartName:
                        productCode = XcUtils.GetStepPartName(item);
                        break;
                    case eAutoStepsNameType.ConfigName:
                        productCode = XcUtils.GetStepSWConfiguration(item);
                        break;
                }

                if (!string.IsNullOrEmpty(productCode) && XcUtils.TextMatches(productCode, name, true))
                {
                    found.Add(item);
                }
            }

            return found;
        }

        /// <summary>
        /// Origins of the step's children that have model geometry; other children are skipped.
        /// </summary>
        private static List<XcVector3> GetStepOrigins(XcEntity step)
        {
            var origins = new List<XcVector3>();
            foreach (var child in step.Children)
            {
                if (child.Geometry is XcModel model)
                {
                    origins.Add(model.GetOrigin());
                }
            }

            return origins;
        }

        /// <summary>
        /// Combines the steps through CombineStepsCommand so the action can be undone. It selects
        /// the targets plus step, runs the command with step last in the list, records it for undo,
        /// refreshes the step items and clears the selection.
        /// </summary>
        private static void CombineSteps(XcEntity step, List<XcEntity> list, XcDoc doc)
        {
            doc.SelectEntities(list);
            doc.SelectEntity(step, true);

            var cse = new List<XcEntity>();

            cse.AddRange(list);
            cse.Add(step);

            var command = new Commands.CombineStepsCommand(cse, doc);

            command.Execute();
            doc.InsertUndoCommand(command);
            doc.UpdateStepItems();

            doc.DeselectAll();
        }

        /// <summary>
        /// Moves straight bars that continue each other into a single step. For each ordered pair
        /// of distinct SWBarEntity items with model geometry and no bends, the main axis of each
        /// bar is taken from its end points. When the axes agree and the bars lie on the same line
        /// within 0.001, item moves into item2's parent if their ranges along that axis overlap;
        /// for x and y bars, spliceAxisBars joins any such pair without the overlap test. A step
        /// emptied by a move is removed from the tree, and each item moves at most once because the
        /// inner loop breaks after a move.
        /// </summary>
        public static void SpliceBars(XcTree tree, bool spliceAxisBars)
        {
            // ToList takes a snapshot, so moving bars between steps does not disturb these loops.
            var bars = tree.GetFlatTreeItems().Where(x => x.ObjectType == "SWBarEntity").ToList();

            foreach (var item in bars)
            {
                foreach (var item2 in bars)
                {
                    if (item != item2)
                    {
                        if (!(item.Geometry is XcModel) || !(item2.Geometry is XcModel))
                        {
                            continue;
                        }

                        if (DimensionPoints.IsBentBar(item.Geometry as XcModel) || DimensionPoints.IsBentBar(item2.Geometry as XcModel))
                        {
                            continue;
                        }

                        var points1 = GeomUtils.GetCylinderEndPoints(item.Geometry as XcModel);
                        var points2 = GeomUtils.GetCylinderEndPoints(item2.Geometry as XcModel);

                        // Span of the end points on each axis; the largest span gives the bar's
                        // direction.
                        List<double> one = new List<double> { Math.Abs(points1[0].X - points1[1].X), Math.Abs(points1[0].Y - points1[1].Y), Math.Abs(points1[0].Z - points1[1].Z) };
                        List<double> two = new List<double> { Math.Abs(points2[0].X - points2[1].X), Math.Abs(points2[0].Y - points2[1].Y), Math.Abs(points2[0].Z - points2[1].Z)};

                        string orientation1 = "";
                        string orientation2 = "";

                        // Ties go to x, then to y. Example: end points (0,0,0) and (10,0,2) give
                        // spans 10, 0 and 2, so the orientation is "x".
                        if (one[0] == one.Max())
                        {
                            orientation1 = "x";
                        }
                        else if (one[1] == one.Max())
                        {
                            orientation1 = "y";
                        }
                        else if (one[2] == one.Max())
                        {
                            orientation1 = "z";
                        }

                        if (two[0] == two.Max())
                        {
                            orientation2 = "x";
                        }
                        else if (two[1] == two.Max())
                        {
                            orientation2 = "y";
                        }
                        else if (two[2] == two.Max())
                        {
                            orientation2 = "z";
                        }

                        if (orientation1 == orientation2)
                        {
                            var extents1 = item.Geometry.GetExtents(true);
                            var extents2 = item2.Geometry.GetExtents(true);

                            if (orientation1 == "x")
                            {
                                // For x bars the Y and Z origins must agree within 0.001, which
                                // puts both bars on one line parallel to X.
                                if (!GeomUtils.FloatEquals(item.Origin.Y, item2.Origin.Y, 0.001f) || !GeomUtils.FloatEquals(item.Origin.Z, item2.Origin.Z, 0.001f))
                                {
                                    continue;
                                }

                                // With spliceAxisBars, any collinear pair of x bars is joined
                                // without the overlap test.
                                if (spliceAxisBars)
                                {
                                    // When item is the only child of its step, that step is empty
                                    // after the move and is removed from the tree.
                                    if (item.Parent.Children.Count == 1)
                                    {                                        
                                        var parent = item.Parent;

                                        item2.Parent.AddMoveChild(item);
                                        tree.Items.Remove(parent);

                                        break;
                                    }
                                    else
                                    {
                                        item2.Parent.AddMoveChild(item);
                                        break;
                                    }
                                }

                                // Overlap test along X. Example: item at 0 to 10 against item2 at
                                // 8 to 20 takes the else branch, where 10 > 8 holds, so they are
                                // joined; item at 0 to 5 against 8 to 20 fails and the pair is
                                // skipped.
                                if (extents1.MaxX > extents2.MaxX)
                                {
                                    if (!(extents1.MinX < extents2.MaxX))
                                    {
                                        continue;
                                    }
                                    if (item.Parent.Children.Count == 1)
                                    {                                        
                                        var parent = item.Parent;

                                        item2.Parent.AddMoveChild(item);
                                        tree.Items.Remove(parent);

                                        break;
                                    }
                                    else
                                    {
                                        item2.Parent.AddMoveChild(item);
                                        break;
                                    }               
                                }
                                else
                                {
                                    if (!(extents1.MaxX > extents2.MinX))
                                    {
                                        continue;
                                    }
                                    if (item.Parent.Children.Count == 1)
                                    {
                                        var parent = item.Parent;

                                        item2.Parent.AddMoveChild(item);
                                        tree.Items.Remove(parent);

                                        break;
                                    }
                                    else
                                    {
                                        item2.Parent.AddMoveChild(item);
                                        break;
                                    }
                                }
                            }
                            else if (orientation1 == "y")
                            {
                                // For y bars the X and Z origins must agree within 0.001.
                                if (!GeomUtils.FloatEquals(item.Origin.X, item2.Origin.X, 0.001f) || !GeomUtils.FloatEquals(item.Origin.Z, item2.Origin.Z, 0.001f))
                                {
                                    continue;
                                }

                                if (spliceAxisBars)
                                {
                                    if (item.Parent.Children.Count == 1)
                                    {
                                        var parent = item.Parent;

                                        item2.Parent.AddMoveChild(item);
                                        tree.Items.Remove(parent);

                                        break;
                                    }
                                    else
                                    {
                                        item2.Parent.AddMoveChild(item);
                                        break;
                                    }
                                }

                                // Same overlap test as for x bars, along Y.
                                if (extents1.MaxY > extents2.MaxY)
                                {
                                    if (!(extents1.MinY < extents2.MaxY))
                                    {
                                        continue;
                                    }
                                    if (item.Parent.Children.Count == 1)
                                    {
                                        var parent = item.Parent;

                                        item2.Parent.AddMoveChild(item);
                                        tree.Items.Remove(parent);

                                        break;
                                    }
                                    else
                                    {
                                        item2.Parent.AddMoveChild(item);
                                        break;
                                    }
                                }
                                else
                                {
                                    if (!(extents1.MaxY > extents2.MinY))
                                    {
                                        continue;
                                    }
                                    if (item.Parent.Children.Count == 1)
                                    {
                                        var parent = item.Parent;

                                        item2.Parent.AddMoveChild(item);
                                        tree.Items.Remove(parent);

                                        break;
                                    }
                                    else
                                    {
                                        item2.Parent.AddMoveChild(item);
                                        break;
                                    }
                                }
                            }
                            else if (orientation1 == "z")
                            {
                                if (!GeomUtils.FloatEquals(item.Origin.X, item2.Origin.X, 0.001f) || !GeomUtils.FloatEquals(item.Origin.Y, item2.Origin.Y, 0.001f))
                                {
                                    continue;
                                }
                                // Z bars have no spliceAxisBars branch; only pairs whose ranges
                                // overlap along Z are joined.
                                if (extents1.MaxZ > extents2.MaxZ)
                                {
                                    if (!(extents1.MinZ < extents2.MaxZ))
                                    {
                                        continue;
                                    }

                                    if (item.Parent.Children.Count == 1)
                                    {
                                        var parent = item.Parent;

                                        item2.Parent.AddMoveChild(item);
                                        tree.Items.Remove(parent);

                                        break;
                                    }
                                    else
                                    {
                                        item2.Parent.AddMoveChild(item);
                                        break;
                                    }
                                }
                                else
                                {
                                    // Same overlap test as in the x and y cases, written as a
                                    // positive condition.
                                    if (extents1.MaxZ > extents2.MinZ)
                                    {
                                        if (item.Parent.Children.Count == 1)
                                        {
                                            var parent = item.Parent;

                                            item2.Parent.AddMoveChild(item);
                                            tree.Items.Remove(parent);

                                            break;
                                        }
                                        else
                                        {
                                            item2.Parent.AddMoveChild(item);
                                            break;
                                        }
                                    }
                                }
                            }
                            
                        }
                    }
                }
            }
        }
    }
}
