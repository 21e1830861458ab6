/*
 * Represents an area quantity. Positions 0 to 2 go to IfcPhysicalSimpleQuantity, and position 3
 * sets AreaValue, which GetAttributes appends last.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcQuantityArea : IfcPhysicalSimpleQuantity
    {
        // Attributes
        public IfcAreaMeasure AreaValue;

        // Constructor
        public IfcQuantityArea()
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
                    // An IfcAreaMeasure is stored as is. Otherwise the object is unboxed as
                    // double, so a boxed 2.5 gives new IfcAreaMeasure(2.5) while a boxed int such
                    // as 3 throws InvalidCastException. Null leaves AreaValue unchanged.
                    if (attribute is IfcAreaMeasure)
                        AreaValue = attribute as IfcAreaMeasure;
                    else
                        AreaValue = new IfcAreaMeasure((double) attribute);
                    break;
                }  
            }
        }
        public override List<Object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            // AreaValue is appended even if null, which keeps the list entry at the same place as
            // Parse position 3.
            attributes.Add(AreaValue);
            return attributes;
        }
    }
}
