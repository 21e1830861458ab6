/*
 * Abstract curve base with no attributes of its own. Parse ignores every index it is given, and
 * GetAttributes returns the base list.
 */
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcCurve:IfcGeometricRepresentationItem, IfcGeometricSetSelect
    {
        public IfcCurve()
        {}
        
        public override void Parse(object attribute, int atbIndex)
        {
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
