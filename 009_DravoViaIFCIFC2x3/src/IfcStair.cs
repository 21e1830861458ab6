/*
 * Holds a stair element. Parse forwards indices 0 to 7 to IfcBuildingElement and stores the shape
 * at index 8, and GetAttributes appends it after the base list.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
    public class IfcStair : IfcBuildingElement
    {
        public IfcStairTypeEnum? ShapeType;

        public IfcStair() : base() { }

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
                    // Index 8 is this class's own slot, one earlier than the type classes use for
                    // their enum, because only indices 0 to 7 go to IfcBuildingElement. Null
                    // clears ShapeType, and other text must name a member exactly or Enum.Parse
                    // throws ArgumentException.
                    if (attribute == null)
                        ShapeType = null;
                    else
                        ShapeType = (IfcStairTypeEnum)Enum.Parse(typeof(IfcStairTypeEnum), attribute.ToString());
                    return;
                default:
                    return;
            }
        }
        public override List<object> GetAttributes()
        {
            List<object> atb = base.GetAttributes();
            // The nullable enum is added boxed, so an unset shape appears as null.
            atb.Add(ShapeType);
            return atb;
        }
    }
}
