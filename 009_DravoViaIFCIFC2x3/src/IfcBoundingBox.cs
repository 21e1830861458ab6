/*
 * Holds a box given by one corner point and three positive extents. Parse fills it one slot at a
 * time and GetAttributes reads it back. Parse takes the attribute's zero-based position.
 * GetAttributes appends the fields in that same order after whatever the base class lists, so the
 * two methods must change together.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcBoundingBox : IfcGeometricRepresentationItem
    {
        public IfcBoundingBox() { }

        public IfcCartesianPoint Corner;
        public IfcPositiveLengthMeasure XDim;
        public IfcPositiveLengthMeasure YDim;
        public IfcPositiveLengthMeasure ZDim;

        public override void Parse(object attribute, int atbIndex)
        {
            // Corner takes slot 0 here, so no slot is forwarded to the base class. A null value at
            // any slot leaves the field as it was, and slots past 3 are ignored.
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                        Corner = (IfcCartesianPoint)attribute;
                    break;

                case 1:
                    if (attribute != null)
                    {
                        // A value may arrive already wrapped or as a boxed double. A boxed 2.5
                        // becomes new IfcPositiveLengthMeasure(2.5), while a boxed int fails the
                        // unboxing cast with InvalidCastException.
                        if (attribute is IfcPositiveLengthMeasure)
                            XDim = attribute as IfcPositiveLengthMeasure;
                        else
                            XDim = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;

                case 2:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            YDim = attribute as IfcPositiveLengthMeasure;
                        else
                            YDim = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;

                case 3:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            ZDim = attribute as IfcPositiveLengthMeasure;
                        else
                            ZDim = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;

                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {

            List<object> val = base.GetAttributes();
            val.Add(Corner);
            val.Add(XDim);
            val.Add(YDim);
            val.Add(ZDim);

            return val;
        }
    }
}
