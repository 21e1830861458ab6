/*
 * Represents a radius dimension with no attributes of its own. Parse forwards only position 0 to
 * IfcDimensionCurveDirectedCallout and ignores every other index, and GetAttributes returns the
 * base list unchanged.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRadiusDimension : IfcDimensionCurveDirectedCallout
    {
        // Constructor
        public IfcRadiusDimension()
        {
        }

        // Overridden methods
        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: 
                {
                    base.Parse(attribute, atbIndex);
                    break;
                }
            }
        }
        public override List<Object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
