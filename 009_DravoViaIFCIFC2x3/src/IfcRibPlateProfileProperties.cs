/*
 * Holds rib-plate profile dimensions, parsed one index at a time. Indices 0 and 1 go to the base
 * class, indices 2–5 become four positive length measures, and index 6 becomes a direction enum.
 * GetAttributes appends Thickness, RibHeight, RibWidth, RibSpacing and Direction in the same order
 * as their indices.
 */
namespace DravoVia.IFC.IFC2x3 
{
    public class IfcRibPlateProfileProperties : IfcProfileProperties
    {
        public IfcPositiveLengthMeasure Thickness;
        public IfcPositiveLengthMeasure RibHeight;
        public IfcPositiveLengthMeasure RibWidth;
        public IfcPositiveLengthMeasure RibSpacing;
        /// <summary>
        /// Nullable, so a null attribute is kept as null rather than as a member of the enum.
        /// </summary>
        public IfcRibPlateDirectionEnum? Direction;

        public IfcRibPlateProfileProperties()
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
                    if (attribute != null)
                    {
                        // Each length accepts a ready IfcPositiveLengthMeasure or a boxed double;
                        // for example, 0.2 becomes new IfcPositiveLengthMeasure(0.2). An int or a
                        // string throws InvalidCastException, and null leaves the field at its
                        // current value.
                        if (attribute is IfcPositiveLengthMeasure)
                            Thickness = attribute as IfcPositiveLengthMeasure;
                        else
                            Thickness = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            RibHeight = attribute as IfcPositiveLengthMeasure;
                        else
                            RibHeight = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 4:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            RibWidth = attribute as IfcPositiveLengthMeasure;
                        else
                            RibWidth = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 5:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            RibSpacing = attribute as IfcPositiveLengthMeasure;
                        else
                            RibSpacing = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
                case 6:
                    // Null clears Direction. Otherwise the attribute's ToString() text goes to
                    // Enum.Parse, so an IfcRibPlateDirectionEnum value round-trips by its name. An
                    // unknown name throws ArgumentException, and numeric text such as "3" yields
                    // value 3 even if no member has it.
                    if (attribute == null)
                        Direction = null;
                    else
                        Direction = (IfcRibPlateDirectionEnum)System.Enum.Parse(typeof(IfcRibPlateDirectionEnum), attribute.ToString());
                    break;

            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> atbs = base.GetAttributes();
            atbs.Add(Thickness);
            atbs.Add(RibHeight);
            atbs.Add(RibWidth);
            atbs.Add(RibSpacing);
            atbs.Add(Direction);
            return atbs;
        }
    }
}
