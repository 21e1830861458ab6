using System;
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia
{
    /// <summary>
    /// One axis of a grid (an IfcGridAxis): its tag (Name), its points and the placement of the bubbles that show the
    /// tag at its two ends. The bubble offsets are measured from the end points along TextRight and TextDown.
    /// </summary>
    public class XcGridLine
    {
        private readonly List<XcVector3> _points = new List<XcVector3>();
        private readonly string _key = Guid.NewGuid().ToString("N");

        public int ID { get; set; }

        public string Name { get; set; } = "";

        public List<XcVector3> Points => _points;

        public XcVector3 TextRight { get; set; } = XcVector3.UnitX;

        public XcVector3 TextDown { get; set; } = -XcVector3.UnitY;

        /// <summary>
        /// Where the bubble at the first point was moved to (X along TextRight, Y along TextDown); zero is its own place
        /// </summary>
        public XcVector3 StartBubbleOffset { get; set; } = XcVector3.Zero;

        /// <summary>
        /// Where the bubble at the last point was moved to (X along TextRight, Y along TextDown); zero is its own place
        /// </summary>
        public XcVector3 EndBubbleOffset { get; set; } = XcVector3.Zero;

        /// <summary>
        /// From the first point to the last
        /// </summary>
        public XcVector3 Direction => _points.Count < 2 ? XcVector3.Zero : _points[_points.Count - 1] - _points[0];

        /// <summary>
        /// The key of this line in the tags of the geometry its grid builds for it
        /// </summary>
        public string GetHash()
        {
            return ID + "_" + _key;
        }

        public void TransformBy(XcMatrix m)
        {
            for (int i = 0; i < _points.Count; i++)
            {
                _points[i] = XcVector3.TransformPosition(_points[i], m);
            }
            TextRight = XcVector3.TransformVector(TextRight, m).Normalized();
            TextDown = XcVector3.TransformVector(TextDown, m).Normalized();
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
