/*
 * Applies a time series to a set of dates. Parse hands indices 0 to 4 to IfcControl and reads
 * dates, schedule type and time series at 5 to 7. GetAttributes appends those three after the base
 * values in the same order.
 */
#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// Defines the use of a time series of values that applies on specific dates.
    /// </summary>
    public class IfcTimeSeriesSchedule : IfcControl
    {
        public List<IfcDateTimeSelect> ApplicableDates;
        public IfcTimeSeriesScheduleTypeEnum? TimeSeriesScheduleType;
        public IfcTimeSeries TimeSeries;
        
        public IfcTimeSeriesSchedule()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // Forwarding keeps indices 0 to 4 aligned with the parent entity's attribute
                // order.
                case 0: base.Parse(attribute, atbIndex); break;
                case 1: base.Parse(attribute, atbIndex); break;
                case 2: base.Parse(attribute, atbIndex); break;
                case 3: base.Parse(attribute, atbIndex); break;
                case 4: base.Parse(attribute, atbIndex); break;
                case 5:
                    if (attribute != null)
                    {
                        // A non-null value must be a List<object> of IfcDateTimeSelect items. A
                        // new list replaces any earlier one.
                        List<object> objList = attribute as List<object>;
                        ApplicableDates = new List<IfcDateTimeSelect>();
                        foreach (IfcDateTimeSelect s in objList)
                        {
                            ApplicableDates.Add(s);
                        }
                    }
                    break;
                case 6:
                    if (attribute != null)
                    {
                        // The text must name an enum member or be numeric, or Enum.Parse throws. A
                        // null attribute clears the value.
                        TimeSeriesScheduleType = (IfcTimeSeriesScheduleTypeEnum)System.Enum.Parse(typeof(IfcTimeSeriesScheduleTypeEnum), attribute.ToString());
                    }
                    else
                    {
                        TimeSeriesScheduleType = null;
                    }
                    break;
                case 7:
                    if (attribute != null)
                    {
                        // Only the reference is stored here. Unlike in
                        // IfcTimeSeriesReferenceRelationship, no back-link is added to the series.
                        TimeSeries = (IfcTimeSeries)attribute;
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(ApplicableDates);
            attributes.Add(TimeSeriesScheduleType);
            attributes.Add(TimeSeries);
            return attributes;
        }
    }
}
