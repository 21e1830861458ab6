/*
 * Abstract base for edge features that adds an optional length to IfcFeatureElementSubtraction.
 * Positions 0 to 7 go to the base parser and position 8 sets FeatureLength. GetAttributes appends
 * FeatureLength last, so it is again at index 8.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// \param FeatureLength
    /// </summary>
    public abstract class IfcEdgeFeature : IfcFeatureElementSubtraction
    {
        /*FeatureLength : OPTIONAL IfcPositiveLengthMeasure;*/

        public IfcPositiveLengthMeasure FeatureLength;

        public IfcEdgeFeature() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            // Positions above 8 fall through the switch without effect.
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
                    // A null keeps FeatureLength unset. An existing IfcPositiveLengthMeasure is
                    // kept as given, and anything else is unboxed as a double. So 0.2 becomes new
                    // IfcPositiveLengthMeasure(0.2), while a boxed int or a string throws
                    // InvalidCastException.
                    if(attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            FeatureLength = attribute as IfcPositiveLengthMeasure;
                        else
                            FeatureLength = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(FeatureLength);
            return attributes;
        }
    }
}
