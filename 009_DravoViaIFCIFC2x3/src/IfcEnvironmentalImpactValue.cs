/*
 * Environmental impact value with three attributes: an impact-type label at index 6, an optional
 * category enum at index 7 and an optional user-defined category label at index 8. Indices 0 to 5
 * go to IfcAppliedValue. GetAttributes appends the three in that order after the base entries.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcEnvironmentalImpactValue
    //   SUBTYPE OF (IfcAppliedValue);
    //      ImpactType : IfcLabel;
    //      Category : OPTIONAL IfcEnvironmentalImpactCategoryEnum;
    //      UserDefinedCategory : OPTIONAL IfcLabel;
    // END_ENTITY;

    public class IfcEnvironmentalImpactValue : IfcAppliedValue
    {
        /// <summary>
        /// A null at index 6 leaves it null, so GetAttributes then returns null in its place.
        /// </summary>
        public IfcLabel ImpactType;
        public IfcEnvironmentalImpactCategoryEnum? Category; // optional
        public IfcLabel UserDefinedCategory; // optional

        public IfcEnvironmentalImpactValue() : base() { }

        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 6:
                    // Both label indices wrap a raw string in IfcLabel and keep an existing
                    // IfcLabel as is. A raw value that is not a string throws
                    // InvalidCastException.
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel) ImpactType = attribute as IfcLabel;
                        else ImpactType = new IfcLabel((string)attribute);
                    }
                    break;
                case 7:
                    // Unlike the labels, a null category is written back as null. A name that
                    // matches no enum member makes Enum.Parse throw ArgumentException.
                    if (attribute == null) Category = null;
                    else Category = (IfcEnvironmentalImpactCategoryEnum)Enum.Parse(typeof(IfcEnvironmentalImpactCategoryEnum), attribute.ToString());
                    break;
                case 8:
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel) UserDefinedCategory = attribute as IfcLabel;
                        else UserDefinedCategory = new IfcLabel((string)attribute);
                    }
                    break;
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    base.Parse(attribute, atbIndex);
                    break;
            }
        }

        public override List<Object> GetAttributes()
        {
            var atbs = base.GetAttributes();
            atbs.Add(ImpactType);
            atbs.Add(Category);
            atbs.Add(UserDefinedCategory);
            return atbs;
        }
    }
}
