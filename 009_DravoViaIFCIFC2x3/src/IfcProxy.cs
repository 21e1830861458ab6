/*
 * Represents a proxy product. Positions 0 to 6 go to IfcProduct, position 7 sets ProxyType from
 * the text of an enum name, and position 8 sets Tag, wrapping a raw string in IfcLabel.
 * GetAttributes returns the base list followed by ProxyType and then Tag.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcProxy : IfcProduct
    {
        // Attributes
        public IfcObjectTypeEnum? ProxyType;
        public IfcLabel Tag;

        // Constructor
        public IfcProxy()
        {
        }

        // Overridden methods
        public override void Parse(Object attribute, int atbIndex)
        {
            // Positions above 8 have no case and are ignored without error.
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
                    base.Parse(attribute, atbIndex); 
                    break;
                }
                case 5:
                {
                    base.Parse(attribute, atbIndex); 
                    break;
                }
                case 6:
                {
                    base.Parse(attribute, atbIndex); 
                    break;
                }
                case 7:
                {
                    // A null attribute resets ProxyType to null. Any other value is converted
                    // through ToString() and Enum.Parse, so text that neither names an
                    // IfcObjectTypeEnum member nor is numeric throws ArgumentException.
                    if (attribute == null)
                        ProxyType = null;
                    else
                        ProxyType = (IfcObjectTypeEnum) System.Enum.Parse(typeof(IfcObjectTypeEnum), attribute.ToString());
                    break;
                }
                case 8:
                {
                    if (attribute == null) break;
                    // Null leaves Tag as it was, unlike ProxyType above, which is cleared. A value
                    // that is neither an IfcLabel nor a string makes the string cast throw.
                    if (attribute is IfcLabel)
                        Tag = attribute as IfcLabel;
                    else
                        Tag = new IfcLabel((string) attribute);
                    break;       
                }               
            }
        }
        public override List<Object> GetAttributes()
        {
            List <object> attributes = base.GetAttributes();
            attributes.Add(ProxyType);
            attributes.Add(Tag);
            return attributes;
        }
    }
}
