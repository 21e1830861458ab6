/*
 * Stores the curtain-wall type's attributes. Parse takes them one at a time by index, forwards
 * indices 0 to 8 to IfcBuildingElementType and reads index 9 as PredefinedType. GetAttributes
 * returns the base list with PredefinedType appended last, matching that index order.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcCurtainWallType:IfcBuildingElementType
    {
        /// <summary>
        /// Nullable, so an absent value reads as null instead of defaulting to the enum's first
        /// member.
        /// </summary>
        public IfcCurtainWallTypeEnum? PredefinedType;
        
        public IfcCurtainWallType()
        {}
        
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
                    // Null explicitly resets the field to null. Otherwise the value's ToString
                    // text is parsed case-sensitively by Enum.Parse, and a name the enum does not
                    // define throws ArgumentException.
                    if(attribute != null)
                        PredefinedType = (IfcCurtainWallTypeEnum)Enum.Parse(typeof(IfcCurtainWallTypeEnum), attribute.ToString());
                    else
                        PredefinedType = null;
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(PredefinedType);
            return attributes;
        }
    }
}
