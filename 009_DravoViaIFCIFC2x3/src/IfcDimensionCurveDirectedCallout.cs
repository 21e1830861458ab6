/*
 * Passes only index 0 to the base parser and adds no attributes of its own, so any other index is
 * ignored and GetAttributes returns the base list unchanged.
 */
using System.Collections.Generic;
using static DravoVia.IFC.IfcDocument;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDimensionCurveDirectedCallout : IfcDraughtingCallout
    {
        public IfcDimensionCurveDirectedCallout() : base()
            {
            }

            public override void Parse(object attribute, int atbIndex)
            {
                if (atbIndex == 0) base.Parse(attribute, atbIndex);
            }
			
						public override List<object> GetAttributes()
						{
							return base.GetAttributes();
						}
    }
}
