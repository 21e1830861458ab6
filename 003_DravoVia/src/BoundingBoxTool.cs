/*
 * Outlines the selected entity's geometry on the tool's layer in the style named by
 * SelectedBoundingType. The styles are box lines from the extents, a 32-segment circle facing the
 * camera, or a rectangle built in screen space. Setting the style, starting the tool, or a
 * matching active-document property change while the tool is active each call Update. Update
 * clears the layer and rebuilds the outline through CreateBounding. The style is stored as the
 * enum member's name, so the checks compare strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class BoundingBoxTool : ToolBase
    {
        public string[] BoundingTypes => Enum.GetNames(typeof(eBoundingType));
        /// <summary>
        /// Holds an eBoundingType name. A value matching no member falls through every branch in
        /// CreateBounding, so nothing is drawn.
        /// </summary>
        private string _boundingType = eBoundingType.Box.ToString();
        public string SelectedBoundingType
        {
            get => _boundingType;
            set
            {
                _boundingType = value;
                FirePropertyChanged(Lan.Keys[2062]);
                Update();
            }
        }

        public BoundingBoxTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Node, eDocType.All, eTreeStyle.View, "Bounding box", eCommandLocation.View, eCyteRelRequirements.None)
        {
            OptionsBar = new BoundingBoxOptionsBar(this);
        }

        protected override void OnActiveDocPropertyChanged(string propertyName)
        {
            if (!IsActive)
            {
                return;
            }
            if (propertyName == Lan.Keys[528])
            {
                Update();
            }
        }

        protected override void OnStart()
        {
            Update();
        }

        protected override void OnClose()
        {
        }

        private void Update()
        {
            XcDoc doc = _mainVM.ActiveDoc;
            if (doc == null)
            {
                return;
            }

            // The layer is cleared only once a document exists, so with no active document the
            // previous outline stays on screen.
            GetLayer().Clear();

            if (doc.SelectedEntity == null)
            {
                return;
            }
            XcEntity ent = doc.SelectedEntity;

            if (ent.Geometry == null)
            {
                return;
            }

            CreateBounding(ent.Geometry);
        }

        private void CreateBounding(XcGeometry geom)
        {
            XcExtents ext = geom.GetExtents(true);

            // Geometry whose extents give a GetDistance below 0.0001 is treated as degenerate and
            // gets no outline.
            if (ext.GetDistance() < 0.0001f)
            {
                return;
            }
            if (_boundingType == eBoundingType.Box.ToString())
            {
                List<XcLine> boundingLines = GeomUtils.GetBoundingLines(ext);
                foreach (XcLine line in boundingLines)
                {
                    GetLayer().Geometry.Add(line);
                }
            }
            else if (_boundingType == eBoundingType.Circle.ToString())
            {
                XcVector3 center = ext.GetCenterPoint();
                // The circle uses the camera view direction as its normal so it faces the viewer.
                // Its radius is half of GetDistance; a distance of 10 gives radius 5.
                XcVector3 normal = _mainVM.Scene.ActiveCamera.GetViewDirection();
                float radius = ext.GetDistance();
                XcPolyLine polyline = Modeller.CreateCircle(center, normal, radius / 2, 32);
                polyline.DrawColor = XcColor.Blue;
                GetLayer().Geometry.Add(polyline);
            }
            else if (_boundingType == eBoundingType.Rectangle.ToString())
            {
                // The extents' points are projected to screen space. Their smallest and largest X
                // and Y form a rectangle aligned with the view, and its corners are mapped back to
                // the world at screen depth 0.
                List<XcVector3> points = GetScreenPoints(ext.GetPoints());

                // Starting at MaxValue and MinValue lets the first point set all four bounds.
                float minX = float.MaxValue;
                float minY = float.MaxValue;
                float maxX = float.MinValue;
                float maxY = float.MinValue;
                foreach (XcVector3 point in points)
                {
                    if (point.X < minX)
                    {
                        minX = point.X;
                    }
                    if (point.Y < minY)
                    {
                        minY = point.Y;
                    }
                    if (point.X > maxX)
                    {
                        maxX = point.X;
                    }
                    if (point.Y > maxY)
                    {
                        maxY = point.Y;
                    }
                }
                XcPolyLine rect = new();
                XcVector3 p1 = _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(minX, minY, 0);
                XcVector3 p2 = _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(minX, maxY, 0);
                XcVector3 p3 = _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(maxX, maxY, 0);
                XcVector3 p4 = _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(maxX, minY, 0);
                rect.Points.Add(p1);
                rect.Points.Add(p2);
                rect.Points.Add(p3);
                rect.Points.Add(p4);
                // Repeating p1 closes the four corners into a loop.
                rect.Points.Add(p1);
                rect.DrawColor = XcColor.RebeccaPurple;
                rect.LineWidthMultiplier = 2;
                GetLayer().Geometry.Add(rect);
            }
        }
        /// <summary>
        /// Projects each world point through the active camera, keeping input order.
        /// </summary>
        private List<XcVector3> GetScreenPoints(IEnumerable<XcVector3> visExts)
        {
            List<XcVector3> points = [];
            foreach (XcVector3 ext in visExts)
            {
                points.Add(_mainVM.Scene.ActiveCamera.WorldToScreenPoint(ext));
            }
            return points;
        }
    }
}
