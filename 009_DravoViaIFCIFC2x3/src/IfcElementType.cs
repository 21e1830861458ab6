/*
 * Abstract base for element types. It parses an optional ElementType label at index 8, forwards
 * indices 0 to 7 to IfcTypeProduct, and appends ElementType to the base list in GetAttributes.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcElementType
    //   ABSTRACT
    //   SUBTYPE OF (IfcTypeProduct);
    //      ElementType : OPTIONAL IfcLabel;
    // END_ENTITY;

    public abstract class IfcElementType : IfcTypeProduct
    {
        public IfcLabel ElementType; // optional

        public IfcElementType() : base() { }

        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 8:
                    // A raw value is cast to string and wrapped in IfcLabel, and an existing
                    // IfcLabel is kept as is. Null leaves the field untouched, so it stays null
                    // when absent.
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel) ElementType = attribute as IfcLabel;
                        else ElementType = new IfcLabel((string)attribute);
                    }
                    break;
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
            var atbs = base.GetAttributes();
            atbs.Add(ElementType);
            return atbs;
        }
    }
}
