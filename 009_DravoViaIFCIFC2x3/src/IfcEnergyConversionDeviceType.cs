/*
 * Abstract type layer for energy conversion devices that adds nothing. Parse forwards indices 0 to
 * 8 to IfcDistributionFlowElementType and ignores the rest, and GetAttributes returns the base
 * list. Subtypes such as IfcElectricMotorType put their own enum at index 9.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcEnergyConversionDeviceType
    //   ABSTRACT
    //   SUBTYPE OF (IfcDistributionFlowElementType);
    // END_ENTITY;

    public abstract class IfcEnergyConversionDeviceType : IfcDistributionFlowElementType
    {
        public IfcEnergyConversionDeviceType() : base() { }

        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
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
            return base.GetAttributes();
        }
    }
}
