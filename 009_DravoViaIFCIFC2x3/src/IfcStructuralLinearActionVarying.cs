/*
 * Linear action with a varying load, adding VaryingAppliedLoadLocation at index 12 and
 * SubsequentAppliedLoads at index 13. Indices 0 to 11 go to IfcStructuralLinearAction, which
 * stores 11 as ProjectedOrTrue. GetAttributes appends the two new fields in index order after the
 * inherited values.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcStructuralLinearActionVarying : IfcStructuralLinearAction
    {
        /// <summary>
        /// Set from index 12 by a direct cast. It stays null when that attribute is null.
        /// </summary>
        public IfcShapeAspect VaryingAppliedLoadLocation;

        /// <summary>
        /// Not created by the constructor, so it stays null, not empty, until index 13 arrives with
        /// a non-null list.
        /// </summary>
        public List<IfcStructuralLoad> SubsequentAppliedLoads;

        public IfcStructuralLinearActionVarying() : base()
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
                    base.Parse(attribute, atbIndex);
                    break;
                case 10:
                    base.Parse(attribute, atbIndex);
                    break;
                case 11:
                    base.Parse(attribute, atbIndex);
                    break;
                case 12:
                    // Null leaves the location unchanged, and a value of another type throws
                    // InvalidCastException at the cast.
                    if (attribute != null)
                    {
                        VaryingAppliedLoadLocation = (IfcShapeAspect)attribute;
                    }
                    break;
                case 13:
                    if (attribute != null)
                    {
                        // The attribute must be a List<object>. With any other type, the as-cast
                        // gives null and the foreach throws NullReferenceException. Each call
                        // replaces the previous list rather than appending to it.
                        List<object> attributes = attribute as List<object>;
                        SubsequentAppliedLoads = new List<IfcStructuralLoad>();
                        // The loop variable's type casts each element. A non-load element throws
                        // InvalidCastException, while a null element is added as null. For
                        // example, a list of two loads produces a two-item SubsequentAppliedLoads
                        // list in the same order.
                        foreach (IfcStructuralLoad item in attributes)
                        {
                            SubsequentAppliedLoads.Add(item);
                        }
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> res = base.GetAttributes();
            res.Add(VaryingAppliedLoadLocation);
            // The typed list is added as one entry, not spread out, so this method always adds
            // exactly two more entries.
            res.Add(SubsequentAppliedLoads);
            return res;
        }
    }
}
