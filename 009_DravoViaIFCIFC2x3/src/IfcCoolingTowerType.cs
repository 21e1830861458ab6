/*
 * Attaches a predefined cooling tower type to an energy conversion device type. Indices 0 to 8 are
 * passed to the base Parse, and index 9 becomes PredefinedType. GetAttributes adds that value
 * after every base attribute.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcCoolingTowerType : IfcEnergyConversionDeviceType
    {
        public IfcCoolingTowerTypeEnum? PredefinedType;

        public IfcCoolingTowerType() { }

        public override void Parse(object attribute,int atbIndex)
        {
            // Only indices 0 to 9 are handled; other indices are dropped.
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
                    // Here null is meaningful: it resets PredefinedType instead of keeping the old
                    // value. A non-null value is turned into text and looked up by member name,
                    // and numeric text is taken as the underlying value. Text that matches no
                    // member throws ArgumentException.
                    if(attribute==null)
                    {
                        PredefinedType=null;
                    }
                    else
                    {
                        PredefinedType=(IfcCoolingTowerTypeEnum)System.Enum.Parse(typeof(IfcCoolingTowerTypeEnum),attribute.ToString());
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
