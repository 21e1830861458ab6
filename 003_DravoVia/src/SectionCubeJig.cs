/*
 * Provides an interactive gizmo for a section cube: three arrow handles and three quarter-circle
 * arcs are drawn on the jig layer at a point offset along Z from the cube's center, together with
 * the cube's dashed outline. Start hands the cube to the scene and End removes it. OnDragStart
 * picks a mode from the tag of the hovered handle and records the starting geometry. OnMouseMove
 * then resizes or moves the cube along a captured line, or rotates it by the angle swept on the
 * handle's plane. OnDragEnd resets the flags and rebuilds the handles at the cube's new position.
 * The dragX and dragY flags choose which path runs, and SetShapes redraws everything after each
 * change.
 */
#pragma warning disable std17

#nullable disable

using System;
using System.Collections.Generic;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DravoVia.Geometry;

namespace DravoVia
{
    #region

    #endregion

    public class SectionCubeJig : JigBase
    {
        // A drag arrow's tag is its direction; a rotation arc's tag is "Rot" + its plane + "Arc" (both must hold "ARROW")
        private const string ARROW_X = "ARROW-X-Drag", ARROW_Y = "ARROW-Y-Drag", ARROW_Z = "ARROW-Z-Drag";
        /// <summary>
        /// These names serve only as plane labels inside rotation tags. Rotation tags hold no
        /// "Drag", so OnDragStart's "Drag" test skips them and they reach its "Rot" branch.
        /// </summary>
        private const string ROT_X = "ARROW-X", ROT_Y = "ARROW-Y", ROT_Z = "ARROW-Z";
        private const string ROT_ARROW_X = "Rot" + ROT_X + "Arc", ROT_ARROW_Y = "Rot" + ROT_Y + "Arc", ROT_ARROW_Z = "Rot" + ROT_Z + "Arc";

        /// <summary>
        /// Holds the tag of the handle grabbed in OnDragStart; the switches in OnDragStart and
        /// OnMouseMove compare it with the constants above.
        /// </summary>
        private string mode = "";

        /// <summary>
        /// dragX is set while an arrow is dragged and dragY while a rotation arc is dragged;
        /// OnMouseMove tests dragX first, and OnDragEnd clears both.
        /// </summary>
        private bool dragX,
            dragY;

        /// <summary>
        /// The mouse ray is projected onto this line during an arrow drag. OnDragStart stretches it
        /// by 1000 units each way so projections are not clamped to the short arrow.
        /// </summary>
        private XcLine dragLine;

        /// <summary>
        /// Full circle shown in place of the arcs during a rotation; its normal defines the plane
        /// that the mouse ray is intersected with.
        /// </summary>
        private XcPolyLine rotLine1;

        /// <summary>
        /// Anchor of all handles, taken from GetZ. It is refreshed only in Start and OnDragEnd, so
        /// it stays fixed for a whole drag even while the cube moves.
        /// </summary>
        private XcVector3 originPoint;

        /// <summary>
        /// Copy of originPoint taken at drag start; every distance and angle in a drag is measured
        /// from it.
        /// </summary>
        private XcVector3 dragPoint;

        /// <summary>
        /// Distance from dragPoint to the previous projected mouse point, so each move applies only
        /// the change since the last one.
        /// </summary>
        private float oldLength;

        /// <summary>
        /// Previous mouse point: on the drag line for arrows, or on the small circle of radius
        /// Size/4*0.15 around dragPoint for rotation, where it is also drawn as a black dot.
        /// </summary>
        private XcVector3 closestRotCircleP1;

        public XcSectionCube SectionCube;

        private float angleAdd = 0;

        private long lastRedrawTime;

        /// <summary>
        /// The layer is kept out of sectioning so the handles are not cut by the cube they edit,
        /// and hit testing is on so hovering reports which handle is under the mouse. The starting
        /// cube spans (0,0,0) to (2,2,2).
        /// </summary>
        public SectionCubeJig(MainWindowViewModel mainVM) : base(mainVM)
        {
            Layer.IsSectionable = false;
            Layer.HitTestEnabled = true;

            var extents = new XcExtents(new XcVector3(0f, 0f, 0f), new XcVector3(2f, 2f, 2f));

            SectionCube = new XcSectionCube(extents);
        }

