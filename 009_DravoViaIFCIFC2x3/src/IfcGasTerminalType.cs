/*
 * Adds an optional predefined gas-terminal type at index 9 to the nine attributes that
 * IfcFlowTerminalType forwards. It reads the value by enum name and appends it after the inherited
 * list.
 */
namespace DravoVia.IFC.IFC2x3
{
    using System;
    using System.Collections.Generic;

    public class IfcGasTerminalType : IfcFlowTerminalType
    {
        public IfcGasTerminalTypeEnum? PredefinedType;

        public IfcGasTerminalType() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    base.Parse(attribute, atbIndex);
                    break;
                case 9:
                    // Unknown names throw ArgumentException from Enum.Parse. Null sets the field
                    // back to null, so GetAttributes then yields a null entry at this position.
                    if (attribute != null) PredefinedType = (IfcGasTerminalTypeEnum)Enum.Parse(typeof(IfcGasTerminalTypeEnum), attribute.ToString());
                    else PredefinedType = null;
                    break;
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            var attributes = base.GetAttributes();
            attributes.Add(PredefinedType);
            return attributes;
        }
    }
}
