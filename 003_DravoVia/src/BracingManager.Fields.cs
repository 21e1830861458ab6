using System.Collections.Generic;
using System.Linq;
using DravoVia.Core;
using DravoVia.Geometry;
using DravoVia.UI;

namespace DravoVia
{
    // Helpers of the bracing manager that the other pieces call and none declares.
    public partial class BracingManager : ViewModelBase
    {
        // A brace connects two entities: its linked list holds one slot for each end.
        private void InitializeConnector(List<XcEntity> linkedEntities)
        {
            while (linkedEntities.Count < 2)
                linkedEntities.Add(null);
        }

        // The concrete's faces in the four plan directions, two opposite pairs (the callers' defaults: -Y, +Y, +X, -X):
        // the wall analysis's two sides, then its two ends.
        private void GetDimensionFacesForConcrete(ConcreteInfo info, List<XcFace> faces0, List<XcFace> faces1, List<XcFace> faces2, List<XcFace> faces3)
        {
            faces0.AddRange(info.SideFaces1);
            faces1.AddRange(info.SideFaces2);
            faces2.AddRange(info.EndFaces1);
            faces3.AddRange(info.EndFaces2);
        }

        // Drop faces that lie at the centre of an earlier face of the list (the same face found twice);
        // gives the width the faces that stay span (the callers' other branches take it from the extents or GetFacesWidth).
        private float CleanCloseFaces(List<XcFace> faces, XcModel model)
        {
            for (int i = faces.Count - 1; i > 0; i--)
            {
                XcVector3 center = faces[i].GetCenterPoint(true);
                if (faces.Take(i).Any(f => GeomUtils.VectorEquals(f.GetCenterPoint(true), center)))
                    faces.RemoveAt(i);
            }
            return GetFacesWidth(faces);
        }

        private void CheckTreeNames(XcEntity angle)
        {
            if (string.IsNullOrEmpty(angle.TreeName))
                angle.TreeName = Constants.BRACE_ANGLE_NAME;
        }
    }
}
