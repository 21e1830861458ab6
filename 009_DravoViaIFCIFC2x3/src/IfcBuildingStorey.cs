/*
 * Building storey that adds one elevation at slot 9 to the inherited spatial structure attributes.
 * Parse forwards slots 0 to 8 to IfcSpatialStructureElement, and GetAttributes appends Elevation
 * after the base list so both keep the same order.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcBuildingStorey : IfcSpatialStructureElement
    {
        public IfcBuildingStorey() { }

        public IfcLengthMeasure Elevation;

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
                    base.Parse(attribute, atbIndex);
                    break;
                case 9:
                    // A null leaves Elevation as it was. An IfcLengthMeasure is kept as the same
                    // object, a boxed double such as 3.0 is wrapped as new IfcLengthMeasure(3.0),
                    // and any other boxed type fails the unboxing cast.
                    if (attribute != null)
                    {
                        if (attribute is IfcLengthMeasure)
                            Elevation = attribute as IfcLengthMeasure;
                        else
                            Elevation = new IfcLengthMeasure((double)attribute);
                    }
                    break;
                // Slots above 9 are ignored without error.
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> val = base.GetAttributes();
            val.Add(Elevation);
            return val;
        }
    }
}
