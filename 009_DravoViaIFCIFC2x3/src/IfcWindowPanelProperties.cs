/*
 * Describes one window panel as a property set. Indices 0 to 3 go to the base, 4 and 5 become
 * optional enums, 6 and 7 become frame sizes, and 8 becomes a shape aspect reference.
 * GetAttributes appends the five fields after the base entries in that same order.
 */
using System;
using System.Collections.Generic;

using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcWindowPanelProperties : IfcPropertySetDefinition
    {
        /// <summary>
        /// Nullable, so a missing operation type or panel position can be kept and returned as
        /// null.
        /// </summary>
        public IfcWindowPanelOperationEnum? OperationType;
        public IfcWindowPanelPositionEnum? PanelPosition;
        public IfcPositiveLengthMeasure FrameDepth;
        public IfcPositiveLengthMeasure FrameThickness;
        public IfcShapeAspect ShapeAspectStyle;

        public IfcWindowPanelProperties()
        {
        }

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
                    // A null attribute resets the enum to null, unlike the measure cases below,
                    // which leave their field alone on null.
                    if (attribute != null)
                    {
                        // Enum.Parse is case-sensitive here and accepts a member name or a numeric
                        // string; unknown text throws ArgumentException.
                        this.OperationType = (IfcWindowPanelOperationEnum)Enum.Parse(typeof(IfcWindowPanelOperationEnum), attribute.ToString());
                    }
                    else
                    {
                        this.OperationType = null;
                    }
                    break;
                case 5:
                    if (attribute != null)
                    {
                        this.PanelPosition = (IfcWindowPanelPositionEnum)Enum.Parse(typeof(IfcWindowPanelPositionEnum), attribute.ToString());
                    }
                    else
                    {
                        this.PanelPosition = null;
                    }
                    break;
                case 6:
                    if (attribute != null)
                    {
                        // A boxed double such as 0.06 is wrapped in a new
                        // IfcPositiveLengthMeasure, while an existing wrapper is stored by
                        // reference.
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.FrameDepth = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            this.FrameDepth = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                case 7:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.FrameThickness = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            this.FrameThickness = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                case 8:
                    if (attribute != null)
                    {
                        // Only an IfcShapeAspect passes the cast; any other non-null object throws
                        // InvalidCastException.
                        this.ShapeAspectStyle = (IfcShapeAspect)attribute;
                    }
                    break;
            }
        }

        public override List<Object> GetAttributes()
        {
            // Enum fields are boxed from nullable values, so an unset enum appears as a null
            // entry.
            List<Object> list = base.GetAttributes();
            list.Add(this.OperationType);
            list.Add(this.PanelPosition);
            list.Add(this.FrameDepth);
            list.Add(this.FrameThickness);
            list.Add(this.ShapeAspectStyle);
            return list;
        }
    }
}
