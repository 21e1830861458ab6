/*
 * Defines a unit by a name and a conversion factor on top of a named unit. Parse hands indices 0
 * and 1 to IfcNamedUnit and stores indices 2 and 3 here. GetAttributes appends Name and then
 * ConversionFactor after the base list, in index order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcConversionBasedUnit : IfcNamedUnit
    {
        public IfcLabel Name;
        public IfcMeasureWithUnit ConversionFactor;

        public IfcConversionBasedUnit() { }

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
                    if(attribute!=null)
                    {
                        if(attribute is IfcLabel)
                        {
                            Name=(attribute as IfcLabel);
                        }
                        else
                        {
                            Name=new IfcLabel((string)attribute);
                        }
                    }
                    break;
                case 3:
                    // The factor is stored as given, and a null attribute keeps any earlier
                    // factor. An object of another type throws InvalidCastException.
                    if(attribute!=null)
                    {
                        ConversionFactor=(IfcMeasureWithUnit)attribute;
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> Attributes=base.GetAttributes();

            Attributes.Add(Name);
            Attributes.Add(ConversionFactor);

            return Attributes;
        }
    }
}
