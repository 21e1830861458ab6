/*
 * Carries the text colour and background colour for a predefined font. Parse reads index 0 as the
 * colour and index 1 as the background, casting each to IfcColour, while a null or any other index
 * changes nothing. GetAttributes appends them in that order after the IfcSuper values.
 */
#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// This entity collects together the group of attributes that refer to the colour of text associated to a predefined font.
    /// </summary>
    public class IfcTextStyleForDefinedFont : IfcSuper, IfcCharacterStyleSelect
    {
        public IfcColour Colour;
        public IfcColour BackgroundColour;

        public IfcTextStyleForDefinedFont()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        // Parse does not call the base for any index, so this entity's own
                        // attributes start at position 0.
                        Colour = (IfcColour)attribute;
                    }
                    break;
                case 1:
                    if (attribute != null)
                    {
                        BackgroundColour = (IfcColour)attribute;
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(Colour);
            attributes.Add(BackgroundColour);
            return attributes;
        }
    }
}
