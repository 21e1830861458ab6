/*
 * Extends a building element type with one optional enum. Parse forwards attribute indices 0 to 8
 * to the base and reads index 9 as PredefinedType. GetAttributes appends that value after the base
 * entries, so it comes last, as index 9 does in Parse.
 */
using System;
using System.Collections.Generic;

using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcWallType : IfcBuildingElementType
    {
        /// <summary>
        /// Stays null until index 9 is parsed with a non-null value, and is reset to null whenever
        /// index 9 arrives as null.
        /// </summary>
        public IfcWallTypeEnum? PredefinedType;

        public IfcWallType()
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
                    base.Parse(attribute, atbIndex);
                    break;
                case 5:
                    base.Parse(attribute, atbIndex);
                    break;
                case 6:
                    base.Parse(attribute, atbIndex);
                    break;
                case 7:
                    base.Parse(attribute, atbIndex);
                    break;
                case 8:
                    base.Parse(attribute, atbIndex);
                    break;
                case 9:
                    // The attribute's text must be an enum member name with matching case, or a
                    // numeric string; any other text makes Enum.Parse throw ArgumentException.
                    if (attribute != null)
                    {
                        this.PredefinedType = (IfcWallTypeEnum)Enum.Parse(typeof(IfcWallTypeEnum), attribute.ToString());
                    }
                    else
                    {
                        this.PredefinedType = null;
                    }
                    break;
            }
        }

        public override List<Object> GetAttributes()
        {
            List<Object> list = base.GetAttributes();
            list.Add(this.PredefinedType);
            return list;
        }
    }
}
