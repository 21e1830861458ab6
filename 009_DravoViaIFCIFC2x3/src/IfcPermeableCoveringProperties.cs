/*
 * Parses a permeable covering property set. Indices 0 to 3 go to the base class, 4 and 5 are
 * optional enumerations, 6 and 7 are positive lengths and 8 is a shape aspect reference.
 * GetAttributes appends these five fields after the base list in index order.
 */
using System;
using System.Collections.Generic;
using DravoVia.IFC.IFC2x3;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcPermeableCoveringProperties : IfcPropertySetDefinition
    {
        public IfcPermeableCoveringOperationEnum? OperationType;
        public IfcWindowPanelPositionEnum? PanelPosition;
        public IfcPositiveLengthMeasure FrameDepth;
        public IfcPositiveLengthMeasure FrameThickness;
        public IfcShapeAspect ShapeAspectStyle;
        public IfcPermeableCoveringProperties() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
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
                    // Both enumeration cases clear the field on null. Otherwise they match the
                    // text with Enum.Parse, case-sensitively, and throw ArgumentException on an
                    // unknown name.
                    if (attribute == null) OperationType = null;
                    else OperationType = (IfcPermeableCoveringOperationEnum)Enum.Parse(typeof(IfcPermeableCoveringOperationEnum), attribute.ToString());
                    break;
                case 5:
                    // PanelPosition uses the window panel position enumeration, so it accepts
                    // exactly that type's member names.
                    if (attribute == null) PanelPosition = null;
                    else PanelPosition = (IfcWindowPanelPositionEnum)Enum.Parse(typeof(IfcWindowPanelPositionEnum), attribute.ToString());
                    break;
                case 6:
                    // A boxed double such as 0.05 is wrapped as new
                    // IfcPositiveLengthMeasure(0.05). A boxed int fails the unboxing cast, and
                    // null keeps the previous depth.
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure) FrameDepth = attribute as IfcPositiveLengthMeasure;
                        else FrameDepth = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 7:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure) FrameThickness = attribute as IfcPositiveLengthMeasure;
                        else FrameThickness = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 8:
                    // Throws InvalidCastException for a value that is not an IfcShapeAspect.
                    // Indices above 8 are ignored.
                    if (attribute != null) ShapeAspectStyle = (IfcShapeAspect)attribute;
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(OperationType);
            attributeList.Add(PanelPosition);
            attributeList.Add(FrameDepth);
            attributeList.Add(FrameThickness);
            attributeList.Add(ShapeAspectStyle);
            return attributeList;
        }
    }
}
