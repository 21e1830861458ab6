/*
 * Models a view camera whose Transform maps camera space to world space, with the camera origin in
 * its M41–M43 row, and whose projection is derived from the viewport, zoom, field of view and clip
 * planes. Setters of the projection inputs only raise a dirty flag, so Projection and
 * WorldToScreenPoint rebuild the matrix on demand. InvertedTransform caches the inverse until
 * Transform is set again. Pixel and world conversions combine these two matrices. Move,
 * AddRotation, LookAt and ZoomToFit change the camera only by assigning Transform or OrthoZoom, so
 * the caches and change events follow every step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DravoVia.Geometry
{
    public class XcCamera
    {
        #region MEMBERS
        public event EventHandler TransformChanged;
        public event EventHandler ZoomChanged;
        public event EventHandler PerspectiveChanged;
        /// <summary>
        /// Cached inverse of transform; null means the next InvertedTransform read recomputes it.
        /// </summary>
        private XcMatrix? inverseTransform;
        private XcMatrix projection;

        public XcMatrix Transform
        {
            get { return transform; }
            set
            {
                transform = value;
                // Clearing the cache and setting the flag keep InvertedTransform and Projection
                // consistent with the new matrix; compound assignments such as Transform *= m also
                // pass through here.
                inverseTransform = null;

                InvalidateScreenPointsFlag = true;
                TransformChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public XcMatrix InvertedTransform
        {
            get
            {
                if (!inverseTransform.HasValue)
                    inverseTransform = Transform.Inverted();

                return inverseTransform.Value;
            }
        }

        public XcMatrix Projection
        {
            get
            {
                // Setters of zoom, perspective, field of view, clip planes and viewport only set
                // the flag, and the matrix is recomputed once on the next read.
                if (InvalidateScreenPointsFlag)
                {
                    projection = GetProjection();
                    InvalidateScreenPointsFlag = false;
                }
                return projection;
            }
        }
        public int XOffset { get { return viewport[0]; } }
        public int YOffset { get { return viewport[1]; } }
        public int PixelWidth { get { return viewport[2]; } }
        public int PixelHeight { get { return viewport[3]; } }
        /// <summary>
        /// Width over height in pixels: for example, 800 by 400 gives 2.
        /// </summary>
        public float Aspect { get { return (float)PixelWidth / PixelHeight; } }
        public bool IsPerspective
        {
            get
            {
                return isPerspective;
            }
            set
            {
                isPerspective = value;
                InvalidateScreenPointsFlag = true;
                PerspectiveChanged?.Invoke(this, new PropertyChangedEventArgs("Perspective"));
            }
        }
        public float OrthoZoom
        {
            get
            {
                return orthoZoom;
            }
            set
            {
                orthoZoom = value;
                InvalidateScreenPointsFlag = true;
                ZoomChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public float FieldOfView
        {
            get { return perspectiveFov; }
            set
            {
                perspectiveFov = value;
                InvalidateScreenPointsFlag = true;
            }
        }
        public float NearClipPlane
        {
            get { return nearClip; }
            set
            {
                nearClip = value;
                InvalidateScreenPointsFlag = true;
            }
        }
        public float FarClipPlane
        {
            get { return farClip; }
            set
            {
                farClip = value;
                InvalidateScreenPointsFlag = true;
            }
        }

        private XcMatrix transform = XcMatrix.Identity;
        /// <summary>
        /// Viewport as x offset, y offset, width and height in pixels.
        /// </summary>
        private int[] viewport = new int[] { 0, 0, 500, 500 };
        private bool isPerspective = false;
        private float orthoZoom = 1f;
        private float perspectiveFov = 1.04f;
        private float nearClip = 0.3f;
        private float farClip = 1000f;
        /// <summary>
        /// True while projection is stale; it starts true so the first read builds the matrix.
        /// </summary>
        private bool InvalidateScreenPointsFlag = true;
        #endregion

        #region CONSTRUCTION
        public XcCamera()
        {
        }
        #endregion

        #region FUNCTIONS

        // returns real world position in world coordinates
        public XcVector3 GetPosition()
        {
            // The fourth row of Transform holds the camera origin in world space.
            return new XcVector3(Transform.M41, Transform.M42, Transform.M43);
        }
        // view direction in world coordinates
        public XcVector3 GetViewDirection()
        {
            // The camera looks down its local negative Z axis, so the third row is negated before
            // it is normalized.
            return (new XcVector3(-Transform.M31, -Transform.M32, -Transform.M33)).Normalized();
        }
        public XcVector3 GetViewUpDirection()
        {
            // The local Y axis expressed in world space through Transform; the result is not
            // normalized here.
            return XcVector3.TransformVector(XcVector3.UnitY, Transform);
        }
        public XcVector3 GetViewRightDirection()
        {
            return XcVector3.TransformVector(XcVector3.UnitX, Transform);
        }

        public XcVector3 WorldToScreenPoint(XcVector3 position)
        {
            // The same lazy rebuild as the Projection getter, writing the field directly.
            if (InvalidateScreenPointsFlag)
            {
                projection = GetProjection();
                InvalidateScreenPointsFlag = false;
            }

            // 3D vector with w component
            float[] vector = new float[] { position.X, position.Y, position.Z, 1 };
            // transform from world coordinates to camera coordinates
            vector = GeomUtils.TransformVector4(vector, InvertedTransform);
            // apply projection
            vector = GeomUtils.TransformVector4(vector, projection);
            // Dividing by w gives normalized device coordinates in the range -1 to 1.
            XcVector3 v = new XcVector3(vector[0] / vector[3], vector[1] / vector[3], vector[2] / vector[3]);

            // now we need to convert from normalized coordinates interval <-1, 1> to viewport and move the center of viewport to left bottom corner
            XcVector3 res = new XcVector3(v.X, v.Y, 0.0f);
            // Maps normalized coordinates to pixels and flips Y so the origin is top-left. With
            // width 500, x of 0 becomes 250; with height 500, y of 1 becomes 500 and then 0, the
            // top row. Depth is dropped, and the offsets in viewport[0] and viewport[1] are not
            // added.
            res.X = (res.X + 1) * viewport[2] / 2;
            res.Y = (res.Y + 1) * viewport[3] / 2;
            res.Y = viewport[3] - res.Y;
            return res;
        }
        /// param_z = num <0..1> - depth in camera space
        public XcVector3 ScreenToWorldPoint(float screenX, float screenY, float z)
        {
            XcVector3 v3;
            // The inverse of the pixel mapping: on a 500-pixel view, screenX 250 gives 0 and
            // screenY 0 gives +1.
            v3.X = 2f * screenX / PixelWidth - 1.0f;
            v3.Y = -2f * screenY / PixelHeight + 1.0f;
            v3.Z = z;

            // World-to-view then view-to-clip; inverting the product maps clip coordinates
            // straight back to world space. The matrix is rebuilt and inverted on every call.
            XcMatrix world = this.InvertedTransform * this.Projection;
            world = world.Inverted();

            float[] eye = new float[] { v3.X, v3.Y, v3.Z, 1f };
            eye = GeomUtils.TransformVector4(eye, world);
            // calculate point
            if (Math.Abs(eye[3]) > float.Epsilon)
            {
                return new XcVector3(eye[0] / eye[3], eye[1] / eye[3], eye[2] / eye[3]);
            }
            else
            {
                return new XcVector3(eye[0], eye[1], eye[2]);
            }
        }
        /// <summary>
        /// Returns one unit of world length in pixels
        /// </summary>
        public float GetWorldToScreenScale()
        {
            float scale, zdist = 0f;


            // In perspective mode a distance is derived from M34 and M33 of the projection.
            if (IsPerspective)
                zdist = Projection.M34 / (Projection.M33 - 1);

            // For example, PixelWidth 500 and Projection[0,0] of 0.2 give scale 10 and a result of
            // 50 pixels per world unit. In perspective mode scale is first divided by zdist.
            scale = 2f / Projection[0, 0];

            if (IsPerspective)
            {
                scale /= zdist;
            }

            return PixelWidth / scale;
        }
        /// <summary>
        /// Only stores the values and marks the projection stale; nothing is recomputed until
        /// Projection or WorldToScreenPoint is read.
        /// </summary>
        public void SetViewport(int x, int y, int width, int height)
        {
            viewport[0] = x;
            viewport[1] = y;
            viewport[2] = width;
            viewport[3] = height;
            InvalidateScreenPointsFlag = true;
        }

        public void Reset()
        {
            // Both assignments go through setters, so TransformChanged and ZoomChanged fire and
            // the caches reset; other settings keep their values.
            Transform = XcMatrix.Identity;
            OrthoZoom = 1f;
        }

        private XcMatrix GetProjection()
        {
            float aspect = (float)PixelWidth / PixelHeight;
            float hor = 1, ver = 1;

            // The shorter side gets extent 1 and the longer side the aspect ratio. 800 by 400
            // gives hor 2 and ver 1; 400 by 800 gives hor 1 and ver 2. OrthoZoom then scales both.
            if (aspect < 1)
                ver /= aspect;
            else
                hor *= aspect;

            hor *= this.OrthoZoom;
            ver *= this.OrthoZoom;

            if (IsPerspective)
            {
                // The perspective matrix uses a fixed near distance of 0.1 rather than nearClip;
                // hor and ver feed only the orthographic branch.
                return XcMatrix.CreatePerspectiveFieldOfView(FieldOfView, aspect, 0.1f, this.farClip);
            }
            else
            {
                return XcMatrix.CreateOrthographic(hor, ver, nearClip, farClip);
            }
        }
        public void Move(XcVector3 point)
        {
            // A NaN component would spread through every later matrix product, so such input is
            // ignored.
            if (GeomUtils.IsVectorNaN(point))
                return;
            // The translation is appended on the right; with the position in the fourth row, this
            // moves the camera by point along world axes.
            this.Transform = this.Transform * XcMatrix.CreateTranslation(point);
        }
        public void AddRotation(float angleX, float angleY, float angleZ, XcVector3 centerPoint)
        {
            // Rotates about centerPoint: shift it to the origin, rotate about X, then Y, then Z,
            // and shift back.
            XcMatrix mat = XcMatrix.CreateTranslation(-centerPoint.X, -centerPoint.Y, -centerPoint.Z);
            XcMatrix matInv = XcMatrix.CreateTranslation(centerPoint.X, centerPoint.Y, centerPoint.Z);

            // Each compound assignment passes through the Transform setter, so TransformChanged
            // fires five times per call.
            Transform *= mat;

            XcMatrix rotX = XcMatrix.CreateRotationX(angleX);
            XcMatrix rotY = XcMatrix.CreateRotationY(angleY);
            XcMatrix rotZ = XcMatrix.CreateRotationZ(angleZ);

            Transform *= rotX;
            Transform *= rotY;
            Transform *= rotZ;
            Transform *= matInv;
        }
        public XcMatrix LookAt(XcVector3 lookDirectionNormalized, XcVector3 up, bool setTransform)
        {
            // Only the orientation is replaced: the new matrix is built at the origin and the
            // current translation is re-applied, so the camera position stays put.
            XcVector3 trans = Transform.ExtractTranslation();
            XcMatrix lookAt = XcMatrix.LookAt(XcVector3.Zero, lookDirectionNormalized, up);
            lookAt *= XcMatrix.CreateTranslation(trans);

            // With setTransform false, the camera is unchanged and the matrix is only returned.
            if (setTransform)
                Transform = lookAt;

            return lookAt;
        }
        public void ZoomToFit(XcExtents exts)
        {
            // Extents with zero distance leave the camera untouched.
            if (exts.GetDistance() == 0)
                return;

            if (!IsPerspective) // orthogonal zoom
            {
                // Resetting the zoom first makes the projected box size relative to a zoom of 1.
                OrthoZoom = 1f;

                if (exts != null)
                {
                    // move to center
                    XcVector3 center = exts.GetCenterPoint();

                    // Keeps the rotation and places the camera at the box center.
                    Transform = Transform.ClearTranslation();
                    Transform *= XcMatrix.CreateTranslation(center);

                    // zoom to fit to scale up to biggest

                    // everything must be in screen space - so lets project all 8 corners of bounding box
                    List<XcVector3> screenPoints = new List<XcVector3>();
                    foreach (XcVector3 p in exts.GetPoints())
                    {
                        // Each corner is projected with the new Transform and a projection rebuilt
                        // for OrthoZoom 1.
                        XcVector3 v = WorldToScreenPoint(p);
                        screenPoints.Add(v);
                    }

                    float w = PixelWidth;
                    float h = PixelHeight;

                    float bbw = screenPoints.Max(a => a.X) - screenPoints.Min(a => a.X);
                    float bbh = screenPoints.Max(a => a.Y) - screenPoints.Min(a => a.Y);

                    // For example, a box of 250 by 100 pixels on a 500 by 500 view gives ratios
                    // 0.5 and 0.2. The larger ratio, 0.5, times 1.1 makes OrthoZoom 0.55.
                    float wr = bbw / w;
                    float hr = bbh / h;

                    float bigger = wr;
                    if (wr < hr)
                        bigger = hr;

                    OrthoZoom *= bigger * 1.1f;
                }
            }
            else // perspective
            {
                XcVector3 camDir = GetViewDirection();

                // Perspective mode leaves zoom alone and places the camera MaxLength back from the
                // center, against the view direction.
                XcVector3 p = exts.GetCenterPoint() - camDir * exts.MaxLength;
                Transform = Transform.ClearTranslation();
                Transform *= XcMatrix.CreateTranslation(p);
            }
        }
        public XcRay GetRay(float screenX, float screenY)
        {
            // Unprojecting at depths 0 and 1 gives two points on the pixel's ray, and their
            // difference is its direction.
            XcVector3 v0 = ScreenToWorldPoint(screenX, screenY, 0);
            XcVector3 v1 = ScreenToWorldPoint(screenX, screenY, 1);
            XcVector3 direction = v1 - v0;
            direction.Normalize();

            // The origin is pulled back along the ray: 1000 units in orthographic mode, and 0.1,
            // the fixed perspective near distance, in perspective mode.
            if (!isPerspective)
                v0 = v0 - direction * 1000;
            else
                v0 = v0 - direction * 0.1f;

            return new XcRay(v0, direction);
        }

        public XcCamera Clone()
        {
            // Values are copied through setters, so the clone's caches start stale; the clone's
            // events start with no handlers, since subscriptions are not copied.
            XcCamera cam = new XcCamera()
            {
                Transform = this.Transform,
                IsPerspective = this.IsPerspective,
                OrthoZoom = this.OrthoZoom,
                FieldOfView = this.FieldOfView,
                NearClipPlane = this.NearClipPlane,
                FarClipPlane = this.FarClipPlane
            };
            // The viewport size is copied, but the offsets are set to 0.
            cam.SetViewport(0, 0, PixelWidth, PixelHeight);

            return cam;
        }
        #endregion
    }
}
