using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia
{
    /// <summary>
    /// A grid (an IfcGrid level, or the grid seen in an elevation): its lines and, rebuilt from them, the geometry drawn
    /// for it: each line and a tag bubble (a circle around the line's name) at both of its ends. The texts and circles of
    /// a bubble are tagged StartBubble or EndBubble, then the line's key after StringLiterals.GridLineID, so a hit on
    /// them finds the line (GridManager).
    /// </summary>
    public class XcGrid : XcRebuildableGeometry
    {
        private const string FONT = "Arial";
        private const int CIRCLE_SEGMENTS = 32;

        private readonly List<XcGridLine> _gridLines = new List<XcGridLine>();
        private float _textHeight = 0.3f;

        public int ID { get; set; }

        public string Name { get; set; } = "";

        public List<XcGridLine> GridLines => _gridLines;

        public float TextHeight
        {
            get { return _textHeight; }
            set
            {
                _textHeight = value;
                NeedsRebuild = true;
            }
        }

        /// <summary>
        /// Keep the bubbles of lines that run off the screen at the screen's edge (rebuilt with every frame then)
        /// </summary>
        public bool ShowOffscreenBubbles { get; set; }

        public XcGrid()
        {
            NeedsRebuild = true;
        }

        public void AddGridLine(XcGridLine line)
        {
            _gridLines.Add(line);
            NeedsRebuild = true;
        }

        /// <summary>
        /// Moves the points of every line (the placement of the grid in the model)
        /// </summary>
        public void TransformBy(XcMatrix m)
        {
            foreach (XcGridLine line in _gridLines)
            {
                line.TransformBy(m);
            }
            NeedsRebuild = true;
            Rebuild();
        }

        /// <summary>
        /// Turns the bubble texts of every line to face the view
        /// </summary>
        public void SetTextOrientation(XcVector3 right, XcVector3 down)
        {
            foreach (XcGridLine line in _gridLines)
            {
                line.TextRight = right;
                line.TextDown = down;
            }
            NeedsRebuild = true;
            Rebuild();
        }

        public override XcExtents GetExtents(bool useTransform = true)
        {
            XcExtents ext = base.GetExtents(useTransform);
            foreach (XcGridLine line in _gridLines)
            {
                ext.AddPoints(line.Points);
            }
            return ext;
        }

        protected override void OnRebuild()
        {
            Geometry.Clear();
            float radius = _textHeight;
            foreach (XcGridLine line in _gridLines)
            {
                if (line.Points.Count < 2)
                    continue;
                XcVector3 start = line.Points[0];
                XcVector3 end = line.Points[line.Points.Count - 1];
                XcVector3 dir = (end - start).Normalized();

                XcPolyLine axis = new XcPolyLine() { DrawColor = DrawColor, IsDashed = true };
                axis.Points.AddRange(line.Points);
                Geometry.Add(axis);

                AddBubble(line, start, -dir, line.StartBubbleOffset, StringLiterals.START_BUBBLE, radius);
                AddBubble(line, end, dir, line.EndBubbleOffset, StringLiterals.END_BUBBLE, radius);
            }
            foreach (XcGeometry geom in Geometry)
            {
                geom.IsVisible = IsVisible;
                geom.HitTestable = HitTestable;
                geom.HighlightColor = HighlightColor;
            }
        }

        private void AddBubble(XcGridLine line, XcVector3 point, XcVector3 outwards, XcVector3 offset, string end, float radius)
        {
            string tag = end + StringLiterals.GridLineID + line.GetHash();
            XcVector3 right = line.TextRight;
            XcVector3 down = line.TextDown;
            XcVector3 center = GeomUtils.VectorEquals(offset, XcVector3.Zero)
                ? point + outwards * radius
                : point + right * offset.X + down * offset.Y;

            if (!GeomUtils.VectorEquals(offset, XcVector3.Zero))
            {
                // a leader from the end of the line to the moved bubble
                XcVector3 toCenter = center - point;
                float length = toCenter.Length;
                if (length > radius)
                {
                    Geometry.Add(new XcLine(point, point + toCenter.Normalized() * (length - radius)) { DrawColor = DrawColor });
                }
            }

            XcPolyLine circle = new XcPolyLine() { DrawColor = DrawColor, Tag = tag };
            for (int i = 0; i <= CIRCLE_SEGMENTS; i++)
            {
                double a = 2 * System.Math.PI * i / CIRCLE_SEGMENTS;
                circle.Points.Add(center + right * (float)(System.Math.Cos(a) * radius) + down * (float)(System.Math.Sin(a) * radius));
            }
            Geometry.Add(circle);

            XcText3d text = new XcText3d(FONT)
            {
                Text = line.Name ?? "",
                TextHeight = _textHeight * 0.8f,
                DirectionRight = right,
                DirectionDown = down,
                DrawColor = DrawColor,
                Tag = tag,
                Position = center
            };
            text.Center();
            Geometry.Add(text);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
