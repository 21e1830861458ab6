/*
 * Wraps a single tree-root operand, which Parse reads from attribute index 0 and GetAttributes
 * appends after the base list.
 */
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcCsgSolid:IfcSolidModel
    {
        public IfcCsgSelect TreeRootExpression;
        
        public IfcCsgSolid()
        {}
        
        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
            {
                case 0: 
                    // The cast accepts any IfcCsgSelect implementer, such as an IfcCsgPrimitive3D
                    // subclass, and throws InvalidCastException for anything else. A null leaves
                    // the field as it was.
                    if(attribute != null)
                        TreeRootExpression = (IfcCsgSelect)attribute;
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(TreeRootExpression);
            return attributes;
        }
    }
}
