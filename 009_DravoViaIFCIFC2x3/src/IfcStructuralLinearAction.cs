/*
 * Linear structural action that adds a nullable ProjectedOrTrue enum at index 11. Indices 0 to 10
 * go up to IfcStructuralAction. GetAttributes appends ProjectedOrTrue after the inherited list, so
 * its output position follows index 11. IfcStructuralLinearActionVarying extends this class and
 * relies on the same numbering for its indices 12 and 13.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcStructuralLinearAction : IfcStructuralAction
    {
        /// <summary>
        /// Nullable, so a missing value survives a parse and is written back as a null entry.
        /// </summary>
        public IfcProjectedOrTrueLengthEnum? ProjectedOrTrue;

        public IfcStructuralLinearAction() : base()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            // Every index up to 10 is forwarded unchanged, and any index above 11 matches no case
            // here and is ignored.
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
                    // Null clears the field explicitly. Any other value is turned into text and
                    // parsed by enum member name, case-sensitively. An unknown name throws
                    // ArgumentException, while a numeric string is accepted as a raw value even if
                    // it is not defined.
                    if (attribute == null)
                        ProjectedOrTrue = null;
                    else
                        ProjectedOrTrue = (IfcProjectedOrTrueLengthEnum)Enum.Parse(typeof(IfcProjectedOrTrueLengthEnum), attribute.ToString());
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> res = base.GetAttributes();
            // Boxing an empty nullable yields null, so this position is always filled.
            res.Add(ProjectedOrTrue);
            return res;
        }
    }
}
