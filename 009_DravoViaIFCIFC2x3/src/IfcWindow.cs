/*
 * Adds overall height and width to a building element. Parse sends indices 0 to 7 to the base and
 * fills the two sizes from indices 8 and 9. GetAttributes returns the base list with height, then
 * width, appended. Sizes arrive either as IfcPositiveLengthMeasure objects or as boxed doubles.
 */
using System;
using System.Collections.Generic;

using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcWindow : IfcBuildingElement
    {
        /// <summary>
        /// Both sizes stay null until parsed with a non-null value; a later null attribute does not
        /// clear them.
        /// </summary>
        public IfcPositiveLengthMeasure OverallHeight;
        public IfcPositiveLengthMeasure OverallWidth;

        public IfcWindow()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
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
                    // A ready IfcPositiveLengthMeasure is kept by reference. A boxed double such
                    // as 1200.0 becomes a new wrapper holding 1200, and any other type throws on
                    // unboxing.
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.OverallHeight = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            this.OverallHeight = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
                case 9:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                        {
                            this.OverallWidth = attribute as IfcPositiveLengthMeasure;
                        }
                        else
                        {
                            this.OverallWidth = new IfcPositiveLengthMeasure((double)attribute);
                        }
                    }
                    break;
            }
        }

        public override List<Object> GetAttributes()
        {
            // Height is added before width, matching indices 8 and 9, and unset sizes are added as
            // null.
            List<Object> list = base.GetAttributes();
            list.Add(this.OverallHeight);
            list.Add(this.OverallWidth);
            return list;
        }
    }
}
