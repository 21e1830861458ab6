/*
 * Places an image as a rectangle in 3D: Position is the first corner, DirectionRight spans the
 * width and DirectionDown spans the height derived from aspect. GetCornerPoints builds the four
 * local-space corners that GetFace, HitTest, GetExtents and the highlight outline all rely on.
 * HitTest and GetExtents map between local and world space through the inherited Transform.
 * Transformed extents are cached and dropped whenever Transform is assigned, which the base size
 * and position setters trigger.
 */
using System;

namespace DravoVia.Geometry
{
    public class XcImage3d : XcImage
    {
        #region PRIVATE

        /// <summary>
        /// Built lazily by GetExtents(true); the Transform setter resets it to null so it is
        /// rebuilt.
        /// </summary>
        private XcExtents _xformedExtents = null;

        private XcExtents _extents = null;

        #endregion

        /// <summary>
        /// Texture coordinates follow the GetCornerPoints order, so corner 0 (Position) samples
        /// (0,1) and corner 2 samples (1,0).
        /// </summary>
        public XcImage3d() : base()
        {
            _textureCoords[0] = new XcVector3(0, 1, 0);
            _textureCoords[1] = new XcVector3(1, 1, 0);
            _textureCoords[2] = new XcVector3(1, 0, 0);
            _textureCoords[3] = new XcVector3(0, 0, 0);
        }

        public override XcMatrix Transform 
        { 
            get => base.Transform;  
            set
            {
                base.Transform = value;
                _xformedExtents = null;           
	        }
        }

        #region PRIVATE

        private XcVector3 _directionRight = new XcVector3(1f, 0, 0);

        private XcVector3 _directionDown = new XcVector3(0, -1f, 0);

        private XcVector3[] _textureCoords = new XcVector3[4];

        #endregion

        public XcVector3 DirectionRight { get => _directionRight; set => _directionRight = value; }

        public XcVector3 DirectionDown { get => _directionDown; set => _directionDown = value; }

        public XcVector3[] TextureCoords { get => _textureCoords; }

        public XcVector3 GetNormal()
        {
            return XcVector3.Cross(_directionDown, _directionRight);
        }

        public void FlipHorizontal()
        {
            // The image keeps covering the same rectangle but is mirrored. With Position (0,0,0),
            // width 5 and right (1,0,0), Position moves to (5,0,0) and right becomes (-1,0,0), so
            // corner 1 lands back on (0,0,0).
            _directionRight.Normalize();
            _position += _directionRight * _width;
            _directionRight *= -1;
        }

        public void FlipVertical()
        {
            // With width 5 and aspect 2 the height is 2.5, so Position moves from (0,0,0) to
            // (0,-2.5,0) and down becomes (0,1,0).
            _directionDown.Normalize();
            var h = _width / _aspect;
            _position += _directionDown * h;
            _directionDown *= -1;
        }

        /// <summary>
        /// Corners go around the rectangle in order; width 5 and aspect 2 with the default
        /// directions give (0,0,0), (5,0,0), (5,-2.5,0), (0,-2.5,0).
        /// </summary>
        public XcVector3[] GetCornerPoints()
        {
            var h = _width / _aspect;

            var pt1 = Position;
            var pt2 = Position + DirectionRight * Width;
            var pt3 = pt2 + DirectionDown * h;
            var pt4 = Position + DirectionDown * h;

            return new XcVector3[] { pt1, pt2, pt3, pt4 };
        }

        public XcVector3[] GetHighlightCornerPoints(XcVector3[] pts)
        {
            var h = _width / _aspect;

            // Expects the four corners in GetCornerPoints order and pushes each outward by 2.5% of
            // width and height; corner (0,0,0) of a 5 by 2.5 image becomes (-0.125,0.0625,0).
            var pt1 = pts[0] + (-DirectionRight) * Width * 0.025f + (-DirectionDown) * h * 0.025f;
            var pt2 = pts[1] + (DirectionRight) * Width * 0.025f + (-DirectionDown) * h * 0.025f;
            var pt3 = pts[2] + (DirectionRight) * Width * 0.025f + (DirectionDown) * h * 0.025f;
            var pt4 = pts[3] + (-DirectionRight) * Width * 0.025f + (DirectionDown) * h * 0.025f;

            return new XcVector3[] { pt1, pt2, pt3, pt4 };
        }

