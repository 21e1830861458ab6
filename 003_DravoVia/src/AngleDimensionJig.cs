using DravoVia.Commands;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;
using System.Windows.Input;
using System;

namespace DravoVia
{
    /// <summary>
    /// Angle dimension jig
    /// </summary>
    public class AngleDimensionJig : JigBase
    {
        /// <summary>
        /// The mouse over hit for the start line
        /// </summary>
        private HitInfo _line1Hit;
        /// <summary>
        /// The start line
        /// </summary>
        private XcLine _line1;
        /// <summary>
        /// The mouse direction during creation
        /// </summary>
        private XcVector3 MouseDir;
        /// <summary>
        /// The mouse over hit for the end line
        /// </summary>
        private HitInfo _line2Hit;
        /// <summary>
        /// The end line
        /// </summary>
        private XcLine _line2;
        /// <summary>
        /// The dimension
        /// </summary>
        private XcAngleDimension _angle;
        /// <summary>
        /// The last angle dimension
        /// </summary>
        private XcAngleDimension _lastAngle;
        /// <summary>
        /// Is true when the ActiveTool is the Erection wall layouting command
        /// </summary>
        private bool _useWallLayout = false;
        /// <summary>
        /// The entity that the angle dimension attaches to
        /// </summary>
        private XcEntity _parentEntityOverride;
        /// <summary>
        /// Flag for determining if the angle dimension will get a proper ZHeight from the geometry it is drawn in or if it will use the height of the Angle itself
        /// </summary>
        private bool _ignoreZHeightDifferences = false;


        /// <summary>
        /// Optional parent entity for the tree item created for the dimension
        /// </summary>
        public XcEntity ParentEntityOverride
        {
            get { return _parentEntityOverride; }
            set { _parentEntityOverride = value; }
        }

        private bool _createTreeEntity = true;

        public bool CreateTreeEntity
        {
            get { return _createTreeEntity; }
            set { _createTreeEntity = value; }
        }


        /// <summary>
        /// Angle Dimension
        /// </summary>
        public XcAngleDimension Angle
        {
            get { return _angle; }
        }

        public bool IgnoreZHeightDifferences
        {
            get { return _ignoreZHeightDifferences; }
            set { _ignoreZHeightDifferences = value; }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="AngleDimensionJig"/> class.
        /// </summary>
        /// <param name="mainVM"></param>
        public AngleDimensionJig(MainWindowViewModel mainVM) : base(mainVM)
        {

        }

        /// <summary>
        /// Start Angle dimension
        /// </summary>
        public override void Start()
        {
            base.Start();
            var doc = _mainVM.ActiveDoc;

            _mainVM.ViewManager.SelectionEnabled = false;
            if ((_mainVM.Tools["ErectionWallLayoutTool"] as ErectionWallLayoutTool).IsActive)
                _useWallLayout = true;
            else
                _useWallLayout = false;
        }

        /// <summary>
        /// Stop Angle dimension
        /// </summary>
        public override void End()
        {
            base.End();
            _useWallLayout = false;
            _line1 = null;
            _line2 = null;
            _mainVM.ViewManager.SelectionEnabled = true;
            _mainVM.Graphics.ActiveScene.HUDText = null;
            _mainVM.Refresh();
        }

        /// <summary>
        /// Removes the angle dimension geometry
        /// </summary>
        public void RemoveGeomlayer()
        {
            var layer = _mainVM.GetGeometryLayer();
            layer.Geometry.Remove(_lastAngle);
            layer.Geometry.Remove(_angle);
        }

        /// <summary>
        /// Mouse click event
        /// </summary>
        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            if (Running && changedButton == MouseButton.Left)
            {
                var mouseHit = _mainVM.ViewManager.MouseOverHit;

                // Just got a dimension and want a second, clear out all items
                if (_line1Hit != null && _line2Hit != null)
                {
                    _line1Hit = null;
                    _line2Hit = null;
                    _line1 = null;
                    _line2 = null;
                }

                var Line1 = GetLineFromHit(mouseHit);
                if (Line1 == null)
                    return;


                if (_line1 == null)
                {
                    //Create the dimension and set the initial position
                    _angle = new XcAngleDimension();
                    GraphicsOptionsManager.SetGraphicsOptions(null, _angle, _mainVM.Settings);
                    _angle.Line1Point = mouseHit.HitPoint;

                    _line1Hit = mouseHit;
                    _line1 = Line1;
                    return;
                }

                // Line two
                if (_line2 == null)
                {
                    if (_line1.Equals(Line1, 0.0001f))
                    {
                        _line1Hit = null;
                        _line2Hit = null;
                        _line1 = null;
                        _line2 = null;
                        return;
                    }

                    _angle.Line2Point = mouseHit.HitPoint;

                    if (_ignoreZHeightDifferences)
                    {
                        var line2p2 = _angle.Line2Point;
                        line2p2.Z = _angle.Line1Point.Z;
                        _angle.Line2Point = line2p2;
                    }

                    _line2Hit = mouseHit;
                    _line2 = Line1;
                    MouseDir = _mainVM.Scene.ActiveCamera.GetViewDirection();

                    var center = GetArcCenter();
                    if (center is null)
                    {
                        _mainVM.DisplayMessage("Unable to complete angle dimension, nonzero z-height");
                        _line1Hit = null;
                        _line2Hit = null;
                        _line1 = null;
                        _line2 = null;
                        return;
                    }
                    _angle.CenterPoint = center.Value;

                    var from = _mainVM.Graphics.ActiveScene.ActiveCamera.ScreenToWorldPoint(x, y, 0);
                    var line1Direction = XcVector3.Cross(_angle.Line1Point - _angle.CenterPoint, _angle.Line2Point - _angle.CenterPoint);
                    var intersect = GeomUtils.isect_line_plane_v3(from, from + MouseDir, _angle.CenterPoint, line1Direction);
                    _angle.Arcpoint = intersect;

                    var doc = _mainVM.ActiveDoc;

                    if (CreateTreeEntity)
                    {
                        var cm = new NewTreeItemCommand(ParentEntityOverride, doc);
                        cm.Tree = _mainVM.ActiveDoc.ActiveTree;
                        cm.Execute();
                        doc.InsertUndoCommand(cm);
                        var item = cm.TreeItem;
                        item.ImgSource = Constants.IMG_ANGLE_DIMENSION;
                        item.TreeName = "Angle Dimension";
                        item.Geometry = _angle;

                        _mainVM.GetGeometryLayer().Geometry.Add(_angle);

                        item.IsVisible = true;
                    }
                    else
                    {
                        var geomLayer = _mainVM.GetGeometryLayer();
                        geomLayer.Geometry.Remove(_lastAngle);
                        geomLayer.Geometry.Add(_angle);
                        _lastAngle = _angle;

                    }
                }
            }
        }

