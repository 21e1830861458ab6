/*
 * Represents a count quantity. Positions 0 to 2 go to IfcPhysicalSimpleQuantity, and position 3
 * sets CountValue, which GetAttributes appends after the base attributes.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcQuantityCount : IfcPhysicalSimpleQuantity
    {
        // Attributes
        public IfcCountMeasure CountValue;

        // Constructor
        public IfcQuantityCount()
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
                    // The count is taken as a double, not an integer. A boxed 4.0 becomes new
                    // IfcCountMeasure(4.0), but a boxed int 4 fails the unboxing with
                    // InvalidCastException. A ready-made IfcCountMeasure is kept, and null changes
                    // nothing.
                    if (attribute is IfcCountMeasure)
                        CountValue = attribute as IfcCountMeasure;
                    else
                        CountValue = new IfcCountMeasure((double) attribute);
                    break;
                }  
            }
        }
        public override List<Object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            // CountValue is appended whether or not position 3 was ever set.
            attributes.Add(CountValue);
            return attributes;
        }
    }
}
