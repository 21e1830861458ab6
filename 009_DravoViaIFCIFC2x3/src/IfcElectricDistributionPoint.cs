/*
 * Electric distribution point that extends IfcFlowController with a function enumeration and a
 * free-text label. Positions 0 to 7 are parsed by the base type, 8 sets DistributionPointFunction
 * and 9 sets UserDefinedFunction. GetAttributes appends both after the base attributes in that
 * order, keeping each list index equal to its Parse position.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// DistributionPointFunction: OPTIONAL IfcElectricDistributionPointFunctionEnum;
    /// UserDefinedFunction: OPTIONAL IfcLabel
    /// </summary>
    public class IfcElectricDistributionPoint : IfcFlowController
    {
        /// <summary>
        /// Nullable so that an absent function can be held and returned as null.
        /// </summary>
        public IfcElectricDistributionPointFunctionEnum? DistributionPointFunction;
        public IfcLabel UserDefinedFunction;

        public IfcElectricDistributionPoint() : base() { }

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
                    // A null clears the function. Other values are matched by name through
                    // Enum.Parse, which throws ArgumentException when the text names no member.
                    if (attribute == null)
                        DistributionPointFunction = null;
                        else
                            DistributionPointFunction = (IfcElectricDistributionPointFunctionEnum)Enum.Parse(typeof(IfcElectricDistributionPointFunctionEnum), attribute.ToString());
                    break;
                case 9:
                    // A null leaves the label unset. A ready IfcLabel is kept, and any other value
                    // is cast to string, so a non-string throws InvalidCastException.
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel)
                            UserDefinedFunction = attribute as IfcLabel;
                        else
                            UserDefinedFunction = new IfcLabel((string)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            // An unset label or function is still added as a null entry, so both positions stay in
            // place.
            List<object> attributes = base.GetAttributes();
            attributes.Add(DistributionPointFunction);
            attributes.Add(UserDefinedFunction);
            return attributes;
        }
    }

}
