/*
 * Represents an electrical circuit as an IfcSystem with no attributes of its own. Parse forwards
 * indices 0 to 4 to the base and ignores any other, and GetAttributes returns the base list
 * unchanged.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcElectricalCircuit
    //   SUBTYPE OF (IfcSystem);
    // END_ENTITY;

    public class IfcElectricalCircuit : IfcSystem
    {
        public IfcElectricalCircuit() : base() { }

        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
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