        public override void Start()
        {
            base.Start();

            Layer.Clear();
            // Assigning the cube to the scene makes it take effect; End sets it back to null.
            _mainVM.Scene.SectionCube = SectionCube;
            originPoint = GetZ(SectionCube);
            // Every mesh of every model in the geometry layer is switched to double-sided drawing,
            // so back faces are rendered too.
            foreach (var geom in _mainVM.GetGeometryLayer().Geometry)
                if (geom is XcModel model)
                    foreach (var mesh in model.Meshes)
                        mesh.DrawDoubleSided = true;

            SetShapes();
            _mainVM.Refresh();
        }

        public override void End()
        {
            base.End();

            _mainVM.Scene.SectionCube = null;
            _mainVM.Refresh();
        }

        public override void OnDragStart(int x, int y, MouseButton changedButton, HitInfo mouseOverHit)
        {
            lastRedrawTime = DateTime.Now.Ticks;
            // Only handles whose tag contains "ARROW" start a drag; any other press leaves both
            // flags false, and OnMouseMove then only updates hover highlights.
            if (_mainVM.ViewManager.MouseOverHit != null &&
                _mainVM.ViewManager.MouseOverHit.Geometry != null &&
                _mainVM.ViewManager.MouseOverHit.Geometry.Tag != null &&
                _mainVM.ViewManager.MouseOverHit.Geometry.Tag.Contains("ARROW"))
            {
                if (_mainVM.ViewManager.MouseOverHit.Geometry.Tag.Contains("Drag"))
                {
                    // Panning is turned off so the drag does not also move the view, and the mark
                    // numbers are hidden; OnDragEnd undoes both.
                    _mainVM.ViewManager.MouseOverLayer.Clear();
                    _mainVM.ViewManager.PanEnabled = false;
                    _mainVM.MarkNumbersManager.Layer.IsVisible = false;
                    dragX = true;
                    mode = _mainVM.ViewManager.MouseOverHit.Geometry.Tag;
                    dragPoint = originPoint;
                    // ARROW_X captures the Z-direction line, ARROW_Y the X-direction line and
                    // ARROW_Z the Y-direction line, matching the lengths that OnMouseMove changes
                    // for each mode.
                    switch (mode)
                    {
                        case ARROW_X:
                            dragLine = GetDragLineZ(dragPoint, SectionCube.Size);
                            break;

                        case ARROW_Y:
                            dragLine = GetDragLineX(dragPoint, SectionCube.Size);
                            break;

                        case ARROW_Z:
                            dragLine = GetDragLineY(dragPoint, SectionCube.Size);
                            break;
                    }

                    var mouseRay = _mainVM.Scene.ActiveCamera.GetRay(x, y);
                    // The first projection sets the starting distance. The line is extended only
                    // afterwards, so this first point is clamped to the arrow itself.
                    closestRotCircleP1 = mouseRay.ClosestPointOnSegment(dragLine.StartPoint, dragLine.EndPoint, out var t);
                    oldLength = (closestRotCircleP1 - dragPoint).Length;
                    dragLine.StartPoint -= 1000f * dragLine.Direction;
                    dragLine.EndPoint += 1000f * dragLine.Direction;
                }
                else if (_mainVM.ViewManager.MouseOverHit.Geometry.Tag.Contains("Rot"))
                {
                    _mainVM.ViewManager.MouseOverLayer.Clear();
                    _mainVM.ViewManager.PanEnabled = false;
                    _mainVM.MarkNumbersManager.Layer.IsVisible = false;
                    dragY = true;
                    mode = _mainVM.ViewManager.MouseOverHit.Geometry.Tag;
                    dragPoint = originPoint;
                    // The circle's normal is the cross product of two handle directions. For
                    // ROT_ARROW_X it is cross(X, Y), the cube's local Z axis, the same axis
                    // OnMouseMove rotates about.
                    switch (mode)
                    {
                        case ROT_ARROW_X:
                            rotLine1 = GetRotLine2(GetDragLineX(dragPoint, SectionCube.Size),
                                GetDragLineY(dragPoint, SectionCube.Size), ROT_X, dragPoint);
                            break;

                        case ROT_ARROW_Y:
                            rotLine1 = GetRotLine2(GetDragLineZ(dragPoint, SectionCube.Size),
                                GetDragLineX(dragPoint, SectionCube.Size), ROT_Y, dragPoint);
                            break;

                        case ROT_ARROW_Z:
                            rotLine1 = GetRotLine2(GetDragLineY(dragPoint, SectionCube.Size),
                                GetDragLineZ(dragPoint, SectionCube.Size), ROT_Z, dragPoint);
                            break;
                    }

                    var transformUtils = new TransformUtils(_mainVM);
                    var mouseRay = transformUtils.GetRay(x, y, _mainVM.Scene.ActiveCamera.IsPerspective);
                    var interSection = XcVector3.Zero;
                    var normalOfRotCircle = rotLine1.GetNormal();
                    // If the ray does not hit the plane with this normal, it is tried again with
                    // the opposite normal.
                    if (!mouseRay.RaycastPlane(new XcPlane(dragPoint, normalOfRotCircle),
                        ref interSection))
                        mouseRay.RaycastPlane(new XcPlane(dragPoint, -normalOfRotCircle), ref interSection);
                    // Only the direction from dragPoint to the hit is kept. The point is placed at
                    // radius Size/4*0.15, e.g. 0.075 for Size 2, so every angle is measured
                    // between points at the same radius.
                    var p1 = interSection - dragPoint;
                    var direction = p1.Normalized();
                    closestRotCircleP1 = dragPoint + direction * SectionCube.Size / 4f * 0.15f;
                }
            }
        }

