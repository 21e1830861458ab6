/*
 * Point load made of three translational and three rotational displacements at indices 1 to 6.
 * Index 0 is Name, handled through IfcStructuralLoadStatic and IfcStructuralLoad. GetAttributes
 * appends the X, Y and Z lengths, then the RX, RY and RZ angles, after the inherited values, in
 * the same order as the parse indices. IfcStructuralLoadSingleDisplacementDistortion extends this
 * class and adds index 7.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// Deformations at defined location and locked degrees of freedom
    /// </summary>
    public class IfcStructuralLoadSingleDisplacement : IfcStructuralLoadStatic
    {
        /// <summary>
        /// The three translations use IfcLengthMeasure, read from indices 1, 2 and 3.
        /// </summary>
        public IfcLengthMeasure DisplacementX;

        public IfcLengthMeasure DisplacementY;

        public IfcLengthMeasure DisplacementZ;

        /// <summary>
        /// The three rotations use IfcPlaneAngleMeasure, read from indices 4, 5 and 6; the unit
        /// depends on that measure type, and no conversion is done here.
        /// </summary>
        public IfcPlaneAngleMeasure RotationalDisplacementRX;

        public IfcPlaneAngleMeasure RotationalDisplacementRY;

        public IfcPlaneAngleMeasure RotationalDisplacementRZ;

        public IfcStructuralLoadSingleDisplacement() : base()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            // Only index 0 is passed to the base. Index 7 and above are ignored here, and a
            // subclass claims index 7.
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    // A null leaves the component unchanged. A raw value must be a boxed double,
                    // so a boxed 0.02 becomes a new IfcLengthMeasure of 0.02, while a boxed int
                    // throws InvalidCastException. The cases after this one repeat the pattern.
                    if (attribute != null)
                    {
                        if (attribute is IfcLengthMeasure)
                            DisplacementX = attribute as IfcLengthMeasure;
                        else
                            DisplacementX = new IfcLengthMeasure((double)attribute);
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        if (attribute is IfcLengthMeasure)
                            DisplacementY = attribute as IfcLengthMeasure;
                        else
                            DisplacementY = new IfcLengthMeasure((double)attribute);
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        if (attribute is IfcLengthMeasure)
                            DisplacementZ = attribute as IfcLengthMeasure;
                        else
                            DisplacementZ = new IfcLengthMeasure((double)attribute);
                    }
                    break;
                case 4:
                    // Same rule for the rotations, producing IfcPlaneAngleMeasure instances from
                    // boxed doubles.
                    if (attribute != null)
                    {
                        if (attribute is IfcPlaneAngleMeasure)
                            RotationalDisplacementRX = attribute as IfcPlaneAngleMeasure;
                        else
                            RotationalDisplacementRX = new IfcPlaneAngleMeasure((double)attribute);
                    }
                    break;
                case 5:
                    if (attribute != null)
                    {
                        if (attribute is IfcPlaneAngleMeasure)
                            RotationalDisplacementRY = attribute as IfcPlaneAngleMeasure;
                        else
                            RotationalDisplacementRY = new IfcPlaneAngleMeasure((double)attribute);
                    }
                    break;
                case 6:
                    if (attribute != null)
                    {
                        if (attribute is IfcPlaneAngleMeasure)
                            RotationalDisplacementRZ = attribute as IfcPlaneAngleMeasure;
                        else
                            RotationalDisplacementRZ = new IfcPlaneAngleMeasure((double)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> res = base.GetAttributes();
            // All six are added even when null, so the list always grows by six.
            res.Add(DisplacementX);
            res.Add(DisplacementY);
            res.Add(DisplacementZ);
            res.Add(RotationalDisplacementRX);
            res.Add(RotationalDisplacementRY);
            res.Add(RotationalDisplacementRZ);
            return res;
        }
    }
}
