/*
 * Abstract base for elementary surfaces that stores their IfcAxis2Placement3D position at index 0.
 * Parse handles only that index and passes nothing to IfcSurface. GetAttributes appends Position
 * after the base list.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcElementarySurface
    //   ABSTRACT
    //   SUBTYPE OF (IfcSurface);
    //      Position : IfcAxis2Placement3D;
    // END_ENTITY;

    public abstract class IfcElementarySurface : IfcSurface
    {
        public IfcAxis2Placement3D Position;

        public IfcElementarySurface() : base() { }

        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    // This is a direct cast, so a value of any other type throws
                    // InvalidCastException. Null leaves Position unchanged.
                    if (attribute != null) Position = (IfcAxis2Placement3D)attribute;
                    break;
            }
        }

        public override List<Object> GetAttributes()
        {
            var atbs = base.GetAttributes();
            atbs.Add(Position);
            return atbs;
        }
    }
}
