/*
 * Describes the text box of a style: height, width, slant angle, rotate angle and character
 * spacing. These are held at Parse indices 0 to 4 and returned by GetAttributes in that order
 * after the IfcSuper values. No index is passed to the base, so positions start at 0 here. A null
 * attribute leaves the field as it was.
 */
#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// An entity that is used to set the height, width, slant and rotation of a text box and the spacing of its characters.
    /// </summary>
    public class IfcTextStyleWithBoxCharacteristics : IfcSuper, IfcTextStyleSelect
    {
        public IfcPositiveLengthMeasure BoxHeight;
        public IfcPositiveLengthMeasure BoxWidth;
        public IfcPlaneAngleMeasure BoxSlantAngle;
        public IfcPlaneAngleMeasure BoxRotateAngle;
        public IfcSizeSelect CharacterSpacing;

        public IfcTextStyleWithBoxCharacteristics()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        // The four measure fields share one rule: an existing measure object is
                        // reused, otherwise the value is unboxed as double and wrapped. A boxed
                        // 2.5 becomes a new measure of 2.5, but a boxed int such as 2 throws
                        // InvalidCastException, because unboxing needs the exact type.
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            BoxHeight = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            BoxHeight = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                case 1:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            BoxWidth = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            BoxWidth = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        // Angles follow the same reuse-or-unbox rule. The number is wrapped as
                        // given, with no unit conversion in this code.
                        if (attribute is IfcPlaneAngleMeasure)
                        {
                            BoxSlantAngle = attribute as IfcPlaneAngleMeasure;
                        }
                        else
                        {
                            BoxSlantAngle = new IfcPlaneAngleMeasure((double)attribute);
                        }
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        if (attribute is IfcPlaneAngleMeasure)
                        {
                            BoxRotateAngle = attribute as IfcPlaneAngleMeasure;
                        }
                        else
                        {
                            BoxRotateAngle = new IfcPlaneAngleMeasure((double)attribute);
                        }
                    }
                    break;
                case 4:
                    if (attribute != null)
                    {
                        // Spacing is a select and is only cast, so any IfcSizeSelect
                        // implementation is stored as is.
                        CharacterSpacing = (IfcSizeSelect)attribute;
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            // Nulls are kept in the list so each value stays at the position Parse read it from.
            List<object> attributes = base.GetAttributes();
            attributes.Add(BoxHeight);
            attributes.Add(BoxWidth);
            attributes.Add(BoxSlantAngle);
            attributes.Add(BoxRotateAngle);
            attributes.Add(CharacterSpacing);
            return attributes;
        }
    }
}
