/*
 * Chamfer edge feature that adds width and height to the inherited edge feature attributes. Parse
 * forwards slots 0 to 8 to IfcEdgeFeature and fills Width and Height from slots 9 and 10.
 * GetAttributes appends them after the base list in that order, so both methods must agree when a
 * field is added or moved.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcChamferEdgeFeature : IfcEdgeFeature
    {
        public IfcChamferEdgeFeature() { }

        public IfcPositiveLengthMeasure Width;
        public IfcPositiveLengthMeasure Height;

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
                    // Each dimension is stored as given when already an IfcPositiveLengthMeasure,
                    // or wrapped from a boxed double, so a boxed 0.01 becomes new
                    // IfcPositiveLengthMeasure(0.01). A null leaves the field unchanged, so Height
                    // can stay null while Width is set.
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            Width = attribute as IfcPositiveLengthMeasure;
                        else
                            Width = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;

                case 10:
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveLengthMeasure)
                            Height = attribute as IfcPositiveLengthMeasure;
                        else
                            Height = new IfcPositiveLengthMeasure((double)attribute);
                    }
                    break;

                // Slots above 10 fall through and are ignored.
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> val = base.GetAttributes();
            val.Add(Width);
            val.Add(Height);
            return val;
        }
    }
}
