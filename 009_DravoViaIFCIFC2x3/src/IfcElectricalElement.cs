/*
 * Represents an electrical element that adds nothing to IfcElement. Parse hands indices 0 to 7 to
 * the base, where index 7 sets Tag, and drops any other index. GetAttributes returns the base list
 * unchanged.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcElectricalElement
    //   SUBTYPE OF (IfcElement);
    // END_ENTITY;

    public class IfcElectricalElement : IfcElement
    {
        public IfcElectricalElement() : base() { }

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
