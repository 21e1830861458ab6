/*
 * Adds nothing to IfcDimensionCurveDirectedCallout. Parse forwards only index 0 to the base and
 * drops every other index, and GetAttributes returns the base list.
 */
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDiameterDimension:IfcDimensionCurveDirectedCallout
    {
        public IfcDiameterDimension()
        {}
        
        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
            {
                case 0: 
                    base.Parse(attribute, atbIndex);
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
