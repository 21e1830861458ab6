/*
 * Holds a date as three numeric parts read from slots 0, 1 and 2, with no slot forwarded to the
 * base class. GetAttributes appends day, month and year after the base list in that same slot
 * order.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcCalendarDate : IfcSuper, IfcDateTimeSelect, IfcMetricValueSelect, IfcObjectReferenceSelect
    {
        public IfcCalendarDate() { }

        public IfcDayInMonthNumber DayComponent;
        public IfcMonthInYearNumber MonthComponent;
        public IfcYearNumber YearComponent;

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    // A null part leaves the field unchanged, so it keeps whatever it held before.
                    if (attribute != null)
                    {
                        // Convert.ToInt64 accepts any boxed numeric type or numeric string, so a
                        // boxed 12.0 becomes 12 before the explicit conversion to
                        // IfcDayInMonthNumber. A non-numeric string throws FormatException and an
                        // out-of-range number throws OverflowException.
                        long val = System.Convert.ToInt64(attribute);
                        this.DayComponent = (IfcDayInMonthNumber)val;
                    }
                    break;

                case 1:
                    if (attribute != null)
                    {
                        long val = System.Convert.ToInt64(attribute);
                        this.MonthComponent = (IfcMonthInYearNumber)val;
                    }
                    break;

                case 2:
                    if (attribute != null)
                    {
                        long val = System.Convert.ToInt64(attribute);
                        this.YearComponent = (IfcYearNumber)val;
                    }
                    break;

                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> val = base.GetAttributes();
            val.Add(DayComponent);
            val.Add(MonthComponent);
            val.Add(YearComponent);
            return val;
        }
    }
}
