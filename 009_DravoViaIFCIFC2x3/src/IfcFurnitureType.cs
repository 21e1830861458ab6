/*
 * Extends the furnishing element type with an optional assembly place at index 9. It follows the
 * nine inherited attributes forwarded to IfcFurnishingElementType, and GetAttributes appends it
 * last.
 */
namespace DravoVia.IFC.IFC2x3
{
    using System;
    using System.Collections.Generic;

    public class IfcFurnitureType : IfcFurnishingElementType
    {
        public IfcAssemblyPlaceEnum? AssemblyPlace;

        public IfcFurnitureType() : base() { }

        public override void Parse(object attribute, int atbIndex)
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
                case 9:
                    // The text must name an IfcAssemblyPlaceEnum member, or Enum.Parse throws
                    // ArgumentException. A null attribute clears the field, and a null field still
                    // occupies its slot in GetAttributes.
                    if (attribute != null) AssemblyPlace = (IfcAssemblyPlaceEnum)Enum.Parse(typeof(IfcAssemblyPlaceEnum), attribute.ToString());
                    else AssemblyPlace = null;
                    break;
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            var attributes = base.GetAttributes();
            attributes.Add(AssemblyPlace);
            return attributes;
        }
    }
}
