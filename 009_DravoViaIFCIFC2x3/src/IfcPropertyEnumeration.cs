/*
 * Represents a named enumeration with its allowed values and an optional unit, filled by position
 * through Parse. Position 0 is a label (a raw string is wrapped in IfcLabel), position 1 is a list
 * of IfcValue, and position 2 is an IfcUnit. GetAttributes returns the base attributes followed by
 * these three in that order. A null attribute leaves its field untouched.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcPropertyEnumeration : IfcSuper
    {
        // Attributes
        public IfcLabel Name;           public List<IfcValue> EnumerationValues;
        public IfcUnit Unit;

        // Constructor
        public IfcPropertyEnumeration()
        {
        }

        // Overridden methods
        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                {
                    if (attribute == null) break;
                    if (attribute is IfcLabel)
                        Name = attribute as IfcLabel;
                    else
                        Name = new IfcLabel((string) attribute);
                    break;
                }
                case 1:
                {
                    if (attribute == null) break;
                    // If the attribute is not a List<Object>, the as cast yields null and the
                    // foreach throws. Otherwise the field is replaced by a new list that copies
                    // the elements in order.
                    List<Object> attributes = attribute as List<Object>;
                    EnumerationValues = new List<IfcValue>();
                    foreach (IfcValue v in attributes)
                        EnumerationValues.Add(v);
                    break;
                }             
                case 2:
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
            attributes.Add(Name);
            attributes.Add(EnumerationValues);
            attributes.Add(Unit);
            return attributes;
        }
    }
}