        /// <summary>
        /// Mouse move event
        /// </summary>
        public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent)
        {
            if (Running)
            {
                if (_line1 != null && _line2 != null)
                {
                    // Calculate the line update the position
                    var from = _mainVM.Graphics.ActiveScene.ActiveCamera.ScreenToWorldPoint(x, y, 0);
                    var line1Direction = XcVector3.Cross(_angle.Line1Point - _angle.CenterPoint, _angle.Line2Point - _angle.CenterPoint);
                    var intersect = GeomUtils.isect_line_plane_v3(from, from + MouseDir, _angle.CenterPoint, line1Direction);
                    _angle.Arcpoint = intersect;

                    _mainVM.ViewManager.MouseOverLayer.Clear();
                    _mainVM.Refresh();
                }
            }
        }

        /// <summary>
        /// Gets the arc center of the angle dimension, first checks if the Angle intersects in the XY direction, then looks for common points between the lines
        /// </summary>
        /// <returns>The position of the arc center</returns>
        private XcVector3? GetArcCenter()
        {
            // If constrain z is enabled then we don't want to break angles that are drawn on a ceiling or floor
            if (_ignoreZHeightDifferences || GeomUtils.FloatEquals(_line1.StartPoint.Z, _line1.EndPoint.Z) && GeomUtils.FloatEquals(_line2.StartPoint.Z, _line2.EndPoint.Z) && GeomUtils.FloatEquals(_line1.StartPoint.Z, _line2.StartPoint.Z))
            {
                var isWall = false;

                if (_useWallLayout)
                    isWall = true;

                var XYInterstection = GeomUtils.LineLineIntersection2d(_line1, _line2, 0.001, isWall);
                if (XYInterstection.HasValue)
                {
                    var vec = XYInterstection.Value;
                    vec.Z = _line1.StartPoint.Z;
                    return vec;
                }
            }

            var bet = GeomUtils.LineBetweenLines(_line1, _line2);
            if (bet != null && bet.StartPoint.VectorEquals(bet.EndPoint))
            {
                return bet.StartPoint;
            }

            var line1Mid = _line1.GetMidPoint(false);
            var line2Mid = _line2.GetMidPoint(false);
            // Line1 start point
            if (_line1.StartPoint.VectorEquals(_line2.StartPoint))
            {
                return _line1.StartPoint;
            }
            if (_line1.StartPoint.VectorEquals(line2Mid))
            {
                return _line1.StartPoint;
            }
            if (_line1.StartPoint.VectorEquals(_line2.EndPoint))
            {
                return _line1.StartPoint;
            }
            // Line1 end point
            if (_line1.EndPoint.VectorEquals(_line2.EndPoint))
            {
                return _line1.EndPoint;
            }
            if (_line1.EndPoint.VectorEquals(_line2.StartPoint))
            {
                return _line1.EndPoint;
            }
            if (_line1.EndPoint.VectorEquals(line2Mid))
            {
                return _line1.EndPoint;
            }
            // Line1 midpoint
            if (line1Mid.VectorEquals(_line2.StartPoint))
            {
                return line1Mid;
            }
            if (line1Mid.VectorEquals(line2Mid))
            {
                return line1Mid;
            }
            if (line1Mid.VectorEquals(_line2.EndPoint))
            {
                return line1Mid;
            }
            return null;
        }

        /// <summary>
        /// Gets an XcLine from the mouse hit
        /// </summary>
        /// <param name="hit">The <see cref="HitInfo"/> from the mouse</param>
        /// <returns>The start or end lines of the dimension, depending on state</returns>
        private XcLine GetLineFromHit(HitInfo hit)
        {
            if (hit == null)
                return null;

            var tempHitInfo = XcUtils.GetHitInfoByType(typeof(XcLine), hit);
            if (tempHitInfo != null)
                return tempHitInfo.Geometry as XcLine;

            tempHitInfo = XcUtils.GetHitInfoByType(typeof(XcLines), hit);
            if (tempHitInfo != null)
            {
                var lines = tempHitInfo.Geometry as XcLines;
                if (lines.Points.Count == 2)
                    return new XcLine(lines.Points[0], lines.Points[1]);

                return null;
            }

            tempHitInfo = XcUtils.GetHitInfoByType(typeof(XcPolyLine), hit);
            if (tempHitInfo != null)
            {
                var pl = tempHitInfo.Geometry as XcPolyLine;
                if (pl.Points.Count == 2)
                    return new XcLine(pl.Points[0], pl.Points[1]);
                else
                    return null;
            }

            return null;
        }
    }

}
