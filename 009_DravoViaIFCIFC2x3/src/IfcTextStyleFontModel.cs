/*
 * Holds font family, style, variant, weight and size for text, filled one attribute at a time by
 * Parse and written back by GetAttributes in the same order. Index 0 goes to the
 * IfcPreDefinedTextFont base, and indices 1 to 5 set the fields here. A null leaves a field
 * unchanged.
 */
#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// The redefined composite of text font characteristics collects together the details for text fonts.
    /// It has evolved from the earlier IfcTextStyleFont to reflect the STEP part 46 definition of the same.
    /// </summary>
    public class IfcTextStyleFontModel : IfcPreDefinedTextFont
    {
        public List<IfcTextFontName> FontFamily;
        public IfcFontStyle FontStyle;
        public IfcFontVariant FontVariant;
        public IfcFontWeight FontWeight;
        public IfcSizeSelect FontSize;

        public IfcTextStyleFontModel()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: base.Parse(attribute, atbIndex); break;
                case 1:
                    if (attribute != null)
                    {
                        // Expects a List<object> whose items are strings. Each is converted to
                        // IfcTextFontName in list order, so the first family name stays first, and
                        // a new list replaces any earlier one.
                        List<object> objList = attribute as List<object>;
                        FontFamily = new List<IfcTextFontName>();
                        foreach (string s in objList)
                        {
                            FontFamily.Add((IfcTextFontName)s);
                        }
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        // Style, variant and weight all arrive as strings and go through their
                        // type's string conversion. A non-string value throws
                        // InvalidCastException.
                        string s = (string)attribute;
                        FontStyle = (IfcFontStyle)s;
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        string s = (string)attribute;
                        FontVariant = (IfcFontVariant)s;
                    }
                    break;
                case 4:
                    if (attribute != null)
                    {
                        string s = (string)attribute;
                        FontWeight = (IfcFontWeight)s;
                    }
                    break;
                case 5:
                    if (attribute != null)
                    {
                        // Size is a select, so any object implementing IfcSizeSelect is accepted
                        // as is.
                        FontSize = (IfcSizeSelect)attribute;
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            // The fields are appended after the base values in index order 1 to 5, with nulls kept
            // in place.
            List<object> attributes = base.GetAttributes();
            attributes.Add(FontFamily);
            attributes.Add(FontStyle);
            attributes.Add(FontVariant);
            attributes.Add(FontWeight);
            attributes.Add(FontSize);
            return attributes;
        }
    }
}
