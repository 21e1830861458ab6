using System;
using System.Collections.Generic;

namespace DravoVia.Geometry
{
    /// <summary>
    /// A box that cuts the scene: only what lies inside it is drawn. It is LengthX by LengthY by LengthZ around CenterPoint,
    /// turned by the rotation of Transform
    /// </summary>
    public class XcSectionCube : XcGeometry
    {
        public XcVector3 CenterPoint { get; set; }
        public float LengthX { get; set; }
        public float LengthY { get; set; }
        public float LengthZ { get; set; }

        /// <summary>
        /// The largest side
        /// </summary>
        public float Size => Math.Max(Math.Max(LengthX, LengthY), LengthZ);

        public XcSectionCube(XcExtents extents)
        {
            CenterPoint = extents.GetCenterPoint();
            LengthX = extents.LengthX;
            LengthY = extents.LengthY;
            LengthZ = extents.LengthZ;
        }

        private XcVector3 ToWorld(XcVector3 offset)
        {
            return CenterPoint + XcVector3.TransformVector(offset, Transform);
        }

        private XcVector3[] GetCorners()
        {
            float x = LengthX / 2f, y = LengthY / 2f, z = LengthZ / 2f;
            return new XcVector3[]
            {
                ToWorld(new XcVector3(-x, -y, -z)), ToWorld(new XcVector3(x, -y, -z)),
                ToWorld(new XcVector3(x, y, -z)), ToWorld(new XcVector3(-x, y, -z)),
                ToWorld(new XcVector3(-x, -y, z)), ToWorld(new XcVector3(x, -y, z)),
                ToWorld(new XcVector3(x, y, z)), ToWorld(new XcVector3(-x, y, z))
            };
        }

        /// <summary>
        /// The six side planes, facing inwards, in the order -X, -Y, -Z, +X, +Y, +Z
        /// </summary>
        public List<XcPlane> GetPlanes()
        {
            XcVector3 ax = XcVector3.TransformVector(XcVector3.UnitX, Transform).Normalized();
            XcVector3 ay = XcVector3.TransformVector(XcVector3.UnitY, Transform).Normalized();
            XcVector3 az = XcVector3.TransformVector(XcVector3.UnitZ, Transform).Normalized();
            return new List<XcPlane>()
            {
                new XcPlane(CenterPoint - ax * (LengthX / 2f), ax),
                new XcPlane(CenterPoint - ay * (LengthY / 2f), ay),
                new XcPlane(CenterPoint - az * (LengthZ / 2f), az),
                new XcPlane(CenterPoint + ax * (LengthX / 2f), -ax),
                new XcPlane(CenterPoint + ay * (LengthY / 2f), -ay),
                new XcPlane(CenterPoint + az * (LengthZ / 2f), -az)
            };
        }

        /// <summary>
        /// The twelve edges of the box
        /// </summary>
        public List<XcLine> GetBoundingLines()
        {
            XcVector3[] c = GetCorners();
            int[,] edges = { { 0, 1 }, { 1, 2 }, { 2, 3 }, { 3, 0 }, { 4, 5 }, { 5, 6 }, { 6, 7 }, { 7, 4 }, { 0, 4 }, { 1, 5 }, { 2, 6 }, { 3, 7 } };
            List<XcLine> lines = new List<XcLine>();
            for (int i = 0; i < edges.GetLength(0); i++)
                lines.Add(new XcLine(c[edges[i, 0]], c[edges[i, 1]]));
            return lines;
        }

        public override XcExtents GetExtents(bool useTransform = true)
        {
            XcExtents ext = new XcExtents();
            ext.AddPoints(GetCorners());
            return ext;
        }
    }
}
