/*
 * Represents an element assembly with two optional enumerations at indices 8 and 9, on top of
 * IfcElement's indices 0 to 7. Each enum is parsed by member name and a null value clears it.
 * GetAttributes appends AssemblyPlace, then PredefinedType, after the base list.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcElementAssembly
    //   SUBTYPE OF (IfcElement);
    //      AssemblyPlace : OPTIONAL IfcAssemblyPlaceEnum;
    //      PredefinedType : OPTIONAL IfcElementAssemblyTypeEnum;
    // END_ENTITY;

    public class IfcElementAssembly : IfcElement
    {
        public IfcAssemblyPlaceEnum? AssemblyPlace; // optional
        public IfcElementAssemblyTypeEnum? PredefinedType; // optional

        public IfcElementAssembly() : base() { }

        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // Enum.Parse matches the ToString text against member names and throws
                // ArgumentException when nothing matches, so an unexpected value stops the parse
                // of this attribute.
                case 8:
                    if (attribute == null) AssemblyPlace = null;
                    else AssemblyPlace = (IfcAssemblyPlaceEnum)Enum.Parse(typeof(IfcAssemblyPlaceEnum), attribute.ToString());
                    break;
                case 9:
                    if (attribute == null) PredefinedType = null;
                    else PredefinedType = (IfcElementAssemblyTypeEnum)Enum.Parse(typeof(IfcElementAssemblyTypeEnum), attribute.ToString());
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
            atbs.Add(AssemblyPlace);
            atbs.Add(PredefinedType);
            return atbs;
        }
    }
}