        public override void OnDragEnd(int x, int y, MouseButton changedButton)
        {
            // Only the left button ends a drag; other buttons leave the jig in its current mode.
            if (changedButton != MouseButton.Left)
                return;
            if (dragX || dragY)
            {
                _mainVM.ViewManager.PanEnabled = true;
                _mainVM.MarkNumbersManager.Layer.IsVisible = true;
                dragX = dragY = false;
                angleAdd = 0;

                // The anchor is recomputed from the changed cube. SetShapes then draws the three
                // arcs again instead of the circle, because dragY is now false.
                originPoint = GetZ(_mainVM.Scene.SectionCube);
                SetShapes();
            }
        }

        public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right,
            MouseButtonState middle, bool isTouchEvent)
        {
            if (dragX)
            {
                // Arrow drag: the mouse ray is projected onto the extended drag line, and the
                // change in distance from dragPoint is applied to the cube.
                var mouseRay = _mainVM.Scene.ActiveCamera.GetRay(x, y);
                var closestPoint = mouseRay.ClosestPointOnSegment(dragLine.StartPoint, dragLine.EndPoint, out var t);
                var newLine = closestPoint - dragPoint;
                var newDirLine = newLine.Normalized();
                var offset = closestPoint - dragPoint;
                var newLen = offset.Length;
                var diff = newLen - oldLength;

                closestRotCircleP1 = closestPoint;
                oldLength = newLen;
                var factorToDrag = 1;
                // The distance is unsigned, so the change is negated when the projected point lies
                // behind dragPoint, within 0.1 of the reversed line direction. With the line along
                // +Z, moving from 0.3 to 0.5 ahead gives +0.2; moving from 0.3 to 0.5 behind gives
                // -0.2.
                if (GeomUtils.VectorEquals(newDirLine, -dragLine.Direction, 0.1f))
                    factorToDrag = -1;

                diff *= factorToDrag;
                // With Ctrl held the cube moves instead of resizing. diff already carries the
                // factor, so multiplying by it again cancels: the center moves by the raw change
                // toward the mouse point, e.g. 0.2 when the mouse moves 0.2 farther out.
                if (IsCtrlPressed())
                {
                    SectionCube.CenterPoint += newDirLine * diff * factorToDrag;
                }
                else
                {
                    // Without Ctrl, the cube side paired with the mode grows or shrinks by diff.
                    switch (mode)
                    {
                        case ARROW_X:
                            SectionCube.LengthZ += diff;
                            break;

                        case ARROW_Y:
                            SectionCube.LengthX += diff;
                            break;

                        case ARROW_Z:
                            SectionCube.LengthY += diff;
                            break;
                    }
                }

                // Handles are redrawn at GetZ of the changed cube, while dragPoint keeps its
                // starting value.
                SetShapes();

                _mainVM.Refresh();
            }
            else if (dragY)
            {
                // Rotation drag: the ray hits the circle's plane, and the hit is put on the same
                // small radius as in OnDragStart. The signed angle from the new point to the
                // previous one about the negated normal is this move's increment.
                var transformUtils = new TransformUtils(_mainVM);
                var mouseRay = transformUtils.GetRay(x, y, _mainVM.Scene.ActiveCamera.IsPerspective);
                var interSection = XcVector3.Zero;
                var normalOfRotCircle = -rotLine1.GetNormal();
                if (!mouseRay.RaycastPlane(new XcPlane(dragPoint, normalOfRotCircle),
                    ref interSection))
                    mouseRay.RaycastPlane(new XcPlane(dragPoint, -normalOfRotCircle), ref interSection);
                var p1 = interSection - dragPoint;

                var p1d = p1.Normalized();

                float minLinePlacement = SectionCube.Size / 4f * 0.15f;
                var closestRotCircleP2 = dragPoint + p1d * minLinePlacement;
                var newAngle = XcVector3.CalculateSignedAngle(closestRotCircleP2 - dragPoint,
                    closestRotCircleP1 - dragPoint,
                    normalOfRotCircle);
                newAngle += angleAdd;


                // Storing the new point means each move rotates only by the angle swept since the
                // last one. The total builds up in the cube's transform.
                closestRotCircleP1 = closestRotCircleP2;

                var matrix = SectionCube.Transform;

                XcVector3 vectorAxisMouse = XcVector3.Zero;

                // The axis is the cube's local axis for the mode, carried into world space by the
                // current transform, normalized, and then composed onto that transform.
                switch (mode)
                {
                    case ROT_ARROW_X:
                        vectorAxisMouse = XcVector3.UnitZ;
                        break;

                    case ROT_ARROW_Y:
                        vectorAxisMouse = XcVector3.UnitY;
                        break;

                    case ROT_ARROW_Z:
                        vectorAxisMouse = XcVector3.UnitX;
                        break;
                }

                p1 = XcVector3.TransformVector(vectorAxisMouse, SectionCube.Transform);
                vectorAxisMouse = p1.Normalized();
                matrix *= XcMatrix.CreateFromAxisAngle(vectorAxisMouse, newAngle);

                SectionCube.Transform = matrix;

                SetShapes();
                _mainVM.Refresh();
            }
            else
            {
                var mouseOverHit = _mainVM.ViewManager.MouseOverHit;
                // Hover feedback: only a handle whose tag contains "Rot" is highlighted when it is
                // under the mouse, every other shape is unhighlighted, and the view refreshes on
                // each move.
                if (mouseOverHit != null &&
                    mouseOverHit.Geometry != null &&
                    !string.IsNullOrEmpty(mouseOverHit.Geometry.Tag) &&
                    mouseOverHit.Geometry.Tag.Contains("Rot"))
                    foreach (var geometry in Layer.Geometry)
                        if (geometry == mouseOverHit.Geometry)
                            geometry.IsHighlighted = true;
                        else
                            geometry.IsHighlighted = false;
                else
                    foreach (var geometry in Layer.Geometry)
                        geometry.IsHighlighted = false;

                _mainVM.Refresh();
            }
        }

