/*
 * Represents a time quantity. IfcPhysicalSimpleQuantity takes positions 0 to 2, and position 3
 * fills TimeValue, which GetAttributes appends last.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcQuantityTime : IfcPhysicalSimpleQuantity
    {
        // Attributes
        public IfcTimeMeasure TimeValue;

        // Constructor
        public IfcQuantityTime()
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
                case 1:
                {
                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 2:
                {
                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 3:
                {
                    if (attribute == null) break;
                    // An IfcTimeMeasure is kept as given. Otherwise the value is unboxed as
                    // double, so a boxed 60.0 becomes new IfcTimeMeasure(60.0), while a boxed int
                    // 60 throws InvalidCastException. Null leaves TimeValue as it was.
                    if (attribute is IfcTimeMeasure)
                        TimeValue = attribute as IfcTimeMeasure;
                    else
                        TimeValue = new IfcTimeMeasure((double) attribute);
                    break;
                }  
            }
        }
        public override List<Object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            // TimeValue is appended unconditionally, so an unset value shows up as a null entry.
            attributes.Add(TimeValue);
            return attributes;
        }
    }
}
