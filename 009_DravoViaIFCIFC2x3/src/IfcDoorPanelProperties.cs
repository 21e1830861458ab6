/*
 * Holds the properties of one door panel and converts between positional attributes and typed
 * fields. Positions 0 to 3 go to IfcPropertySetDefinition and 4 to 8 go to the fields here.
 * GetAttributes appends the fields back in that same order.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDoorPanelProperties : IfcPropertySetDefinition
    {
        public IfcPositiveLengthMeasure PanelDepth;
        /// <summary>
        /// Nullable so that an absent enumeration can be stored and returned as null.
        /// </summary>
        public IfcDoorPanelOperationEnum? PanelOperation;
        public IfcNormalisedRatioMeasure PanelWidth;
        public IfcDoorPanelPositionEnum? PanelPosition;
        public IfcShapeAspect ShapeAspectStyle;

        public IfcDoorPanelProperties() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    base.Parse(attribute, atbIndex);
                    break;
                case 2:
                    base.Parse(attribute, atbIndex);
                    break;
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
                case 4:
                    if(attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            PanelDepth = attribute as IfcPositiveLengthMeasure;
                        else
                            PanelDepth = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 5:
                    // Unlike the measure fields, a null here explicitly clears the value.
                    // Otherwise the attribute's text is matched against the enumeration names by
                    // Enum.Parse, which is case-sensitive and throws ArgumentException for an
                    // unknown name.
                    if (attribute == null)
                        PanelOperation = null;
                        else
                            PanelOperation = (IfcDoorPanelOperationEnum)Enum.Parse(typeof(IfcDoorPanelOperationEnum), attribute.ToString());
                    break;
                case 6:
                    if (attribute != null)
                    {
                        // PanelWidth uses a normalised ratio measure. A raw value must be a boxed
                        // double, or the unboxing cast throws InvalidCastException.
                        if (attribute is IfcNormalisedRatioMeasure)
                            PanelWidth = attribute as IfcNormalisedRatioMeasure;
                        else
                            PanelWidth = new IfcNormalisedRatioMeasure((double)attribute);

                    }
                    break;
                case 7:
                    if (attribute == null)
                        PanelPosition = null;
                    else
                        PanelPosition = (IfcDoorPanelPositionEnum)Enum.Parse(typeof(IfcDoorPanelPositionEnum), attribute.ToString());
                    break;
                case 8:
                    if (attribute != null)
                        ShapeAspectStyle = (IfcShapeAspect)attribute;
                    break;
            }
        }

        /// <summary>
        /// Each list index follows its Parse position, so PanelDepth lands at index 4 and
        /// ShapeAspectStyle at index 8. A null enumeration is added as a null entry.
        /// </summary>
        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(PanelDepth);
            attributes.Add(PanelOperation);
            attributes.Add(PanelWidth);
            attributes.Add(PanelPosition);
            attributes.Add(ShapeAspectStyle);
            return attributes;
        }
    }
}
