/*
 * Reads an irregular time series: positions 0 to 7 go to IfcTimeSeries.Parse, and position 8 holds
 * the list of timed values, which is copied into a typed list. GetAttributes appends that list
 * after the base values.
 */
using System;
using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace DravoVia.IFC.IFC2x3 {
    public class IfcIrregularTimeSeries : IfcTimeSeries {
        public List<IfcIrregularTimeSeriesValue> Values;
        public IfcIrregularTimeSeries() {
        }
        public override void Parse(object attribute, int atbIndex) {
            switch (atbIndex) {
                default:
                    break;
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
                    // An omitted list leaves Values null. Otherwise the attribute must be a
                    // List<object>, every item must be an IfcIrregularTimeSeriesValue or the cast
                    // throws, and each call replaces the list built before it.
                    if (attribute != null) {
                        List<Object> StepValues = attribute as List<Object>;
                        Values = new List<IfcIrregularTimeSeriesValue>();
                        foreach (var item in StepValues) {
                            Values.Add((IfcIrregularTimeSeriesValue)item);
                        }
                    }
                    break;
            }
        }
        public override List<object> GetAttributes() {
            List<object> atts = base.GetAttributes();
            // Adds the list object itself, so changing that entry in the returned list also
            // changes Values.
            atts.Add(Values);
            return atts;
        }
    }
}