        private void SetShapes()
        {
            // The layer is rebuilt from scratch on every call, so earlier handles and outline
            // lines never pile up.
            Layer.Clear();
            var shapes = GetShapeList(GetZ(SectionCube));
            foreach (var geometry in shapes) Layer.Geometry.Add(geometry);

            // The cube's edges are added as dashed blue lines at twice the normal width.
            var sectionCubeLines = SectionCube.GetBoundingLines();
            foreach (var sectionCubeLine in sectionCubeLines)
            {
                sectionCubeLine.DrawColor = XcColor.DodgerBlue;
                sectionCubeLine.LineWidthMultiplier = 2;
                sectionCubeLine.IsDashed = true;

                Layer.Geometry.Add(sectionCubeLine);
            }
        }

        /// <summary>
        /// Anchor for the handles: from the center along world +Z by 1.1 times half of LengthZ; a
        /// center of (1,1,1) with LengthZ 2 gives (1,1,2.1).
        /// </summary>
        private XcVector3 GetZ(XcSectionCube cube)
        {
            return cube.CenterPoint + cube.LengthZ / 2f * XcVector3.UnitZ * 1.1f;
        }

        #region Draw helper methods

        /// <summary>
        /// The three arrows are always drawn. arrowLineX holds the Z-direction arrow, arrowLineY
        /// the X-direction one and arrowLineZ the Y-direction one. During a rotation, the full
        /// circle and a black 5-pixel dot at the last mouse point replace the arcs.
        /// </summary>
        private List<XcGeometry> GetShapeList(XcVector3 originPoint)
        {
            var size = SectionCube.Size;
            var arrowLineX = GetDragLineZ(originPoint, size);
            var arrowLineY = GetDragLineX(originPoint, size);
            var arrowLineZ = GetDragLineY(originPoint, size);

            var list = new List<XcGeometry>();
            list.Add(arrowLineX);
            list.Add(arrowLineY);
            list.Add(arrowLineZ);
            if (dragY)
            {
                list.Add(rotLine1);

                var point = new XcPoint();
                point.Position = closestRotCircleP1;
                point.ScreenRadius = 5;
                point.DrawColor = XcColor.Black;
                list.Add(point);
            }
            else
            {
                // Each arc lies in the plane of two arrow directions: the ROT_X arc in X-Y, ROT_Y
                // in Z-X, and ROT_Z in Y-Z.
                var rotXLine = GetRotLineX(arrowLineY, arrowLineZ, originPoint);
                var rotYLine = GetRotLineY(arrowLineY, arrowLineX, originPoint);
                var rotZLine = GetRotLineZ(arrowLineZ, arrowLineX, originPoint);

                list.Add(rotXLine);
                list.Add(rotYLine);
                list.Add(rotZLine);
            }

            return list;
        }

