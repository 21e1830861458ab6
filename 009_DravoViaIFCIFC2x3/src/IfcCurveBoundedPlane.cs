/*
 * Describes a plane bounded by an outer curve and optional inner curves. Parse fills the basis
 * plane, the outer boundary and the inner-boundary list at indices 0 to 2, and GetAttributes
 * appends them in that order after the base list.
 */
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcCurveBoundedPlane:IfcBoundedSurface
    {
        public IfcPlane BasisSurface;
        public IfcCurve OuterBoundary;
        public List<IfcCurve> InnerBoundaries;
        
        public IfcCurveBoundedPlane()
        {}
        
        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
            {
                case 0: 
                    if(attribute != null)
                        BasisSurface = (IfcPlane)attribute;
                    break;
                case 1: 
                    if(attribute != null)
                        OuterBoundary = (IfcCurve)attribute;
                    break;
                case 2: 
                    // The value must be a List<object>. Its items are copied into a new
                    // List<IfcCurve> that replaces any earlier list, and the foreach variable
                    // casts each item, so a non-curve item throws InvalidCastException. An empty
                    // input gives an empty list, not null.
                    if(attribute != null)
                    {
                        List<object> _InnerBoundaries = attribute as List<object>;
                        InnerBoundaries = new List<IfcCurve>();
                        foreach(IfcCurve _InnerBoundaries_Item in _InnerBoundaries)
                        {
                            InnerBoundaries.Add(_InnerBoundaries_Item);
                        }
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(BasisSurface);
            attributes.Add(OuterBoundary);
            // The list object itself is appended, not its items, so the entry is null when index 2
            // was never parsed.
            attributes.Add(InnerBoundaries);
            return attributes;
        }
    }
}
