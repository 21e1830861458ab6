/*
 * Abstract base for structural connections that adds one stored attribute, AppliedCondition, on
 * top of what IfcStructuralItem handles. Parse sends indices 0 to 6 up to IfcStructuralItem and
 * keeps index 7 for itself. GetAttributes appends AppliedCondition after the inherited values, so
 * its position in the output follows the parse index.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcStructuralConnection : IfcStructuralItem
    {
        /// <remarks>
        /// Inverse
        /// </remarks>
        public List<IfcRelConnectsStructuralMember> ConnectsStructuralMembers = new List<IfcRelConnectsStructuralMember>();

        /// <summary>
        /// Read from attribute index 7; stays null until Parse receives a non-null value there.
        /// </summary>
        public IfcBoundaryCondition AppliedCondition;

        public IfcStructuralConnection() : base() { }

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
                    // A null at index 7 leaves AppliedCondition unchanged rather than clearing it.
                    // A non-null value of any other type makes the cast throw
                    // InvalidCastException.
                    if (attribute != null)
                    {
                        AppliedCondition = (IfcBoundaryCondition)attribute;
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> res = base.GetAttributes();
            res.Add(AppliedCondition);
            return res;
        }
    }
}
