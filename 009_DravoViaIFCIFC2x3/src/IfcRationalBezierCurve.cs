/*
 * Extends IfcBezierCurve with a list of weights. Positions 0 to 4 go to the base, and position 5
 * supplies WeightsData as doubles. GetAttributes appends WeightsData after the base attributes.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRationalBezierCurve : IfcBezierCurve
    {
        // Attributes
        public List<Double> WeightsData;

        // Constructor
        public IfcRationalBezierCurve()
        {
        }

        // Overridden methods
        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                {
                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 1:
                {

                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 2:
                {

                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 3:
                {

                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 4:
                {

                    base.Parse(attribute, atbIndex);
                    break;
                }
                case 5:
                {
                    if (attribute == null) break;
                    // The attribute must be a List<Object> of boxed doubles, because the foreach
                    // unboxes each element as Double. For example, [1.0, 0.5, 1.0] gives three
                    // weights, while a boxed int element or a non-list attribute throws. An empty
                    // list gives an empty, non-null WeightsData.
                    List<Object> Attributes = attribute as List<Object>;
                    WeightsData = new List<Double>();
                    foreach (Double D in Attributes)
                        WeightsData.Add((Double) D);
                    break;
                }   
            }
        }
        public override List<Object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            // WeightsData is appended as the list itself, or as null if position 5 never arrived
            // with a value.
            attributes.Add(WeightsData);
            return attributes;

        }
    }
}
