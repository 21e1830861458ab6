/*
 * Holds a stair flight type. Parse forwards indices 0 to 8 to IfcBuildingElementType and stores
 * the predefined type at index 9, and GetAttributes appends that enum after the base list.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
    public class IfcStairFlightType : IfcBuildingElementType
    {
        public IfcStairFlightTypeEnum? PredefinedType;

        public IfcStairFlightType() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    return;
                case 1:
                    base.Parse(attribute, atbIndex);
                    return;
                case 2:
                    base.Parse(attribute, atbIndex);
                    return;
                case 3:
                    base.Parse(attribute, atbIndex);
                    return;
                case 4:
                    base.Parse(attribute, atbIndex);
                    return;
                case 5:
                    base.Parse(attribute, atbIndex);
                    return;
                case 6:
                    base.Parse(attribute, atbIndex);
                    return;
                case 7:
                    base.Parse(attribute, atbIndex);
                    return;
                case 8:
                    base.Parse(attribute, atbIndex);
                    return;
                case 9:
                    // Null clears PredefinedType. Other input is turned into text and matched
                    // case-sensitively to a member name by Enum.Parse, which throws
                    // ArgumentException when nothing matches.
                    if (attribute == null)
                        PredefinedType = null;
                    else
                        PredefinedType = (IfcStairFlightTypeEnum)Enum.Parse(typeof(IfcStairFlightTypeEnum), attribute.ToString());
                    return;
                // Higher indices are ignored.
                default:
                    return;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> atbs = base.GetAttributes();
            // The nullable enum is added boxed, so an unset type keeps its place as null.
            atbs.Add(PredefinedType);
            return atbs;
        }
    }
}
