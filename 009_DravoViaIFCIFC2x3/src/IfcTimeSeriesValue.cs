/*
 * Holds one row of values in a time series, read at index 0 and written back as a single list
 * attribute after the base values.
 */
#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// A list that holds a series of data values within a time series entity.
    /// </summary>
    public class IfcTimeSeriesValue : IfcSuper
    {
        public List<IfcValue> ListValues;
     
        public IfcTimeSeriesValue()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        // Every item must implement IfcValue, or the loop cast throws
                        // InvalidCastException. A null attribute leaves an earlier list in place.
                        List<object> objList = attribute as List<object>;
                        ListValues = new List<IfcValue>();
                        foreach (IfcValue s in objList)
                        {
                            ListValues.Add(s);
                        }
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            // The list is added as one object, not item by item.
            attributes.Add(ListValues);
            return attributes;
        }
    }
}
