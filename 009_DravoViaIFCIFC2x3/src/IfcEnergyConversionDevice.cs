/*
 * Energy conversion device with no attributes of its own. Parse forwards indices 0 to 7 to
 * IfcDistributionFlowElement and ignores any others, and GetAttributes returns the base list with
 * nothing added.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcEnergyConversionDevice
    //   SUBTYPE OF (IfcDistributionFlowElement);
    // END_ENTITY;

    public class IfcEnergyConversionDevice : IfcDistributionFlowElement
    {
        public IfcEnergyConversionDevice() : base() { }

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
