/*
 * Varying curve member that stores nothing extra. Parse forwards indices 0 to 7 to
 * IfcStructuralCurveMember, so index 7 still becomes PredefinedType, and GetAttributes returns the
 * inherited list as is.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcStructuralCurveMemberVarying : IfcStructuralCurveMember
    {
        public IfcStructuralCurveMemberVarying() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            // Indices beyond 7 match no case and are silently ignored.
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
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
