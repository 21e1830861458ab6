/*
 * Holds two normalised ratio values, relaxation and initial stress, read from attribute indices 0
 * and 1 and returned in that order after the base attributes.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcRelaxation : IfcSuper
    {
        public IfcNormalisedRatioMeasure RelaxationValue;
        public IfcNormalisedRatioMeasure InitialStress;

        public IfcRelaxation()
        {

        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        // Accepts either a ready IfcNormalisedRatioMeasure or a boxed double. A
                        // boxed 0.5 becomes new IfcNormalisedRatioMeasure(0.5), while a boxed int
                        // or a string throws InvalidCastException, because unboxing needs the
                        // exact type. Null leaves the field unset.
                        if (attribute is IfcNormalisedRatioMeasure)
                            RelaxationValue = attribute as IfcNormalisedRatioMeasure;
                        else
                            RelaxationValue = new IfcNormalisedRatioMeasure((double)attribute);
                    }
                    break;
                case 1:
                    if (attribute != null)
                    {
                        if (attribute is IfcNormalisedRatioMeasure)
                            InitialStress = attribute as IfcNormalisedRatioMeasure;
                        else
                            InitialStress = new IfcNormalisedRatioMeasure((double)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> atbs = base.GetAttributes();
            atbs.Add(RelaxationValue);
            atbs.Add(InitialStress);
            return atbs;
        }
    }
}
