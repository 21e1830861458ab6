/*
 * Builds a point's coordinate list from slot 0, which must be a List<object> of boxed doubles.
 * GetAttributes appends that list after the base attributes.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcCartesianPoint : IfcPoint, IfcTrimmingSelect
    {
        public IfcCartesianPoint() { }
        public List<IfcLengthMeasure> Coordinates;

        public override void Parse(object attribute, int atbIndex)
        {
            if (atbIndex == 0)
            {
                if (attribute != null)
                {
                    List<object> coordVal = attribute as List<object>;
                    // Each parse of slot 0 replaces Coordinates with a fresh list, so (1.0, 2.0,
                    // 0.0) yields three measures in the same order. Every element must be a boxed
                    // double for the foreach unboxing to succeed, and other slots are ignored.
                    this.Coordinates = new List<IfcLengthMeasure>();
                    foreach (double val in coordVal)
                    {
                        this.Coordinates.Add((IfcLengthMeasure)val);
                    }
                }
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> val = base.GetAttributes();
            val.Add(Coordinates);
            return val;
        }
    }
}
