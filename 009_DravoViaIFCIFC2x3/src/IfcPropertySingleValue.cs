/*
 * Holds a property with one value and an optional unit. Parse sends positions 0 and 1 to
 * IfcSimpleProperty, takes an IfcValue at position 2 and an IfcUnit at position 3. GetAttributes
 * appends NominalValue and then Unit.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcPropertySingleValue : IfcSimpleProperty
    {
        // Attributes
        public IfcValue NominalValue;
        public IfcUnit Unit;

        // Constructor
        public IfcPropertySingleValue()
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
                    if (attribute == null) break;
                    // No wrapping is done here, unlike the label fields. A raw string or number
                    // fails the cast, and null leaves any earlier value in place.
                    NominalValue = (IfcValue) attribute;
                    break;
                }
                case 3:
                {
                    if (attribute == null) break;
                    Unit = (IfcUnit) attribute;
                    break;
                }    
            }
        }
        public override List<Object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(NominalValue);
            attributes.Add(Unit);
            return attributes;
        }
    }
}
