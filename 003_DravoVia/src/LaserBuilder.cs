/*
 * Turns modeled objects under the document's step entities into laser line entities, and then into
 * LPD files. The Build overloads walk the steps and pass each child that has XcModel geometry to
 * CreateLaserEntities, which picks a creator based on the child's icon. Most creators start from
 * CreateLaserEntity and fill an XcLines whose points BuildLPD later reads as consecutive start/end
 * pairs. BuildLPD turns the Group-icon children and child groups of each step into named
 * LaserLayers, and TransformLPD then rotates and moves every point of a finished file in place.
 * The static MainVM supplies progress display, user laser settings, the active document and the
 * geometry layer, so it has to be assigned before any builder runs; failedLaser gathers the names
 * of bearings that produced no laser.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.Laser;
using System.Windows;
using System.Collections.Concurrent;

namespace DravoVia
{
    public static class LaserBuilder
    {

        /// <summary>
        /// Starts out null and is read by nearly every member here: progress and status calls,
        /// laser color and thickness, cross size, plate line length, blockout minimums, the active
        /// document used for notches, and the geometry layer. Any Build, creator or
        /// CreateLaserEntity call made before it is assigned ends in a NullReferenceException.
        /// </summary>
        public static MainWindowViewModel MainVM = null;

        /// <summary>
        /// Receives the name of every bearing for which no upward-facing face was found. Nothing in
        /// this class clears it, so entries pile up across Build calls until a caller empties the
        /// list; FailedLaserMessage turns the list into text.
        /// </summary>
        public static List<string> failedLaser = new List<string>();

        /// <summary>
        /// Builds lasers for an explicit list of steps and keys the result by step. A step that
        /// appears twice in the list has its lasers appended to the same entry a second time
        /// instead of replacing them. Non-step entries still get a key, but with an empty list,
        /// because the single-step overload returns nothing for them.
        /// </summary>
        public static Dictionary<XcEntity, List<XcEntity>> Build(List<XcEntity> steps, XcDoc doc)
        {
            Dictionary<XcEntity, List<XcEntity>> laserUnits = new Dictionary<XcEntity, List<XcEntity>>();

            // Resetting to 0 here matters because the Math.Max below only ever lets the value rise
            // within one run.
            MainVM.Progress = 0;
            MainVM.ProgressVisibility = Visibility.Visible;
            MainVM.SetStatusMessage("Creating model lasers");

            for (int i = 0; i < steps.Count; i++)
            {
                XcEntity step = steps[i];
                if (laserUnits.ContainsKey(step))
                {
                    laserUnits[step].AddRange(Build(step, doc));
                }
                else
                {
                    laserUnits[step] = new List<XcEntity>();
                    laserUnits[step].AddRange(Build(step, doc));
                }

                // This runs after step i is built but uses i, not i + 1. With 4 steps, the
                // reported values are 0, 25, 50 and 75, and the first message reads "Created
                // lasers for 0 of 4 steps". The bar is hidden before it reaches 100.
                MainVM.Progress = Math.Max(MainVM.Progress, ((float)i / (float)steps.Count) * 100f);
                MainVM.SetStatusMessage("Created lasers for " + i.ToString() + " of " + steps.Count.ToString() + " steps");
            }

            // These two lines are reached only when every step was built without throwing; an
            // exception from a creator leaves the bar visible and the status message in place.
            MainVM.ProgressVisibility = Visibility.Collapsed;
            MainVM.ClearStatusMessage();

            return laserUnits;
        }

        /// <summary>
        /// Collects lasers for the direct children of one step. A non-step entity yields an empty
        /// list. Children without geometry, or with geometry that is not an XcModel, are skipped,
        /// and grandchildren are never visited.
        /// </summary>
        public static List<XcEntity> Build(XcEntity stepEnt, XcDoc doc)
        {
            List<XcEntity> laserUnits = new List<XcEntity>();
            if (!stepEnt.IsStep)
            {
                return laserUnits;
            }

            foreach (XcEntity child in stepEnt.Children)
            {
                if (child.Geometry != null)
                {
                    if (child.Geometry is XcModel)
                    {
                        List<XcEntity> childLines = CreateLaserEntities(child, doc);
                        foreach (XcEntity line in childLines)
                        {
                            laserUnits.Add(line);
                        }
                    }
                }
            }

            return laserUnits;

        }

        /// <summary>
        /// Same as the list overload, but it walks the top-level items of the document's active
        /// tree and builds only the items that are steps.
        /// </summary>
        public static Dictionary<XcEntity, List<XcEntity>> Build(XcDoc doc)
        {
            Dictionary<XcEntity, List<XcEntity>> laserUnits = new Dictionary<XcEntity, List<XcEntity>>();

            // The name filter below is switched on only when the active tree holds more than one
            // concrete entity. With zero or one, every step is built whatever its name.
            bool ignorePreliminaryItems = XcUtils.GetConcreteEntities(doc.ActiveTree.Items).Count > 1;

            MainVM.Progress = 0;
            MainVM.ProgressVisibility = Visibility.Visible;
            MainVM.SetStatusMessage("Creating model lasers");

            for (int i = 0; i < doc.ActiveTree.Items.Count; i++)
            {
                XcEntity top_item = doc.ActiveTree.Items[i];
                if (top_item.IsStep)
                {
                    // The test is case-insensitive through ToUpper and matches anywhere in the
                    // name, so a step named "Step 2 - Preliminary" is skipped when filtering is
                    // on. Because of short-circuiting, TreeName is read only while filtering is
                    // on.
                    if (!ignorePreliminaryItems || !top_item.TreeName.ToUpper().Contains("PRELIMINARY"))
                    {
                        if (!ignorePreliminaryItems || !top_item.TreeName.ToUpper().Contains("PROPOSED DRAWING"))
                        {
                            if (laserUnits.ContainsKey(top_item))
                            {
                                laserUnits[top_item].AddRange(Build(top_item, doc));
                            }
                            else
                            {
                                laserUnits[top_item] = new List<XcEntity>();
                                laserUnits[top_item].AddRange(Build(top_item, doc));
                            }
                        }
                    }
                }

                // The progress denominator counts all top items, including non-steps and filtered
                // steps, so the bar also advances for items that produced nothing.
                MainVM.Progress = Math.Max(MainVM.Progress, ((float)i / (float)doc.ActiveTree.Items.Count) * 100f);
                MainVM.SetStatusMessage("Created lasers for " + i.ToString() + " of " + doc.ActiveTree.Items.Count.ToString() + " units");
            }

            MainVM.ProgressVisibility = Visibility.Collapsed;
            MainVM.ClearStatusMessage();


            return laserUnits;
        }

        /// <summary>
        /// Gathers the steps among the active tree's top items; the actual removal happens in the
        /// list overload.
        /// </summary>
        public static void DeleteAutoLasers(XcDoc doc)
        {
            List<XcEntity> steps = new List<XcEntity>();
            foreach (XcEntity top_item in doc.ActiveTree.Items)
            {
                if (top_item.IsStep)
                {
                    steps.Add(top_item);
                }
            }

            DeleteAutoLasers(steps);
        }

        /// <summary>
        /// Removes the direct children of each step that have the Geometry icon and a TreeName
        /// ending in "_line". Matches are collected first and removed afterwards, because removing
        /// from step.Children inside its own foreach would invalidate the enumerator.
        /// </summary>
        public static void DeleteAutoLasers(List<XcEntity> steps)
        {
            foreach (XcEntity step in steps)
            {
                List<XcEntity> items = new List<XcEntity>();
                foreach (XcEntity child in step.Children)
                {
                    if (child.ImgSource == Icons.Geometry && child.TreeName.EndsWith("_line"))
                    {
                        items.Add(child);
                    }
                }

                foreach (XcEntity item in items)
                {
                    item.Parent.Children.Remove(item);
                }
            }
        }

        /// <summary>
        /// Convert a single XcEntity to any laser entities.
        /// </summary>
        public static List<XcEntity> CreateLaserEntities(XcEntity ent, XcDoc doc)
        {
            // Dispatches on ImgSource to a creator for that kind of object. The label is GetCode,
            // falling back to Description when the code is null or empty; most creators turn a
            // label that is still empty into "noname".
            List<XcEntity> laserElements = new List<XcEntity>();
            // Is null when Geometry is not an XcModel. The opening and plate creators cast again
            // from ent themselves, while the other creators receive this value directly.
            XcModel model = ent.Geometry as XcModel;
            string name = ent.GetCode();
            if (string.IsNullOrEmpty(name)) { name = ent.Description; }

            switch (ent.ImgSource)
            {
                case Icons.Opening:
                case Icons.OpeningBlockout:
                    laserElements.Add(CreateOpeningLaserEntity(ent, doc, name));
                    break;
                // All concrete icon variants share one path. Dual-deck entities, as judged by
                // XcUtils.IsDualDeck, get top and bottom boundary rectangles plus notch outlines.
                // The others get form, geometry, reveal and blockout entities, or nothing when
                // their concrete info fails.
                case Icons.ConcreteWall:
                case Icons.ConcreteSlab:
                case Icons.ConcreteColumn:
                case Icons.BlueConcrete:
                case Icons.YellowConcrete:
                case Icons.RedConcrete:
                case Icons.PurpleConcrete:
                case Icons.BlueConcreteBlur:
                case Icons.RedConcreteBlur:
                case Icons.ConcreteSlab15:
                case Icons.ConcreteSlab5:
                case Icons.ConcreteSlabUnknown:
                    if (XcUtils.IsDualDeck(ent))
                    {
                        laserElements.AddRange(CreateDualDeckConcreteLaserEntities(ent, model, doc));
                    }
                    else
                    {
                        laserElements.AddRange(CreateConcreteLaserEntities(ent, model, doc, name));
                    }
                    break;
                case Icons.Plate:
                    laserElements.Add(CreatePlateLaserEntity(ent, doc, name));
                    break;
                case Icons.Rebar:
                    laserElements.Add(CreateRebarLaserEntity(model, doc, name));
                    break;
                case Icons.Stud:
                    laserElements.AddRange(CreateStudLaserEntities(model, doc, name));
                    break;
                // A bridge element whose Name contains uppercase "TRUSS" gets an origin cross plus
                // an L-shaped corner mark. Any other bridge element gets one outline or one
                // direction line, or nothing when its creator returns null.
                case Icons.BridgeElement:
                    if (IsTruss(ent))
                    {
                        laserElements.AddRange(CreateTruss(model, doc));
                    }
                    else
                    {
                        XcEntity laserElement = CreateBridgeElementLaserEntity(model, doc, name);
                        if (laserElement != null)
                        {
                            laserElements.Add(laserElement);
                        }
                    }
                    break;
                case Icons.StiffeningWall:
                    XcEntity stiffeningWallLaser = CreateStiffeningWallLaserEntity(model, doc, name);
                    if (stiffeningWallLaser != null)
                    {
                        laserElements.Add(stiffeningWallLaser);
                    }
                    break;
                // A bearing without an upward face comes back as null and has its name recorded in
                // failedLaser, so it is left out here instead of being added as a null entry.
                case Icons.Bearing:
                    XcEntity bearingLaser = CreateBearingLaserEntities(model, doc, name);
                    if (bearingLaser != null)
                    {
                        laserElements.Add(bearingLaser);
                    }
                    break;
                // The fire stop, drain flange and junction box creators either return an entity or
                // throw, so no null check follows them.
                case Icons.FireStopSystem:
                    laserElements.Add(CreateFireStopLaserEntity(model, doc, name));
                    break;
                case Icons.DrainFlange:
                    laserElements.Add(CreateDrainFlangeLaserEntity(model, doc, name));
                    break;
                case Icons.JunctionBox:
                    laserElements.Add(CreateJunctionBoxLaserEntity(model, doc, name));
                    break;
                default:
                    // Embeds and steel labels produce nothing. Returning early also skips the
                    // tagging loop, which would have had nothing to tag. Every other icon gets a
                    // cross at the model origin, which needs model to be non-null.
                    if (ent.ImgSource == Icons.ComponentEmbed || ent.ImgSource == Icons.SteelLabel)
                    {
                        // lets not draw a laser for these
                        return laserElements;
                    }
                    else
                    {
                        laserElements.Add(CreateOriginLaserEntity(model.GetOrigin(), doc, name));
                    }
                    break;
            }

            foreach (XcEntity laserEntity in laserElements)
            {
                // Stores the source entity's Guid under the "staff" key on each generated laser,
                // linking every laser back to the object it was made from.
                laserEntity.CustomData["staff"] = ent.Guid.ToString();
            }

            return laserElements;
        }

        /// <summary>
        /// Builds the lasers for one ordinary concrete entity, in output order. First comes an
        /// optional support line, drawn when the document holds two or more concrete entities. Then
        /// come a Forms_ and a Geometry_ entity, built from the top form perimeter and the bottom
        /// form faces after removing segments that lie on holes, reveals or blockouts. Next is one
        /// entity per reveal, transverse before longitudinal. Last come the blockout entities. If
        /// ConcreteInfo is null or not TopPass, an empty list is returned and the support line is
        /// dropped too.
        /// </summary>
        private static List<XcEntity> CreateConcreteLaserEntities(XcEntity ent, XcModel model, XcDoc doc, string name)
        {
            List<XcEntity> laserElements = new List<XcEntity>();

            // First check - see if we should draw an EOP line.
            List<XcEntity> concreteEnts = XcUtils.GetConcreteEntities(doc.ActiveTree.Items);
            // PRELIM CHECK
            bool drewEOP = false;

            // The first two concrete entities are compared, and the larger X length minus a fixed
            // offset becomes the x of four points with fixed Y and Z values, read later as two
            // segments. For example, lengths 12.0 and 12.5 give x = 12.5 - 0.10795 = 12.39205.
            if (concreteEnts.Count > 1)
            {
                // Remembered for the choice, further down, of which point set goes on which
                // entity.
                drewEOP = true;

                XcExtents extents = concreteEnts[0].Geometry.GetExtents(true);
                XcExtents extents2 = concreteEnts[1].Geometry.GetExtents(true);

                XcEntity eop_line = CreateLaserEntity("SupportLine", doc);
                XcLines lines = eop_line.Geometry as XcLines;
                float x = extents.LengthX - 0.10795f;
                if (extents.LengthX < extents2.LengthX)
                {
                    // if slab 2 is longer than slab 1, use it's length instead.
                    x = extents2.LengthX - 0.10795f;
                }

                lines.Points.Add(new XcVector3(x, -0.16041282f, 0.061837822f));      // left back
                lines.Points.Add(new XcVector3(x, -0.007844358f, 0.061837822f));     // left front
                lines.Points.Add(new XcVector3(x, 3.6589437f, 0.061837822f));        // right back
                lines.Points.Add(new XcVector3(x, 3.8115122f, 0.061837822f));        // right front
                laserElements.Add(eop_line);
            }

            // Second check - see if concrete entity has insertion directions.  If it doesn't, create some.
            ConcreteInfoPrefs prefs = new ConcreteInfoPrefs();
            // The blockout size thresholds come from the user settings and are passed to
            // ConcreteInfoManager with the entity.
            prefs.MinBlockoutLengthFeet = MainVM.Settings.UserSettings.MinBlockoutLengthFeet;
            prefs.MinBlockoutWidthFeet = MainVM.Settings.UserSettings.MinBlockoutWidthFeet;

            ConcreteInfo c = ConcreteInfoManager.GetConcreteInfo(ent, prefs, null);

            // A fresh empty list is returned here, so the support line already built above is
            // thrown away as well.
            if (c == null || !c.TopPass)
            {
                return new List<XcEntity>();
            }

            // Insertion directions are generated only when the concrete info reports none;
            // existing ones are left as they are.
            if (!c.HasInsertionDirections)
            {
                c.OverrideInsertionDirections(true);
            }

            // split concrete walls to two lasers, forms and lines.
            XcEntity concreteFormLaser = CreateLaserEntity("Forms_", doc);
            XcEntity concreteLaser = CreateLaserEntity("Geometry_", doc);

            XcLines linesForm = concreteFormLaser.Geometry as XcLines;
            XcLines linesLaser = concreteLaser.Geometry as XcLines;

            // These bottom form faces feed the second point set. The first point set comes from
            // the top form perimeter further down.
            List<XcFace> formFaces = c.BotFormFacesMS;
            List<XcVector3> points = new List<XcVector3>();
            List<XcVector3> points2ndLayer = new List<XcVector3>();

            // get the holes (block outs and openings)
            List<XcLine> allConcreteLines = GeomUtils.GetLinesFromPolygons(c.ConcreteHoles);

            // get the top reveals or blockouts
            var revealDict = c.GetRevealDictionary();
            foreach (KeyValuePair<double, List<XcReveal>> row in revealDict)
            {
                // Rows keyed above 8 are skipped here and again when the reveal lasers are built.
                // The same key is the depth that appears in the reveal layer names.
                if (row.Key > 8)
                {
                    continue;
                }

                foreach (XcReveal reveal in row.Value)
                {
                    allConcreteLines.AddRange(reveal.Lines);
                    allConcreteLines.AddRange(reveal.GetGapLines());
                }
            }

            allConcreteLines.AddRange(c.GetBlockoutLinesTop());

            // get the yellow lines (formwork)
            List<XcLine> yellowLines = new List<XcLine>();
            List<XcLine> yellowLines2ndLayer = new List<XcLine>();

            List<XcLines> forms = new List<XcLines>();
            // The top form perimeter is wrapped in a list only because GetLinesFromPolygons takes
            // a list of polylines.
            forms.Add(c.GetTopFormFacesPerimeter(false));
            yellowLines.AddRange(GeomUtils.GetLinesFromPolygons(forms));
            // Every polygon of every bottom form face contributes its edges to the second-layer
            // set.
            foreach (XcFace face in formFaces)
            {
                yellowLines2ndLayer.AddRange(GeomUtils.GetLinesFromPolygons(face.Polygons));
            }


            // compare and remove duplicated lines

            for (int i = 0; i < yellowLines.Count; i++)
            {
                // A form segment is dropped when both of its endpoints, flattened to Z = 0, lie
                // within 0.05 in plan of the same reference segment. For example, a form edge from
                // (0,0) to (2,0) and a hole edge from (-1,0.03) to (3,0.03) give distances of 0.03
                // and 0.03, so the form edge is removed. After RemoveAt, i is stepped back and the
                // inner loop broken, so the element that shifted into slot i is tested next.
                foreach (XcLine xline in allConcreteLines)
                {
                    XcVector3 s = new XcVector3(yellowLines[i].StartPoint.X, yellowLines[i].StartPoint.Y, 0);
                    XcVector3 e = new XcVector3(yellowLines[i].EndPoint.X, yellowLines[i].EndPoint.Y, 0);
                    XcVector3 s1 = new XcVector3(xline.StartPoint.X, xline.StartPoint.Y, 0);
                    XcVector3 e1 = new XcVector3(xline.EndPoint.X, xline.EndPoint.Y, 0);

                    float ds = GeomUtils.GetDistanceToSegment(s1, e1, s);
                    float de = GeomUtils.GetDistanceToSegment(s1, e1, e);

                    if (ds < 0.05f && de < 0.05f)
                    {
                        yellowLines.RemoveAt(i);
                        i--;
                        break;
                    }
                }
            }

            // The same plan-view filtering as above, applied to the bottom form segments.
            for (int i = 0; i < yellowLines2ndLayer.Count; i++)
            {
                foreach (XcLine xline in allConcreteLines)
                {
                    XcVector3 s = new XcVector3(yellowLines2ndLayer[i].StartPoint.X, yellowLines2ndLayer[i].StartPoint.Y, 0);
                    XcVector3 e = new XcVector3(yellowLines2ndLayer[i].EndPoint.X, yellowLines2ndLayer[i].EndPoint.Y, 0);
                    XcVector3 s1 = new XcVector3(xline.StartPoint.X, xline.StartPoint.Y, 0);
                    XcVector3 e1 = new XcVector3(xline.EndPoint.X, xline.EndPoint.Y, 0);

                    float ds = GeomUtils.GetDistanceToSegment(s1, e1, s);
                    float de = GeomUtils.GetDistanceToSegment(s1, e1, e);

                    if (ds < 0.05f && de < 0.05f)
                    {
                        yellowLines2ndLayer.RemoveAt(i);
                        i--;
                        break;
                    }
                }
            }

            // Each remaining segment contributes its start and end points in that order, keeping
            // the pairing that BuildLPD reads back. New vectors are stored, so the transform
            // further down does not touch the source segments.
            foreach (XcLine yellowLine in yellowLines)
            {
                points.Add(new XcVector3(yellowLine.StartPoint.X, yellowLine.StartPoint.Y, yellowLine.StartPoint.Z));
                points.Add(new XcVector3(yellowLine.EndPoint.X, yellowLine.EndPoint.Y, yellowLine.EndPoint.Z));
            }

            foreach(XcLine yellowLine in yellowLines2ndLayer)
            {
                points2ndLayer.Add(new XcVector3(yellowLine.StartPoint.X, yellowLine.StartPoint.Y, yellowLine.StartPoint.Z));
                points2ndLayer.Add(new XcVector3(yellowLine.EndPoint.X, yellowLine.EndPoint.Y, yellowLine.EndPoint.Z));
            }

            // Return reveals are drawn wider than the concrete, so their gap lines are added on top of the guiding yellow lines.
            foreach (List<XcReveal> rows in revealDict.Values)
            {
                foreach (XcReveal reveal in rows)
                {
                    // A gap segment is added only when one of its endpoints matches, by
                    // VectorEquals, a point already collected. Return reveals are matched against
                    // the top form points and all other reveals against the bottom form points.
                    // Adding to the list being enumerated works only because break leaves the loop
                    // before the enumerator advances again; without the break, the next MoveNext
                    // would throw InvalidOperationException.
                    foreach (XcLine line in reveal.GetGapLines())
                    {
                        if (reveal.IsReturn)
                        {
                            foreach (XcVector3 item in points)
                            {
                                if (GeomUtils.VectorEquals(item, line.StartPoint) || GeomUtils.VectorEquals(item, line.EndPoint))
                                {
                                    points.Add(line.StartPoint);
                                    points.Add(line.EndPoint);
                                    break;
                                }
                            }

                            continue;
                        }
                        else
                        {
                            foreach (XcVector3 item in points2ndLayer)
                            {
                                if (GeomUtils.VectorEquals(item, line.StartPoint) || GeomUtils.VectorEquals(item, line.EndPoint))
                                {
                                    points2ndLayer.Add(line.StartPoint);
                                    points2ndLayer.Add(line.EndPoint);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // transform the points to get them in the correct location.
            float z = float.MinValue;
            // Points are moved into place with the first mesh's transform, which needs at least
            // one mesh, while the highest resulting Z is tracked. An empty list leaves z at
            // float.MinValue.
            for (int i = 0; i < points.Count; i++)
            {
                points[i] = XcVector3.TransformPosition(points[i], model.Meshes[0].Transform); ;
                z = Math.Max(points[i].Z, z);
            }

            float z2 = float.MinValue;
            for (int i = 0; i < points2ndLayer.Count; i++)
            {
                points2ndLayer[i] = XcVector3.TransformPosition(points2ndLayer[i], model.Meshes[0].Transform); ;
                z2 = Math.Max(points2ndLayer[i].Z, z2);
            }

            // if we made two slab laser, check for the z location to determine which slab lasers are called.
            if (drewEOP && (z2 > z))
            {
                linesLaser.Points.AddRange(points);
                linesForm.Points.AddRange(points2ndLayer);
            }
            else {
                linesForm.Points.AddRange(points);
                linesLaser.Points.AddRange(points2ndLayer);
            }

            // These go on different layers, so the light show will order them correctly
            laserElements.Add(concreteFormLaser);
            laserElements.Add(concreteLaser);

            // Create laser entities to represet the XcLine in the lighthow.
            // each opening level goes on a different layer.

            List<XcEntity> lasers_Longitudinal = new List<XcEntity>();
            List<XcEntity> lasers_Transverse = new List<XcEntity>();

            // Each reveal with at least one line and a depth above 0 and no more than 8 gets its
            // own entity. For example, a longitudinal reveal keyed 2.5 becomes
            // "Geometry_Opening_Longitudinal_2.5mm". depth.ToString() follows the current culture,
            // so the decimal separator can vary.
            if (c.GetRevealDictionary() != null && c.GetRevealDictionary().Count > 0)
            {
                foreach (var row in c.GetRevealDictionary())
                {
                    if (row.Key > 8)
                    {
                        continue;
                    }

                    double depth = row.Key;
                    foreach (XcReveal r in row.Value)
                    {
                        if (r.Lines.Count > 0 && depth > 0)
                        {
                            string extraMsg = "_Transverse";
                            if (r.IsLongitudinal)
                            {
                                extraMsg = "_Longitudinal";
                            }

                            XcEntity b = CreateLaserEntity("Geometry_Opening" + extraMsg + "_" + depth.ToString() + "mm", doc);
                            XcLines bLines = new XcLines();
                            if ((b) != null)
                            {
                                bLines = b.Geometry as XcLines;
                            }

                            // The reveal's points are transformed by the first mesh's transform,
                            // in place in the list returned by AllPoints, before being added.
                            List<XcVector3> bPoints = r.AllPoints;

                            for (int i = 0; i < bPoints.Count; i++)
                            {
                                bPoints[i] = XcVector3.TransformPosition(bPoints[i], model.Meshes[0].Transform); ;
                            }

                            bLines.Points.AddRange(bPoints);

                            if (r.IsLongitudinal)
                            {
                                lasers_Longitudinal.Add(b);

                            }
                            else
                            {
                                lasers_Transverse.Add(b);
                            }
                        }
                    } // each row
                }
            }

            // This order is important
            laserElements.AddRange(lasers_Transverse);
            laserElements.AddRange(lasers_Longitudinal);


            // get blockouts top
            List<List<XcLines>> separated = c.GetSeparatedBlockoutPolygonsTop();
            if (separated != null && separated.Count > 0)
            {
                // reverse order put thicker blockouts on bottom
                List<XcEntity> temp_layers = new List<XcEntity>();
                // The groups are walked from last to first and the result is reversed afterwards.
                // This puts the groups back in their first-to-last order but reverses the order of
                // entities inside each group. For example, groups [a1,a2] and [b1] give
                // [b1,a1,a2], which is reversed to [a2,a1,b1].
                for (int separatedI = separated.Count-1; separatedI >= 0; separatedI--)
                {
                    if (separated.Count > 1)
                    {
                        foreach (XcLines dlsTopLines in separated[separatedI])
                        {
                            XcEntity b = CreateLaserEntity("Blockouts_" + (separatedI + 1).ToString() + "_Top", doc);

                            XcLines blockout_lines = new XcLines();
                            if ((b) != null)
                            {
                                blockout_lines = b.Geometry as XcLines;
                            }

                            for (int i = 0; i < dlsTopLines.Points.Count; i++)
                            {
                                // The transformed coordinates are written back into the point list
                                // of the XcLines returned by ConcreteInfo, so that object holds
                                // placed coordinates afterwards.
                                dlsTopLines.Points[i] = XcVector3.TransformPosition(dlsTopLines.Points[i], model.Meshes[0].Transform); ;
                            }

                            blockout_lines.Points.AddRange(dlsTopLines.Points);

                            temp_layers.Add(b);
                        }
                    }
                    else
                    {
                        foreach (XcLines dlsTopLines in separated[separatedI])
                        {
                            XcEntity b = CreateLaserEntity("Blockouts_Top", doc);

                            XcLines blockout_lines = new XcLines();
                            if ((b) != null)
                            {
                                blockout_lines = b.Geometry as XcLines;
                            }

                            for (int i = 0; i < dlsTopLines.Points.Count; i++)
                            {
                                dlsTopLines.Points[i] = XcVector3.TransformPosition(dlsTopLines.Points[i], model.Meshes[0].Transform); ;
                            }

                            blockout_lines.Points.AddRange(dlsTopLines.Points);

                            temp_layers.Add(b);
                        }
                    }
                    
                }
                temp_layers.Reverse();
                laserElements.AddRange(temp_layers);
            }

            return laserElements;
        }

        /// <summary>
        /// Works from the concrete entities of the Elevation tree, which must contain at least one.
        /// The chosen entity's extents are drawn as two rectangles, at MaxZ and at MinZ, and each
        /// notch longer than 1.524 is then outlined from that entity's concrete info.
        /// </summary>
        private static List<XcEntity> CreateDualDeckConcreteLaserEntities(XcEntity ent, XcModel model, XcDoc doc)
        {
            List<XcEntity> laserElements = new List<XcEntity>();

            // load the entities
            List<XcEntity> dds_ents = doc.GetTree(eTreeStyle.Elevation).GetFlatTreeItems(true).Where(t => XcUtils.IsConcreteEntity(t)).ToList();
            // The search starts from the first entity and switches to any entity whose extents
            // center lies lower in Z, so the lowest entity is chosen; on a tie the earlier one
            // stays.
            XcEntity dds_top_ent = dds_ents[0];
            if (dds_ents.Count > 1)
            {
                foreach (XcEntity temp_ent in dds_ents)
                {
                    if (temp_ent != dds_top_ent)
                    {
                        if (temp_ent.Geometry.GetExtents(true).GetCenterPoint().Z < dds_top_ent.Geometry.GetExtents(true).GetCenterPoint().Z)
                        {
                            dds_top_ent = temp_ent;
                        }
                    }
                }
            }

            XcExtents extent = dds_top_ent.Geometry.GetExtents(true);

            XcLines lines = new XcLines()
            {
                LineWidthMultiplier = (float)MainVM.Settings.UserSettings.LaserThickness,
                DrawColor = MainVM.Settings.UserSettings.LaserColor
            };
            // The eight points form four segments in pairs: (MinX,MinY)-(MinX,MaxY),
            // (MinX,MaxY)-(MaxX,MaxY), (MaxX,MaxY)-(MaxX,MinY) and (MaxX,MinY)-(MinX,MinY). That
            // is why each corner appears twice.
            lines.Points.Add(new XcVector3(extent.MinX, extent.MinY, extent.MaxZ));
            lines.Points.Add(new XcVector3(extent.MinX, extent.MaxY, extent.MaxZ));
            lines.Points.Add(new XcVector3(extent.MinX, extent.MaxY, extent.MaxZ));
            lines.Points.Add(new XcVector3(extent.MaxX, extent.MaxY, extent.MaxZ));
            lines.Points.Add(new XcVector3(extent.MaxX, extent.MaxY, extent.MaxZ));
            lines.Points.Add(new XcVector3(extent.MaxX, extent.MinY, extent.MaxZ));
            lines.Points.Add(new XcVector3(extent.MaxX, extent.MinY, extent.MaxZ));
            lines.Points.Add(new XcVector3(extent.MinX, extent.MinY, extent.MaxZ));
            XcEntity boundary = new XcEntity(doc);
            boundary.TreeName = "boundary_top_diagonal";
            boundary.ImgSource = Icons.Geometry;
            boundary.Geometry = lines;
            laserElements.Add(boundary);

            // make bot
            lines = new XcLines()
            {
                LineWidthMultiplier = (float)MainVM.Settings.UserSettings.LaserThickness,
                DrawColor = MainVM.Settings.UserSettings.LaserColor
            };
            lines.Points.Clear();
            // The same rectangle is drawn at MinZ for the bottom boundary.
            lines.Points.Add(new XcVector3(extent.MinX, extent.MinY, extent.MinZ));
            lines.Points.Add(new XcVector3(extent.MinX, extent.MaxY, extent.MinZ));
            lines.Points.Add(new XcVector3(extent.MinX, extent.MaxY, extent.MinZ));
            lines.Points.Add(new XcVector3(extent.MaxX, extent.MaxY, extent.MinZ));
            lines.Points.Add(new XcVector3(extent.MaxX, extent.MaxY, extent.MinZ));
            lines.Points.Add(new XcVector3(extent.MaxX, extent.MinY, extent.MinZ));
            lines.Points.Add(new XcVector3(extent.MaxX, extent.MinY, extent.MinZ));
            lines.Points.Add(new XcVector3(extent.MinX, extent.MinY, extent.MinZ));
            boundary = new XcEntity(doc);
            boundary.TreeName = "boundary_bottom_diagonal";
            boundary.ImgSource = Icons.Geometry;
            boundary.Geometry = lines;
            laserElements.Add(boundary);

            ConcreteInfoPrefs prefs = new ConcreteInfoPrefs();
            prefs.MinBlockoutLengthFeet = MainVM.Settings.UserSettings.MinBlockoutLengthFeet;
            prefs.MinBlockoutWidthFeet = MainVM.Settings.UserSettings.MinBlockoutWidthFeet;
            // The notch polylines come from the concrete info of the entity selected above, not
            // from ent.
            ConcreteInfo ci = ConcreteInfoManager.GetConcreteInfo(dds_top_ent, prefs, null);
            List<XcLines> dds_cutouts = ci.GetConcreteNotches();
            XcVector3[] extentPoints = extent.GetPoints();
            // Joins extent points 4→5→6→7→4 into a closed loop of four segments, and each notch
            // endpoint is matched against these segments.
            XcLine line1 = new XcLine(extentPoints[4], extentPoints[5]);
            XcLine line2 = new XcLine(extentPoints[5], extentPoints[6]);
            XcLine line3 = new XcLine(extentPoints[6], extentPoints[7]);
            XcLine line4 = new XcLine(extentPoints[7], extentPoints[4]);
            foreach (XcLines notch in dds_cutouts)
            {
                // Only notches whose extents GetDistance exceeds 1.524 are outlined. Each one gets
                // its own "notch" entity, created on MainVM.ActiveDoc rather than on doc.
                if (notch.GetExtents(false).GetDistance() > 1.524f)
                {
                    XcEntity notchEnt = new XcEntity(MainVM.ActiveDoc);
                    notchEnt.TreeName = "notch";
                    notchEnt.ImgSource = Icons.Geometry;
                    XcLines mNotch = new XcLines()
                    {
                        DrawColor = MainVM.Settings.UserSettings.LaserColor,
                        LineWidthMultiplier = (float)MainVM.Settings.UserSettings.LaserThickness
                    };
                    notchEnt.Geometry = mNotch;
                    laserElements.Add(notchEnt);
                    XcLine startLine = null;
                    XcLine endLine = null;

                    // line1 to line3 are tested in turn for the edge that holds the first notch
                    // point; a point on none of them falls through to line4. The last point is
                    // resolved the same way below.
                    if (GeomUtils.IsPointOnLine(notch.Points[0], line1))
                    {
                        startLine = line1;
                    }
                    else if (GeomUtils.IsPointOnLine(notch.Points[0], line2))
                    {
                        startLine = line2;
                    }
                    else if (GeomUtils.IsPointOnLine(notch.Points[0], line3))
                    {
                        startLine = line3;
                    }
                    else
                    {
                        startLine = line4;
                    }


                    if (GeomUtils.IsPointOnLine(notch.Points.Last(), line1))
                    {
                        endLine = line1;
                    }
                    else if (GeomUtils.IsPointOnLine(notch.Points.Last(), line2))
                    {
                        endLine = line2;
                    }
                    else if (GeomUtils.IsPointOnLine(notch.Points.Last(), line3))
                    {
                        endLine = line3;
                    }
                    else
                    {
                        endLine = line4;
                    }

                    // When both ends lie on one edge, the outline is closed straight back to the
                    // first point. For example, a notch stored as A,B,B,C becomes A,B,B,C,C,A,
                    // ending with the pair C-A.
                    if (startLine == endLine)
                    {
                        // end at the same location
                        mNotch.Points.AddRange(notch.Points);
                        mNotch.Points.Add(notch.Points.Last());
                        mNotch.Points.Add(notch.Points.First());
                    }
                    else
                    {
                        // When the ends lie on different edges, the outline is closed through the
                        // corner where those edges meet. For example, A,B,B,C with corner P
                        // becomes A,B,B,C,C,P,P,A, giving the pairs C-P and P-A.
                        mNotch.Points.AddRange(notch.Points);
                        mNotch.Points.Add(notch.Points.Last());
                        // The corner is the 2D intersection of the two edges with a tolerance of
                        // 0.001. It then takes the Z of the first notch point so that the closing
                        // segments stay at the notch's level.
                        XcVector3 lastpoint = GeomUtils.LineLineIntersection2d(startLine, endLine, 0.001, true).Value;
                        lastpoint.Z = notch.Points[0].Z;
                        mNotch.Points.Add(lastpoint);
                        mNotch.Points.Add(lastpoint);
                        mNotch.Points.Add(notch.Points[0]);
                    }
                }
            }

            return laserElements;
        }

        /// <summary>
        /// Appends the outer polygon of every face that faces within 0.1 of +Z to one entity. It
        /// returns null when ent has no XcModel geometry.
        /// </summary>
        private static XcEntity CreatePlateLaserEntity(XcEntity ent, XcDoc doc, string name)
        {
            XcModel model = ent.Geometry as XcModel;
            if (model == null)
            {
                return null;
            }

            string tempName = "noname";
            if (!string.IsNullOrEmpty(name)) { tempName = name; }
            XcEntity plate_laser = CreateLaserEntity("Plate_" + tempName + "_Top", doc);

            List<XcFace> topFaces = model.GetSimpleFaces(true).Where(a => GeomUtils.VectorEquals(a.GetFacingDirection(false), XcVector3.UnitZ, .1f)).ToList();

            foreach (XcFace face in topFaces)
            {
                XcLines lines = plate_laser.Geometry as XcLines;
                // The null-conditional guards the cast; an entity from CreateLaserEntity carries
                // an XcLines, so the points are added.
                lines?.Points.AddRange(face.Polygons[0].Points);
            }

            return plate_laser;
        }

        /// <summary>
        /// SpeedSteel openings are drawn as the top rectangle of their extents at MaxZ, using the
        /// same segment-pair layout as the dual-deck boundary. Other openings use the outer polygon
        /// of the largest simple face.
        /// </summary>
        private static XcEntity CreateOpeningLaserEntity(XcEntity ent, XcDoc doc, string name)
        {
            XcModel model = ent.Geometry as XcModel;
            if (string.IsNullOrEmpty(name)) { name = "noname"; }
            XcEntity opening_laser = CreateLaserEntity("Opening_" + name + "_Top", doc);
            XcLines lines = opening_laser.Geometry as XcLines;

            if (ent.DocApplication == eDocApplication.SpeedSteel)
            {
                XcExtents ext = model.GetExtents(true);
                lines.Points.Add(new XcVector3(ext.MinX, ext.MinY, ext.MaxZ));
                lines.Points.Add(new XcVector3(ext.MinX, ext.MaxY, ext.MaxZ));
                lines.Points.Add(new XcVector3(ext.MinX, ext.MaxY, ext.MaxZ));
                lines.Points.Add(new XcVector3(ext.MaxX, ext.MaxY, ext.MaxZ));
                lines.Points.Add(new XcVector3(ext.MaxX, ext.MaxY, ext.MaxZ));
                lines.Points.Add(new XcVector3(ext.MaxX, ext.MinY, ext.MaxZ));
                lines.Points.Add(new XcVector3(ext.MaxX, ext.MinY, ext.MaxZ));
                lines.Points.Add(new XcVector3(ext.MinX, ext.MinY, ext.MaxZ));
                return opening_laser;
            }

            XcFace largestTopFace = DimensionPoints.GetLargestFace(model.GetSimpleFaces(true));
            XcLines pat = largestTopFace.Polygons[0];
            lines.Points.AddRange(pat.Points);
            return opening_laser;
        }

        /// <summary>
        /// The bar outline comes from CreateCylinderShape with bar analysis switched on, so corbel
        /// bars and stirrups collapse to a single segment.
        /// </summary>
        private static XcEntity CreateRebarLaserEntity(XcModel model, XcDoc doc, string name)
        {
            string partMark = "noname";
            if (!string.IsNullOrEmpty(name)) { partMark = name; }
            XcEntity rebar_laser = CreateLaserEntity("Rebar_" + partMark + "_Top", doc);
            XcLines lines = rebar_laser.Geometry as XcLines;

            List<XcVector3> barShape = CreateCylinderShape(model, true);
            lines.Points.AddRange(barShape);

            return rebar_laser;
        }

        /// <summary>
        /// Creates one entity per cylinder end face found by GeomUtils.GetCylinderEndFaces, each
        /// from that face's outer polygon and all sharing the same name. A model with no meshes
        /// yields an empty list.
        /// </summary>
        private static List<XcEntity> CreateStudLaserEntities(XcModel model, XcDoc doc, string name)
        {
            List<XcEntity> laserElements = new List<XcEntity>();
            if (model.Meshes.Count < 1)
            {
                return laserElements;
            }

            foreach (XcFace face in GeomUtils.GetCylinderEndFaces(model.GetSimpleFaces(true)))
            {
                string tempName = "noname";
                if (!string.IsNullOrEmpty(name)) { tempName = name; }
                XcEntity stud_laser = CreateLaserEntity("Stud_" + tempName + "_Top", doc);
                XcLines lines = stud_laser.Geometry as XcLines;
                XcLines pat = face.Polygons[0];
                lines.Points.AddRange(pat.Points);
                laserElements.Add(stud_laser);
            }

            return laserElements;
        }

        /// <summary>
        /// Starts from the plate face chosen by DimensionPoints.GetPlateFace and returns null when
        /// there is none. A plate facing ±Z is outlined from the biggest top model face. Any other
        /// plate is placed against a concrete entity: outside that concrete's Z range its top face
        /// outline is used, and inside it a short line is drawn at the concrete top.
        /// </summary>
        private static XcEntity CreateBridgeElementLaserEntity(XcModel model, XcDoc doc, string name)
        {
            String tempName = "noname";
            if (!string.IsNullOrEmpty(name)) { tempName = name; }
            List<XcFace> faces = model.GetSimpleFaces(true);
            XcEntity bridge_laser = CreateLaserEntity("BridgeElement_" + tempName + "_Top", doc);
            XcLines lines = bridge_laser.Geometry as XcLines;
            XcFace plateFace = DimensionPoints.GetPlateFace(faces);
            if (plateFace == null)
            {
                return null;
            }

            XcVector3 direction = plateFace.GetFacingDirection(false);
            if (GeomUtils.VectorEquals(direction, XcVector3.UnitZ) || GeomUtils.VectorEquals(direction, -XcVector3.UnitZ))
            {
                plateFace = LaserUtils.GetTopBiggestModelFace(faces, false);
                XcLines pat = plateFace.Polygons[0];
                lines.Points.AddRange(pat.Points);
            }
            else if (direction != XcVector3.UnitZ && direction != -XcVector3.UnitZ)
            {
                // Without any concrete entity in the active tree there is no reference height, so
                // no laser is made.
                List<XcEntity> concreteEnts = XcUtils.GetConcreteEntities(doc.ActiveTree.Items);
                if (concreteEnts == null || concreteEnts.Count == 0)
                {
                    return null;
                }

                XcModel concreteModel = concreteEnts[0].Geometry as XcModel;
                // With exactly two concrete entities, the one whose center Z is nearer the
                // element's center Z is used. For example, an element at Z 2.0 with concrete
                // centers at 1.0 and 4.0 gives distances of 1.0 and 2.0, so the first is kept.
                // With three or more, the first entity is used.
                if (concreteEnts.Count == 2)
                {
                    XcModel secondModel = concreteEnts[1].Geometry as XcModel;
                    XcVector3 firstCenter = concreteModel.GetExtents(true).GetCenterPoint();
                    XcVector3 secondCenter = secondModel.GetExtents(true).GetCenterPoint();
                    XcVector3 elementCenter = model.GetExtents(true).GetCenterPoint();
                    float firstDistance = Math.Abs(elementCenter.Z - firstCenter.Z);
                    if (Math.Abs(elementCenter.Z - secondCenter.Z) < firstDistance)
                    {
                        concreteModel = secondModel;
                    }
                }

                float topZ = LaserUtils.GetConcreteTop(concreteModel).GetExtents(true).MaxZ;
                float bottomZ = LaserUtils.GetConcreteBottom(concreteModel).GetExtents(true).MinZ;
                XcVector3 center = plateFace.GetExtents(true).GetCenterPoint();
                // A plate center above the concrete top or below its bottom switches to the
                // plate's own top face from the winged-edge faces; null there means no laser.
                if (center.Z > topZ || center.Z < bottomZ)
                {
                    List<WeFace> weFaces = model.GetFaces();
                    plateFace = LaserUtils.GetPlateTopFace(model, weFaces);
                    if (plateFace == null)
                    {
                        return null;
                    }

                    XcLines pat = plateFace.Polygons[0];
                    lines.Points.AddRange(pat.Points);
                }
                else
                {
                    // The line starts at the face center raised to the concrete top and runs
                    // PlateLineLength along the facing direction. For example, center (5,3,1.2),
                    // topZ 2.0, direction (1,0,0) and a length of 0.5 give (5,3,2.0) to
                    // (5.5,3,2.0).
                    center.Z = topZ;
                    lines.Points.Add(center);
                    center += direction * (float)MainVM.Settings.UserSettings.PlateLineLength;
                    center.Z = topZ;
                    lines.Points.Add(center);
                }
            }

            return bridge_laser;
        }

        /// <summary>
        /// Needs the entity returned by XcUtils.GetPAConcreteEntity and returns null without it;
        /// that entity's concrete top supplies the drawing height.
        /// </summary>
        private static XcEntity CreateStiffeningWallLaserEntity(XcModel model, XcDoc doc, string name)
        {
            XcEntity concreteWall = XcUtils.GetPAConcreteEntity(doc.ActiveTree.Items);
            if (concreteWall == (null))
            {
                return null;
            }

            String tempName = "noname";
            if (!string.IsNullOrEmpty(name)) { tempName = name; }
            XcEntity swLaser = CreateLaserEntity("StiffeningWall_" + tempName + "_Top", doc);
            XcLines lines = swLaser.Geometry as XcLines;
            XcModel concreteModel = concreteWall.Geometry as XcModel;

            float metricZ = LaserUtils.GetConcreteTop(concreteModel).GetExtents(true).MaxZ;

            XcExtents extents = model.GetExtents(true);
            XcVector3 carrierCenter = extents.GetCenterPoint();
            XcVector3 origin = model.GetOrigin();

            // The unit direction from the extents center to the model origin decides the shape. A
            // mostly vertical direction, with a Z component beyond ±0.6, gives a cross at the
            // origin. Otherwise a line is drawn.
            XcVector3 diff = new XcVector3(origin.X - carrierCenter.X, origin.Y - carrierCenter.Y, origin.Z - carrierCenter.Z);
            diff.Normalize();

            if (diff.Z > .6f || diff.Z < -.6f)
            {
                float size = (float)MainVM.Settings.UserSettings.LaserCrossSize / 2f;
                lines.Points.Add(new XcVector3(origin.X, origin.Y - size, origin.Z));
                lines.Points.Add(new XcVector3(origin.X, origin.Y + size, origin.Z));
                lines.Points.Add(new XcVector3(origin.X - size, origin.Y, origin.Z));
                lines.Points.Add(new XcVector3(origin.X + size, origin.Y, origin.Z));
                return swLaser;
            }

            // Only Z is flattened, so the plan length is shorter than PlateLineLength when diff
            // has a Z part. For example, diff (0.8,0,0.6) with a length of 1.0 gives a segment
            // reaching 0.8 out in X.
            XcVector3 diffMeasured = origin + diff * (float)MainVM.Settings.UserSettings.PlateLineLength;

            diffMeasured.Z = metricZ;

            lines.Points.Add(new XcVector3(origin.X, origin.Y, metricZ));
            lines.Points.Add(diffMeasured);
            return swLaser;
        }

        /// <summary>
        /// Draws four points forming two segments, one along Y and one along X, each LaserCrossSize
        /// long and centered on startPoint. For example, a size of 0.2 gives arms from Y-0.1 to
        /// Y+0.1 and from X-0.1 to X+0.1.
        /// </summary>
        private static XcEntity CreateOriginLaserEntity(XcVector3 startPoint, XcDoc doc, string name)
        {
            string tempName = "noname";
            if (!string.IsNullOrEmpty(name)) { tempName = name; }
            XcEntity laserEntity = CreateLaserEntity("ComputedAnchorPoint_" + tempName + "_Top", doc);
            XcLines lines = laserEntity.Geometry as XcLines;

            float size = (float)MainVM.Settings.UserSettings.LaserCrossSize / 2f;
            lines.Points.Add(new XcVector3(startPoint.X, startPoint.Y - size, startPoint.Z));
            lines.Points.Add(new XcVector3(startPoint.X, startPoint.Y + size, startPoint.Z));
            lines.Points.Add(new XcVector3(startPoint.X - size, startPoint.Y, startPoint.Z));
            lines.Points.Add(new XcVector3(startPoint.X + size, startPoint.Y, startPoint.Z));
            return laserEntity;
        }

        /// <summary>
        /// Uses the face facing within 0.1 of +Z that has the highest center; on a tie the earlier
        /// face stays. When no face qualifies, the name is recorded in failedLaser and null is
        /// returned.
        /// </summary>
        private static XcEntity CreateBearingLaserEntities(XcModel model, XcDoc doc, string name)
        {
            string tempName = "noname";
            if (!string.IsNullOrEmpty(name)) { tempName = name; }
            XcEntity laserEntity = CreateLaserEntity("Pad_" + tempName + "_Top", doc);
            XcLines lines = laserEntity.Geometry as XcLines;

            List<XcFace> faces = model.GetSimpleFaces(true);
            XcFace topFace = null;
            XcVector3 topFaceTestVector = XcVector3.Zero;
            foreach (XcFace face in faces)
            {
                XcVector3 direction = face.GetFacingDirection(false);
                XcVector3 center = face.GetCenterPoint(true);
                if (GeomUtils.VectorEquals(direction, XcVector3.UnitZ, .1f))
                {
                    if (topFace != (null))
                    {
                        if (topFaceTestVector.Z < center.Z)
                        {
                            topFace = face;
                            topFaceTestVector = center;
                        }
                    }
                    else
                    {
                        topFace = face;
                        topFaceTestVector = center;
                    }
                }
            }

            if (topFace == (null))
            {
                FailedLaserCounter(failedLaser, tempName);
                return (null);
            }

            foreach (XcVector3 point in topFace.Polygons[0].Points)
            {
                lines.Points.Add(point);
            }

            return laserEntity;
        }

        /// <summary>
        /// Takes the face with the highest center Z, whatever direction it faces, and turns its
        /// outer polygon into consecutive segments. For example, P0..P3 become P0-P1, P1-P2 and
        /// P2-P3. The same XcLines object is also added to MainVM's geometry layer, so the layer
        /// and the returned entity share it.
        /// </summary>
        public static XcEntity CreateFireStopLaserEntity(XcModel model, XcDoc doc, string name)
        {
            string tempName = "noname";
            if (!string.IsNullOrEmpty(name)) { tempName = name; }
            List<XcFace> faces = model.GetSimpleFaces(true);
            XcFace reqFace = null;
            foreach (XcFace face in faces)
            {
                if (reqFace == null)
                {
                    reqFace = face;
                }
                else
                {
                    if (face.GetCenterPoint(true).Z > reqFace.GetCenterPoint(true).Z)
                    {
                        reqFace = face;
                    }
                }
            }

            XcEntity e = CreateLaserEntity("FireStop_" + tempName + "_Top", doc);
            XcLines lines = e.Geometry as XcLines;
            for (int i = 1; i < reqFace.Polygons[0].Points.Count; i++)
            {
                XcVector3 p1 = reqFace.Polygons[0].Points[i - 1];
                XcVector3 p2 = reqFace.Polygons[0].Points[i];
                lines.Points.Add(p1);
                lines.Points.Add(p2);
            }
            MainVM.GetGeometryLayer().Geometry.Add(lines);
            return e;

        }

        /// <summary>
        /// Uses the same highest-face and consecutive-segment logic as the fire stop builder, under
        /// a DrainFlange_ name, and also adds its lines to the geometry layer.
        /// </summary>
        public static XcEntity CreateDrainFlangeLaserEntity(XcModel model, XcDoc doc, string name)
        {
            string tempName = "noname";
            if (!string.IsNullOrEmpty(name)) { tempName = name; }
            List<XcFace> faces = model.GetSimpleFaces(true);
            XcFace reqFace = null;
            foreach (XcFace face in faces)
            {
                if (reqFace == null)
                {
                    reqFace = face;
                }
                else
                {
                    if (face.GetCenterPoint(true).Z > reqFace.GetCenterPoint(true).Z)
                    {
                        reqFace = face;
                    }
                }
            }

            XcEntity e = CreateLaserEntity("DrainFlange_" + tempName + "_Top", doc);
            XcLines lines = e.Geometry as XcLines;
            for (int i = 1; i < reqFace.Polygons[0].Points.Count; i++)
            {
                XcVector3 p1 = reqFace.Polygons[0].Points[i - 1];
                XcVector3 p2 = reqFace.Polygons[0].Points[i];
                lines.Points.Add(p1);
                lines.Points.Add(p2);
            }
            MainVM.GetGeometryLayer().Geometry.Add(lines);
            return e;
        }

        /// <summary>
        /// Keeps faces with a perimeter above 0.05 that face +Z or -Z, orders them by the Z of the
        /// first point of their first polygon, and outlines the last, highest one. The name is used
        /// as given, with no prefix and no "noname" fallback.
        /// </summary>
        public static XcEntity CreateJunctionBoxLaserEntity(XcModel model, XcDoc doc, string name)
        {
            XcEntity e = CreateLaserEntity(name, doc);
            List<XcFace> faces = model.GetSimpleFaces(true).Where(a => a.Perimeter > 0.05 && GeomUtils.VectorEqualsOrOpposite(XcVector3.UnitZ, a.GetFacingDirection(false))).ToList();
            faces = faces.OrderBy(a => a.Polygons[0].Points[0].Z).ToList();
            (e.Geometry as XcLines).Points.AddRange(faces.Last().Polygons[0].Points);

            return e;
        }

        /// <summary>
        /// Repeated names are kept, so FailedLaserMessage can report how many times each one
        /// failed.
        /// </summary>
        public static void FailedLaserCounter(List<string> failedLasers, string name)
        {
            failedLasers.Add(name);
        }

        /// <summary>
        /// The single-entry shortcut tests the static failedLaser, while the grouping uses the
        /// failedLasers argument. When they are the same list, one entry returns the bare name.
        /// Otherwise names are counted, so B1, B1, B2 give "Error creating 2 B1" and "Error
        /// creating 1 B2" on separate lines, and an empty list gives an empty string.
        /// </summary>
        public static string FailedLaserMessage(List<string> failedLasers)
        {
            List<string> messages = new List<string>();
            if (failedLaser.Count == 1)
            {
                return string.Join(" and ", failedLasers);
            }
            foreach (var item in failedLasers.GroupBy(a => a).Where(a => a.Count() >= 1).Select(a => new { Name = a.Key, all = a.Count() }).ToList())
            {
                messages.Add("Error creating " + item.all.ToString() + " " + item.Name);
            }
            return string.Join("\n", messages);
        }

        /// <summary>
        /// Straight bars take their points from GeomUtils.GetCylinderEndPoints. Bent bars are
        /// walked through the mesh from one end face, ring of vertices by ring, and each ring's
        /// center is turned into a chain of segments along the bar.
        /// </summary>
        public static List<XcVector3> CreateCylinderShape(XcModel model, bool useBarAnalysis = false)
        {
            List<XcVector3> lines = new List<XcVector3>();
            if (DimensionPoints.IsBentBar(model))
            {
                // Find the two end faces.
                List<WeFace> faces = DimensionPoints.GetBentBarEndWeFaces(model.Meshes[0]);
                // Trims the candidate end faces to two by repeatedly removing a face with the
                // fewest triangles. With fewer than two, the result is empty.
                while (faces.Count > 2)
                {
                    faces.Remove(faces.FirstOrDefault(a => a.Triangles.Count == faces.Min(f => f.Triangles.Count)));
                }

                if (faces.Count < 2)
                {
                    return lines;
                }

                WeFace endFace1 = faces[0];
                List<WeVertex> currentRing = new List<WeVertex>();


                // The first ring is every distinct vertex of the chosen end face's triangles;
                // Contains keeps duplicates out.
                foreach (WeTriangle tri in endFace1.Triangles)
                {
                    if (!currentRing.Contains(tri.Edge1.Vertex1))
                    {
                        currentRing.Add(tri.Edge1.Vertex1);
                    }
                    if (!currentRing.Contains(tri.Edge1.Vertex2))
                    {
                        currentRing.Add(tri.Edge1.Vertex2);
                    }
                    if (!currentRing.Contains(tri.Edge2.Vertex1))
                    {
                        currentRing.Add(tri.Edge2.Vertex1);
                    }
                    if (!currentRing.Contains(tri.Edge2.Vertex2))
                    {
                        currentRing.Add(tri.Edge2.Vertex2);
                    }
                    if (!currentRing.Contains(tri.Edge3.Vertex1))
                    {
                        currentRing.Add(tri.Edge3.Vertex1);
                    }
                    if (!currentRing.Contains(tri.Edge3.Vertex2))
                    {
                        currentRing.Add(tri.Edge3.Vertex2);
                    }
                }

                List<WeVertex> prevRing = null;
                // Each pass records the ring's center twice, after the first mesh's transform, and
                // then steps to the vertices one edge further out. The walk ends when GetNextRing
                // returns null because no new vertices remain.
                while (currentRing != null)
                {
                    XcVector3 p = GetRingCenter(currentRing);
                    p = XcVector3.TransformPosition(p, model.Meshes[0].Transform); ;
                    lines.Add(p);
                    lines.Add(p);
                    List<WeVertex> nextRing = GetNextRing(currentRing, prevRing);
                    prevRing = new List<WeVertex>(currentRing);
                    currentRing = nextRing;
                }

                // Finds the longest and second-longest segments in plan. The longest is removed
                // for the second search and added back at the end, so the contents of allLines are
                // unchanged but its order is not.
                List<XcLine> allLines = GeomUtils.ListVectorToLine(lines);
                XcLine longestline = GeomUtils.FindLongestXYLine(allLines);
                allLines.Remove(longestline);
                XcLine secondlongestline = GeomUtils.FindLongestXYLine(allLines);
                allLines.Add(longestline);

                if (useBarAnalysis)
                {
                    bool corbelBar = LaserUtils.IsCorbelBar(allLines, longestline);
                    bool stirrup = LaserUtils.IsStirrup(model, longestline);
                    if (corbelBar || stirrup)
                    {
                        lines.Clear();
                        // The longest segment is chosen when it starts at or above the
                        // second-longest, when the bar is a corbel bar, or when the second-longest
                        // has a LengthSquared under 0.00258. Otherwise the second-longest is
                        // chosen. The single | evaluates both sides but acts as a plain OR here.
                        if (longestline.StartPoint.Z >= secondlongestline.StartPoint.Z | corbelBar || secondlongestline.LengthSquared < 0.00258f)
                        {
                            lines.Add(longestline.StartPoint);
                            lines.Add(longestline.EndPoint);
                            return lines;
                        }
                        else
                        {
                            lines.Add(secondlongestline.StartPoint);
                            lines.Add(secondlongestline.EndPoint);
                            return lines;
                        }
                    }
                }

                // Trims the doubled centers at both ends so that consecutive points pair up. For
                // example, three rings give c0,c0,c1,c1,c2,c2, which becomes c0,c1,c1,c2, that is,
                // the segments c0-c1 and c1-c2.
                while (lines[0] == lines[1])
                {
                    lines.RemoveAt(0);
                }
                while (lines[lines.Count - 1] == lines[lines.Count - 2])
                {
                    lines.RemoveAt(lines.Count - 1);
                }

            }
            else
            {
                lines.AddRange(GeomUtils.GetCylinderEndPoints(model));
            }

            return lines;
        }

        /// <summary>
        /// Returns the vertices one edge away from the ring that are not in the ring, not in the
        /// previous ring and not already picked. It returns null when there are none. Without a
        /// previous ring, it defers to the one-argument overload.
        /// </summary>
        public static List<WeVertex> GetNextRing(List<WeVertex> ring, List<WeVertex> prevRing)
        {
            List<WeVertex> nextRing = new List<WeVertex>();
            if (prevRing == null)
            {
                return GetNextRing(ring);
            }
            else
            {
                foreach (WeVertex currentVertex in ring)
                {
                    foreach (WeEdge edge in currentVertex.Edges)
                    {
                        if (!ring.Contains(GetOtherVertex(currentVertex, edge)) && !prevRing.Contains(GetOtherVertex(currentVertex, edge)) && !nextRing.Contains(GetOtherVertex(currentVertex, edge)))
                        {
                            nextRing.Add(GetOtherVertex(currentVertex, edge));
                        }
                    }
                }
            }

            if (nextRing.Count == 0)
            {
                return null;
            }
            return nextRing;
        }

        /// <summary>
        /// Used for the first step of the walk, when no previous ring exists, so only the current
        /// ring and the picks so far are excluded.
        /// </summary>
        public static List<WeVertex> GetNextRing(List<WeVertex> ring)
        {
            List<WeVertex> nextRing = new List<WeVertex>();

            foreach (WeVertex currentVertex in ring)
            {
                foreach (WeEdge edge in currentVertex.Edges)
                {
                    if (!ring.Contains(GetOtherVertex(currentVertex, edge)) && !nextRing.Contains(GetOtherVertex(currentVertex, edge)))
                    {
                        nextRing.Add(GetOtherVertex(currentVertex, edge));
                    }
                }
            }

            if (nextRing.Count == 0)
            {
                return null;
            }

            return nextRing;
        }

        /// <summary>
        /// Looks at the sharp edges of the ring's first vertex that lead out of the ring. It
        /// returns the unit direction of the first one not opposite currentDirection, or zero when
        /// none qualifies.
        /// </summary>
        private static XcVector3 GetNextDirection(List<WeVertex> ring, XcVector3 currentDirection)
        {
            WeVertex currentVertex = ring[0];

            foreach (WeEdge edge in currentVertex.Edges)
            {
                if (edge.IsSharp())
                {
                    WeVertex otherVert = GetOtherVertex(currentVertex, edge);

                    if (!ring.Contains(otherVert))
                    {
                        XcVector3 d = otherVert.GetVector() - currentVertex.GetVector();
                        d.Normalize();

                        if (!GeomUtils.VectorIsOpposite(d, currentDirection))
                        {
                            return d;
                        }
                    }
                }
            }

            return XcVector3.Zero;
        }

        /// <summary>
        /// Returns Vertex1 unless it is vert, and Vertex2 otherwise. A vertex that is on neither
        /// end of the edge therefore gets Vertex1.
        /// </summary>
        public static WeVertex GetOtherVertex(WeVertex vert, WeEdge edge)
        {
            if (edge.Vertex1 != vert)
            {
                return edge.Vertex1;
            }
            return edge.Vertex2;
        }

        /// <summary>
        /// Returns the center of the axis-aligned box around the ring, not the mean of its
        /// vertices. For example, vertices at x 0, 0, 0 and 3 give 1.5, whereas their mean is 0.75.
        /// </summary>
        public static XcVector3 GetRingCenter(List<WeVertex> ring)
        {
            XcExtents extents = new XcExtents();
            foreach (WeVertex currentVertex in ring)
            {
                extents.AddPoint(currentVertex.GetVector());
            }
            return extents.GetCenterPoint();
        }

        /// <summary>
        /// Each entity made here carries the Geometry icon, an editable name and an empty XcLines
        /// in the user's laser color and thickness. The creators append points to that XcLines, and
        /// BuildLPD reads them as consecutive start/end pairs.
        /// </summary>
        public static XcEntity CreateLaserEntity(string name, XcDoc doc)
        {
            XcEntity laserEntity = new XcEntity(doc)
            {
                TreeName = name,
                ImgSource = Icons.Geometry,
                IsTreeNameReadOnly = false
            };
            XcLines lines = new XcLines
            {
                DrawColor = MainVM.Settings.UserSettings.LaserColor,
                LineWidthMultiplier = (float)MainVM.Settings.UserSettings.LaserThickness
            };
            laserEntity.Geometry = lines;
            return laserEntity;
        }

        /// <summary>
        /// Makes two passes over the children of each step. First, each direct child with the Group
        /// icon becomes "Layer N", with N counting from 1 across all steps. Second, each child
        /// group with the Group icon becomes a combined layer. CreateLaserLayer writes the
        /// LaserLayer that GetGroupLaserLayerName later reads, so the first pass has to come first
        /// for members that are also direct children.
        /// </summary>
        public static LPDFile BuildLPD(XcDoc doc)
        {
            LPDFile lpd = new LPDFile();

            int count = 1;
            foreach (XcEntity step in doc.ActiveTree.Items)
            {
                if (step.IsStep)
                {
                    foreach (XcEntity item in step.Children)
                    {
                        if (item.ImgSource == Icons.Group)
                        {
                            string layerName = "Layer " + count.ToString();
                            count++;
                            LaserLayer layer = CreateLaserLayer(item, layerName);
                            lpd.Layers.Add(layer);
                        }
                    }

                    foreach (XcEntityGroup g in step.GetChildGroups())
                    {
                        if (g.ImgSource == Icons.Group)
                        {
                            string layerName = GetGroupLaserLayerName(g);
                            LaserLayer layer = CreateGroupLaserLayer(g, layerName);
                            lpd.Layers.Add(layer);
                        }
                    }
                }
            }

            return lpd;
        }

        /// <summary>
        /// Puts the XcLines of every group into one layer named "Layer 1" with a single group.
        /// Unlike the document overload, points are passed through each XcLines' own Transform. The
        /// pair loop drops a trailing unpaired point: five points give the pairs 0-1 and 2-3.
        /// </summary>
        public static LPDFile BuildLPD(List<XcEntityGroup> groups)
        {
            LPDFile lpd = new LPDFile();

            LaserLayer layer = new LaserLayer();
            layer.Name = "Layer 1";
            LaserGroup laserGroup = new LaserGroup(layer);
            laserGroup.Name = layer.Name;

            foreach (var g in groups)
            {
                foreach (var item in g.Entities)
                {
                    if (item.Geometry != null)
                    {
                        XcLines lines = item.Geometry as XcLines;
                        if (lines != null)
                        {
                            for (int i = 1; i < lines.Points.Count; i += 2)
                            {
                                XcVector3 p1 = (lines.Points[i - 1]);
                                XcVector3 p2 = (lines.Points[i]);

                                p1 = XcVector3.TransformPosition(p1, lines.Transform);
                                p2 = XcVector3.TransformPosition(p2, lines.Transform);

                                LaserEntity laserEntity = new LaserEntity(laserGroup);
                                laserEntity.Name = "Line";
                                LaserPoint point1 = new LaserPoint(p1.X, p1.Y, p1.Z);
                                LaserPoint point2 = new LaserPoint(p2.X, p2.Y, p2.Z);

                                laserEntity.Points.Add(point1);
                                laserEntity.Points.Add(point2);
                            }
                        }
                    }
                }
            }

            lpd.Layers.Add(layer);

            return lpd;
        }

        /// <summary>
        /// Joins the text after the first space of each member's LaserLayer. For example, "Layer 2"
        /// and "Layer 5" give "Layer2 and 5 together". A name without a space is used whole, and an
        /// empty group gives "Layer together".
        /// </summary>
        public static string GetGroupLaserLayerName(XcEntityGroup group)
        {
            string layerName = "Layer";
            foreach (var item in group.Entities)
            {
                int index = item.LaserLayer.IndexOf(' ');
                string newText = item.LaserLayer.Substring(index + 1);
                if (layerName.EndsWith("er"))
                {
                    layerName += newText;
                }
                else
                {
                    layerName += " and " + newText;
                }
            }

            layerName += " together";

            return layerName;
        }

        /// <summary>
        /// Writes layerName onto the entity, then turns its XcLines points, taken as stored and
        /// untransformed, into pairwise "Line" entities. An entity without XcLines geometry gives
        /// an empty layer.
        /// </summary>
        public static LaserLayer CreateLaserLayer(XcEntity ent, string layerName)
        {
            LaserLayer layer = new LaserLayer();
            layer.Name = layerName;
            LaserGroup laserGroup = new LaserGroup(layer);
            laserGroup.Name = layerName;
            ent.LaserLayer = layerName;
            XcLines lines = ent.Geometry as XcLines;
            if (lines != null)
            {
                for (int i = 1; i < lines.Points.Count; i += 2)
                {
                    XcVector3 p1 = (lines.Points[i - 1]);
                    XcVector3 p2 = (lines.Points[i]);
                    LaserEntity laserEntity = new LaserEntity(laserGroup);
                    laserEntity.Name = "Line";
                    LaserPoint point1 = new LaserPoint(p1.X, p1.Y, p1.Z);
                    LaserPoint point2 = new LaserPoint(p2.X, p2.Y, p2.Z);

                    laserEntity.Points.Add(point1);
                    laserEntity.Points.Add(point2);
                }
            }
            return layer;
        }

        /// <summary>
        /// Merges the members of a group into one layer of "GroupLine" entities. Unlike
        /// CreateLaserLayer, it leaves the members' LaserLayer untouched.
        /// </summary>
        private static LaserLayer CreateGroupLaserLayer(XcEntityGroup group, string layerName)
        {
            LaserLayer layer = new LaserLayer();
            layer.Name = layerName;
            LaserGroup laserGroup = new LaserGroup(layer);
            laserGroup.Name = layerName;
            foreach (XcEntity ent in group.Entities)
            {
                XcLines lines = ent.Geometry as XcLines;
                if (lines != null)
                {
                    for (int i = 1; i < lines.Points.Count; i += 2)
                    {
                        XcVector3 p1 = (lines.Points[i - 1]);
                        XcVector3 p2 = (lines.Points[i]);
                        LaserEntity laserEntity = new LaserEntity(laserGroup);
                        laserEntity.Name = "GroupLine";
                        LaserPoint point1 = new LaserPoint(p1.X, p1.Y, p1.Z);
                        LaserPoint point2 = new LaserPoint(p2.X, p2.Y, p2.Z);

                        laserEntity.Points.Add(point1);
                        laserEntity.Points.Add(point2);
                    }
                }
            }
            return layer;
        }

        /// <summary>
        /// Rotates every point about the Z axis by rot, with the axis negated, and moves it by (x,
        /// y, z). Writing the offsets into M41 to M43 of the same matrix lets one TransformPosition
        /// call apply both. With rot at 0, only the move applies. The points are edited in place.
        /// </summary>
        public static void TransformLPD(LPDFile lpd, float x, float y, float z, float rot)
        {
            XcMatrix4D matrix = XcMatrix4D.Identity;

            if (rot != 0)
            {
                matrix = XcMatrix4D.CreateFromAxisAngle(-XcVector3D.UnitZ, rot);
            }

            // no CreateMatrix setters because it messes up the calculations.
            matrix.M41 = x;
            matrix.M42 = y;
            matrix.M43 = z;

            foreach (var layer in lpd.Layers)
            {
                foreach (var group in layer.Children)
                {
                    foreach (var line in group.Children)
                    {
                        foreach (var point in line.Points)
                        {
                            XcVector3D v = new XcVector3D(point.X, point.Y, point.Z);
                            v = XcVector3D.TransformPosition(v, matrix);
                            point.X = v.X;
                            point.Y = v.Y;
                            point.Z = v.Z;
                        }
                    }
                }
            }
        }

        static bool IsTruss(XcEntity ent)
        {
            // Contains is case-sensitive and reads Name, not TreeName.
            if (ent.Name.Contains("TRUSS")) { return true; }
            return false;
        }

        /// <summary>
        /// Returns exactly two entities: an origin cross under the mesh whose largest face has the
        /// biggest area, and an L-shaped mark at one corner of that mesh's top outline.
        /// </summary>
        private static XcEntity[] CreateTruss(XcModel model, XcDoc doc)
        {
            XcEntity[] elements = new XcEntity[2];

            XcMesh largeBox = null;
            float lagreArea = float.MinValue;
            foreach (XcMesh mesh in model.Meshes)
            {
                XcFace face = DimensionPoints.GetLargestFace(mesh.SimpleFaces);
                if (face.Area > lagreArea)
                {
                    largeBox = mesh;
                    lagreArea = face.Area;
                }
            }
            // The cross sits at the chosen mesh's origin X and Y, at the lowest Z of its extents.
            XcVector3 marker = new XcVector3(largeBox.Origin.X, largeBox.Origin.Y, largeBox.GetExtents(true).MinZ);
            elements[0] = CreateOriginLaserEntity(marker, doc, "Truss");


            List<XcFace> largeFaces = new List<XcFace>();
            List<XcFace> faces = new List<XcFace>(largeBox.SimpleFaces);

            // Each face applies its own transform and then resets it to identity, so these face
            // objects end up holding transformed coordinates.
            foreach (XcFace face in faces)
            {
                face.TransformBy(face.Transform);
                face.Transform = XcMatrix.Identity;
            }

            // Takes the three highest faces toward +Z, removing each one before the next search,
            // and keeps the largest of the three.
            largeFaces.Add(DimensionPoints.GetHighestFace(faces, XcVector3.UnitZ));
            faces.Remove(largeFaces[0]);
            largeFaces.Add(DimensionPoints.GetHighestFace(faces, XcVector3.UnitZ));
            faces.Remove(largeFaces[1]);
            largeFaces.Add(DimensionPoints.GetHighestFace(faces, XcVector3.UnitZ));

            XcFace lookupFace = DimensionPoints.GetLargestFace(largeFaces);

            // Takes the longest edge of the outline, then the longest line left after that edge's
            // two endpoints are removed from a copy. The branches below find the endpoint the two
            // lines share and aim both unit vectors away from it; the last branch covers the
            // remaining case.
            XcLine longLine = DimensionPoints.GetLongestLine(lookupFace.Polygons[0]);
            XcLines clone = lookupFace.Polygons[0].Clone();
            clone.Points.Remove(longLine.StartPoint);
            clone.Points.Remove(longLine.EndPoint);
            XcLine lookup_line = DimensionPoints.GetLongestLine(clone);

            XcVector3 longUnitVector;
            XcVector3 shortUnitVector;
            XcVector3 anchorPoint;

            if (GeomUtils.VectorEquals(longLine.StartPoint, lookup_line.StartPoint))
            {
                longUnitVector = (longLine.EndPoint - longLine.StartPoint);
                longUnitVector.Normalize();
                shortUnitVector = (lookup_line.EndPoint - longLine.StartPoint);
                shortUnitVector.Normalize();
                anchorPoint = longLine.StartPoint;
            }
            else if (GeomUtils.VectorEquals(longLine.StartPoint, lookup_line.EndPoint))
            {
                longUnitVector = longLine.EndPoint - longLine.StartPoint;
                longUnitVector.Normalize();
                shortUnitVector = (lookup_line.StartPoint - longLine.StartPoint);
                shortUnitVector.Normalize();
                anchorPoint = longLine.StartPoint;
            }
            else if (GeomUtils.VectorEquals(longLine.EndPoint, lookup_line.StartPoint))
            {
                longUnitVector = (longLine.StartPoint - longLine.EndPoint);
                longUnitVector.Normalize();
                shortUnitVector = (lookup_line.EndPoint - longLine.EndPoint);
                shortUnitVector.Normalize();
                anchorPoint = longLine.EndPoint;
            }
            else
            {
                longUnitVector = (longLine.StartPoint - longLine.EndPoint);
                longUnitVector.Normalize();
                shortUnitVector = (lookup_line.StartPoint - longLine.EndPoint);
                shortUnitVector.Normalize();
                anchorPoint = longLine.EndPoint;
            }

            XcLines T_lines = new XcLines();
            // The four points form two segments, from corner+long*0.0508 to the corner and from
            // the corner to corner+short*0.0508. For example, corner (0,0,1) with long (1,0,0) and
            // short (0,1,0) gives (0.0508,0,1)-(0,0,1) and (0,0,1)-(0,0.0508,1).
            T_lines.Points.Add(anchorPoint + longUnitVector * 0.0508f);
            T_lines.Points.Add(anchorPoint);
            T_lines.Points.Add(anchorPoint);
            T_lines.Points.Add(anchorPoint + shortUnitVector * 0.0508f);
            XcEntity e = CreateLaserEntity("Truss_Lines", doc);
            // This replaces the XcLines made by CreateLaserEntity, so the color and thickness are
            // set again on the new one.
            e.Geometry = T_lines;
            T_lines.DrawColor = MainVM.Settings.UserSettings.LaserColor;
            T_lines.LineWidthMultiplier = (float)MainVM.Settings.UserSettings.LaserThickness;

            elements[1] = e;

            return elements;
        }

    }

}
