/*
 * Holds a surface model built from sets of connected faces. Parse fills FbsmFaces from position 0,
 * and GetAttributes appends it after the base values. Because it implements
 * IfcSurfaceOrFaceSurface, it can share slots with IfcFaceSurface.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{

    //TYPE IfcFaceBasedSurfaceModel = ENTITY
    //   IfcGeometricRepresentationItem
    //      FbsmFaces                         : SET [1:?] OF IfcConnectedFaceSet;
    //    END_ENTITY;
    public class IfcFaceBasedSurfaceModel : IfcGeometricRepresentationItem, IfcSurfaceOrFaceSurface
    {
        #region Attributes

        /// <summary>
        /// IFC Type : SET [1:?] OF IfcConnectedFaceSet
        /// </summary>
        public List<IfcConnectedFaceSet> FbsmFaces;

        #endregion



        #region Constructor

        public IfcFaceBasedSurfaceModel() : base() { }

        #endregion


        #region Methods

        /// <summary>
        /// Reacts only to position 0 with a non-null value. The base Parse is not called, and other
        /// positions are ignored.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            if (System.Convert.ToInt32(atbIndex) == 0 && attribute != null)
            {
                // Each element of the incoming List<object> is cast to IfcConnectedFaceSet, so a
                // mismatched element throws InvalidCastException. FbsmFaces is rebuilt on each
                // call.
                var atb = attribute as List<object>;
                FbsmFaces = new List<IfcConnectedFaceSet>();
                foreach (var item in atb)
                {
                    FbsmFaces.Add((IfcConnectedFaceSet)item);
                }
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> objs = base.GetAttributes();
            objs.Add(FbsmFaces);
            return objs;
        }

        #endregion
    }

}
