/*
 * Curve member that adds a nullable PredefinedType enum at attribute index 7, after the indices 0
 * to 6 passed up to IfcStructuralMember. GetAttributes appends PredefinedType last, matching that
 * index.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcStructuralCurveMember : IfcStructuralMember
    {
        /// <summary>
        /// Nullable so an absent value can be kept and written back as null.
        /// </summary>
        public IfcStructuralCurveTypeEnum? PredefinedType;

        public IfcStructuralCurveMember() : base() { }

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
                    // Unlike the reference fields in these classes, a null here explicitly clears
                    // the field. Otherwise the value's ToString text goes to Enum.Parse, which is
                    // case-sensitive in this overload and throws ArgumentException for an unknown
                    // name. A numeric string such as "3" is accepted and yields that underlying
                    // value even if no member has it.
                    if (attribute == null)
                        PredefinedType = null;
                    else
                        PredefinedType = (IfcStructuralCurveTypeEnum)Enum.Parse(typeof(IfcStructuralCurveTypeEnum), attribute.ToString());
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> res = base.GetAttributes();
            // A nullable enum without a value boxes to null, so an unset type still adds an entry
            // and keeps later positions aligned.
            res.Add(PredefinedType);
            return res;
        }
    }
}
