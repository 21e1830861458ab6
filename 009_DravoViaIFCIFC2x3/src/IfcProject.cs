/*
 * Declares the project, project-order, projection and property entities. Each reads attributes by
 * position in Parse and writes them back in the same order in GetAttributes. Positions owned by a
 * supertype are forwarded to base.Parse, and each class handles only the indices it adds; any
 * index not listed in a switch is ignored. A property-constraint relationship also registers
 * itself on its constraint's PropertiesForConstraint under the shared document lock, so the link
 * is visible from both ends. Enumeration fields are parsed by member name and reset by null, while
 * null leaves other fields unchanged.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    //Type = ENTITY
    //Super = IfcObject
    public class IfcProject : IfcObject
    {
        public IfcLabel LongName;
        public IfcLabel Phase;
        public List<IfcRepresentationContext> RepresentationContexts;
        public IfcUnitAssignment UnitsInContext;
        public IfcProject() { }
        /// <summary>
        /// Positions 0 to 4 belong to IfcObject and are forwarded; positions 5 to 8 fill the
        /// project's own fields. A call with a larger index has no effect.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    base.Parse(attribute, atbIndex);
                    break;
                case 2:
                    base.Parse(attribute, atbIndex);
                    break;
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
                case 4:
                    base.Parse(attribute, atbIndex);
                    break;
                case 5://LongName : OPTIONAL IfcLabel
                    if (attribute != null)
                    {
                        // A value already wrapped as IfcLabel is stored as it is, and a raw string
                        // is wrapped; any other type throws InvalidCastException.
                        if (attribute is IfcLabel) LongName = attribute as IfcLabel;
                        else LongName = new IfcLabel((string)attribute);
                    }
                    break;
                case 6://Phase : OPTIONAL IfcLabel
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel) Phase = attribute as IfcLabel;
                        else Phase = new IfcLabel((string)attribute);
                    }
                    break;
                case 7://RepresentationContexts : OPTIONAL IfcRepresentationContext
                    if (attribute != null)
                    {
                        // Expects a List<object> of representation contexts, which receive no
                        // reverse link from this method. Parsing index 7 again replaces the list
                        // rather than merging into it.
                        var list = attribute as List<object>;
                        RepresentationContexts = new List<IfcRepresentationContext>();
                        foreach (IfcRepresentationContext item in list)
                        {
                            RepresentationContexts.Add(item);
                        }
                    }
                    break;
                case 8://UnitsInContext : IfcUnitAssignment
                    if (attribute != null)
                    {
                        // A direct cast, so a value of another type throws InvalidCastException;
                        // null keeps the previous UnitsInContext.
                        UnitsInContext = (IfcUnitAssignment)attribute;
                    }
                    break;
            }
            return;
        }
        public override List<object> GetAttributes()
        {
            List<object> retList = base.GetAttributes();
            // The order matches Parse positions 5 to 8. An unparsed optional field is added as
            // null, so the later positions keep their place.
            retList.Add(LongName); retList.Add(Phase); retList.Add(RepresentationContexts); retList.Add(UnitsInContext);
            return retList;
        }
    }
    //Type = ENTITY
    //Super = IfcControl
    public class IfcProjectOrder : IfcControl
    {
        public IfcIdentifier ID;
        /// <summary>
        /// Nullable, so an absent predefined type stays null and is written back as null by
        /// GetAttributes.
        /// </summary>
        public IfcProjectOrderTypeEnum? PredefinedType;
        public IfcLabel Status;
        public IfcProjectOrder() : base() { }
        /// <summary>
        /// Forwards positions 0 to 4 in the same way as the project class; positions 5 to 7 hold
        /// the order's identifier, type and status.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    base.Parse(attribute, atbIndex);
                    break;
                case 2:
                    base.Parse(attribute, atbIndex);
                    break;
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
                case 4:
                    base.Parse(attribute, atbIndex);
                    break;
                case 5://ID : IfcIdentifier
                    if (attribute != null)
                    {
                        if (attribute is IfcIdentifier) ID = attribute as IfcIdentifier;
                        else ID = new IfcIdentifier((string)attribute);
                    }
                    break;
                case 6://PredefinedType : OPTIONAL IfcProjectOrderTypeEnum
                    // A null attribute resets PredefinedType. Otherwise Enum.Parse reads the
                    // member named by attribute.ToString(), case-sensitively, and throws
                    // ArgumentException for text that is neither a member name nor a number.
                    if (attribute == null) PredefinedType = null;
                    else PredefinedType = (IfcProjectOrderTypeEnum)System.Enum.Parse(typeof(IfcProjectOrderTypeEnum), attribute.ToString());
                    break;
                case 7://Status : OPTIONAL IfcLabel
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel) Status = attribute as IfcLabel;
                        else Status = new IfcLabel((string)attribute);
                    }
                    break;
            }
            return;
        }
        public override List<object> GetAttributes()
        {
            List<object> retList = base.GetAttributes();
            // The order matches Parse positions 5 to 7.
            retList.Add(ID); retList.Add(PredefinedType); retList.Add(Status);
            return retList;
        }
    }
    //Type = ENTITY
    //Super = IfcControl
    public class IfcProjectOrderRecord : IfcControl
    {
        public List<IfcRelAssignsToProjectOrder> Records;
        public IfcProjectOrderRecordTypeEnum? PredefinedType;
        public IfcProjectOrderRecord() : base() { }
        /// <summary>
        /// Positions 0 to 4 go to IfcControl; position 5 is the record list and position 6 the
        /// record type.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    base.Parse(attribute, atbIndex);
                    break;
                case 2:
                    base.Parse(attribute, atbIndex);
                    break;
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
                case 4:
                    base.Parse(attribute, atbIndex);
                    break;
                case 5://Records : OPTIONAL SET OF IfcRelAssignsToProjectOrder
                    if (attribute != null)
                    {
                        // Expects a List<object> of IfcRelAssignsToProjectOrder. An element of
                        // another type makes the cast in the loop throw, and the relations get no
                        // back-link.
                        var list = attribute as List<object>;
                        Records = new List<IfcRelAssignsToProjectOrder>();
                        foreach (IfcRelAssignsToProjectOrder item in list)
                        {
                            Records.Add(item);
                        }
                    }
                    break;
                case 6://PredefinedType : OPTIONAL IfcProjectOrderRecordTypeEnum
                    // As in the order class, null resets PredefinedType, and other values are
                    // parsed by member name.
                    if (attribute == null) PredefinedType = null;
                    else PredefinedType = (IfcProjectOrderRecordTypeEnum)System.Enum.Parse(typeof(IfcProjectOrderRecordTypeEnum), attribute.ToString());
                    break;
            }
            return;
        }
        public override List<object> GetAttributes()
        {
            List<object> retList = base.GetAttributes();
            // Records is null here unless index 5 was parsed with a non-null value.
            retList.Add(Records); retList.Add(PredefinedType);
            return retList;
        }
    }
    //Type = ENTITY
    //Super = IfcAnnotationCurveOccurrence
    public class IfcProjectionCurve : IfcAnnotationCurveOccurrence
    {
        public IfcProjectionCurve() : base() { }
        /// <summary>
        /// Handles no fields of its own: positions 0 to 2 go to the base, and any other index is
        /// dropped before reaching it.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    base.Parse(attribute, atbIndex);
                    break;
                case 2:
                    base.Parse(attribute, atbIndex);
                    break;
            }
            return;
        }
        /// <summary>
        /// Adds nothing, matching a Parse with no fields of its own.
        /// </summary>
        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
    //Type = ENTITY
    //Super = IfcFeatureElementAddition
    public class IfcProjectionElement : IfcFeatureElementAddition
    {
        public IfcProjectionElement() : base() { }
        /// <summary>
        /// Forwards positions 0 to 7 unchanged; an index of 8 or more never reaches the base
        /// parser.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    base.Parse(attribute, atbIndex);
                    break;
                case 2:
                    base.Parse(attribute, atbIndex);
                    break;
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
                case 4:
                    base.Parse(attribute, atbIndex);
                    break;
                case 5:
                    base.Parse(attribute, atbIndex);
                    break;
                case 6:
                    base.Parse(attribute, atbIndex);
                    break;
                case 7:
                    base.Parse(attribute, atbIndex);
                    break;
            }
            return;
        }
        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
    //Type = ABSTRACT
    //Super = IfcSuper
    public abstract class IfcProperty : IfcSuper
    {
        public IfcIdentifier Name;
        public IfcText Description;
        /// <summary>
        /// These three lists start empty and are not filled by this class's Parse, so callers can
        /// append to them without a null check.
        /// </summary>
        public List<IfcPropertyDependencyRelationship> PropertyForDependance = new List<IfcPropertyDependencyRelationship>();
        public List<IfcPropertyDependencyRelationship> PropertyDependsOn = new List<IfcPropertyDependencyRelationship>();
        public List<IfcComplexProperty> PartOfComplex = new List<IfcComplexProperty>();
        public IfcProperty() { }
        /// <summary>
        /// Reads Name at position 0 and Description at position 1, each from a wrapped value or a
        /// raw string, and calls no base Parse.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0://Name : IfcIdentifier
                    if (attribute != null)
                    {
                        if (attribute is IfcIdentifier) Name = attribute as IfcIdentifier;
                        else Name = new IfcIdentifier((string)attribute);
                    }
                    break;
                case 1://Description : OPTIONAL IfcText
                    if (attribute != null)
                    {
                        if (attribute is IfcText) Description = attribute as IfcText;
                        else Description = new IfcText((string)attribute);
                    }
                    break;
            }
        }
        public override List<object> GetAttributes()
        {
            List<object> retList = base.GetAttributes();
            // Name then Description, the order of Parse positions 0 and 1.
            retList.Add(Name); retList.Add(Description);
            return retList;
        }
    }
    //Type = ENTITY
    //Super = IfcSimpleProperty
    public class IfcPropertyBoundedValue : IfcSimpleProperty
    {
        public IfcValue UpperBoundValue;
        public IfcValue LowerBoundValue;
        public IfcUnit Unit;
        public IfcPropertyBoundedValue() : base() { }
        /// <summary>
        /// Name and Description are forwarded to the base. Positions 2 to 4 are direct casts that
        /// throw InvalidCastException for a value of the wrong type.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0://Name : IfcIdentifier
                    base.Parse(attribute, atbIndex);
                    break;
                case 1://Description : OPTIONAL IfcText
                    base.Parse(attribute, atbIndex);
                    break;
                case 2://UpperBoundValue : OPTIONAL IfcValue
                    if (attribute != null) UpperBoundValue = (IfcValue)attribute;
                    break;
                case 3://LowerBoundValue : OPTIONAL IfcValue
                    if (attribute != null) LowerBoundValue = (IfcValue)attribute;
                    break;
                case 4://Unit : OPTIONAL IfcUnit
                    if (attribute != null) Unit = (IfcUnit)attribute;
                    break;
            }
        }
        public override List<object> GetAttributes()
        {
            List<object> retList = base.GetAttributes();
            // Upper bound before lower bound, in the same order as Parse positions 2 and 3.
            retList.Add(UpperBoundValue); retList.Add(LowerBoundValue); retList.Add(Unit);
            return retList;
        }
    }
    //Type = ENTITY
    //Super = IfcSuper
    public class IfcPropertyConstraintRelationship : IfcSuper
    {
        public IfcConstraint RelatingConstraint;
        public List<IfcProperty> RelatedProperties;
        public IfcLabel Name;
        public IfcText Description;
        public IfcPropertyConstraintRelationship() : base() { }
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0://RelatingConstraint : IfcConstraint
                    if (attribute != null)
                    {
                        // The cast runs before the lock, so a value that is not an IfcConstraint
                        // throws before any reverse link is written.
                        RelatingConstraint = (IfcConstraint)attribute;
                        // Serializes the append to the constraint's PropertiesForConstraint.
                        // Parsing index 0 twice appends this relationship to that list twice.
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcConstraint) (attribute as IfcConstraint).PropertiesForConstraint.Add(this);
                        }
                    }
                    break;
                case 1://RelatedProperties : SET [1:?] OF IfcProperty
                    if (attribute != null)
                    {
                        // Expects a List<object> of IfcProperty; the related properties get no
                        // reverse link from this method.
                        var list = attribute as List<object>;
                        RelatedProperties = new List<IfcProperty>();
                        foreach (IfcProperty item in list)
                        {
                            RelatedProperties.Add(item);
                        }
                    }
                    break;
                case 2://Name : OPTIONAL IfcLabel
                    if (attribute != null)
                    {
                        // Name and Description follow the relationship's two references here, at
                        // positions 2 and 3.
                        if (attribute is IfcLabel) Name = attribute as IfcLabel;
                        else Name = new IfcLabel((string)attribute);
                    }
                    break;
                case 3://Description : OPTIONAL IfcText
                    if (attribute != null)
                    {
                        if (attribute is IfcText) Description = attribute as IfcText;
                        else Description = new IfcText((string)attribute);
                    }
                    break;
            }
            return;
        }
        public override List<object> GetAttributes()
        {
            List<object> retList = base.GetAttributes();
            // Constraint, properties, name, description: the order of Parse positions 0 to 3.
            retList.Add(RelatingConstraint); retList.Add(RelatedProperties); retList.Add(Name); retList.Add(Description);
            return retList;
        }
    }
    //Type = ABSTRACT
    //Super = IfcRoot
    public abstract class IfcPropertyDefinition : IfcRoot
    {
        /// <summary>
        /// Starts empty and is not written by this class's Parse.
        /// </summary>
        public List<IfcRelAssociates> HasAssociations = new List<IfcRelAssociates>();
        public IfcPropertyDefinition() { }
        /// <summary>
        /// Every accepted position belongs to IfcRoot and is forwarded unchanged. An index above 3
        /// is ignored, so a subclass that passes a higher index here gets no effect.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0://GlobalId : IfcGloballyUniqueId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1://OwnerHistory : OPTIONAL IfcOwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2://Name : OPTIONAL IfcLabel
                    base.Parse(attribute, atbIndex);
                    break;
                case 3://Description : OPTIONAL IfcText
                    base.Parse(attribute, atbIndex);
                    break;
            }
        }
        public override List<object> GetAttributes()
        {
            // Returns the IfcRoot attributes unchanged, since this class's Parse stores no field
            // of its own.
            return base.GetAttributes();
        }
    }
}
