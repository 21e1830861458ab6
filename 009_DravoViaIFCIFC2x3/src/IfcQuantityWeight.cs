/*
 * Represents a weight quantity held as an IfcMassMeasure. Positions 0 to 2 go to
 * IfcPhysicalSimpleQuantity, and position 3 fills WeightValue, which GetAttributes appends last.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcQuantityWeight : IfcPhysicalSimpleQuantity
    {
        // Attributes
        public IfcMassMeasure WeightValue;

        // Constructor
        public IfcQuantityWeight()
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
                    // The field is named WeightValue but holds an IfcMassMeasure. A boxed double
                    // such as 12.5 becomes new IfcMassMeasure(12.5), while a boxed int throws
                    // InvalidCastException. Null leaves the field unchanged.
                    if (attribute is IfcMassMeasure)
                        WeightValue = attribute as IfcMassMeasure;
                    else
                        WeightValue = new IfcMassMeasure((double) attribute);
                    break;
                }  
            }
        }
        public override List<Object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            // WeightValue is appended whether or not it was set.
            attributes.Add(WeightValue);
            return attributes;
        }
    }
}
