#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// Text which lies in a plane and is located with respect to an extent.
    /// Defined Types:
    /// Text TEXT: text characters.
    /// Extent IfcPlanarExtent PLANAR_EXTENT: planar extent of the content.
    /// Box Alignment IfcBoxAlignment ANY: position of the text within the planar extent.
    /// </summary>
    public class IfcTextLiteralWithExtent : IfcTextLiteral
    {
        public IfcPlanarExtent Extent;
        public IfcBoxAlignment BoxAlignment;

        public IfcTextLiteralWithExtent()
        {
        }

        /// <summary>
        /// Indices 0 to 2 are the text literal's own attributes; the extent and box alignment
        /// follow at 3 and 4.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: base.Parse(attribute, atbIndex); break;
                case 1: base.Parse(attribute, atbIndex); break;
                case 2: base.Parse(attribute, atbIndex); break;
                case 3:
                    if (attribute != null)
                    {
                        Extent = (IfcPlanarExtent)attribute;
                    }
                    break;
                case 4:
                    if (attribute != null)
                    {
                        string s = (string)attribute;
                        // The attribute must be a string; the conversion to IfcBoxAlignment comes
                        // from that type's cast operator.
                        BoxAlignment = (IfcBoxAlignment)s;
                    }
                    break;
            }
        }

        /// <summary>
        /// The extent and alignment are appended after the literal, placement and path from the
        /// base.
        /// </summary>
        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(Extent);
            attributes.Add(BoxAlignment);
            return attributes;
        }
    }
}
