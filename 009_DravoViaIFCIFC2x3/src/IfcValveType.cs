/*
 * Holds a valve type whose only own attribute is the enumerated PredefinedType at index 9. Parse
 * delegates indices 0 to 8 to IfcFlowControllerType.Parse and turns the text at index 9 into
 * IfcValveTypeEnum. GetAttributes appends that value after the inherited attributes, so list
 * positions match parse indices. Any other index is ignored.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcValveType : IfcFlowControllerType 
    {
        // ATTRIBUTE PredefinedType : IfcValveTypeEnum;
        // WHERE
        //  Correct_predefined_types : ?;
        // END_ENTITY;

        #region ATTRIBUTE

        public IfcValveTypeEnum? PredefinedType;

        #endregion

        public IfcValveType() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            // Indices 0 to 8 all go to the base, whichever ancestor actually stores them.
            switch (atbIndex)
            {
                // ENTITY IfcValveType
                // ATTRIBUTE GlobalId : IfcGloballyUniqueId;
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE OwnerHistory : IfcOwnerHistory;
                case 1:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE Name : OPTIONAL IfcLabel;
                case 2:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE Description : OPTIONAL IfcText;
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE ApplicableOccurrence : OPTIONAL IfcLabel;
                case 4:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE PropertySets : OPTIONAL LIST [1:?] OF IfcPropertySetDefinition;
                case 5:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE RepresentationMaps : OPTIONAL LIST [1:?] OF IfcRepresentationMap;
                case 6:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE Tag : OPTIONAL IfcLabel;
                case 7:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE ElementType : OPTIONAL IfcLabel;
                case 8:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE PredefinedType : IfcValveTypeEnum;
                case 9:
                    // A null attribute resets the value to null.
                    if (attribute == null)
                    {
                        this.PredefinedType = null;
                    }
                    else
                    {
                        // The text must be an exact-case member name of IfcValveTypeEnum.
                        // Otherwise Enum.Parse throws ArgumentException and the old value stays.
                        this.PredefinedType = (IfcValveTypeEnum)
                            System.Enum.Parse(typeof(IfcValveTypeEnum), attribute.ToString());
                    }
                    break;

            }
        }

        override public List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            // The value is kept last so that its list position follows every inherited attribute.
            attributes.Add(this.PredefinedType);
            return attributes;
        }

    }
}
