/*
 * Describes a door type by extending IfcTypeProduct with operation and construction enumerations
 * and two flags. Positions 0 to 7 are parsed by the base type, 8 and 9 fill the enumerations, and
 * 10 and 11 fill the flags. GetAttributes appends the four fields after the base list in that
 * order.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcDoorStyle : IfcTypeProduct
    {
        public IfcDoorStyleOperationEnum? OperationType;
        public IfcDoorStyleConstructionEnum? ConstructionType;
        /// <summary>
        /// Plain bools default to false and have no null state, so an absent attribute and a false
        /// one look the same in GetAttributes.
        /// </summary>
        public bool ParameterTakesPrecedence;
        public bool Sizeable;

        public IfcDoorStyle() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch(atbIndex)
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
                    // A null attribute clears the value. Other values are matched by name with
                    // Enum.Parse, which throws ArgumentException when no member matches.
                    if (attribute == null)
                        OperationType = null;
                        else
                            OperationType = (IfcDoorStyleOperationEnum)Enum.Parse(typeof(IfcDoorStyleOperationEnum), attribute.ToString());
                    break;
                case 9:
                    if (attribute == null)
                        ConstructionType = null;
                        else
                            ConstructionType = (IfcDoorStyleConstructionEnum)Enum.Parse(typeof(IfcDoorStyleConstructionEnum), attribute.ToString());
                    break;
                case 10:
                    if (attribute != null)
                    {
                        // The flag is reset first, then set only when the upper-cased text equals
                        // "T" or "TRUE". So "t" and "true" give true, while "F", "U" or any other
                        // text give false. A null attribute skips this step and leaves the earlier
                        // value.
                        ParameterTakesPrecedence = false;
                        if (attribute.ToString().ToUpper() == "T" || attribute.ToString().ToUpper() == "TRUE")
                            ParameterTakesPrecedence = true;
                    }
                    break;
                case 11:
                    if (attribute != null)
                    {
                        Sizeable = false;
                        if (attribute.ToString().ToUpper() == "T" || attribute.ToString().ToUpper() == "TRUE")
                            Sizeable = true;
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(OperationType);
            attributes.Add(ConstructionType);
            attributes.Add(ParameterTakesPrecedence);
            attributes.Add(Sizeable);
            return attributes;
        }
    }
}
