/*
 * Abstract root of the structural item classes shown here; it stores no attributes of its own.
 * Parse forwards indices 0 to 6 to IfcProduct, and GetAttributes returns the IfcProduct list
 * unchanged. The inverse list AssignedStructuralActivity starts empty and neither method reads or
 * fills it.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcStructuralItem : IfcProduct, IfcStructuralActivityAssignmentSelect
    {
        /// <remarks>
        /// Inverse
        /// </remarks>
        public List<IfcRelConnectsStructuralActivity> AssignedStructuralActivity = new List<IfcRelConnectsStructuralActivity>();

        public IfcStructuralItem() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            // Only indices 0 to 6 reach IfcProduct. Subclasses such as IfcStructuralConnection and
            // IfcStructuralCurveMember claim index 7 themselves, and any other index stops here
            // without effect.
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
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
