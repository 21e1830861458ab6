/*
 * Adds window construction and operation enums and two flags to a type product. Indices 0 to 7 go
 * to the base, 8 and 9 parse enums by name, and 10 and 11 parse booleans from text. GetAttributes
 * appends the four fields after the base entries in that order.
 */
using System;
using System.Collections.Generic;

using DravoVia.Geometry;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcWindowStyle : IfcTypeProduct
    {
        public IfcWindowStyleConstructionEnum? ConstructionType;
        public IfcWindowStyleOperationEnum? OperationType;
        /// <summary>
        /// Plain bools, so both read false until parsed, and both are always added to the attribute
        /// list as boxed booleans.
        /// </summary>
        public bool ParameterTakesPrecedence;
        public bool Sizeable;

        public IfcWindowStyle()
        {
        }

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
                    // Null clears the enum; otherwise the text must name a member with exact case,
                    // or Enum.Parse throws ArgumentException.
                    if (attribute != null)
                    {
                        this.ConstructionType = (IfcWindowStyleConstructionEnum)Enum.Parse(typeof(IfcWindowStyleConstructionEnum), attribute.ToString());
                    }
                    else
                    {
                        this.ConstructionType = null;
                    }
                    break;
                case 9:
                    if (attribute != null)
                    {
                        this.OperationType = (IfcWindowStyleOperationEnum)Enum.Parse(typeof(IfcWindowStyleOperationEnum), attribute.ToString());
                    }
                    else
                    {
                        this.OperationType = null;
                    }
                    break;
                case 10:
                    // A non-null value first resets the flag to false, so only ".T." or "TRUE"
                    // after upper-casing sets it. For example, "true" and a boxed true both give
                    // true, while ".F.", ".U." or "1" give false. A null attribute leaves the
                    // earlier value.
                    if (attribute != null)
                    {
                        this.ParameterTakesPrecedence = false;
                        if (attribute.ToString().ToUpper() == ".T." || attribute.ToString().ToUpper() == "TRUE")
                        {
                            this.ParameterTakesPrecedence = true;
                        }
                    }
                    break;
                case 11:
                    // Applies the same text test as index 10, this time to Sizeable.
                    if (attribute != null)
                    {
                        this.Sizeable = false;
                        if (attribute.ToString().ToUpper() == ".T." || attribute.ToString().ToUpper() == "TRUE")
                        {
                            this.Sizeable = true;
                        }
                    }
                    break;
            }
        }

        public override List<Object> GetAttributes()
        {
            // The enums are added before the flags, matching indices 8 to 11.
            List<Object> list = base.GetAttributes();
            list.Add(this.ConstructionType);
            list.Add(this.OperationType);
            list.Add(this.ParameterTakesPrecedence);
            list.Add(this.Sizeable);
            return list;
        }
    }
}
