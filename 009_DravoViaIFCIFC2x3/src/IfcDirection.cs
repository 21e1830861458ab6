/*
 * Reads a list of direction ratios at index 0 into a new list of doubles and appends that list as
 * a single attribute after the base attributes.
 */
using System.Collections.Generic;
using static DravoVia.IFC.IfcDocument;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDirection : IfcGeometricRepresentationItem, IfcOrientationSelect, IfcVectorOrDirection
    {
        public List<double> DirectionRatios;

        public IfcDirection() : base()
            {
            }

            public override void Parse(object attribute, int atbIndex)
            {
                if (atbIndex == 0 && attribute != null)
                {
                    List<object> valuslist = attribute as List<object>;
                    // A fresh list replaces any earlier one, so parsing index 0 twice keeps only
                    // the second set of ratios.
                    this.DirectionRatios = new List<double>();
                    // Each element is unboxed to double, so every entry must be a boxed double. A
                    // boxed int throws InvalidCastException, and a null entry throws
                    // NullReferenceException.
                    foreach (double itm in valuslist)
                    {
                        this.DirectionRatios.Add(itm);
                    }
                }
            
        }

        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(this.DirectionRatios);
            return attributeList;
        }
    }
}
