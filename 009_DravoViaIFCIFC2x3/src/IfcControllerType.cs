/*
 * Adds a predefined controller type to a distribution control element type. Parse forwards indices
 * 0 to 8 to the base and parses index 9 as the enum. GetAttributes appends that value last, after
 * the base list.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcControllerType : IfcDistributionControlElementType
    {
        public IfcControllerTypeEnum? PredefinedType;

        public IfcControllerType() { }

        public override void Parse(object attribute,int atbIndex)
        {
            switch(atbIndex)
            {
                case 0:
                    base.Parse(attribute,atbIndex);
                    break;
                case 1:
                    base.Parse(attribute,atbIndex);
                    break;
                case 2:
                    base.Parse(attribute,atbIndex);
                    break;
                case 3:
                    base.Parse(attribute,atbIndex);
                    break;
                case 4:
                    base.Parse(attribute,atbIndex);
                    break;
                case 5:
                    base.Parse(attribute,atbIndex);
                    break;
                case 6:
                    base.Parse(attribute,atbIndex);
                    break;
                case 7:
                    base.Parse(attribute,atbIndex);
                    break;
                case 8:
                    base.Parse(attribute,atbIndex);
                    break;
                case 9:
                    // A null attribute sets PredefinedType to null, so a later null overwrites an
                    // earlier value. Otherwise attribute.ToString() is parsed by name,
                    // case-sensitively. A numeric string such as "3" is accepted even if no member
                    // has that value, and an unknown name throws ArgumentException.
                    if(attribute==null)
                    {
                        PredefinedType=null;
                    }
                    else
                    {
                        PredefinedType=(IfcControllerTypeEnum)System.Enum.Parse(typeof(IfcControllerTypeEnum),attribute.ToString());
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> Attributes=base.GetAttributes();

            Attributes.Add(PredefinedType);

            return Attributes;
        }
    }
}
