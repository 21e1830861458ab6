/*
 * Maps positional attribute values onto flow-related element and element-type classes, and returns
 * them in the same order. Each Parse call receives one value with its zero-based index. An index
 * owned by an ancestor goes to base.Parse, an index the class declares itself is stored in a
 * field, and any other index is ignored without error. GetAttributes starts from the base class
 * list and appends the class's own fields, so they follow the inherited values in the order Parse
 * numbers them. In this file every element-type class forwards indices 0 to 8, and every element
 * class forwards 0 to 7.
 */
namespace DravoVia.IFC.IFC2x3
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Adds one optional enumerated attribute at index 9, after the nine inherited indices that the
    /// base type handles.
    /// </summary>
    public class IfcFlowInstrumentType : IfcDistributionControlElementType
    {
        /// <summary>
        /// Null means the value is absent. Parse writes null back here when it receives a null
        /// attribute, so a later null overwrites an earlier value.
        /// </summary>
        public IfcFlowInstrumentTypeEnum? PredefinedType;

        public IfcFlowInstrumentType() : base() { }

        /// <summary>
        /// Handles one attribute per call, chosen by its position. Inherited fields are reached
        /// only through indices 0 to 8, and an index above 9 is dropped silently.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // Cases 0 to 8 fall through to a single call, so every inherited position reaches
                // the base parser unchanged.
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
                    // The value is matched by name: the attribute's ToString() must equal a member
                    // name of the enum, or a numeric string of its underlying value. Otherwise
                    // Enum.Parse throws ArgumentException. The matched member is boxed into the
                    // nullable field.
                    if (attribute != null) PredefinedType = (IfcFlowInstrumentTypeEnum)Enum.Parse(typeof(IfcFlowInstrumentTypeEnum), attribute.ToString());
                    else PredefinedType = null;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// PredefinedType is appended after the inherited values, mirroring its place after indices
        /// 0 to 8 in Parse. A null field still takes a slot as a null entry, which keeps later
        /// positions aligned.
        /// </summary>
        public override List<object> GetAttributes()
        {
            var attributes = base.GetAttributes();
            attributes.Add(PredefinedType);
            return attributes;
        }
    }

    /// <summary>
    /// Same pattern as IfcFlowInstrumentType, but derives from IfcFlowControllerType and stores an
    /// IfcFlowMeterTypeEnum at index 9.
    /// </summary>
    public class IfcFlowMeterType : IfcFlowControllerType
    {
        public IfcFlowMeterTypeEnum? PredefinedType;

        public IfcFlowMeterType() : base() { }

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
                    // Unknown text makes Enum.Parse throw ArgumentException; a null attribute
                    // clears the field.
                    if (attribute != null) PredefinedType = (IfcFlowMeterTypeEnum)Enum.Parse(typeof(IfcFlowMeterTypeEnum), attribute.ToString());
                    else PredefinedType = null;
                    break;
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            var attributes = base.GetAttributes();
            attributes.Add(PredefinedType);
            return attributes;
        }
    }

    /// <summary>
    /// Declares no attributes of its own. Parse forwards only indices 0 to 7 and GetAttributes
    /// returns the base list as is, so its values are exactly those of IfcDistributionFlowElement.
    /// </summary>
    public class IfcFlowMovingDevice : IfcDistributionFlowElement
    {
        public IfcFlowMovingDevice() : base() { }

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
                    base.Parse(attribute, atbIndex);
                    break;
                // Index 8 and above are not part of this element; they are discarded rather than
                // reported.
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }

    /// <summary>
    /// Abstract, so it is instantiated only through a subclass. It forwards indices 0 to 8 and adds
    /// nothing, leaving any index from 9 up free for subclasses to claim.
    /// </summary>
    public abstract class IfcFlowMovingDeviceType : IfcDistributionFlowElementType
    {
        public IfcFlowMovingDeviceType() : base() { }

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
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }

    /// <summary>
    /// Attribute-free element like IfcFlowMovingDevice: indices 0 to 7 go to the base, and the
    /// attribute list is the base list.
    /// </summary>
    public class IfcFlowSegment : IfcDistributionFlowElement
    {
        public IfcFlowSegment() : base() { }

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
                    base.Parse(attribute, atbIndex);
                    break;
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }

    /// <summary>
    /// Abstract type with no fields of its own. It forwards indices 0 to 8 and returns the
    /// inherited list unchanged.
    /// </summary>
    public abstract class IfcFlowSegmentType : IfcDistributionFlowElementType
    {
        public IfcFlowSegmentType() : base() { }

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
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }

    /// <summary>
    /// Adds nothing to IfcDistributionFlowElement: indices 0 to 7 go to the base and larger ones
    /// are ignored.
    /// </summary>
    public class IfcFlowStorageDevice : IfcDistributionFlowElement
    {
        public IfcFlowStorageDevice() : base() { }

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
                    base.Parse(attribute, atbIndex);
                    break;
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }

    /// <summary>
    /// Abstract type that forwards indices 0 to 8 and adds no attributes, so a subclass's first own
    /// index would be 9.
    /// </summary>
    public abstract class IfcFlowStorageDeviceType : IfcDistributionFlowElementType
    {
        public IfcFlowStorageDeviceType() : base() { }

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
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }

    /// <summary>
    /// Another attribute-free flow element: indices 0 to 7 go to the base, and GetAttributes passes
    /// the base list through.
    /// </summary>
    public class IfcFlowTerminal : IfcDistributionFlowElement
    {
        public IfcFlowTerminal() : base() { }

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
                    base.Parse(attribute, atbIndex);
                    break;
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }

    /// <summary>
    /// IfcGasTerminalType derives from this class and claims index 9, which is the first index this
    /// class ignores.
    /// </summary>
    public abstract class IfcFlowTerminalType : IfcDistributionFlowElementType
    {
        public IfcFlowTerminalType() : base() { }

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
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }

    /// <summary>
    /// Forwards indices 0 to 7 to IfcDistributionFlowElement and adds no fields; any other index is
    /// dropped.
    /// </summary>
    public class IfcFlowTreatmentDevice : IfcDistributionFlowElement
    {
        public IfcFlowTreatmentDevice() : base() { }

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
                    base.Parse(attribute, atbIndex);
                    break;
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }

    /// <summary>
    /// Abstract type with no own attributes: indices 0 to 8 go to the base, and the attribute list
    /// is inherited unchanged.
    /// </summary>
    public abstract class IfcFlowTreatmentDeviceType : IfcDistributionFlowElementType
    {
        public IfcFlowTreatmentDeviceType() : base() { }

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
                default:
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
