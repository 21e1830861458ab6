/*
 * Abstract base for structural members that adds no stored attributes. Parse forwards indices 0 to
 * 6 to IfcStructuralItem, and GetAttributes returns the inherited list. The two inverse lists,
 * ReferencesElement and ConnectedBy, start empty and neither method reads or fills them.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcStructuralMember : IfcStructuralItem
    {
        /// <remarks>
        /// Inverse
        /// </remarks>
        public List<IfcRelConnectsStructuralElement> ReferencesElement = new List<IfcRelConnectsStructuralElement>();

        /// <remarks>
        /// Inverse
        /// </remarks>
        public List<IfcRelConnectsStructuralMember> ConnectedBy = new List<IfcRelConnectsStructuralMember>();

        public IfcStructuralMember() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            // Index 7 and above are not handled here. IfcStructuralCurveMember reads index 7
            // itself before it would reach this method.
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
