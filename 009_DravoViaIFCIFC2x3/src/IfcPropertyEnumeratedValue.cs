/*
 * Stores a property whose value is chosen from an enumeration. Positions 0 and 1 go to
 * IfcSimpleProperty, position 2 becomes a fresh list of IfcValue, and position 3 becomes the
 * referenced IfcPropertyEnumeration. GetAttributes appends the two fields after the base ones, in
 * the order Parse reads them.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcPropertyEnumeratedValue : IfcSimpleProperty
    {
        // Attributes
        public List<IfcValue> EnumerationValues;
        public IfcPropertyEnumeration EnumerationReference;

        // Constructor
        public IfcPropertyEnumeratedValue()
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
                    // The foreach casts each element to IfcValue, so any other element throws. An
                    // empty list gives an empty, non-null field, and duplicates are kept.
                    List<Object> attributes = attribute as List<Object>;
                    EnumerationValues = new List<IfcValue>();
                    foreach (IfcValue v in attributes)
                        EnumerationValues.Add(v);
                    break;
                }             
                case 3:
                {
                    if (attribute == null) break;
                    EnumerationReference = (IfcPropertyEnumeration) attribute;
                    break;
                }    
            }
        }
        public override List<Object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(EnumerationValues);
            attributes.Add(EnumerationReference);
            return attributes;
        }
    }
}
