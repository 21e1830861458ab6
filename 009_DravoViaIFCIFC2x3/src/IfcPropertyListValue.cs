/*
 * Holds a property with an ordered list of values and an optional unit. IfcSimpleProperty handles
 * positions 0 and 1, position 2 copies a list into ListValues, and position 3 casts to IfcUnit.
 * GetAttributes appends ListValues and then Unit.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcPropertyListValue : IfcSimpleProperty
    {
        // Attributes
        public List<IfcValue> ListValues;
        public IfcUnit Unit;

        // Constructor
        public IfcPropertyListValue()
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
                    List<Object> attributes = attribute as List<Object>;
                    // Each call at position 2 builds a new list, so a repeated call replaces the
                    // values rather than extending them. Every element must be an IfcValue or the
                    // loop throws.
                    ListValues = new List<IfcValue>();
                    foreach (IfcValue v in attributes)
                        ListValues.Add(v);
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
            attributes.Add(ListValues);
            attributes.Add(Unit);
            return attributes;
        }
    }
}
