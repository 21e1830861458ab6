/*
 * Models an electric time control type by adding one enumeration at index 9 to the indices 0 to 8
 * that IfcFlowControllerType parses. GetAttributes returns the base list with PredefinedType
 * appended.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcElectricTimeControlType
    //   SUBTYPE OF (IfcFlowControllerType);
    //      PredefinedType : IfcElectricTimeControlTypeEnum;
    // END_ENTITY;

    public class IfcElectricTimeControlType : IfcFlowControllerType
    {
        /// <summary>
        /// Declared nullable, so a null value at index 9 stores null, and GetAttributes then adds
        /// null in its place.
        /// </summary>
        public IfcElectricTimeControlTypeEnum? PredefinedType;

        public IfcElectricTimeControlType() : base() { }

        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // Any index outside 0 to 9 matches no case and is ignored without error.
                case 9:
                    if (attribute == null) PredefinedType = null;
                    else PredefinedType = (IfcElectricTimeControlTypeEnum)Enum.Parse(typeof(IfcElectricTimeControlTypeEnum), attribute.ToString());
                    break;
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    base.Parse(attribute, atbIndex);
                    break;
            }
        }

        public override List<Object> GetAttributes()
        {
            var atbs = base.GetAttributes();
            atbs.Add(PredefinedType);
            return atbs;
        }
    }
}
