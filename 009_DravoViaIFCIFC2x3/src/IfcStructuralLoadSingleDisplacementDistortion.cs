/*
 * Displacement load with one added Distortion value at index 7. Indices 0 to 6 go to
 * IfcStructuralLoadSingleDisplacement, which stores the name and the six displacements.
 * GetAttributes appends Distortion after those, in line with index 7.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// Deformations with distortional degree of freedom or other out-of-plane extra degrees of freedom
    /// </summary>
    public class IfcStructuralLoadSingleDisplacementDistortion : IfcStructuralLoadSingleDisplacement
    {
        /// <summary>
        /// Null until index 7 brings a non-null value.
        /// </summary>
        public IfcCurvatureMeasure Distortion;

        public IfcStructuralLoadSingleDisplacementDistortion() : base()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            // Indices above 7 match no case and are dropped.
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
                    // An IfcCurvatureMeasure is kept; a raw value must be a boxed double, so a
                    // boxed 0.5 becomes a new measure of 0.5 and a boxed int throws
                    // InvalidCastException. Null leaves Distortion unchanged.
                    if (attribute != null)
                    {
                        if (attribute is IfcCurvatureMeasure)
                            Distortion = attribute as IfcCurvatureMeasure;
                        else
                            Distortion = new IfcCurvatureMeasure((double)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> res = base.GetAttributes();
            res.Add(Distortion);
            return res;
        }
    }
}
