/*
 * Stores and reads back the two surface references of a connection geometry. Parse receives one
 * positional attribute per call: index 0 sets the relating element's surface and index 1 sets the
 * related element's surface. GetAttributes appends both after the base list in that same order.
 */
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcConnectionSurfaceGeometry : IfcConnectionGeometry
    {
        public IfcSurfaceOrFaceSurface SurfaceOnRelatingElement;
        public IfcSurfaceOrFaceSurface SurfaceOnRelatedElement;

        public IfcConnectionSurfaceGeometry() { }

        public override void Parse(object attribute,int atbIndex)
        {
            switch(atbIndex)
            {
                case 0:
                    // A null attribute leaves the field unchanged rather than clearing it.
                    if(attribute!=null)
                    {
                        SurfaceOnRelatingElement=(IfcSurfaceOrFaceSurface)attribute;
                    }
                    break;
                case 1:
                    if(attribute!=null)
                    {
                        SurfaceOnRelatedElement=(IfcSurfaceOrFaceSurface)attribute;
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> Attributes=base.GetAttributes();

            Attributes.Add(SurfaceOnRelatingElement);
            Attributes.Add(SurfaceOnRelatedElement);

            return Attributes;
        }
    }
}
