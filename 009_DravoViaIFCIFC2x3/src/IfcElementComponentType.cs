/*
 * Abstract component type layer with no attributes of its own. Parse forwards indices 0 to 8 to
 * IfcElementType, which parses index 8 as ElementType, and drops anything else. GetAttributes
 * returns the base list unchanged.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcElementComponentType
    //   ABSTRACT
    //   SUBTYPE OF (IfcElementType);
    // END_ENTITY;

    public abstract class IfcElementComponentType : IfcElementType
    {
        public IfcElementComponentType() : base() { }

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
