/*
 * Joins a calendar date and a local time into one value, read at indices 0 and 1 and appended in
 * that order by GetAttributes. It implements three select interfaces, so it can fill fields typed
 * by any of them, and IfcCurrencyRelationship.RateDateTime holds one directly.
 */
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDateAndTime:IfcSuper, IfcDateTimeSelect, IfcMetricValueSelect, IfcObjectReferenceSelect
    {
        public IfcCalendarDate DateComponent;
        public IfcLocalTime TimeComponent;
        
        public IfcDateAndTime()
        {}
        
        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
            {
                // Each part is cast separately, and a null skips the assignment, so an instance
                // can hold a date with no time or the reverse.
                case 0: 
                    if(attribute != null)
                        DateComponent = (IfcCalendarDate)attribute;
                    break;
                case 1: 
                    if(attribute != null)
                        TimeComponent = (IfcLocalTime)attribute;
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(DateComponent);
            attributes.Add(TimeComponent);
            return attributes;
        }
    }
}
