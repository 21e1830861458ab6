/*
 * Gathers process, product, representation, combustion-property and profile entities, each parsing
 * attributes by position and emitting them in that same order. Subclasses forward the positions
 * they inherit to the base Parse and handle only their own. For example, a procedure's positions 0
 * to 4 pass through the process class into its base, while 5 to 7 are read locally. Several cases
 * also record the reverse link on the referenced object: a product registers itself with its
 * placement and shape, and a product representation with each of its representations. Those
 * additions run under a shared document lock.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    //Type = ENTITY
    //Super = IfcProcess
    public class IfcProcedure : IfcProcess
    {
        public IfcIdentifier ProcedureID;
        public IfcProcedureTypeEnum? ProcedureType;
        public IfcLabel UserDefinedProcedureType;
        public IfcProcedure() : base() { }
        /// <summary>
        /// Positions 0 to 4 go through IfcProcess, which forwards them unchanged to its own base;
        /// an index above 7 is ignored.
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
                case 5://ProcedureID : IfcIdentifier
                    if (attribute != null)
                    {
                        if (attribute is IfcIdentifier) ProcedureID = attribute as IfcIdentifier;
                        else ProcedureID = new IfcIdentifier((string)attribute);
                    }
                    break;
                case 6://ProcedureType : IfcProcedureTypeEnum
                    // Unlike the other fields, a null attribute here resets ProcedureType to null.
                    // Otherwise Enum.Parse reads the member named by attribute.ToString(),
                    // case-sensitively, and text that is neither a member name nor a number throws
                    // ArgumentException.
                    if (attribute == null) ProcedureType = null;
                    else ProcedureType = (IfcProcedureTypeEnum)System.Enum.Parse(typeof(IfcProcedureTypeEnum), attribute.ToString());
                    break;
                case 7://UserDefinedProcedureType : OPTIONAL IfcLabel
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel) UserDefinedProcedureType = attribute as IfcLabel;
                        else UserDefinedProcedureType = new IfcLabel((string)attribute);
                    }
                    break;
            }
            return;
        }
        public override List<object> GetAttributes()
        {
            List<object> retList = base.GetAttributes();
            // The order matches Parse cases 5, 6 and 7.
            retList.Add(ProcedureID); retList.Add(ProcedureType); retList.Add(UserDefinedProcedureType);
            return retList;
        }
    }
    //Type = SUPERTYPE
    //Super = IfcObject
    public abstract class IfcProcess : IfcObject
    {
        /// <summary>
        /// The three relation lists start empty and are not filled by this class's Parse, so code
        /// elsewhere can append to them without null checks.
        /// </summary>
        public List<IfcRelAssignsToProcess> OperatesOn = new List<IfcRelAssignsToProcess>();
        public List<IfcRelSequence> IsSuccessorFrom = new List<IfcRelSequence>();
        public List<IfcRelSequence> IsPredecessorTo = new List<IfcRelSequence>();
        public IfcProcess() : base() { }
        /// <summary>
        /// Only positions 0 to 4 reach the base parser; any other index returns without effect.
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
            }
            return;
        }
        public override List<object> GetAttributes()
        {
            // Adds nothing to the base attributes, matching a Parse that stores no fields of its
            // own.
            return base.GetAttributes();
        }
    }
    //Type = ENTITY
    //Super = IfcObject
    public abstract class IfcProduct : IfcObject
    {
        public IfcObjectPlacement ObjectPlacement;
        public IfcProductRepresentation Representation;
        public List<IfcRelAssignsToProduct> ReferencedBy = new List<IfcRelAssignsToProduct>();
        public IfcProduct() : base() { }
        /// <summary>
        /// Positions 0 to 4 go to IfcObject. Positions 5 and 6 hold the placement and
        /// representation, and each also writes this product into the referenced object's reverse
        /// list.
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
                    if (attribute != null)
                    {
                        // The direct cast throws InvalidCastException if the value is not an
                        // IfcObjectPlacement, so the back-link below is reached only for a
                        // placement.
                        ObjectPlacement = (IfcObjectPlacement)attribute;
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcObjectPlacement) (attribute as IfcObjectPlacement).PlacesObject.Add(this);
                        }
                    }
                    break;
                case 6:
                    if (attribute != null)
                    {
                        Representation = (IfcProductRepresentation)attribute;
                        // Only an IfcProductDefinitionShape gets the back-link in ShapeOfProduct;
                        // another IfcProductRepresentation type is stored in Representation but
                        // not linked back. Parsing index 6 again appends this product a second
                        // time.
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcProductDefinitionShape) (attribute as IfcProductDefinitionShape).ShapeOfProduct.Add(this);
                        }
                    }
                    break;
            }
        }
        public override List<object> GetAttributes()
        {
            List<object> retList = base.GetAttributes();
            // Placement then representation, matching positions 5 and 6 in Parse.
            retList.Add(ObjectPlacement); retList.Add(Representation);
            return retList;
        }
    }
    //Type = ENTITY
    //Super = IfcProductRepresentation
    public class IfcProductDefinitionShape : IfcProductRepresentation
    {
        /// <summary>
        /// Filled from IfcProduct.Parse when a product names this shape at position 6;
        /// HasShapeAspects is not filled by any code here.
        /// </summary>
        public List<IfcProduct> ShapeOfProduct = new List<IfcProduct>();
        public List<IfcShapeAspect> HasShapeAspects = new List<IfcShapeAspect>();
        public IfcProductDefinitionShape() : base() { }
        /// <summary>
        /// All three positions are handled by IfcProductRepresentation, so this switch adds no
        /// fields of its own.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0://Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 1://Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 2:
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
    //Type = ENTITY
    //Super = IfcSuper
    public class IfcProductRepresentation : IfcSuper
    {
        public IfcLabel Name;
        public IfcText Description;
        public List<IfcRepresentation> Representations;
        public IfcProductRepresentation() : base() { }
        /// <summary>
        /// Reads the name and description as wrapped or raw strings and the representation list at
        /// position 2; any other index is ignored.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0://Name
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel) Name = attribute as IfcLabel;
                        else Name = new IfcLabel((string)attribute);
                    }
                    break;
                case 1://Description
                    if (attribute != null)
                    {
                        if (attribute is IfcText) Description = attribute as IfcText;
                        else Description = new IfcText((string)attribute);
                    }
                    break;
                case 2://Representations
                    if (attribute != null)
                    {
                        // Requires a List<object> of IfcRepresentation values. Each non-null
                        // representation gets this object appended to its OfProductRepresentation.
                        // A null element is still stored in Representations but has no reverse
                        // link.
                        var list = attribute as List<object>;
                        Representations = new List<IfcRepresentation>();
                        foreach (IfcRepresentation item in list)
                        {
                            Representations.Add(item);
                            // The lock serializes appends to the shared reverse list and is taken
                            // once per element rather than around the whole loop.
                            lock (IfcDocument.ConcListLock)
                            {
                                if (item != null) item.OfProductRepresentation.Add(this);
                            }
                        }
                    }
                    break;
            }
            return;
        }
        public override List<object> GetAttributes()
        {
            List<object> retList = base.GetAttributes();
            retList.Add(Name); retList.Add(Description); retList.Add(Representations);
            return retList;
        }
    }
    //Type = ENTITY
    //Super = IfcMaterialProperties
    public class IfcProductsOfCombustionProperties : IfcMaterialProperties
    {
        public IfcSpecificHeatCapacityMeasure SpecificHeatCapacity;
        public IfcPositiveRatioMeasure N20Content;
        public IfcPositiveRatioMeasure COContent;
        public IfcPositiveRatioMeasure CO2Content;
        public IfcProductsOfCombustionProperties() : base() { }
        /// <summary>
        /// Position 0 goes to the base; positions 1 to 4 are optional measures, and null leaves
        /// each of them unchanged.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0://Material : IfcMaterial
                    base.Parse(attribute, atbIndex);
                    break;
                case 1://SpecificHeatCapacity : OPTIONAL IfcSpecificHeatCapacityMeasure
                    if (attribute != null)
                    {
                        // The raw value must be a boxed double: 0.5 becomes new
                        // IfcSpecificHeatCapacityMeasure(0.5), while a boxed int such as 1 fails
                        // the unboxing cast with InvalidCastException.
                        if (attribute is IfcSpecificHeatCapacityMeasure) SpecificHeatCapacity = attribute as IfcSpecificHeatCapacityMeasure;
                        else SpecificHeatCapacity = new IfcSpecificHeatCapacityMeasure((double)attribute);
                    }
                    break;
                case 2://N20Content : OPTIONAL IfcPositiveRatioMeasure
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveRatioMeasure) N20Content = attribute as IfcPositiveRatioMeasure;
                        else N20Content = new IfcPositiveRatioMeasure((double)attribute);
                    }
                    break;
                case 3://COContent : OPTIONAL IfcPositiveRatioMeasure
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveRatioMeasure) COContent = attribute as IfcPositiveRatioMeasure;
                        else COContent = new IfcPositiveRatioMeasure((double)attribute);
                    }
                    break;
                case 4://CO2Content : OPTIONAL IfcPositiveRatioMeasure
                    if (attribute != null)
                    {
                        if (attribute is IfcPositiveRatioMeasure) CO2Content = attribute as IfcPositiveRatioMeasure;
                        else CO2Content = new IfcPositiveRatioMeasure((double)attribute);
                    }
                    break;
            }
            return;
        }
        public override List<object> GetAttributes()
        {
            List<object> retList = base.GetAttributes();
            // The order matches Parse positions 1 to 4.
            retList.Add(SpecificHeatCapacity); retList.Add(N20Content); retList.Add(COContent); retList.Add(CO2Content);
            return retList;
        }
    }
    //Type = ABSTRACT
    //Super = IfcSuper
    public abstract class IfcProfileDef : IfcSuper
    {
        /// <summary>
        /// Nullable, so a missing enumeration value can be held and written back as null.
        /// </summary>
        public IfcProfileTypeEnum? ProfileType;
        public IfcLabel ProfileName;
        public IfcProfileDef() : base() { }
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0://ProfileType : IfcProfileTypeEnum
                    // Null clears ProfileType instead of keeping the previous value. Any other
                    // value is parsed by name from its ToString() and throws ArgumentException if
                    // it is neither a member name nor a number.
                    if (attribute == null) ProfileType = null;
                    else ProfileType = (IfcProfileTypeEnum)System.Enum.Parse(typeof(IfcProfileTypeEnum), attribute.ToString());
                    break;
                case 1://ProfileName : OPTIONAL IfcLabel
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel) ProfileName = attribute as IfcLabel;
                        else ProfileName = new IfcLabel((string)attribute);
                    }
                    break;
            }
        }
        public override List<object> GetAttributes()
        {
            List<object> retList = base.GetAttributes();
            // ProfileType is boxed as a nullable enum, so an unset value is added as null.
            retList.Add(ProfileType); retList.Add(ProfileName);
            return retList;
        }
    }
    //Type = ABSTRACT
    //Super = IfcSuper
    public abstract class IfcProfileProperties : IfcSuper
    {
        public IfcLabel ProfileName;
        public IfcProfileDef ProfileDefinition;
        public IfcProfileProperties() : base() { }
        /// <summary>
        /// Position 0 is an optional label and position 1 the profile definition; neither case
        /// calls a base Parse.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0://ProfileName : OPTIONAL IfcLabel
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel) ProfileName = attribute as IfcLabel;
                        else ProfileName = new IfcLabel((string)attribute);
                    }
                    break;
                case 1://ProfileDefinition : IfcProfileDef
                    // The direct cast throws InvalidCastException for a value that is not an
                    // IfcProfileDef; null leaves the field unchanged.
                    if (attribute != null) ProfileDefinition = (IfcProfileDef)attribute;
                    break;
            }
        }
        public override List<object> GetAttributes()
        {
            List<object> retList = base.GetAttributes();
            retList.Add(ProfileName); retList.Add(ProfileDefinition);
            return retList;
        }
    }
}
