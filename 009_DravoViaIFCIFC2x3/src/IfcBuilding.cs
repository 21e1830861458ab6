/*
 * Adds two elevations and a postal address to a spatial structure element. Parse forwards slots 0
 * to 8 to IfcSpatialStructureElement and fills its own fields from slots 9, 10 and 11.
 * GetAttributes appends the same three fields, in that order, after the base list, so a new
 * attribute must be added in both places at matching positions.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcBuilding : IfcSpatialStructureElement
    {
        public IfcBuilding() { }

        public IfcLengthMeasure ElevationOfRefHeight;
        public IfcLengthMeasure ElevationOfTerrain;
        public IfcPostalAddress BuildingAddress;

        public override void Parse(object attribute, int atbIndex)
        {
            // Slots above 11 fall to default and are dropped without error.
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
                    // A null elevation leaves the field unchanged rather than clearing it, so on a
                    // fresh object it keeps its default null.
                    if (attribute != null)
                    {
                        // An IfcLengthMeasure is stored as the same reference. A boxed double such
                        // as 12.5 is wrapped as new IfcLengthMeasure(12.5), and any other boxed
                        // type fails the unboxing cast.
                        if (attribute is IfcLengthMeasure)
                            ElevationOfRefHeight = attribute as IfcLengthMeasure;
                        else
                            ElevationOfRefHeight = new IfcLengthMeasure((double)attribute);
                    }
                    break;
                case 10:
                    if (attribute != null)
                    {
                        if (attribute is IfcLengthMeasure)
                            ElevationOfTerrain = attribute as IfcLengthMeasure;
                        else
                            ElevationOfTerrain = new IfcLengthMeasure((double)attribute);
                    }
                    break;
                case 11:
                    // The cast throws InvalidCastException if the slot holds anything other than
                    // an IfcPostalAddress.
                    if (attribute != null)
                        BuildingAddress = (IfcPostalAddress)attribute;
                    break;

                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> val = base.GetAttributes();
            val.Add(ElevationOfRefHeight);
            val.Add(ElevationOfTerrain);
            val.Add(BuildingAddress);
            return val;
        }
    }
}
