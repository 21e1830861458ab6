/*
 * Single force load with a WarpingMoment at index 7. Indices 0 to 6 go to
 * IfcStructuralLoadSingleForce, which stores the name, the three forces and the three moments.
 * GetAttributes appends WarpingMoment after those values, in line with index 7.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// Forces and moments with warping in applying to points in structural analysis
    /// </summary>
    public class IfcStructuralLoadSingleForceWarping : IfcStructuralLoadSingleForce
    {
        /// <summary>
        /// Null until index 7 provides a non-null value.
        /// </summary>
        public IfcWarpingMomentMeasure WarpingMoment;

        public IfcStructuralLoadSingleForceWarping() : base()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            // Anything above index 7 is ignored.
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
                    // An IfcWarpingMomentMeasure is kept as is. A raw value must be a boxed
                    // double, so a boxed 4.2 becomes a new measure of 4.2 and a boxed int throws
                    // InvalidCastException. Null leaves WarpingMoment unchanged.
                    if (attribute != null)
                    {
                        if (attribute is IfcWarpingMomentMeasure)
                            WarpingMoment = attribute as IfcWarpingMomentMeasure;
                        else
                            WarpingMoment = new IfcWarpingMomentMeasure((double)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> res = base.GetAttributes();
            res.Add(WarpingMoment);
            return res;
        }
    }
}
