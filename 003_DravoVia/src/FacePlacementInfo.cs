/*
 * Measures a group of coplanar mesh faces as one flat rectangle, for a view model whose placement
 * type a UI can bind to. The constructor derives the facing, right and up directions, the center
 * and the rectangle's size, then fixes the four corners once. The offset methods later use these
 * cached values to express points as in-plane coordinates.
 */
using System;
using System.Collections.Generic;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    public class FacePlacementInfo : ViewModelBase
    {
        private XcVector3 faceDirection;
        private XcVector3 rightDirection;
        private XcVector3 upDirection;
        private XcVector3 bottomLeft;
        private XcVector3 bottomRight;
        private XcVector3 topLeft;
        private XcVector3 topRight;
        private XcVector3 center;
        private float length;
        private float width;
        private bool isSideFace;
        /// <summary>
        /// Kept as a string name of eFacePlacementType so it can pair with FacePlacementTypes in a
        /// selection list; the setter raises a property change.
        /// </summary>
        public string _facePlacementType = eFacePlacementType.Artwork.ToString();
        public XcVector3 FaceDirection => faceDirection;
        public XcVector3 RightDirection => rightDirection;
        public XcVector3 UpDirection => upDirection;
        public XcVector3 BottomLeft => bottomLeft;
        public XcVector3 BottomRight => bottomRight;
        public XcVector3 TopLeft => topLeft;
        public XcVector3 TopRight => topRight;
        public XcVector3 Center => center;
        public bool IsSideFace => isSideFace;
        public float Length => length;
        public float Width => width;
        public string FacePlacementType { get => _facePlacementType; set { _facePlacementType = value; FirePropertyChanged(nameof(FacePlacementType)); } }
        public string[] FacePlacementTypes => Enum.GetNames(typeof(eFacePlacementType));

        public FacePlacementInfo(List<XcFace> coplanarFaces)
        {
            isSideFace = true;
            if (coplanarFaces == null || coplanarFaces.Count == 0)
            {
                throw new ArgumentException(nameof(coplanarFaces));
            }

            faceDirection = coplanarFaces[0].GetFacingDirection(true);
            // The face counts as horizontal only when Z outweighs X and Y together, e.g. (0.3,
            // 0.3, 0.9) gives 0.9 > 0.6, so it is not a side face.
            if (Math.Abs(faceDirection.Z) > Math.Abs(faceDirection.X) + Math.Abs(faceDirection.Y))
            {
                isSideFace = false;
            }

            XcExtents xcExtents = new XcExtents();
            foreach (XcFace coplanarFace in coplanarFaces)
            {
                xcExtents.AddExtents(coplanarFace.GetExtents(true));
            }

            center = xcExtents.GetCenterPoint();
            if (isSideFace)
            {
                // For a face toward +X, UnitZ × X gives right = +Y, and up then becomes +Z; a top
                // face toward +Z instead uses UnitY, giving right = +X and up = +Y.
                rightDirection = XcVector3.Cross(XcVector3.UnitZ, faceDirection).Normalized();
            }
            else
            {
                rightDirection = XcVector3.Cross(XcVector3.UnitY, faceDirection).Normalized();
            }
            upDirection = XcVector3.Cross(faceDirection, rightDirection);
            // Starting at float.MinValue means an input with no triangles leaves both maxima
            // there, and doubling them overflows to negative infinity.
            float num = float.MinValue;
            float num2 = float.MinValue;
            foreach (XcFace coplanarFace2 in coplanarFaces)
            {
                foreach (XcTriangle triangle in coplanarFace2.Triangles)
                {
                    XcVector3 xcVector = XcVector3.TransformPosition(triangle.Vertex1, coplanarFace2.Transform);
                    XcVector3 xcVector2 = XcVector3.TransformPosition(triangle.Vertex2, coplanarFace2.Transform);
                    XcVector3 xcVector3 = XcVector3.TransformPosition(triangle.Vertex3, coplanarFace2.Transform);
                    // The distance from the center to a line through the vertex along right is the
                    // vertex's reach off that axis, so num tracks the half-extent along up.
                    float num3 = GeomUtils.GetDistanceToLine(xcVector, xcVector + rightDirection, center);
                    if (num3 > num)
                    {
                        num = num3;
                    }
                    num3 = GeomUtils.GetDistanceToLine(xcVector2, xcVector2 + rightDirection, center);
                    if (num3 > num)
                    {
                        num = num3;
                    }
                    num3 = GeomUtils.GetDistanceToLine(xcVector3, xcVector3 + rightDirection, center);
                    if (num3 > num)
                    {
                        num = num3;
                    }
                    // The same test along up gives the half-extent along right, kept in num2.
                    float num4 = GeomUtils.GetDistanceToLine(xcVector, xcVector + upDirection, center);
                    if (num4 > num2)
                    {
                        num2 = num4;
                    }
                    num4 = GeomUtils.GetDistanceToLine(xcVector2, xcVector2 + upDirection, center);
                    if (num4 > num2)
                    {
                        num2 = num4;
                    }
                    num4 = GeomUtils.GetDistanceToLine(xcVector3, xcVector3 + upDirection, center);
                    if (num4 > num2)
                    {
                        num2 = num4;
                    }
                }
            }
            // Length spans the up axis and width the right axis: a vertex at center + (0, 2, 1) on
            // an +X face gives length 2 and width 4.
            length = num * 2f;
            width = num2 * 2f;
            // Each corner steps half the length along up and half the width along right from the
            // center, so the rectangle is centered on the extents' midpoint.
            bottomLeft = center - upDirection * (length / 2f) - rightDirection * (width / 2f);
            bottomRight = center - upDirection * (length / 2f) + rightDirection * (width / 2f);
            topLeft = center + upDirection * (length / 2f) - rightDirection * (width / 2f);
            topRight = center + upDirection * (length / 2f) + rightDirection * (width / 2f);
        }

        public XcVector3 GetOffsetsFromCenter(XcVector3 point)
        {
            return GetOffsets(point, center);
        }

        public XcVector3 GetOffsetsFromBottomLeft(XcVector3 point)
        {
            return GetOffsets(point, bottomLeft);
        }

        /// <summary>
        /// Projects the displacement from fromPoint onto right and up, so X is the offset along the
        /// width and Y along the length.
        /// </summary>
        public XcVector3 GetOffsets(XcVector3 point, XcVector3 fromPoint)
        {
            // Z stays at its default of zero, because the offset along the facing direction is
            // dropped.
            XcVector3 result = default(XcVector3);
            XcVector3 xcVector = point - fromPoint;
            result.X = XcVector3.Dot(xcVector, rightDirection);
            result.Y = XcVector3.Dot(xcVector, upDirection);
            return result;
        }
    }
}
