/*
 * Abstract element component that adds no attributes to IfcElement. Parse passes indices 0 to 7 to
 * the base and silently ignores higher ones, and GetAttributes returns the base list as is.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcElementComponent
    //   ABSTRACT
    //   SUBTYPE OF (IfcElement);
    // END_ENTITY;

    public abstract class IfcElementComponent : IfcElement
    {
        public IfcElementComponent() : base() { }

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
