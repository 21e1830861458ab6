/*
 * Holds a space element. Parse routes indices 0 to 8 up to IfcSpatialStructureElement, which keeps
 * 7 and 8 and passes 0 to 6 on to IfcProduct. It handles index 9 itself as an enum and index 10 as
 * a length measure. GetAttributes returns the base list with those two values appended in index
 * order. The HasCoverings and BoundedBy lists start empty, and neither method here fills them.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
    public class IfcSpace : IfcSpatialStructureElement
    {
        public IfcInternalOrExternalEnum? InteriorOrExteriorSpace;
        public IfcLengthMeasure ElevationWithFlooring;

        public List<IfcRelCoversSpaces> HasCoverings = new List<IfcRelCoversSpaces>();
        public List<IfcRelSpaceBoundary> BoundedBy = new List<IfcRelSpaceBoundary>();

        public IfcSpace() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    return;
                case 1:
                    base.Parse(attribute, atbIndex);
                    return;
                case 2:
                    base.Parse(attribute, atbIndex);
                    return;
                case 3:
                    base.Parse(attribute, atbIndex);
                    return;
                case 4:
                    base.Parse(attribute, atbIndex);
                    return;
                case 5:
                    base.Parse(attribute, atbIndex);
                    return;
                case 6:
                    base.Parse(attribute, atbIndex);
                    return;
                case 7:
                    base.Parse(attribute, atbIndex);
                    return;
                case 8:
                    base.Parse(attribute, atbIndex);
                    return;
                case 9:
                    // Null resets this enum, unlike the measure at index 10, which keeps its old
                    // value. Other text goes through Enum.Parse, which matches case-sensitively
                    // and throws ArgumentException when no member name matches.
                    if (attribute == null)
                        InteriorOrExteriorSpace = null;
                    else
                        InteriorOrExteriorSpace = (IfcInternalOrExternalEnum)Enum.Parse(typeof(IfcInternalOrExternalEnum), attribute.ToString());
                    return;
                case 10:
                    if (attribute != null)
                    {
                        // Raw input must be a boxed double, so 3.0 becomes new
                        // IfcLengthMeasure(3.0). A boxed int would fail the unboxing cast.
                        if (!(attribute is IfcLengthMeasure))
                            ElevationWithFlooring = new IfcLengthMeasure((double)attribute);
                        else
                            ElevationWithFlooring = attribute as IfcLengthMeasure;
                    }
                    return;
                default:
                    return;
            }
        }
        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            // The nullable enum is added boxed, so an unset value appears in the list as null and
            // still holds the position for index 9.
            attributes.Add(InteriorOrExteriorSpace);
            attributes.Add(ElevationWithFlooring);
            return attributes;
        }
    }
}
