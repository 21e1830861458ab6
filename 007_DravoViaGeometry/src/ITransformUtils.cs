/*
 * Declares conversions between screen and model coordinates, pixel-to-meter length scaling, and
 * ray construction from integer screen pixel positions.
 */
using System.Collections.Generic;

namespace DravoVia.Geometry
{
    public interface ITransformUtils
    {
        XcVector3 ScreenToModel(float screenX, float screenY, float screenZ); 
        XcVector3 WorldToScreen(XcVector3 modelPt);
        List<XcVector3> WorldToScreen(IEnumerable<XcVector3> points);
        float PixelsToMeters(float pixels);
        XcRay GetRay(int screenX, int screenY, bool perspective);
    }
}
