/*
 * Planar load with three force components at indices 1 to 3, after Name at index 0, which is
 * passed through IfcStructuralLoadStatic to IfcStructuralLoad. GetAttributes appends X, Y and Z in
 * that order after the inherited values, mirroring the parse indices.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// Forces distributed over a surface area
    /// </summary>
    public class IfcStructuralLoadPlanarForce : IfcStructuralLoadStatic
    {
        public IfcPlanarForceMeasure PlanarForceX;

        public IfcPlanarForceMeasure PlanarForceY;

        public IfcPlanarForceMeasure PlanarForceZ;

        public IfcStructuralLoadPlanarForce() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            // Indices 1 to 3 are stored here, index 0 goes to the base, and any other index is
            // ignored.
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    // A ready IfcPlanarForceMeasure is kept; otherwise the value must be a boxed
                    // double, since other numeric boxes throw InvalidCastException on unboxing.
                    // Null leaves the component unchanged. Y and Z below follow the same rule.
                    if (attribute != null)
                    {
                        if (attribute is IfcPlanarForceMeasure)
                            PlanarForceX = attribute as IfcPlanarForceMeasure;
                        else
                            PlanarForceX = new IfcPlanarForceMeasure((double)attribute);
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        if (attribute is IfcPlanarForceMeasure)
                            PlanarForceY = attribute as IfcPlanarForceMeasure;
                        else
                            PlanarForceY = new IfcPlanarForceMeasure((double)attribute);
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        if (attribute is IfcPlanarForceMeasure)
                            PlanarForceZ = attribute as IfcPlanarForceMeasure;
                        else
                            PlanarForceZ = new IfcPlanarForceMeasure((double)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> res = base.GetAttributes();
            // Unset components are added as null, so the list always gains three entries.
            res.Add(PlanarForceX);
            res.Add(PlanarForceY);
            res.Add(PlanarForceZ);
            return res;
        }
    }
}
