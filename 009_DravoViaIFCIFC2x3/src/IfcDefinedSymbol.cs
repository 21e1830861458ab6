/*
 * Places a symbol definition with a 2D transformation. Parse reads the definition at index 0 and
 * the target operator at index 1, and GetAttributes appends both after the base list in that
 * order.
 */
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDefinedSymbol:IfcGeometricRepresentationItem
    {
        public IfcDefinedSymbolSelect Definition;
        public IfcCartesianTransformationOperator2D Target;
        
        public IfcDefinedSymbol()
        {}
        
        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
            {
                case 0: 
                    // Both cases cast directly to the field's type, so a mismatched object throws
                    // InvalidCastException, while a null leaves the field untouched.
                    if(attribute != null)
                        Definition = (IfcDefinedSymbolSelect)attribute;
                    break;
                case 1: 
                    if(attribute != null)
                        Target = (IfcCartesianTransformationOperator2D)attribute;
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(Definition);
            attributes.Add(Target);
            return attributes;
        }
    }
}
