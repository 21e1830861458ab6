/*
 * Builds and edits rectangular callouts, each a closed outline polyline plus a text annotation
 * with a leader, grouped under the tag "callout". When nothing is selected, CalloutTool starts a
 * shape jig. Otherwise it calls CalloutBuilder.CreateCallout with no profile, so the outline is
 * framed around the selection. The jig's end handler turns the drawn rectangle into a profile and
 * calls the same builder. When the selected entity already holds a callout group, the builder
 * instead reopens the dialog to edit its text, dashing and weight in place, then returns null, so
 * no new entity is made. New groups go to the callout layer and under a "Callouts" node in the
 * annotation tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public static class CalloutBuilder
    {
        /// <summary>
        /// Returns a new group only when the creation dialog is accepted; every other path,
        /// including the edit branch, returns null.
        /// </summary>
        public static XcGeometryGroup CreateCallout(XcPolyLine profile, MainWindowViewModel mainVM)
        {
            if (mainVM.ActiveDoc.SelectedEntity?.Geometry?.Tag == "callout")
            {
                // The edit branch needs both an annotation and a polyline inside the selected
                // group; if either is absent, nothing is changed.
                var annotationGeom = (mainVM.ActiveDoc.SelectedEntity.Geometry as XcGeometryGroup)?.Geometry.FirstOrDefault(a => a is XcAnnotation) as XcAnnotation;
                var profileGeom = (mainVM.ActiveDoc.SelectedEntity.Geometry as XcGeometryGroup)?.Geometry.FirstOrDefault(a => a is XcPolyLine) as XcPolyLine;

                if (annotationGeom == null || profileGeom == null)
                {
                    return null;
                }

                var window = new CalloutCreationWindow(annotationGeom.TopText, mainVM);
                window.dashBox.IsChecked = profileGeom.IsDashed;

                // Widths 1, 2, 4 and 6 select list entries 0 to 3; any other width selects entry
                // 0.
                switch (profileGeom.LineWidthMultiplier)
                {
                    case 1:
                        window.lineWeightBox.SelectedIndex = 0;
                        break;
                    case 2:
                        window.lineWeightBox.SelectedIndex = 1;
                        break;
                    case 4:
                        window.lineWeightBox.SelectedIndex = 2;
                        break;
                    case 6:
                        window.lineWeightBox.SelectedIndex = 3;
                        break;
                    default:
                        window.lineWeightBox.SelectedIndex = 0;
                        break;
                }

                bool? dialogResult = window.ShowDialog();
                if (dialogResult == true)
                {
                    annotationGeom.TopText = window.Result;
                    profileGeom.IsDashed = window.DashedBox;
                    // The reverse mapping sets both the outline width and the leader thickness, so
                    // index 2 gives 4 for each; an index outside 0 to 3 leaves both unchanged.
                    switch (window.SelectedLineWeight)
                    {
                        case 0:
                            profileGeom.LineWidthMultiplier = 1;
                            annotationGeom.LeaderThickness = 1;
                            break;
                        case 1:
                            profileGeom.LineWidthMultiplier = 2;
                            annotationGeom.LeaderThickness = 2;
                            break;
                        case 2:
                            profileGeom.LineWidthMultiplier = 4;
                            annotationGeom.LeaderThickness = 4;
                            break;
                        case 3:
                            profileGeom.LineWidthMultiplier = 6;
                            annotationGeom.LeaderThickness = 6;
                            break;
                    }

                    // The tree label keeps the edited text on one line by joining its lines with "
                    // / ".
                    mainVM.ActiveDoc.SelectedEntity.TreeName = annotationGeom.TopText.Replace(Environment.NewLine, " / ");
                    mainVM.Refresh();
                }
            }
            else
            {
                // The camera's up and right axes orient both the generated outline and the
                // annotation.
                XcVector3 upDir = mainVM.Scene.ActiveCamera.GetViewUpDirection();
                XcVector3 rightDir = XcVector3.UnitX;
                rightDir = XcVector3.TransformVector(rightDir, mainVM.Scene.ActiveCamera.Transform);

                if (profile == null)
                {
                    // Only selected entities with geometry contribute; with none, no callout is
                    // made.
                    var selectedNonAnnotationEntities = mainVM.ActiveDoc.SelectedEntities.Where(a => a.Geometry != null).ToList();
                    if (selectedNonAnnotationEntities.Count == 0)
                    {
                        return null;
                    }

                    XcExtents extents = new();
                    foreach (var entity in selectedNonAnnotationEntities)
                    {
                        extents.AddExtents(entity.Geometry.GetExtents(true));
                    }

                    // The combined extents grow by 5% of their distance before projection, which
                    // gives the outline a margin around the selection.
                    extents = GeomUtils.ThickenExtents(extents, extents.GetDistance() * 0.05f);
                    profile = new XcPolyLine();

                    var points = new List<XcVector3>();
                    // The extents' corner points are projected to screen space and boxed there.
                    // The box's min and max corners are then mapped back to world space with depth
                    // 0.
                    foreach (var point in extents.GetPoints())
                    {
                        points.Add(mainVM.Scene.ActiveCamera.WorldToScreenPoint(point));
                    }

                    XcExtents profileExtents = new();
                    profileExtents.AddPoints(points);

                    XcVector3 lowerLeft = mainVM.Scene.ActiveCamera.ScreenToWorldPoint(profileExtents.MinX, profileExtents.MinY, 0);
                    XcVector3 upperRight = mainVM.Scene.ActiveCamera.ScreenToWorldPoint(profileExtents.MaxX, profileExtents.MaxY, 0);

                    // The other two corners come from projecting the diagonal onto the camera's
                    // right and up axes, so the rectangle stays square to the view.
                    XcVector3 lowerRight = lowerLeft + rightDir * XcVector3.Dot(upperRight - lowerLeft, rightDir);
                    XcVector3 upperLeft = lowerLeft + upDir * XcVector3.Dot(upperRight - lowerLeft, upDir);
                    // The average of the four corners is the rectangle's centre; the translation
                    // below moves the rectangle so that this centre lands on the selection's
                    // extents centre.
                    XcVector3 center = lowerLeft + lowerRight + upperRight + upperLeft;
                    center /= 4;

                    XcMatrix matrix = XcMatrix.CreateTranslation(extents.GetCenterPoint() - center);
                    lowerLeft = XcVector3.TransformPosition(lowerLeft, matrix);
                    lowerRight = XcVector3.TransformPosition(lowerRight, matrix);
                    upperRight = XcVector3.TransformPosition(upperRight, matrix);
                    upperLeft = XcVector3.TransformPosition(upperLeft, matrix);

                    profile.Points.Add(lowerLeft);
                    profile.Points.Add(lowerRight);
                    profile.Points.Add(upperRight);
                    profile.Points.Add(upperLeft);
                    // Repeating the first corner closes the outline.
                    profile.Points.Add(lowerLeft);
                }

                profile.DrawColor = XcColor.Green;
                // This width holds only until the dialog is accepted, when the chosen weight
                // replaces it.
                profile.LineWidthMultiplier = 3;

                var window = new CalloutCreationWindow(null, mainVM);
                bool? dialogResult = window.ShowDialog();
                if (dialogResult == true)
                {
                    profile.IsDashed = window.DashedBox;
                    switch (window.SelectedLineWeight)
                    {
                        case 0:
                            profile.LineWidthMultiplier = 1;
                            break;
                        case 1:
                            profile.LineWidthMultiplier = 2;
                            break;
                        case 2:
                            profile.LineWidthMultiplier = 4;
                            break;
                        case 3:
                            profile.LineWidthMultiplier = 6;
                            break;
                    }

                    // Each point replaces the anchor when it lies further left or higher than the
                    // current anchor. The first point therefore always replaces the starting
                    // values, and the result depends on point order. The leader attaches at this
                    // point.
                    XcVector3 textLeftAnchor = new XcVector3(float.MaxValue, float.MinValue, 0);
                    foreach (var point in profile.Points)
                    {
                        if (point.X < textLeftAnchor.X)
                        {
                            textLeftAnchor = point;
                        }

                        if (point.Y > textLeftAnchor.Y)
                        {
                            textLeftAnchor = point;
                        }
                    }

                    //--------leader
                    XcAnnotation annotationGeom = new XcAnnotation();
                    annotationGeom.LeaderPosition = textLeftAnchor;
                    annotationGeom.TopText = window.Result;
                    annotationGeom.DirectionDown = -upDir;
                    annotationGeom.DirectionRight = rightDir;
                    annotationGeom.AnnotationOutlineType = eAnnotationOutlineType.OutlineRectangle;
                    annotationGeom.HasLeader = true;
                    annotationGeom.HasLeaderNode = false;
                    annotationGeom.LeaderThickness = profile.LineWidthMultiplier;
                    annotationGeom.BasePlane = new XcPlane();
                    annotationGeom.BasePlane.Origin = textLeftAnchor;                    
                    // The annotation lies in the view plane: its normal is the cross product of
                    // the camera's right and up axes.
                    annotationGeom.BasePlane.Normal = XcVector3.Cross(rightDir, upDir).Normalized();
                    annotationGeom.TextHeight = GeomUtils.InchesToMeters(mainVM.Settings.UserSettings.TextHeight);
                    GraphicsOptionsManager.SetGraphicsOptions(mainVM.ActiveDoc, annotationGeom, mainVM.Settings, false);

                    // Text grows with the outline. When 5% of the outline's extents distance
                    // exceeds the base text height, the multiplier scales the text up: a distance
                    // of 20 and a height of 0.25 give 1.0 / 0.25 = 4.
                    float adjustment = profile.GetExtents(false).GetDistance() * 0.05f;
                    if (adjustment > annotationGeom.TextHeight)
                    {
                        annotationGeom.TextHeightMultiplier = adjustment / annotationGeom.TextHeight;
                    }

                    annotationGeom.Position = textLeftAnchor;
                    // Rebuild runs before the text size is read. The measured height and width
                    // then shift the text box up by 110% of its height and left by 110% of its
                    // width from the leader point.
                    annotationGeom.Rebuild();

                    var topTextHeight = annotationGeom.TopXcText.GetTextHeight();
                    var topTextWidth = annotationGeom.TopXcText.GetTextWidth();

                    annotationGeom.Position += upDir * (topTextHeight + topTextHeight * 0.1f);
                    annotationGeom.Position += -rightDir * (topTextWidth + topTextWidth * 0.1f);

                    // The "callout" tag is what makes CreateCallout later treat a selected entity
                    // as an existing callout to edit.
                    var returnGroup = new XcGeometryGroup() { Tag = "callout" };
                    returnGroup.Geometry.Add(profile);
                    returnGroup.Geometry.Add(annotationGeom);
                    returnGroup.IsHitPriority = true;

                    return returnGroup;
                }
            }

            return null;
        }
    }

    public class CalloutTool : ToolBase
    {
        public CalloutTool(MainWindowViewModel mainVM)
            : base(mainVM, Core.eLicenseTypes.DIMENSION, Core.eDocType.Graphics, Core.eTreeStyle.Annotation, " C A L L O U T", Core.eCommandLocation.Dialog)
        {
            ShapeJig shapeJig = new ShapeJig(_mainVM);
            XcRectangle rectangle = new XcRectangle();
            rectangle.DrawColor = XcColor.DodgerBlue;
            rectangle.LineWidthMultiplier = 2;
            rectangle.IsDashed = true;
            shapeJig.Shape = rectangle;
            shapeJig.OnJigEnd += ShapeJig_OnJigEnd;
            AddJig("Shape ", shapeJig);
        }

        /// <summary>
        /// With nothing selected, the user draws the outline through the shape jig and the jig's
        /// end handler finishes the job. Otherwise the callout is built from the selection at once
        /// and the tool deactivates.
        /// </summary>
        protected override void OnStart()
        {
            if (_mainVM.ActiveDoc.SelectedEntities.Count == 0)
            {
                var shape = GetJig("Shape ") as ShapeJig;
                shape.Start();
            }
            else
            {
                XcGeometryGroup geom = CalloutBuilder.CreateCallout(null, _mainVM);
                if (geom != null)
                {
                    CreateCalloutEntity(geom);
                }

                IsActive = false;
            }

            base.OnStart();
        }

        /// <summary>
        /// Turns the jig's start and end corners into a closed five-point outline, finding the
        /// other two corners by projecting the diagonal onto the shape's right and down axes.
        /// </summary>
        private void ShapeJig_OnJigEnd(object sender, EventArgs e)
        {
            XcShapeBase shape = (GetJig("Shape ") as ShapeJig).Shape;

            XcPolyLine profile = new XcPolyLine();
            var rightAnchor = shape.StartPoint;
            var leftAnchor = shape.EndPoint;
            var lowerRight = (rightAnchor + shape.DirectionRight * XcVector3.Dot(leftAnchor - rightAnchor, shape.DirectionRight));
            var upperLeft = (rightAnchor + shape.DirectionDown * XcVector3.Dot(leftAnchor - rightAnchor, shape.DirectionDown));

            profile.Points.Add(rightAnchor);
            profile.Points.Add(lowerRight);
            profile.Points.Add(leftAnchor);
            profile.Points.Add(upperLeft);
            profile.Points.Add(rightAnchor);

            XcGeometryGroup geom = CalloutBuilder.CreateCallout(profile, _mainVM);
            if (geom != null)
            {
                CreateCalloutEntity(geom);
            }

            // The tool deactivates whether or not the dialog was accepted.
            IsActive = false;
        }

        /// <summary>
        /// Wraps a group in a new entity, shows it on the annotation manager's callout layer and
        /// moves the entity under the Callouts tree node.
        /// </summary>
        private void CreateCalloutEntity(XcGeometryGroup geom)
        {
            if (geom == null)
            {
                return;
            }

            geom.GetExtents(true);
            var leader = geom.Geometry.FirstOrDefault(a => a is XcAnnotation) as XcAnnotation;

            var calloutEnt = new XcEntity(_mainVM.ActiveDoc);
            calloutEnt.Geometry = geom;
            calloutEnt.TreeName = leader.TopText.Replace(Environment.NewLine, " / ");
            calloutEnt.ImgSource = "callout.png";

            var treeEntity = GetCalloutTreeEntity();
            _mainVM.AnnotationManager.CalloutLayer.Geometry.Add(geom);
            treeEntity.AddMoveChild(calloutEnt);

            _mainVM.Refresh();
        }

        /// <summary>
        /// Finds the annotation tree's "Callouts" node by name, creating and adding it on first use
        /// so that later callouts share one parent.
        /// </summary>
        private XcEntity GetCalloutTreeEntity()
        {
            var existingEnt = _mainVM.ActiveDoc.GetTree(Core.eTreeStyle.Annotation)?.Items.FirstOrDefault(a => a.TreeName == "Callouts");

            if (existingEnt == null)
            {
                existingEnt = new XcEntity(_mainVM.ActiveDoc);
                existingEnt.TreeName = "Callouts";
                existingEnt.ImgSource = "BulletList.png";
                _mainVM.ActiveDoc.GetTree(Core.eTreeStyle.Annotation).Items.Add(existingEnt);
            }

            return existingEnt;
        }
    }
}
