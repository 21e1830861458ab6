/*
 * Lets the user trim laser line segments of a selected step entity by clicking them on the tool's
 * own layer. OnStart, and any later selection of another step while the tool is active, gathers
 * the children shown with the left_brace16 icon into stepLasers and calls UpdateTrimLasers.
 * UpdateTrimLasers draws each entity's segments tagged with its Guid string, splitting a segment
 * where another segment of the same entity touches it. A left click on a drawn segment rewrites
 * that entity's points from the other segments sharing its tag and removes the clicked one from
 * the layer. OnClose turns hit testing, selection and the hidden views back on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class TrimLaserTool : ToolBase
    {
        /// <summary>
        /// Entity returned by XcUtils.GetPAConcreteEntity at start; it stays visible while
        /// everything else is hidden, but is made non-hit-testable so clicks reach the laser
        /// segments instead.
        /// </summary>
        XcEntity tall = null;
        /// <summary>
        /// Laser child entities of the selected step; OnMouseClick matches clicked segments back to
        /// these by Guid string.
        /// </summary>
        List<XcEntity> stepLasers = new List<XcEntity>();

        public TrimLaserTool(MainWindowViewModel mainVM) :
            base(mainVM, eLicenseTypes.PEND, eDocType.Any, eTreeStyle.Steel, "Trim Laser Tool", eCommandLocation.Input, eCyteRelRequirements.None)
        {
            // Needed so MouseOverHit in OnMouseClick can report the segments drawn on this layer.
            GetLayer().HitTestEnabled = true;
        }

        public void UpdateTrimLasers()
        {
            // Rebuilds the layer from scratch, so any segments drawn earlier are discarded before
            // the entity points are redrawn.
            GetLayer().Clear();
            _mainVM.ViewManager.HideAll();
            _mainVM.DimensionManager.DimensionLayer.IsVisible = false;
            _mainVM.ViewManager.SelectionEnabled = false;
            if (tall != null)
            {
                tall.IsVisible = true;
            }
            // Collects the segments of every laser entity before they are added to the layer
            // together.
            List<XcLine> alllines = new List<XcLine>();
            foreach(XcEntity ent in stepLasers)
            {
                List<XcLine> lines;
                if (ent.Geometry is XcLines xclines)
                {
                    lines = new List<XcLine>();
                    // Points are read as consecutive start/end pairs, so points 0 and 1 form the
                    // first segment, 2 and 3 the second, and so on.
                    for (int i = 0; i < xclines.Points.Count; i += 2)
                    {
                        XcVector3 p1 = xclines.Points[i];
                        XcVector3 p2 = xclines.Points[i + 1];
                        XcLine line2 = new XcLine(p1, p2)
                        {
                            LineWidthMultiplier = 5,
                            DrawColor = _mainVM.Settings.UserSettings.LaserColor,
                            IsVisible = true,
                        };
                        // The tag links each drawn segment to its owning entity; OnMouseClick uses
                        // it to find both the entity and its sibling segments.
                        line2.Tag = ent.Guid.ToString();
                        lines.Add(line2);
                    }
                    // l1 holds segments to drop and l2 holds the pieces that replace them.
                    var l1 = new List<XcLine>();
                    var l2 = new List<XcLine>();
                    foreach (var line1 in lines)
                    {
                        var found = false;
                        foreach (var line2 in lines)
                        {
                            if (line1 != line2)
                            {
                                // Two segments count as duplicates when their endpoints match in
                                // either direction; line1 is then dropped and its twin kept.
                                var match1 = GeomUtils.VectorEquals(line1.StartPoint, line2.StartPoint) && GeomUtils.VectorEquals(line1.EndPoint, line2.EndPoint);
                                var match2 = GeomUtils.VectorEquals(line1.StartPoint, line2.EndPoint) && GeomUtils.VectorEquals(line1.EndPoint, line2.StartPoint);
                                if (match1 || match2)
                                {
                                    found = true;
                                    l1.Add(line1);
                                    break;
                                }
                                // A split point is an endpoint of line2 that lies on line1,
                                // excluding points that coincide with line1's own ends, which
                                // would otherwise yield a zero-length piece.
                                bool b_startInside = GeomUtils.IsPointOnLine(line2.StartPoint, line1);
                                bool b_endInside = GeomUtils.IsPointOnLine(line2.EndPoint, line1);
                                if (b_startInside)
                                {
                                    if (GeomUtils.VectorEquals(line1.StartPoint, line2.StartPoint) || GeomUtils.VectorEquals(line1.EndPoint, line2.StartPoint))
                                    {
                                        b_startInside = false;
                                    }
                                }
                                if (b_endInside)
                                {
                                    if (GeomUtils.VectorEquals(line1.StartPoint, line2.EndPoint) || GeomUtils.VectorEquals(line1.EndPoint, line2.EndPoint))
                                    {
                                        b_endInside = false;
                                    }
                                }

                                // When both endpoints of line2 lie on line1, line1 is replaced by
                                // its two outer pieces. For line1 from (0,0) to (10,0) and line2
                                // from (3,0) to (7,0), dif1 is 3 and dif2 is 7, giving (0,0)-(3,0)
                                // and (7,0)-(10,0); the middle span is left to line2.
                                if (b_startInside && b_endInside)
                                {
                                    l1.Add(line1);
                                    var dif1 = (line1.StartPoint - line2.StartPoint).Length;
                                    var dif2 = (line1.StartPoint - line2.EndPoint).Length;
                                    XcLine line3, line4;
                                    if (dif1 < dif2)
                                    {
                                        line3 = new XcLine(line1.StartPoint, line2.StartPoint);
                                        line4 = new XcLine(line2.EndPoint, line1.EndPoint);
                                    }
                                    else
                                    {
                                        line3 = new XcLine(line1.StartPoint, line2.EndPoint);
                                        line4 = new XcLine(line2.StartPoint, line1.EndPoint);
                                    }

                                    // Pieces copy color, width, visibility and tag from line1, so
                                    // they stay clickable and map to the same entity.
                                    line3.DrawColor = line1.DrawColor;
                                    line3.LineWidthMultiplier = line1.LineWidthMultiplier;
                                    line3.IsVisible = line1.IsVisible;
                                    line3.Tag = line1.Tag;
                                    line4.DrawColor = line1.DrawColor;
                                    line4.LineWidthMultiplier = line1.LineWidthMultiplier;
                                    line4.IsVisible = line1.IsVisible;
                                    line4.Tag = line1.Tag;
                                    l2.Add(line3);
                                    l2.Add(line4);
                                    found = true;
                                    break;
                                }
                                else if (b_startInside)
                                {
                                    // Only line2's start lies on line1, as in a T junction: line1
                                    // from (0,0) to (10,0) touched by line2 starting at (4,0)
                                    // becomes (0,0)-(4,0) and (4,0)-(10,0).
                                    l1.Add(line1);
                                    XcLine line3 = new XcLine(line1.StartPoint, line2.StartPoint);
                                    XcLine line4 = new XcLine(line2.StartPoint, line1.EndPoint);
                                    line3.DrawColor = line1.DrawColor;
                                    line3.LineWidthMultiplier = line1.LineWidthMultiplier;
                                    line3.IsVisible = line1.IsVisible;
                                    line3.Tag = line1.Tag;
                                    line4.DrawColor = line1.DrawColor;
                                    line4.LineWidthMultiplier = line1.LineWidthMultiplier;
                                    line4.IsVisible = line1.IsVisible;
                                    line4.Tag = line1.Tag;
                                    l2.Add(line3);
                                    l2.Add(line4);
                                    found = true;
                                    break;
                                }
                                else if (b_endInside)
                                {
                                    // Same as the case above, split at line2's end point instead.
                                    l1.Add(line1);
                                    XcLine line3 = new XcLine(line1.StartPoint, line2.EndPoint);
                                    XcLine line4 = new XcLine(line2.EndPoint, line1.EndPoint);
                                    line3.DrawColor = line1.DrawColor;
                                    line3.LineWidthMultiplier = line1.LineWidthMultiplier;
                                    line3.IsVisible = line1.IsVisible;
                                    line3.Tag = line1.Tag;
                                    line4.DrawColor = line1.DrawColor;
                                    line4.LineWidthMultiplier = line1.LineWidthMultiplier;
                                    line4.IsVisible = line1.IsVisible;
                                    line4.Tag = line1.Tag;
                                    l2.Add(line3);
                                    l2.Add(line4);
                                    found = true;
                                    break;
                                }
                            }
                        }

                        // At most one segment per entity is dropped or split on each call, because
                        // the outer loop stops at the first match.
                        if (found)
                            break;
                    }

                    // Replacement happens after both loops finish, so the list is never modified
                    // while it is being enumerated.
                    l1.ForEach(x => lines.Remove(x));
                    lines.AddRange(l2);
                    alllines.AddRange(lines);
                }
            }
            foreach(var l in alllines)
            {
                GetLayer().Geometry.Add(l);
            }
        }

        /// <summary>
        /// Follows the selection while the tool runs so another step's lasers can be trimmed
        /// without restarting; a non-step selection or one without lasers leaves the current
        /// drawing as it is.
        /// </summary>
        protected override void OnActiveDocPropertyChanged(string propertyName)
        {
            if (!IsActive)
                return;

            if (propertyName == eDocProp.SelectedEntity.ToStr())
            {
                var e = _mainVM.ActiveDoc.SelectedEntity;
                if (e == null || !e.IsStep)
                    return;
                // Laser children are recognised solely by their tree icon.
                stepLasers = e.Children.Where(a => a.ImgSource == IconService.left_brace16).ToList();
                if (stepLasers.Count == 0)
                    return;
                UpdateTrimLasers();
            }
        }

        /// <summary>
        /// Removes the clicked segment and writes the remaining segments of the same entity back
        /// into its XcLines geometry.
        /// </summary>
        public override void OnMouseClick(int x, int y, System.Windows.Input.MouseButton changedButton, int clickCount)
        {
            if (changedButton != System.Windows.Input.MouseButton.Left)
                return;

            if (_mainVM.ViewManager.MouseOverHit == null)
                return;

            var geom = _mainVM.ViewManager.MouseOverHit.Geometry;
            XcLine line = geom as XcLine;

            if (line == null)
                return;
            // Gathered before the clicked line leaves the layer, then the clicked line is removed
            // from this list, leaving only the segments to keep.
            var lines = GetLayer().Geometry.Where(g => g.Tag == line.Tag).Cast<XcLine>().ToList();
            var ent = stepLasers.FirstOrDefault(a => a.Guid.ToString() == line.Tag);
            lines.Remove(line);
            // When no laser entity carries the tag, nothing is changed and the segment stays on
            // the layer.
            if (ent == null)
                return;
            if (!(ent.Geometry is XcLines xclines))
                return;

            // The entity's points are replaced by the drawn segments, so any split pieces produced
            // by UpdateTrimLasers are saved as separate point pairs.
            xclines.Points.Clear();
            foreach (var ln1 in lines)
            {
                xclines.Points.Add(ln1.StartPoint);
                xclines.Points.Add(ln1.EndPoint);
            }

            // The layer is updated directly rather than redrawn, so further clicks act on the
            // current segments without rerunning the splitting.
            GetLayer().Geometry.Remove(line);
        }

        /// <summary>
        /// Deactivates the tool with a message when no step is selected or it has no laser
        /// children; otherwise it prepares the background entity and draws the segments.
        /// </summary>
        protected override void OnStart()
        {
            var e = _mainVM.ActiveDoc.SelectedEntity;
            if (e == null || !e.IsStep)
            {
                _mainVM.DisplayMessage("A part first needs to be selected");
                IsActive = false;
                return;
            }
            stepLasers = e.Children.Where(a => a.ImgSource == IconService.left_brace16).ToList();
            if (stepLasers.Count == 0)
            {
                _mainVM.DisplayMessage("No Laser data found for this part.");
                IsActive = false;
                return;
            }

            // Made non-hit-testable here and restored in OnClose.
            tall = XcUtils.GetPAConcreteEntity(_mainVM.ActiveDoc.ActiveTree.Items);
            if (tall != null)
                tall.Geometry.HitTestable = false;
            UpdateTrimLasers();
        }

        /// <summary>
        /// Restores what OnStart and UpdateTrimLasers changed: clears the drawn segments,
        /// re-enables hit testing on the background entity, turns selection back on and shows all
        /// views.
        /// </summary>
        protected override void OnClose()
        {
            GetLayer().Clear();
            if (tall != null)
                tall.Geometry.HitTestable = true;
            _mainVM.ViewManager.SelectionEnabled = true;
            _mainVM.ViewManager.ShowAll();
        }
    }
}
