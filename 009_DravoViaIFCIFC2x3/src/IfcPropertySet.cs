/*
 * Represents a property set. Positions 0 to 3 are delegated to IfcPropertySetDefinition, and
 * position 4 supplies the contained properties. GetAttributes returns the base list with
 * HasProperties appended last, matching position 4.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcPropertySet : IfcPropertySetDefinition
    {
        // Attributes
        public List<IfcProperty> HasProperties;

        // Constructor
        public IfcPropertySet()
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
                    base.Parse(attribute, atbIndex); 
                    break;
                }
                case 4:
                {
                    if (attribute == null) break;
                    // HasProperties stays null until position 4 arrives with a non-null value. It
                    // is then rebuilt from the list with each element cast to IfcProperty, so a
                    // non-property element throws and an empty list gives an empty set.
                    List<Object> attributes = attribute as List<Object>;
                    HasProperties = new List<IfcProperty>();
                    foreach (IfcProperty p in attributes)
                        HasProperties.Add(p);
                    break;
                }
            }
        }
        public override List<Object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(HasProperties);
            return attributes;
        }
    }
}
