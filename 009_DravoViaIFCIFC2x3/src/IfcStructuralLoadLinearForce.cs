/*
 * Linear load with three force and three moment components at indices 1 to 6. Index 0 passes
 * through IfcStructuralLoadStatic to IfcStructuralLoad, which stores it as Name. GetAttributes
 * lists the inherited values, then the forces X, Y, Z, then the moments X, Y, Z. That is the same
 * order as the parse indices, so a value read at index 4 comes back as the fourth added component,
 * LinearMomentX.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// Forces and moments distributed along Curve
    /// </summary>
    public class IfcStructuralLoadLinearForce : IfcStructuralLoadStatic
    {
        /// <summary>
        /// Each of the six components stays null until Parse receives a non-null value for it.
        /// </summary>
        public IfcLinearForceMeasure LinearForceX;

        public IfcLinearForceMeasure LinearForceY;

        public IfcLinearForceMeasure LinearForceZ;

        public IfcLinearMomentMeasure LinearMomentX;

        public IfcLinearMomentMeasure LinearMomentY;

        public IfcLinearMomentMeasure LinearMomentZ;

        public IfcStructuralLoadLinearForce() : base()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            // Only index 0 goes to the base class, and indices above 6 match no case and are
            // ignored.
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    // Null leaves the component as it was, so a repeated parse with null does not
                    // erase an earlier value. The same pattern is repeated for every other
                    // component.
                    if (attribute != null)
                    {
                        // A measure object is kept as is. A raw value is unboxed as double, so a
                        // boxed 12.5 becomes a new IfcLinearForceMeasure of 12.5, while a boxed
                        // int or a string throws InvalidCastException.
                        if (attribute is IfcLinearForceMeasure)
                            LinearForceX = attribute as IfcLinearForceMeasure;
                        else
                            LinearForceX = new IfcLinearForceMeasure((double)attribute);
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        if (attribute is IfcLinearForceMeasure)
                            LinearForceY = attribute as IfcLinearForceMeasure;
                        else
                            LinearForceY = new IfcLinearForceMeasure((double)attribute);
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        if (attribute is IfcLinearForceMeasure)
                            LinearForceZ = attribute as IfcLinearForceMeasure;
                        else
                            LinearForceZ = new IfcLinearForceMeasure((double)attribute);
                    }
                    break;
                case 4:
                    if (attribute != null)
                    {
                        if (attribute is IfcLinearMomentMeasure)
                            LinearMomentX = attribute as IfcLinearMomentMeasure;
                        else
                            LinearMomentX = new IfcLinearMomentMeasure((double)attribute);
                    }
                    break;
                case 5:
                    if (attribute != null)
                    {
                        if (attribute is IfcLinearMomentMeasure)
                            LinearMomentY = attribute as IfcLinearMomentMeasure;
                        else
                            LinearMomentY = new IfcLinearMomentMeasure((double)attribute);
                    }
                    break;
                case 6:
                    if (attribute != null)
                    {
                        if (attribute is IfcLinearMomentMeasure)
                            LinearMomentZ = attribute as IfcLinearMomentMeasure;
                        else
                            LinearMomentZ = new IfcLinearMomentMeasure((double)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> res = base.GetAttributes();
            // Nulls are added too, so the list always grows by exactly six entries whatever was
            // parsed.
            res.Add(LinearForceX);
            res.Add(LinearForceY);
            res.Add(LinearForceZ);
            res.Add(LinearMomentX);
            res.Add(LinearMomentY);
            res.Add(LinearMomentZ);
            return res;
        }
    }
}
