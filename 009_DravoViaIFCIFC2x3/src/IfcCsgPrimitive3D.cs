/*
 * Abstract base for solid primitives that hold one 3D placement. The placement is read from
 * attribute index 0 and appended after the base list. Implementing IfcCsgSelect lets any subclass
 * serve as IfcCsgSolid.TreeRootExpression.
 */
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcCsgPrimitive3D:IfcGeometricRepresentationItem, IfcBooleanOperand, IfcCsgSelect
    {
        public IfcAxis2Placement3D Position;
        
        public IfcCsgPrimitive3D()
        {}
        
        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
            {
                case 0: 
                    if(attribute != null)
                        Position = (IfcAxis2Placement3D)attribute;
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(Position);
            return attributes;
        }
    }
}
