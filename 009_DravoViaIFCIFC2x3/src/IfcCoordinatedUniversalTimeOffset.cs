/*
 * Stores an offset as hour, minute and sense values. Parse converts indices 0 and 1 to whole
 * numbers with Convert.ToInt64 before casting them to the hour and minute types. It parses index 2
 * as an enum. GetAttributes appends the three values in index order.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcCoordinatedUniversalTimeOffset : IfcSuper
    {
        public IfcHourInDay HourOffset;
        public IfcMinuteInHour MinuteOffset;
        public IfcAheadOrBehind? Sense;

        public IfcCoordinatedUniversalTimeOffset() { }

        public override void Parse(object attribute,int atbIndex)
        {
            switch(atbIndex)
            {
                case 0:
                    if(attribute!=null)
                    {
                        // Convert.ToInt64 accepts boxed integers, numeric strings and doubles. A
                        // double is rounded to the nearest even number, so 2.5 gives 2 and 3.5
                        // gives 4.
                        long val=Convert.ToInt64(attribute);
                        HourOffset=(IfcHourInDay)val;
                    }
                    break;
                case 1:
                    if(attribute!=null)
                    {
                        long val=Convert.ToInt64(attribute);
                        MinuteOffset=(IfcMinuteInHour)val;
                    }
                    break;
                case 2:
                    if(attribute==null)
                    {
                        Sense=null;
                    }
                    else
                    {
                        Sense=(IfcAheadOrBehind)System.Enum.Parse(typeof(IfcAheadOrBehind),attribute.ToString());
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> Attributes=base.GetAttributes();

            Attributes.Add(HourOffset);
            Attributes.Add(MinuteOffset);
            Attributes.Add(Sense);

            return Attributes;
        }
    }
}
