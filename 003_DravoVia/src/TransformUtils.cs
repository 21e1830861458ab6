/*
 * Converts between pixels, screen points and world points through the scene's active camera. The
 * camera is looked up on every call, so a camera switch takes effect at once.
 */
using System;
using System.Collections.Generic;
using DravoVia.Core;
using DravoVia.Geometry;

namespace DravoVia
{
    public class TransformUtils : ITransformUtils
    {
        MainWindowViewModel _mainVM;

        public TransformUtils(MainWindowViewModel mainVM)
        {
            _mainVM = mainVM;
        }

        public float PixelsToMeters(float pixels)
        {
            // Dividing by the camera's world-to-screen scale turns pixels into world units; at 50
            // pixels per meter, 100 pixels gives 2.
            return pixels / _mainVM.Scene.ActiveCamera.GetWorldToScreenScale();
        }

        public XcVector3 WorldToScreen(XcVector3 modelPt)
        {
            return _mainVM.Scene.ActiveCamera.WorldToScreenPoint(modelPt);
        }

        public List<XcVector3> WorldToScreen(IEnumerable<XcVector3> points)
        {
            List<XcVector3> screenPoints = new List<XcVector3>();
            foreach (XcVector3 pt in points)
            {
                screenPoints.Add(_mainVM.Scene.ActiveCamera.WorldToScreenPoint(pt));
            }
            return screenPoints;
        }

        /// <summary>
        /// The screenZ argument is not used, so the point is always unprojected at depth 0.
        /// </summary>
        public XcVector3 ScreenToModel(float screenX, float screenY, float screenZ)
        {
            return _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(screenX, screenY, 0);
        }

        /// <summary>
        /// The direction comes from unprojecting the same pixel at depths 0 and 1 and normalizing
        /// the difference. The origin is then moved back along that direction, 1000 units for
        /// orthographic views and 0.1 units for perspective, so that the ray starts behind the
        /// depth-0 point.
        /// </summary>
        public XcRay GetRay(int screenX, int screenY, bool perspective)
        {
            XcVector3 pos = _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(screenX, screenY, 0);
            XcVector3 dir = _mainVM.Scene.ActiveCamera.ScreenToWorldPoint(screenX, screenY, 1) - pos;
            dir.Normalize();
            
            if (!perspective)
            {
                pos -= dir * 1000;
            }
            else
            {
                pos -= dir * 0.1f;
            }
            return new XcRay(pos, dir); 
        }
    }
}
