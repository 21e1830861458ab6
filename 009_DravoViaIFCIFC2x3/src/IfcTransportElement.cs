/*
 * Represents a transport element with three own attributes after the eight handled by IfcElement.
 * Parse routes indices 0 to 7 to the base and turns index 8 into a nullable enum from its text. It
 * wraps indices 9 and 10 in measure objects, accepting either an existing measure or a boxed
 * double. GetAttributes appends the three fields after the base list in parse-index order, so list
 * positions can be matched back to Parse indices.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcTransportElement : IfcElement 
    {
        // ATTRIBUTE OperationType : OPTIONAL IfcTransportElementTypeEnum;
        // ATTRIBUTE CapacityByWeight : OPTIONAL IfcMassMeasure;
        // ATTRIBUTE CapacityByNumber : OPTIONAL IfcCountMeasure;
        // END_ENTITY;

        #region ATTRIBUTE

        public IfcTransportElementTypeEnum? OperationType;
        /// <summary>
        /// These two measures stay null when their index is absent or never parsed, because a null
        /// input does not overwrite them.
        /// </summary>
        public IfcMassMeasure CapacityByWeight;
        public IfcCountMeasure CapacityByNumber;

        #endregion

        public IfcTransportElement() : base() { }

        override public void Parse(object attribute, int atbIndex)
        {
            // ENTITY IfcTransportElement
            switch (atbIndex)
            {
                // ATTRIBUTE GlobalId : IfcGloballyUniqueId;
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE OwnerHistory : IfcOwnerHistory;
                case 1:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE Name : IfcLabel;
                case 2:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE Description : OPTIONAL IfcText;
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE ObjectType : OPTIONAL IfcLabel;
                case 4:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE ObjectPlacement : OPTIONAL IfcObjectPlacement;
                case 5:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE Representation : OPTIONAL IfcProductRepresentation;
                case 6:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE Tag : OPTIONAL IfcLabel;
                case 7:
                    base.Parse(attribute, atbIndex);
                    break;
                // ATTRIBUTE OperationType : OPTIONAL IfcTransportElementTypeEnum;
                case 8:
                    // Unlike the measure fields below, a null OperationType is written as null,
                    // clearing any earlier value.
                    if (attribute == null)
                    {
                        this.OperationType = null;
                    }
                    else
                    {
                        // Enum.Parse needs the exact-case member name text. An unknown name throws
                        // ArgumentException, and the field then keeps its previous value.
                        this.OperationType = (IfcTransportElementTypeEnum)
                            System.Enum.Parse(typeof(IfcTransportElementTypeEnum), attribute.ToString());
                    }
                    break;
                // ATTRIBUTE CapacityByWeight : OPTIONAL IfcMassMeasure;
                case 9:
                    // When the attribute is null, the field keeps whatever it held before, which
                    // for a fresh object is null.
                    if (attribute != null)
                    {
                        // An attribute that is already an IfcMassMeasure is stored as the same
                        // reference without being rewrapped.
                        if (attribute is IfcMassMeasure)
                        {
                            this.CapacityByWeight = attribute as IfcMassMeasure;
                        }
                        else
                        {
                            // Otherwise the attribute must be a boxed double. A boxed int such as
                            // 5 fails the unboxing cast with InvalidCastException, while 5.0
                            // becomes an IfcMassMeasure built from 5.0.
                            this.CapacityByWeight = new IfcMassMeasure((double)attribute);
                        }
                    }
                    break;
                // ATTRIBUTE CapacityByNumber : OPTIONAL IfcCountMeasure;
                case 10:
                    if (attribute != null)
                    {
                        if (attribute is IfcCountMeasure)
                        {
                            this.CapacityByNumber = attribute as IfcCountMeasure;
                        }
                        else
                        {
                            // The count is also unboxed as a double, so a whole-number count must
                            // arrive as, say, 3.0 rather than 3.
                            this.CapacityByNumber = new IfcCountMeasure((double)attribute);
                        }
                    }
                    break;

            }
        }

        override public List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            // These are appended in parse-index order 8, 9, 10 after the base attributes; null
            // fields become null entries.
            attributes.Add(this.OperationType);
            attributes.Add(this.CapacityByWeight);
            attributes.Add(this.CapacityByNumber);
            return attributes;
        }

    }
}
