/*
 * Point load with three forces and three moments at indices 1 to 6, after Name at index 0, which
 * goes through IfcStructuralLoadStatic to IfcStructuralLoad. GetAttributes appends ForceX, ForceY,
 * ForceZ, then MomentX, MomentY, MomentZ, in the same order as Parse reads them.
 * IfcStructuralLoadSingleForceWarping extends this class and adds index 7 after these.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// Forces and moments applying to points in structural analysis
    /// </summary>
    public class IfcStructuralLoadSingleForce : IfcStructuralLoadStatic
    {
        /// <summary>
        /// Forces use IfcForceMeasure at indices 1 to 3 and stay null until set.
        /// </summary>
        public IfcForceMeasure ForceX;

        public IfcForceMeasure ForceY;

        public IfcForceMeasure ForceZ;

        /// <summary>
        /// Moments use IfcTorqueMeasure at indices 4 to 6 and stay null until set.
        /// </summary>
        public IfcTorqueMeasure MomentX;

        public IfcTorqueMeasure MomentY;

        public IfcTorqueMeasure MomentZ;

        public IfcStructuralLoadSingleForce() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            // Only index 0 is forwarded. Index 7 and above are ignored here, and a subclass
            // handles index 7.
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    // Null keeps the current value. A raw value is unboxed as double, so a boxed
                    // 3.0 gives a new IfcForceMeasure of 3.0, while a boxed int throws
                    // InvalidCastException. Every following case repeats this, with
                    // IfcTorqueMeasure for the moments.
                    if (attribute != null)
                    {
                        if (attribute is IfcForceMeasure)
                            ForceX = attribute as IfcForceMeasure;
                        else
                            ForceX = new IfcForceMeasure((double)attribute);
                    }
                    break;
                case 2:
                    if (attribute != null)
                    {
                        if (attribute is IfcForceMeasure)
                            ForceY = attribute as IfcForceMeasure;
                        else
                            ForceY = new IfcForceMeasure((double)attribute);
                    }
                    break;
                case 3:
                    if (attribute != null)
                    {
                        if (attribute is IfcForceMeasure)
                            ForceZ = attribute as IfcForceMeasure;
                        else
                            ForceZ = new IfcForceMeasure((double)attribute);
                    }
                    break;
                case 4:
                    if (attribute != null)
                    {
                        if (attribute is IfcTorqueMeasure)
                            MomentX = attribute as IfcTorqueMeasure;
                        else
                            MomentX = new IfcTorqueMeasure((double)attribute);
                    }
                    break;
                case 5:
                    if (attribute != null)
                    {
                        if (attribute is IfcTorqueMeasure)
                            MomentY = attribute as IfcTorqueMeasure;
                        else
                            MomentY = new IfcTorqueMeasure((double)attribute);
                    }
                    break;
                case 6:
                    if (attribute != null)
                    {
                        if (attribute is IfcTorqueMeasure)
                            MomentZ = attribute as IfcTorqueMeasure;
                        else
                            MomentZ = new IfcTorqueMeasure((double)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> res = base.GetAttributes();
            // Nulls are included, so exactly six entries are always added.
            res.Add(ForceX);
            res.Add(ForceY);
            res.Add(ForceZ);
            res.Add(MomentX);
            res.Add(MomentY);
            res.Add(MomentZ);
            return res;
        }
    }
}
