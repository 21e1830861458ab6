/*
 * Holds general section data for a profile. Indices 0 and 1 go to IfcProfileProperties, and
 * indices 2 to 6 set the weight per length, the perimeter, the minimum and maximum plate thickness
 * and the cross-section area. Each value arrives either as its measure wrapper or as a boxed
 * double that Parse wraps. GetAttributes appends the five fields in index order after the base
 * list.
 */
namespace DravoVia.IFC.IFC2x3
{
    using System.Collections.Generic;

    public class IfcGeneralProfileProperties : IfcProfileProperties
    {
        public IfcMassPerLengthMeasure PhysicalWeight;
        public IfcPositiveLengthMeasure Perimeter;
        public IfcPositiveLengthMeasure MinimumPlateThickness;
        public IfcPositiveLengthMeasure MaximumPlateThickness;
        public IfcAreaMeasure CrossSectionArea;

        public IfcGeneralProfileProperties() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                case 1:
                    base.Parse(attribute, atbIndex);
                    break;
                case 2:
                    if (attribute != null) PhysicalWeight = (attribute is IfcMassPerLengthMeasure) ? attribute as IfcMassPerLengthMeasure : new IfcMassPerLengthMeasure((double)attribute);
                    break;
                case 3:
                    // Three fields share IfcPositiveLengthMeasure, so only the index tells them
                    // apart. A value sent to index 4 instead of 5 lands in the wrong thickness
                    // without any error.
                    if (attribute != null) Perimeter = (attribute is IfcPositiveLengthMeasure) ? attribute as IfcPositiveLengthMeasure : new IfcPositiveLengthMeasure((double)attribute);
                    break;
                case 4:
                    // The minimum is not compared with the maximum thickness; each is stored on
                    // its own.
                    if (attribute != null) MinimumPlateThickness = (attribute is IfcPositiveLengthMeasure) ? attribute as IfcPositiveLengthMeasure : new IfcPositiveLengthMeasure((double)attribute);
                    break;
                case 5:
                    if (attribute != null) MaximumPlateThickness = (attribute is IfcPositiveLengthMeasure) ? attribute as IfcPositiveLengthMeasure : new IfcPositiveLengthMeasure((double)attribute);
                    break;
                case 6:
                    // Example: a boxed 0.0125 at index 6 becomes new IfcAreaMeasure(0.0125). A
                    // null attribute keeps any earlier area.
                    if (attribute != null) CrossSectionArea = (attribute is IfcAreaMeasure) ? attribute as IfcAreaMeasure : new IfcAreaMeasure((double)attribute);
                    break;
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            var attributes = base.GetAttributes();
            attributes.Add(PhysicalWeight);
            attributes.Add(Perimeter);
            attributes.Add(MinimumPlateThickness);
            attributes.Add(MaximumPlateThickness);
            attributes.Add(CrossSectionArea);
            return attributes;
        }
    }
}
