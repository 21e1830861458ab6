/*
 * Concrete curve connection with no attributes of its own. Parse hands indices 0 to 7 to
 * IfcStructuralConnection, which stores index 7 as AppliedCondition, and GetAttributes returns the
 * inherited list unchanged.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcStructuralCurveConnection : IfcStructuralConnection
    {
        public IfcStructuralCurveConnection() : base()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            // Each listed case only forwards. An index above 7 matches no case and is dropped
            // without error, so only the eight inherited positions can be set through this type.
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
