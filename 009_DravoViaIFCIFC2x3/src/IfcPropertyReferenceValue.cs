/*
 * Holds a property that points at another object, with an optional usage label, filled by
 * position. Positions 0 and 1 go to IfcSimpleProperty, position 2 sets UsageName, and position 3
 * sets PropertyReference. GetAttributes lists them after the base attributes in the same order.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcPropertyReferenceValue : IfcSimpleProperty
    {
        // Attributes
        public IfcLabel UsageName;
        public IfcObjectReferenceSelect PropertyReference;

        // Constructor
        public IfcPropertyReferenceValue()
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
                    // An existing IfcLabel is kept as given. A plain string such as "Left" becomes
                    // new IfcLabel("Left").
                    if (attribute is IfcLabel)
                        UsageName = attribute as IfcLabel;
                    else
                        UsageName = new IfcLabel((string) attribute);
                    break;
                }                    
                case 3:
                {
                    if (attribute == null) break;
                    // The cast throws InvalidCastException if the value is not an
                    // IfcObjectReferenceSelect.
                    PropertyReference= (IfcObjectReferenceSelect) attribute;
                    break;
                }  
            }
        }
        public override List<Object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(UsageName);
            attributes.Add(PropertyReference);
            return attributes;
        }
    }
}
