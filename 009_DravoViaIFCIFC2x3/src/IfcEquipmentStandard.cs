/*
 * Equipment standard modelled as an IfcControl with no extra attributes. Parse forwards indices 0
 * to 4 to the base and ignores the rest, and GetAttributes returns the base list unchanged.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcEquipmentStandard
    //   SUBTYPE OF (IfcControl);
    // END_ENTITY;

    public class IfcEquipmentStandard : IfcControl
    {
        public IfcEquipmentStandard() : base() { }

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
