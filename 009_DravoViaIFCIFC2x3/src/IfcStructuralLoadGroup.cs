/*
 * Load group that adds five stored attributes at indices 5 to 9 after the five handled by
 * IfcGroup. These are three nullable enums, a ratio coefficient and a purpose label. GetAttributes
 * appends them in the same order as their indices, so output positions mirror Parse. The two
 * inverse lists start empty and neither method reads or fills them.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcStructuralLoadGroup : IfcGroup
    {
        /// <summary>
        /// Each of the three enums is nullable, so an absent value is kept and later written as a
        /// null entry.
        /// </summary>
        public IfcLoadGroupTypeEnum? PredefinedType;

        public IfcActionTypeEnum? ActionType;

        public IfcActionSourceTypeEnum? ActionSource;

        /// <summary>
        /// Stored as given; nothing here checks that the ratio is positive.
        /// </summary>
        public IfcPositiveRatioMeasure Coefficient;

        public IfcLabel Purpose;

        /// <remarks>
        /// Inverse
        /// </remarks>
        public List<IfcStructuralResultGroup> SourceOfResultGroup = new List<IfcStructuralResultGroup>();

        /// <remarks>
        /// Inverse
        /// </remarks>
        public List<IfcStructuralAnalysisModel> LoadGroupFor = new List<IfcStructuralAnalysisModel>();

        public IfcStructuralLoadGroup() : base()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            // Indices 0 to 4 go to IfcGroup. Indices 5 to 9 are stored here, and anything above 9
            // is ignored.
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
                    // A null clears the enum. Otherwise Enum.Parse matches the text
                    // case-sensitively against member names and throws ArgumentException when
                    // nothing matches. The two cases that follow apply the same rule to ActionType
                    // and ActionSource.
                    if (attribute == null)
                        PredefinedType = null;
                    else
                        PredefinedType = (IfcLoadGroupTypeEnum)Enum.Parse(typeof(IfcLoadGroupTypeEnum), attribute.ToString());
                    break;
                case 6:
                    if (attribute == null)
                        ActionType = null;
                    else
                        ActionType = (IfcActionTypeEnum)Enum.Parse(typeof(IfcActionTypeEnum), attribute.ToString());
                    break;
                case 7:
                    if (attribute == null)
                        ActionSource = null;
                    else
                        ActionSource = (IfcActionSourceTypeEnum)Enum.Parse(typeof(IfcActionSourceTypeEnum), attribute.ToString());
                    break;
                case 8:
                    // Null leaves Coefficient unset. A raw value must be a boxed double, because
                    // unboxing a boxed int throws InvalidCastException. For example, a boxed 1.5
                    // becomes a new IfcPositiveRatioMeasure built from 1.5, and no range check is
                    // made.
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveRatioMeasure)
                            Coefficient = attribute as IfcPositiveRatioMeasure;
                        else
                            Coefficient = new IfcPositiveRatioMeasure((double)attribute);
                    }
                    break;
                case 9:
                    // Same handling as Name in other classes: an IfcLabel is kept, a string is
                    // wrapped, and null leaves Purpose unset.
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel)
                            Purpose = attribute as IfcLabel;
                        else
                            Purpose = new IfcLabel((string)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> res = base.GetAttributes();
            res.Add(PredefinedType);
            res.Add(ActionType);
            res.Add(ActionSource);
            res.Add(Coefficient);
            res.Add(Purpose);
            return res;
        }
    }
}
