/*
 * Holds uint index arrays: one flat array in SimpleFaceIndicies and a list of per-polygon arrays
 * in SimpleFacePolygons, both null until set. The mesh given to the constructor is stored, but
 * nothing here reads it.
 */
using System.Collections.Generic;

namespace DravoVia.Geometry
{
    public class XcFaceData
    {
        #region Private Variables

        private XcMesh mesh = null;
        private uint[] simpleFaceIndicies = null;
        private List<uint[]> simpleFacePolygons;

        #endregion

        #region Public Properties
        public uint[] SimpleFaceIndicies
        {
            get { return this.simpleFaceIndicies; }
            set { this.simpleFaceIndicies = value; }
        }

        public List<uint[]> SimpleFacePolygons
        {
            get { return this.simpleFacePolygons; }
            set { this.simpleFacePolygons = value; }
        }

        #endregion

        #region Constructors

        public XcFaceData(XcMesh mesh)
        {
            this.mesh = mesh;
        }

        #endregion
    }
}
