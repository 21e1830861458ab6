using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// Declares no fields of its own: Parse passes indices 0 to 3 through to
    /// IfcDraughtingCalloutRelationship, and GetAttributes returns the base list unchanged.
    /// </summary>
    public class IfcDimensionCalloutRelationship:IfcDraughtingCalloutRelationship
    {
        public IfcDimensionCalloutRelationship()
        {}
        
        /// <summary>
        /// Only indices 0 to 3 reach the base. Any other index falls through the switch and is
        /// discarded without error.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
            {
                case 0: 
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: 
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: 
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: 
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