        public override HitInfo HitTest(int x, int y, XcRay ray, ITransformUtils transformUtils)
        {
            // The ray is moved into local space so it can be tested against the untransformed
            // corners; the hit point is then mapped back to world space and measured from the
            // original ray origin.
            var xRay = ray.GetTransformed(InvertedTransform);

            HitInfo hitInfo = null;

            XcVector3 hitPoint = default(XcVector3);

            XcVector3[] pts = GetCornerPoints();

            if (xRay.GetIntersectPoint(pts[0], pts[1], pts[2], ref hitPoint))
            {
                var xHitPoint = XcVector3.TransformPosition(hitPoint, Transform);
                var distance = (ray.Origin - xHitPoint).Length;

                hitInfo = new HitInfo();
                hitInfo.Geometry = this;
                hitInfo.HitPoint = xHitPoint;
                hitInfo.Distance = distance;
            }

            // The second triangle completes the same split GetFace uses; when both triangles
            // report a hit, only the nearer world-space point is kept, and null is returned when
            // neither does.
            if (xRay.GetIntersectPoint(pts[2], pts[3], pts[0], ref hitPoint))
            {
                var xHitPoint = XcVector3.TransformPosition(hitPoint, Transform);
                var distance = (ray.Origin - xHitPoint).Length;

                if (hitInfo == null)
                {
                    hitInfo = new HitInfo();
                    hitInfo.Geometry = this;
                    hitInfo.HitPoint = xHitPoint;
                    hitInfo.Distance = distance;
                }

                if (distance < hitInfo.Distance)
                {
                    hitInfo.HitPoint = xHitPoint;
                    hitInfo.Distance = distance;
                }
            }

            return hitInfo;
        }

        public XcFace GetFace()
        {
            var pts = GetCornerPoints();

            var tri1 = new XcTriangle();
            tri1.Vertex1 = pts[0];
            tri1.Vertex2 = pts[1];
            tri1.Vertex3 = pts[2];

            var tri2 = new XcTriangle();
            tri2.Vertex1 = pts[2];
            tri2.Vertex2 = pts[3];
            tri2.Vertex3 = pts[0];

            var face = new XcFace();
            face.Triangles.Add(tri1);
            face.Triangles.Add(tri2);
            // Triangles stay in local space and the face carries the transform for whoever renders
            // or tests it.
            face.Transform = Transform;

            return face;    
        }

        public XcImage3d Clone()
        {
            // Only directions, aspect, position, texture id and width are copied; texture
            // coordinates come from the constructor defaults.
            return new XcImage3d()
            {
                DirectionDown = new XcVector3(_directionDown),
                DirectionRight = new XcVector3(_directionRight),
                _aspect = _aspect,

                _position = new XcVector3(_position),
                _textureId = _textureId,
                _width = _width
            };
        }

        public override XcExtents GetExtents(bool useTransform = true)
        {
            // A negative aspect, as in the default -1, means no size is known yet, so no extents
            // are returned.
            if (_aspect < 0)
                return null;

            if (useTransform)
            {
                if (_xformedExtents == null)
                {
                    _xformedExtents = new XcExtents();

                    foreach (var pt in GetCornerPoints())
                    {
                        var xpt = XcVector3.TransformPosition(pt, Transform);
                        _xformedExtents.AddPoint(xpt);
                    }
                }

                return _xformedExtents;
            }

            // The untransformed extents are built on the first call and reused afterwards.
            if (_extents == null)
            {
                _extents = new XcExtents();
 
                foreach (var pt in GetCornerPoints())
                    _extents.AddPoint(pt);           
            }
            return _extents;   
        }
    }
}