        /// <summary>
        /// Draws a 29-segment circle around originPoint, normal to both lines, with a radius of
        /// half of line0's length. For a unit-length transformed axis this radius equals the
        /// Size/4*0.15 used for the dot.
        /// </summary>
        private XcPolyLine GetRotLine2(XcLine line0, XcLine line1, string plane, XcVector3 originPoint)
        {
            var circle = Modeller.CreateCircle(
                originPoint,
                XcVector3.Cross(line0.Direction, line1.Direction),
                line0.GetLength() / 2f,
                29);
            circle.DrawColor = XcColor.Black;
            circle.LineWidthMultiplier = 2;
            circle.Tag = "Rot" + plane + "Circle";
            circle.HighlightColor = _mainVM.Settings.UserSettings.MouseOverHighlightColor;
            return circle;
        }

        /// <summary>
        /// Draws a quarter arc (90 degrees, 8 segments) around originPoint, starting at the
        /// midpoint of line0.
        /// </summary>
        private XcPolyLine GetRotLine(XcLine line0, XcLine line1, string plane, XcVector3 originPoint)
        {
            var arc = Modeller.CreateArc(
                originPoint,
                XcVector3.Cross(line0.Direction, line1.Direction),
                line0.StartPoint + line0.Direction * line0.GetLength() / 2f,
                GeomUtils.DegToRad(90), 8);
            arc.DrawColor = XcColor.Black;
            arc.LineWidthMultiplier = 2;
            arc.Tag = "Rot" + plane + "Arc";
            arc.HighlightColor = _mainVM.Settings.UserSettings.MouseOverHighlightColor;
            return arc;
        }

        private XcPolyLine GetRotLineZ(XcLine lineX, XcLine lineY, XcVector3 origin)
        {
            return GetRotLine(lineX, lineY, ROT_Z, origin);
        }

        private XcPolyLine GetRotLineY(XcLine lineX, XcLine lineZ, XcVector3 origin)
        {
            return GetRotLine(lineZ, lineX, ROT_Y, origin);
        }

        private XcPolyLine GetRotLineX(XcLine lineY, XcLine lineZ, XcVector3 origin)
        {
            return GetRotLine(lineY, lineZ, ROT_X, origin);
        }

        /// <summary>
        /// The arrow runs from start along the cube's transformed local axis, with length
        /// Size/2*0.15 times that axis, e.g. 0.15 for Size 2 and a unit axis. The tag set here is
        /// how OnDragStart recognizes the arrow. An unknown direction gives a zero-length black
        /// line.
        /// </summary>
        private XcLine GetDragLine(XcVector3 start, float size, string direction)
        {
            var line = new XcLine() { StartPoint = start };
            var dir = direction == ARROW_X
                ? XcVector3.UnitX
                : direction == ARROW_Y
                    ? XcVector3.UnitY
                    : direction == ARROW_Z
                        ? XcVector3.UnitZ
                        : XcVector3.Zero;
            dir = XcVector3.TransformVector(dir, SectionCube.Transform);
            line.EndPoint = line.StartPoint + size / 2f * 0.15f * dir;
            line.DrawColor = direction == ARROW_X
                ? XcColor.Red
                : direction == ARROW_Y
                    ? XcColor.Green
                    : direction == ARROW_Z
                        ? XcColor.Blue
                        : XcColor.Black;
            line.LineWidthMultiplier = 2;
            line.Tag = direction;
            line.IsArrow = true;
            line.ArrowSizeMultiplier = 2;
            line.HighlightColor = _mainVM.Settings.UserSettings.MouseOverHighlightColor;
            return line;
        }

        private XcLine GetDragLineX(XcVector3 start, float size)
        {
            return GetDragLine(start, size, ARROW_X);
        }

        private XcLine GetDragLineY(XcVector3 start, float size)
        {
            return GetDragLine(start, size, ARROW_Y);
        }

        private XcLine GetDragLineZ(XcVector3 start, float size)
        {
            return GetDragLine(start, size, ARROW_Z);
        }

        #endregion
    }
}
