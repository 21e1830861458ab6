/*
 * Parses and lists the three attributes of a 2D offset curve. None of them are forwarded to the
 * base class, yet GetAttributes still puts the base list first.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcOffsetCurve2D : IfcCurve
    {
        public IfcCurve BasisCurve;
        public IfcLengthMeasure Distance;
        public bool? SelfIntersect;
        public IfcOffsetCurve2D() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null) BasisCurve = (IfcCurve)attribute;
                    break;
                case 1:
                    // Accepts either a ready IfcLengthMeasure or a boxed double, so 2.5 becomes
                    // new IfcLengthMeasure(2.5). A boxed int or a string fails the unboxing cast
                    // with InvalidCastException.
                    if (attribute != null)
                    {
                        if (attribute is IfcLengthMeasure) Distance = attribute as IfcLengthMeasure;
                        else Distance = new IfcLengthMeasure((double)attribute);
                    }
                    break;
                case 2:
                    // Needs a boxed bool, because the cast does not parse text such as .T.
                    if (attribute != null) SelfIntersect = (bool?)attribute;
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(BasisCurve);
            attributeList.Add(Distance);
            attributeList.Add(SelfIntersect);
            return attributeList;
        }
    }
}
