/*
 * Lets the user draw an axis-aligned laser polyline in the active document. Starting the tool
 * creates a tree item under the selected step, attaches a new XcLines geometry to it and to the
 * laser layer, and shows the node layer so nodes can be picked. Each mouse move redraws a red
 * preview segment on the tool's layer from the last point, held to the X or Y direction and
 * optionally snapped to a grid. Left clicks commit that preview into the polyline. Closing the
 * tool removes the tree item again if fewer than two points were placed.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DravoVia.Geometry;
using DravoVia.Core;
using DravoVia.Commands;
using DravoVia.Settings;
using Fluent;

namespace DravoVia
{
    public class LaserLineTool : ToolBase
    {
        #region Private member vars

        private bool _isSnappingEnabled;
        /// <summary>
        /// Holds one of the SnapLengths labels; GetSnapLength maps it to a length by exact text
        /// match, so labels must be spelled the same in both places.
        /// </summary>
        private string _selectedSnapLength;
        private XcEntity _laserEntity;
        /// <summary>
        /// After the first segment, points are stored as start/end pairs, one pair per segment (see
        /// OnMouseClick).
        /// </summary>
        private XcLines m_laserLine;
        private Command _isSnappingEnabledCommand;

        #endregion

        #region Public Properties
        public XcLines LaserLines
        {
            get { return m_laserLine; }
        }

        public Command IsSnappingEnabledCommand
        {
            get { return _isSnappingEnabledCommand; }
            set { _isSnappingEnabledCommand = value; }
        }

        #endregion

        protected override void OnStart()
        {
            if (LaserDrawUtils.GetSelectedStep(_mainVM) == null || _mainVM.ActiveDoc.SelectedEntity == null)
            {
                _mainVM.DisplayMessage("A step and entity must be selected.");
                IsActive = false;
                return;
            }

            NewTreeItemCommand newTreeItemCommand = new NewTreeItemCommand(
                LaserDrawUtils.GetSelectedStep(_mainVM), _mainVM.ActiveDoc);

            newTreeItemCommand.Execute();
            // Added to the undo history; OnClose deletes this item and clears that history if the
            // line is left incomplete.
            _mainVM.ActiveDoc.InsertUndoCommand(newTreeItemCommand);

            _laserEntity = newTreeItemCommand.TreeItem;
            _laserEntity.TreeName = "Laser Polyline";
            _laserEntity.IsTreeNameReadOnly = false;
            _laserEntity.ImgSource = "laser_polyline.png";

            m_laserLine = new XcLines();
            m_laserLine.DrawColor = _mainVM.Settings.UserSettings.LaserColor;
            m_laserLine.LineWidthMultiplier = (float)_mainVM.Settings.UserSettings.LaserThickness;

            _laserEntity.Geometry = m_laserLine;

            _mainVM.LaserManager.LaserLayer.Geometry.Add(m_laserLine);

            // Creates the nodes the first click can pick; SelectEntity reads them through
            // MouseOverHit.
            LaserDrawUtils.CreateLaserNodes(_mainVM);
            _mainVM.ViewManager.ShowNodeLayer();
        }

        #region Laser Line Properties
        public bool IsSnappingEnabled
        {
            get { return _isSnappingEnabled; }
            set { _isSnappingEnabled = value; }
        }

        public ObservableCollection<string> SnapLengths
        {
            get { return _snapLengths; }
        }

        public string SelectedSnapLength
        {
            get { return _selectedSnapLength; }
            set
            {
                _selectedSnapLength = value;
                FirePropertyChanged("SelectedSnapLength");
            }
        }

        private ObservableCollection<string> _snapLengths = new ObservableCollection<string>();
        #endregion

        public LaserLineTool(MainWindowViewModel mainVM)
            : base(mainVM, eLicenseTypes.Professional, eDocType.XCT, eTreeStyle.ItemsAdded,
            "Laser Polyline", eCommandLocation.Laser, eCyteRelRequirements.None)
        {
            _snapLengths.Add("0.25 in ( 1/4 )");
            _snapLengths.Add("0.125 in ( 1/8 )");
            _snapLengths.Add("0.5 in ( 1/2 )");
            _snapLengths.Add("1.0 in");
            _snapLengths.Add("2.0 in");
            _snapLengths.Add("6.0 in");
            _snapLengths.Add("12.0 in");

            // Index 3 is "1.0 in"; the list isn't sorted by length, so an index says nothing about
            // size.
            SelectedSnapLength = _snapLengths[3];

            IsSnappingEnabledCommand = Command.CreateNew(SnapEnabledChecked, "Snapping", "isSnap.png", "snap.png",
                "Toggle the lines to snap to a grid", eCommandLocation.Laser, eLicenseTypes.Professional, eKeyModifiers.None, eKeyModifiers.None, "");

            if (OptionsBar == null)
                OptionsBar = new LaserLineOptionsBar(this);
        }


        #region ToolBase
        /// <summary>
        /// Removes the last committed segment by dropping the final pair of points, e.g.
        /// p0,p1,p1,p2 becomes p0,p1. Removing the first segment empties the line and clears node
        /// highlights. Returns false in every case.
        /// </summary>
        public override bool Delete()
        {
            if (m_laserLine.Points.Count > 1)
            {
                int endIdx = m_laserLine.Points.Count() - 2;
                m_laserLine.Points.RemoveRange(endIdx, 2);
                if (m_laserLine.Points.Count < 1)
                    foreach (XcPoints geometry in _mainVM.ViewManager.NodeLayer.Geometry)
                        geometry.Dehighlight();

                // Drops the stale preview; the next mouse move redraws it from the new last point.
                GetLayer().Clear();
                _mainVM.Refresh();
            }

            return false;
        }

        public override void OnMouseMove(int x, int y, XcVector3 delta, MouseButtonState left, MouseButtonState right, MouseButtonState middle, bool isTouchEvent)
        {
            if (!IsActive)
                return;

            // There is nothing to preview until a first point has been picked.
            if (m_laserLine.Points.Count < 1)
                return;

            XcVector3 prev = m_laserLine.Points.Last();

            #region Render a line going from the last relevant node
            // The layer holds only the current preview line, which OnMouseClick reads back at
            // index 0.
            GetLayer().Clear();
            XcLine line = new XcLine();
            line.StartPoint = prev;
            line.DrawColor = XcColor.Red;

            //If it is a node
            if (_mainVM.ViewManager.MouseOverHit != null &&
                _mainVM.ViewManager.MouseOverHit.Geometry is XcPoint)
            {
                XcPoint point = _mainVM.ViewManager.MouseOverHit.Geometry as XcPoint;
                line.EndPoint = point.Position;
            }
            //If it is a points geometry
            else if (_mainVM.ViewManager.MouseOverHit != null && _mainVM.ViewManager.MouseOverHit.Geometry != null &&
                     _mainVM.ViewManager.MouseOverHit.Geometry is XcPoints)
            {
                line.EndPoint = _mainVM.ViewManager.MouseOverHit.HitPoint;
            }
            else
            {
                XcVector3 mousePointOnPlane = _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(x, y, 0);
                XcVector3 viewDirection = _mainVM.Scene.ActiveCamera.GetViewDirection();

                #region Find intersection of the ray with the XY plane of the previous entity
                // Casts a ray from the cursor along the view direction onto the plane through prev
                // with normal Z, so the free end stays at prev's height.
                XcVector3 pointOnPlane = GeomUtils.isect_line_plane_v3(mousePointOnPlane, mousePointOnPlane + viewDirection, prev, XcVector3.UnitZ, false);
                #endregion

                #region Find closest horizontal and vertical points
                XcVector3 closestToX = GeomUtils.GetClosestToLine(prev, prev + XcVector3.UnitX, pointOnPlane);
                XcVector3 closestToY = GeomUtils.GetClosestToLine(prev, prev + XcVector3.UnitY, pointOnPlane);
                #endregion

                float xDist = GeomUtils.Distance(closestToX, pointOnPlane);
                float yDist = GeomUtils.Distance(closestToY, pointOnPlane);

                #region Set the ending point of our line to the closer of the two points
                // Keeps the segment axis-aligned, e.g. prev (0,0,0) and cursor (3,1,0) give X
                // distance 1 and Y distance 3, so the end is (3,0,0). Ties go to Y.
                if (xDist < yDist)
                    line.EndPoint = closestToX;
                else
                    line.EndPoint = closestToY;
                #endregion

                #region Snap
                if (_isSnappingEnabled)
                {
                    float snapValue = GetSnapLength();

                    XcVector3 diff = line.EndPoint - prev;
                    float distance = diff.Length;
                    diff.Normalize();

                    // Rounds the length to the nearest whole number of steps, e.g. 0.06 with a
                    // 0.0254 step gives 2.36, rounded to 2, so the end lands 0.0508 from prev.
                    int numIntervals = (int)Math.Round(distance / snapValue);
                    line.EndPoint = prev + (diff * (numIntervals * snapValue));
                }
                #endregion
            }
            #endregion

            GetLayer().Geometry.Add(line);
        }

        /// <summary>
        /// Converts the inch labels to meters at 0.0254 per inch. A label with no match falls back
        /// to one inch.
        /// </summary>
        private float GetSnapLength()
        {
            switch (_selectedSnapLength)
            {
                case "0.125 in ( 1/8 )": return 0.003175f;
                case "0.25 in ( 1/4 )": return 0.00635f;
                case "0.5 in ( 1/2 )": return 0.0127f;
                case "1.0 in": return 0.0254f;
                case "2.0 in": return 0.0508f;
                case "6.0 in": return 0.1524f;
                case "12.0 in": return 0.3048f;
                default: return 0.0254f;
            }
        }

        /// <summary>
        /// Picks the first point from whatever is under the cursor: a node gives its position, a
        /// points geometry gives the exact hit point, and anything else adds nothing.
        /// </summary>
        private void SelectEntity()
        {
            HitInfo hitInfo = _mainVM.ViewManager.MouseOverHit;

            if (hitInfo == null)
                return;

            XcGeometry geom = hitInfo.Geometry;

            if (geom is XcPoint)
            {
                geom.IsHighlighted = true;

                XcPoint node = geom as XcPoint;
                m_laserLine.Points.Add(node.Position);

                _mainVM.Refresh();

                return;
            }

            XcPoints points = geom as XcPoints;

            if (points == null)
                return;

            points.Highlight(hitInfo.HitPoint);
            m_laserLine.Points.Add(hitInfo.HitPoint);

            _mainVM.Refresh();
        }

        /// <summary>
        /// Adds the node's position as a single point, without the start/end pairing that
        /// OnMouseClick uses.
        /// </summary>
        public void SelectEntity(XcPoint node)
        {
            node.IsHighlighted = true;
            m_laserLine.Points.Add(node.Position);

            _mainVM.Refresh();
        }

        /// <summary>
        /// Highlights and adds the point at index in points as a single point; index must be valid
        /// for points.Points.
        /// </summary>
        public void SelectEntity(XcPoints points, int index)
        {
            points.Highlight(index);
            m_laserLine.Points.Add(points.Points[index]);

            _mainVM.Refresh();
        }

        /// <summary>
        /// The first click picks a start point; later clicks commit the preview line drawn by
        /// OnMouseMove.
        /// </summary>
        public override void OnMouseClick(int x, int y, MouseButton changedButton, int clickCount)
        {
            if (!IsActive)
                return;

            if (changedButton == MouseButton.Left)
            {
                if (m_laserLine.Points.Count < 1)
                {
                    SelectEntity();
                }
                else
                {
                    // If no mouse move has redrawn the preview since the layer was cleared, the
                    // click adds nothing.
                    if (GetLayer().Geometry.Count > 0)
                    {
                        XcLine line = GetLayer().Geometry[0] as XcLine;

                        // The second point completes the first segment as p0,p1, so no start point
                        // is repeated.
                        if (m_laserLine.Points.Count == 1)
                        {
                            m_laserLine.Points.Add(line.EndPoint);
                            return;
                        }

                        // Later segments repeat their start point so that each one is its own
                        // pair, e.g. p0,p1 becomes p0,p1,p1,p2.
                        m_laserLine.Points.Add(line.StartPoint);
                        m_laserLine.Points.Add(line.EndPoint);
                    }
                }
            }
        }

        protected override void OnClose()
        {
            // Fewer than two points means no segment was drawn, so the empty tree item from
            // OnStart is removed.
            if (_laserEntity != null && LaserLineIncomplete)
            {
                XcDoc doc = _mainVM.ActiveDoc;

                if (doc != null)
                {
                    new DeleteStepItemCommand(_laserEntity, doc, _mainVM).Execute();
                    // Clears the history so the undo entry inserted in OnStart can't bring the
                    // deleted item back.
                    doc.ClearUndoHistory();
                }
            }

            _laserEntity = null;
            m_laserLine = null;

            GetLayer().Clear();
            _mainVM.ViewManager.HideNodeLayer();
            _mainVM.ViewManager.SelectionEnabled = true;
        }
        #endregion

        public bool LaserLineIncomplete
        {
            // True when no line exists or it has at most one point, i.e. no full segment yet.
            get { return m_laserLine == null || m_laserLine.Points.Count <= 1; }
        }

        private void SnapEnabledChecked()
        {
            IsSnappingEnabled = !_isSnappingEnabled;
        }

    }
}
