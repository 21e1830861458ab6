/*
 * Event data carrying the list of removed geometry, stored exactly as passed in without copying
 * it.
 */
using System;
using System.Collections;

namespace DravoVia.Geometry
{
    public class GeometryRemovedEventArgs : EventArgs
    {
        private IList geometryList;
        public IList RemovedGeometry { get => geometryList; set => geometryList = value; }
        public GeometryRemovedEventArgs(IList removedGeometry)
        {
            this.RemovedGeometry = removedGeometry;
        }
    }
}
