/*
 * Reuses the geometric set's single attribute unchanged: Parse forwards only index 0 to
 * IfcGeometricSet and ignores every other index, and GetAttributes returns the base list.
 */
namespace DravoVia.IFC.IFC2x3
{
    using System.Collections.Generic;

    public class IfcGeometricCurveSet : IfcGeometricSet
    {
        public IfcGeometricCurveSet() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
