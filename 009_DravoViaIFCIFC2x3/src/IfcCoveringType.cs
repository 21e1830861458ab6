/*
 * Stores the covering-type entity's attributes and converts between them and a positional list.
 * Parse receives one attribute per call, tagged with its index. Indices 0 to 8 go to the base type
 * and index 9 is read here. GetAttributes rebuilds the ordered list by appending PredefinedType
 * after whatever the base returns.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcCoveringType:IfcBuildingElementType
    {
        /// <summary>
        /// Nullable so that "no value" is distinct from the enum's first member; it holds null
        /// until index 9 brings a non-null value.
        /// </summary>
        public IfcCoveringTypeEnum? PredefinedType;
        
        public IfcCoveringType()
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
                    // A null attribute clears the field, even if an earlier call set it. Otherwise
                    // the text form goes through Enum.Parse, which is case-sensitive here and
                    // throws ArgumentException for a name the enum does not define.
                    if(attribute != null)
                        PredefinedType = (IfcCoveringTypeEnum)Enum.Parse(typeof(IfcCoveringTypeEnum), attribute.ToString());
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
