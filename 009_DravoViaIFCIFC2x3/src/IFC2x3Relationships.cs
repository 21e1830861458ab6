/*
 * Fills IFC 2x3 relationship objects one positional attribute at a time and lists those attributes
 * back in the same order. Each Parse call receives one value with its index. Indices that an
 * ancestor owns are passed to base.Parse, and each class stores its own values through casts that
 * throw on the wrong type. When a relationship points at another object, Parse also appends itself
 * to, or sets, a back-reference member on that object, inside a lock on the shared
 * IfcDocument.ConcListLock. GetAttributes starts from the base list and appends the class's own
 * fields in the order of its Parse cases.
 */
namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// Adds no fields of its own. Indices 0 to 6 are handed to IfcRelAssignsToControl, and any
    /// index above 6 is ignored by this switch because it has no default case.
    /// </summary>
    public class IfcRelAssignsToProjectOrder : IfcRelAssignsToControl
    {
        public IfcRelAssignsToProjectOrder() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // Every case makes the same base call, so the cases only mark positions; the
                // result is the same as calling base.Parse for each of indices 0 to 6.
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // RelatedObjects
                    base.Parse(attribute, atbIndex);
                    break;
                case 5: // RelatedObjectsType
                    base.Parse(attribute, atbIndex);
                    break;
                case 6: // RelatingControl
                    base.Parse(attribute, atbIndex);
                    break;
            }
        }

        /// <summary>
        /// Returns the base list unchanged, since this class contributes no values of its own.
        /// </summary>
        public override System.Collections.Generic.List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }

    /// <summary>
    /// Links the assigned objects to one resource and records the link on the resource's ResourceOf
    /// member.
    /// </summary>
    public class IfcRelAssignsToResource : IfcRelAssigns
    {
        /// <summary>
        /// Null until index 6 is parsed with a non-null value; a null attribute leaves whatever was
        /// there before.
        /// </summary>
        public IfcResource RelatingResource; // IfcResource

        public IfcRelAssignsToResource() { }

        /// <summary>
        /// Indices 0 to 5 defer to IfcRelAssigns. Only index 6 is handled here, and any other index
        /// passes through the switch without effect.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // RelatedObjects
                    base.Parse(attribute, atbIndex);
                    break;
                case 5: // RelatedObjectsType
                    base.Parse(attribute, atbIndex);
                    break;
                case 6: // RelatingResource
                    if (attribute != null)
                    {
                        // The cast throws InvalidCastException for a value that is not an
                        // IfcResource, so parsing stops before any back-reference is made.
                        RelatingResource = (IfcResource)attribute;
                        // The shared static lock serializes this Add with the other back-reference
                        // updates in this file, because several relationships can name the same
                        // resource.
                        lock (IfcDocument.ConcListLock)
                        {
                            // Nothing checks for duplicates here. Parsing index 6 twice with the
                            // same resource adds this relationship to its ResourceOf twice.
                            if (attribute is IfcResource)
                            {
                                (attribute as IfcResource).ResourceOf.Add(this);
                            }
                        }
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> att = base.GetAttributes();
            // RelatingResource goes last, after the base values, matching its position as the
            // final Parse index. A null field is still appended, so the list length does not
            // depend on which values were present.
            att.Add(RelatingResource);
            return att;
        }
    }

    /// <summary>
    /// Common base of the association relationships below. It owns RelatedObjects at index 4 and
    /// registers itself in each related object's HasAssociations. Subclasses add the relating item
    /// at index 5 and beyond.
    /// </summary>
    public class IfcRelAssociates : IfcRelationship
    {
        /// <summary>
        /// Built as a fresh list each time index 4 arrives with a value, so a repeated parse
        /// replaces the list rather than extending it; null until then.
        /// </summary>
        public System.Collections.Generic.List<IfcRoot> RelatedObjects; // S[1:?] of IfcRoot

        public IfcRelAssociates() { }

        /// <summary>
        /// Indices 0 to 3 go to IfcRelationship and index 4 is stored here. Higher indices are
        /// ignored at this level; subclasses handle them before they ever call base.
        /// </summary>
        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // RelatedObjects
                    if (attribute != null)
                    {
                        // The value must be a List<object>. Anything else makes atts null, and the
                        // foreach below then throws NullReferenceException.
                        System.Collections.Generic.List<object> atts = attribute as System.Collections.Generic.List<object>;
                        RelatedObjects = new System.Collections.Generic.List<IfcRoot>();
                        // The foreach casts each element to IfcRoot, so a non-IfcRoot element
                        // throws InvalidCastException partway through. Elements before it stay in
                        // RelatedObjects along with their back-references. A null element passes
                        // the cast and is stored.
                        foreach (IfcRoot att in atts)
                        {
                            RelatedObjects.Add(att);
                            // The lock is taken once per element. Other threads can run between
                            // elements but never inside a single HasAssociations update.
                            lock (IfcDocument.ConcListLock)
                            {
                                // Only IfcObjectDefinition and IfcPropertyDefinition get a
                                // back-reference; a null or any other IfcRoot is kept in
                                // RelatedObjects without one. Example: a list holding an object
                                // definition, a property definition and a null stores three
                                // entries and updates two HasAssociations members.
                                if (att is IfcObjectDefinition)
                                {
                                    (att as IfcObjectDefinition).HasAssociations.Add(this);
                                }
                                else if (att is IfcPropertyDefinition)
                                {
                                    (att as IfcPropertyDefinition).HasAssociations.Add(this);
                                }
                            }
                        }
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> att = base.GetAttributes();
            // The list is appended as a single entry, not element by element, so the caller sees
            // the set as one attribute.
            att.Add(RelatedObjects);
            return att;
        }
    }

    /// <summary>
    /// Adds the applied value at index 5. Indices 0 to 4 are handled by IfcRelAssociates, including
    /// the RelatedObjects back-references.
    /// </summary>
    public class IfcRelAssociatesAppliedValue : IfcRelAssociates
    {
        public IfcAppliedValue RelatingAppliedValue; // IfcAppliedValue

        public IfcRelAssociatesAppliedValue() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // RelatedObjects
                    base.Parse(attribute, atbIndex);
                    break;
                case 5: // RelatingAppliedValue
                    if (attribute != null)
                    {
                        // Only the forward field is set; no back-reference is recorded on the
                        // applied value. A value of the wrong type throws InvalidCastException.
                        RelatingAppliedValue = (IfcAppliedValue)attribute;
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> att = base.GetAttributes();
            // Appended after the base values, matching Parse index 5.
            att.Add(RelatingAppliedValue);
            return att;
        }
    }

    /// <summary>
    /// Same pattern as the applied-value association, with an IfcApproval at index 5 and no
    /// back-reference on it.
    /// </summary>
    public class IfcRelAssociatesApproval : IfcRelAssociates
    {
        public IfcApproval RelatingApproval; // IfcApproval

        public IfcRelAssociatesApproval() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // RelatedObjects
                    base.Parse(attribute, atbIndex);
                    break;
                case 5: // RelatingApproval
                    if (attribute != null)
                    {
                        // A null attribute leaves RelatingApproval unchanged rather than clearing
                        // it.
                        RelatingApproval = (IfcApproval)attribute;
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> att = base.GetAttributes();
            att.Add(RelatingApproval);
            return att;
        }
    }

    /// <summary>
    /// Stores the classification at index 5 as an IfcClassificationNotationSelect. The cast
    /// succeeds only for values of that type, and no back-reference is made.
    /// </summary>
    public class IfcRelAssociatesClassification : IfcRelAssociates
    {
        public IfcClassificationNotationSelect RelatingClassification; // IfcClassificationNotationSelect

        public IfcRelAssociatesClassification() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // RelatedObjects
                    base.Parse(attribute, atbIndex);
                    break;
                case 5: // RelatingClassification
                    if (attribute != null)
                    {
                        RelatingClassification = (IfcClassificationNotationSelect)attribute;
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> att = base.GetAttributes();
            att.Add(RelatingClassification);
            return att;
        }
    }

    /// <summary>
    /// Has two attributes of its own: an optional Intent label at index 5, then the constraint at
    /// index 6.
    /// </summary>
    public class IfcRelAssociatesConstraint : IfcRelAssociates
    {
        /// <summary>
        /// Stays null when the file leaves Intent out, since a null attribute skips the assignment.
        /// </summary>
        public IfcLabel Intent; // IfcLabel optional
        public IfcConstraint RelatingConstraint; // IfcConstraint

        public IfcRelAssociatesConstraint() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // RelatedObjects
                    base.Parse(attribute, atbIndex);
                    break;
                case 5: // Intent
                    if (attribute != null)
                    {
                        // Accepts either a ready IfcLabel or raw text. A plain string is wrapped
                        // in a new IfcLabel, while any other type fails the string cast with
                        // InvalidCastException.
                        if (attribute is IfcLabel)
                        {
                            this.Intent = attribute as IfcLabel;
                        }
                        else
                        {
                            this.Intent = new IfcLabel((string)attribute);
                        }
                    }
                    break;
                case 6: // RelatingConstraint
                    if (attribute != null)
                    {
                        // Stored without a back-reference on the constraint.
                        this.RelatingConstraint = (IfcConstraint)attribute;
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> att = base.GetAttributes();
            // Intent is appended even when null, so RelatingConstraint always comes exactly one
            // position after it.
            att.Add(Intent);
            att.Add(RelatingConstraint);
            return att;
        }
    }

    /// <summary>
    /// Stores the document reference at index 5 as an IfcDocumentSelect. No back-reference is set,
    /// and a null attribute leaves the field unset.
    /// </summary>
    public class IfcRelAssociatesDocument : IfcRelAssociates
    {
        public IfcDocumentSelect RelatingDocument; // IfcDocumentSelect

        public IfcRelAssociatesDocument() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // RelatedObjects
                    base.Parse(attribute, atbIndex);
                    break;
                case 5: // RelatingDocument
                    if (attribute != null)
                    {
                        RelatingDocument = (IfcDocumentSelect)attribute;
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> att = base.GetAttributes();
            att.Add(RelatingDocument);
            return att;
        }
    }

    /// <summary>
    /// Stores the library reference at index 5 as an IfcLibrarySelect. It follows the same rules as
    /// the document association: a throwing cast and no back-reference.
    /// </summary>
    public class IfcRelAssociatesLibrary : IfcRelAssociates
    {
        public IfcLibrarySelect RelatingLibrary; // IfcLibrarySelect

        public IfcRelAssociatesLibrary() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // RelatedObjects
                    base.Parse(attribute, atbIndex);
                    break;
                case 5: // RelatingLibrary
                    if (attribute != null)
                    {
                        RelatingLibrary = (IfcLibrarySelect)attribute;
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> att = base.GetAttributes();
            att.Add(RelatingLibrary);
            return att;
        }
    }

    /// <summary>
    /// Stores the material at index 5 as an IfcMaterialSelect. The material gets no back-reference
    /// from this class; only RelatedObjects are registered, through IfcRelAssociates.
    /// </summary>
    public class IfcRelAssociatesMaterial : IfcRelAssociates
    {
        public IfcMaterialSelect RelatingMaterial; // IfcMaterialSelect

        public IfcRelAssociatesMaterial() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // RelatedObjects
                    base.Parse(attribute, atbIndex);
                    break;
                case 5: // RelatingMaterial
                    if (attribute != null)
                    {
                        RelatingMaterial = (IfcMaterialSelect)attribute;
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> att = base.GetAttributes();
            att.Add(RelatingMaterial);
            return att;
        }
    }

    /// <summary>
    /// Has three attributes of its own at indices 5 to 7, the last two optional. None of them gets
    /// a back-reference.
    /// </summary>
    public class IfcRelAssociatesProfileProperties : IfcRelAssociates
    {
        public IfcProfileProperties RelatingProfileProperties; // IfcProfileProperties
        /// <summary>
        /// Optional, so it stays null when the file omits it.
        /// </summary>
        public IfcShapeAspect ProfileSectionLocation; // IfcShapeAspect optional
        public IfcOrientationSelect ProfileOrientation; // IfcOrientationSelect optional

        public IfcRelAssociatesProfileProperties() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // RelatedObjects
                    base.Parse(attribute, atbIndex);
                    break;
                case 5: // RelatingProfileProperties
                    if (attribute != null)
                    {
                        RelatingProfileProperties = (IfcProfileProperties)attribute;
                        break;
                    }
                    break;
                case 6: // ProfileSectionLocation
                    if (attribute != null)
                    {
                        ProfileSectionLocation = (IfcShapeAspect)attribute;
                        break;
                    }
                    break;
                case 7: // ProfileOrientation
                    if (attribute != null)
                    {
                        ProfileOrientation = (IfcOrientationSelect)attribute;
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> att = base.GetAttributes();
            // All three are always appended in index order, with absent optional ones as null, so
            // ProfileOrientation is the third value after the base ones.
            att.Add(RelatingProfileProperties);
            att.Add(ProfileSectionLocation);
            att.Add(ProfileOrientation);
            return att;
        }
    }

    /// <summary>
    /// Abstract root of the connection relationships. It stores nothing itself, forwards indices 0
    /// to 3 to IfcRelationship and ignores any other index.
    /// </summary>
    public abstract class IfcRelConnects : IfcRelationship
    {
        public IfcRelConnects() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
            }
        }

        /// <summary>
        /// Returns the base list as is, so subclasses append their own values directly after
        /// IfcRelationship's.
        /// </summary>
        public override System.Collections.Generic.List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }

    /// <summary>
    /// Connects two elements with optional geometry and records the link on both: on the relating
    /// element's ConnectedTo and on the related element's ConnectedFrom.
    /// </summary>
    public class IfcRelConnectsElements : IfcRelConnects
    {
        /// <summary>
        /// Optional; stays null when absent, and no back-reference is made for it.
        /// </summary>
        public IfcConnectionGeometry ConnectionGeometry; // IfcConnectionGeometry optional
        public IfcElement RelatingElement; // IfcElement
        public IfcElement RelatedElement; // IfcElement

        public IfcRelConnectsElements() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // ConnectionGeometry
                    if (attribute != null)
                    {
                        ConnectionGeometry = (IfcConnectionGeometry)attribute;
                        break;
                    }
                    break;
                // Each end is registered on its own side. One element can therefore appear in both
                // roles across different relationships, and each role has its own inverse member.
                case 5: // RelatingElement
                    if (attribute != null)
                    {
                        RelatingElement = (IfcElement)attribute;
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcElement)
                            {
                                (attribute as IfcElement).ConnectedTo.Add(this);
                            }
                        }
                    }
                    break;
                // Parsed independently of index 5. If the file names the same element at both
                // ends, that element gets this relationship in both ConnectedTo and ConnectedFrom.
                case 6: // RelatedElement
                    if (attribute != null)
                    {
                        RelatedElement = (IfcElement)attribute;
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcElement)
                            {
                                (attribute as IfcElement).ConnectedFrom.Add(this);
                            }
                        }
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> att = base.GetAttributes();
            // Order follows Parse indices 4, 5 and 6.
            att.Add(ConnectionGeometry);
            att.Add(RelatingElement);
            att.Add(RelatedElement);
            return att;
        }
    }

    /// <summary>
    /// Extends the element connection with priorities and connection types at indices 7 to 10.
    /// Indices 0 to 6 go to IfcRelConnectsElements, so the ConnectedTo and ConnectedFrom
    /// back-references are still made there.
    /// </summary>
    public class IfcRelConnectsPathElements : IfcRelConnectsElements
    {
        /// <summary>
        /// Null until parsed; it can be an empty list when the file gives an empty set.
        /// </summary>
        public System.Collections.Generic.List<long> RelatingPriorities; // S[0:?] of IfcInteger
        public System.Collections.Generic.List<long> RelatedPriorities; // S[0:?] of IfcInteger
        public IfcConnectionTypeEnum? RelatedConnectionType; // IfcConnectionTypeEnum optional
        public IfcConnectionTypeEnum? RelatingConnectionType; // IfcConnectionTypeEnum optional

        public IfcRelConnectsPathElements() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // ConnectionGeometry
                    base.Parse(attribute, atbIndex);
                    break;
                case 5: // RelatingElement
                    base.Parse(attribute, atbIndex);
                    break;
                case 6: // RelatedElement
                    base.Parse(attribute, atbIndex);
                    break;
                case 7: // RelatingPriorities
                    if (attribute != null)
                    {
                        System.Collections.Generic.List<object> atts = attribute as System.Collections.Generic.List<object>;
                        RelatingPriorities = new System.Collections.Generic.List<long>();
                        // Each item goes through Convert.ToInt64. A boxed 3, a boxed 3.0 or the
                        // text 3 all give 3. A fractional 2.5 rounds to even and gives 2. A null
                        // item becomes 0. Text that is not a number throws FormatException.
                        foreach (object att in atts)
                        {
                            RelatingPriorities.Add(System.Convert.ToInt64(att));
                        }
                    }
                    break;
                case 8: // RelatedPriorities
                    if (attribute != null)
                    {
                        // Uses the same conversion as RelatingPriorities. The two lists are parsed
                        // independently, and nothing here compares their lengths.
                        System.Collections.Generic.List<object> atts = attribute as System.Collections.Generic.List<object>;
                        RelatedPriorities = new System.Collections.Generic.List<long>();
                        foreach (object att in atts)
                        {
                            RelatedPriorities.Add(System.Convert.ToInt64(att));
                        }
                    }
                    break;
                case 9: // RelatedConnectionType
                    // Unlike most fields in this file, a null attribute explicitly resets the
                    // value to null, so a later null overwrites an earlier parsed type.
                    if (attribute == null)
                    {
                        RelatedConnectionType = null;
                    }
                    else
                    {
                        // Enum.Parse matches the attribute's text case-sensitively against the
                        // member names. A numeric string is accepted as the underlying value even
                        // when no member has it. Any other unmatched text throws
                        // ArgumentException.
                        RelatedConnectionType = (IfcConnectionTypeEnum)System.Enum.Parse(typeof(IfcConnectionTypeEnum), attribute.ToString());
                    }
                    break;
                case 10: // RelatingConnectionType
                    if (attribute == null)
                    {
                        RelatingConnectionType = null;
                    }
                    else
                    {
                        // Parsed exactly like RelatedConnectionType at index 9, including the
                        // reset to null.
                        RelatingConnectionType = (IfcConnectionTypeEnum)System.Enum.Parse(typeof(IfcConnectionTypeEnum), attribute.ToString());
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> att = base.GetAttributes();
            att.Add(RelatingPriorities);
            att.Add(RelatedPriorities);
            // The nullable enums box to null when unset and to the enum value otherwise.
            // RelatedConnectionType comes first because it is index 9.
            att.Add(RelatedConnectionType);
            att.Add(RelatingConnectionType);
            return att;
        }
    }

    /// <summary>
    /// Attaches a port to an element. The port's single ContainedIn member is set to this
    /// relationship, and the relationship is added to the element's HasPorts.
    /// </summary>
    public class IfcRelConnectsPortToElement : IfcRelConnects
    {
        public IfcPort RelatingPort; // IfcPort
        public IfcElement RelatedElement; // IfcElement

        public IfcRelConnectsPortToElement() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // RelatingPort
                    if (attribute != null)
                    {
                        RelatingPort = (IfcPort)attribute;
                        // ContainedIn holds one relationship, so if two relationships name the
                        // same port, the one parsed last wins.
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcPort)
                            {
                                (attribute as IfcPort).ContainedIn = this;
                            }
                        }
                    }
                    break;
                case 5: // RelatedElement
                    if (attribute != null)
                    {
                        RelatedElement = (IfcElement)attribute;
                        // Unlike the port side, HasPorts receives every relationship that names
                        // the element.
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcElement)
                            {
                                (attribute as IfcElement).HasPorts.Add(this);
                            }
                        }
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> att = base.GetAttributes();
            att.Add(RelatingPort);
            att.Add(RelatedElement);
            return att;
        }
    }

    /// <summary>
    /// Links two ports, adding this relationship to the relating port's ConnectedTo and the related
    /// port's ConnectedFrom.
    /// </summary>
    public class IfcRelConnectsPorts : IfcRelConnects
    {
        public IfcPort RelatingPort; // IfcPort
        public IfcPort RelatedPort; // IfcPort
        public IfcElement RealizingElement; // IfcElement optional

        public IfcRelConnectsPorts() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // RelatingPort
                    if (attribute != null)
                    {
                        RelatingPort = (IfcPort)attribute;
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcPort)
                            {
                                (attribute as IfcPort).ConnectedTo.Add(this);
                            }
                        }
                    }
                    break;
                case 5: // RelatedPort
                    if (attribute != null)
                    {
                        RelatedPort = (IfcPort)attribute;
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcPort)
                            {
                                (attribute as IfcPort).ConnectedFrom.Add(this);
                            }
                        }
                    }
                    break;
                case 6: // RealizingElement
                    if (attribute != null)
                    {
                        // No back-reference is made on RealizingElement, and it stays null when
                        // the file omits it.
                        RealizingElement = (IfcElement)attribute;
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> att = base.GetAttributes();
            // Order follows Parse indices 4, 5 and 6, with RealizingElement appended as null when
            // absent.
            att.Add(RelatingPort);
            att.Add(RelatedPort);
            att.Add(RealizingElement);
            return att;
        }
    }

    /// <summary>
    /// Ties a structural activity to what it is assigned to. The activity keeps a single
    /// back-pointer, while the assignee can collect many relationships.
    /// </summary>
    public class IfcRelConnectsStructuralActivity : IfcRelConnects
    {
        public IfcStructuralActivityAssignmentSelect RelatingElement; // IfcStructuralActivityAssignmentSelect
        public IfcStructuralActivity RelatedStructuralActivity; // IfcStructuralActivity

        public IfcRelConnectsStructuralActivity() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // RelatingElement
                    if (attribute != null)
                    {
                        // The cast accepts any IfcStructuralActivityAssignmentSelect value, but
                        // only an IfcStructuralItem gets this relationship added to
                        // AssignedStructuralActivity. Any other kind of value is stored with no
                        // back-reference.
                        RelatingElement = (IfcStructuralActivityAssignmentSelect)attribute;
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcStructuralItem)
                            {
                                (attribute as IfcStructuralItem).AssignedStructuralActivity.Add(this);
                            }
                        }
                    }
                    break;
                case 5: // RelatedStructuralActivity
                    if (attribute != null)
                    {
                        RelatedStructuralActivity = (IfcStructuralActivity)attribute;
                        // AssignedToStructuralItem is a single reference that is overwritten, so
                        // an activity named by two relationships keeps the one parsed last.
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcStructuralActivity)
                            {
                                (attribute as IfcStructuralActivity).AssignedToStructuralItem = this;
                            }
                        }
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> att = base.GetAttributes();
            att.Add(RelatingElement);
            att.Add(RelatedStructuralActivity);
            return att;
        }
    }

    /// <summary>
    /// Pairs a physical element with its structural member, adding this relationship to the
    /// element's HasStructuralMember and to the member's ReferencesElement.
    /// </summary>
    public class IfcRelConnectsStructuralElement : IfcRelConnects
    {
        public IfcElement RelatingElement; // IfcElement
        public IfcStructuralMember RelatedStructuralMember; // IfcStructuralMember

        public IfcRelConnectsStructuralElement() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // RelatingElement
                    if (attribute != null)
                    {
                        RelatingElement = (IfcElement)attribute;
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcElement)
                            {
                                (attribute as IfcElement).HasStructuralMember.Add(this);
                            }
                        }
                    }
                    break;
                case 5: // RelatedStructuralMember
                    if (attribute != null)
                    {
                        // A value that is not an IfcStructuralMember throws at this cast, so no
                        // ReferencesElement entry is made for it.
                        RelatedStructuralMember = (IfcStructuralMember)attribute;
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcStructuralMember)
                            {
                                (attribute as IfcStructuralMember).ReferencesElement.Add(this);
                            }
                        }
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> att = base.GetAttributes();
            att.Add(RelatingElement);
            att.Add(RelatedStructuralMember);
            return att;
        }
    }

    /// <summary>
    /// Connects a structural member to a structural connection at indices 4 and 5, with four
    /// optional condition attributes at indices 6 to 9.
    /// </summary>
    public class IfcRelConnectsStructuralMember : IfcRelConnects
    {
        public IfcStructuralMember RelatingStructuralMember; // IfcStructuralMember
        public IfcStructuralConnection RelatedStructuralConnection; // IfcStructuralConnection
        public IfcBoundaryCondition AppliedCondition; // IfcBoundaryCondition optional
        public IfcStructuralConnectionCondition AdditionalConditions; // IfcStructuralConnectionCondition optional
        public IfcLengthMeasure SupportedLength; // IfcLengthMeasure optional
        public IfcAxis2Placement3D ConditionCoordinateSystem; // IfcAxis2Placement3D optional

        public IfcRelConnectsStructuralMember() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // RelatingStructuralMember
                    if (attribute != null)
                    {
                        // The member records this relationship in ConnectedBy, and at index 5 the
                        // connection records it in ConnectsStructuralMembers, so the link is
                        // visible from both ends.
                        RelatingStructuralMember = (IfcStructuralMember)attribute;
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcStructuralMember)
                            {
                                (attribute as IfcStructuralMember).ConnectedBy.Add(this);
                            }
                        }
                    }
                    break;
                case 5: // RelatedStructuralConnection
                    if (attribute != null)
                    {
                        RelatedStructuralConnection = (IfcStructuralConnection)attribute;
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcStructuralConnection)
                            {
                                (attribute as IfcStructuralConnection).ConnectsStructuralMembers.Add(this);
                            }
                        }
                    }
                    break;
                case 6: // AppliedCondition
                    if (attribute != null)
                    {
                        // Stored only when present; the boundary condition gets no back-reference.
                        AppliedCondition = (IfcBoundaryCondition)attribute;
                        break;
                    }
                    break;
                case 7: // AdditionalConditions
                    if (attribute != null)
                    {
                        AdditionalConditions = (IfcStructuralConnectionCondition)attribute;
                        break;
                    }
                    break;
                case 8: // SupportedLength
                    if (attribute != null)
                    {
                        // A value that is already an IfcLengthMeasure is kept. Anything else is
                        // unboxed as double, so a boxed 2.5 becomes a new IfcLengthMeasure of 2.5.
                        // A boxed integer such as 3 throws InvalidCastException, because unboxing
                        // needs the exact type.
                        if (attribute is IfcLengthMeasure)
                        {
                            SupportedLength = attribute as IfcLengthMeasure;
                        }
                        else
                        {
                            SupportedLength = new IfcLengthMeasure((double)attribute);
                        }
                        break;
                    }
                    break;
                case 9: // ConditionCoordinateSystem
                    if (attribute != null)
                    {
                        // Optional placement, kept as given with no back-reference.
                        ConditionCoordinateSystem = (IfcAxis2Placement3D)attribute;
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            // Six values follow the base ones in index order, with nulls for any of the four
            // optional ones that are absent.
            System.Collections.Generic.List<object> att = base.GetAttributes();
            att.Add(RelatingStructuralMember);
            att.Add(RelatedStructuralConnection);
            att.Add(AppliedCondition);
            att.Add(AdditionalConditions);
            att.Add(SupportedLength);
            att.Add(ConditionCoordinateSystem);
            return att;
        }
    }

    /// <summary>
    /// Adds one geometry at index 10. Indices 0 to 9 go to IfcRelConnectsStructuralMember, which
    /// makes the ConnectedBy and ConnectsStructuralMembers back-references.
    /// </summary>
    public class IfcRelConnectsWithEccentricity : IfcRelConnectsStructuralMember
    {
        public IfcConnectionGeometry ConnectionConstraint; // IfcConnectionGeometry

        public IfcRelConnectsWithEccentricity() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // RelatingStructuralMember
                    base.Parse(attribute, atbIndex);
                    break;
                case 5: // RelatedStructuralConnection
                    base.Parse(attribute, atbIndex);
                    break;
                case 6: // AppliedCondition
                    base.Parse(attribute, atbIndex);
                    break;
                case 7: // AdditionalConditions
                    base.Parse(attribute, atbIndex);
                    break;
                case 8: // SupportedLength
                    base.Parse(attribute, atbIndex);
                    break;
                case 9: // ConditionCoordinateSystem
                    base.Parse(attribute, atbIndex);
                    break;
                case 10: // ConnectionConstraint
                    if (attribute != null)
                    {
                        // Stored without a back-reference; a null attribute leaves it unset.
                        ConnectionConstraint = (IfcConnectionGeometry)attribute;
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> att = base.GetAttributes();
            // Appended last, after the six structural-member values, matching index 10.
            att.Add(ConnectionConstraint);
            return att;
        }
    }

    /// <summary>
    /// Extends the element connection with the elements that realize it at index 7 and a connection
    /// type label at index 8. Indices 0 to 6 go to IfcRelConnectsElements.
    /// </summary>
    public class IfcRelConnectsWithRealizingElements : IfcRelConnectsElements
    {
        /// <summary>
        /// Replaced by a fresh list each time index 7 is parsed with a value.
        /// </summary>
        public System.Collections.Generic.List<IfcElement> RealizingElements; // S[1:?] of IfcElement
        public IfcLabel ConnectionType; // IfcLabel

        public IfcRelConnectsWithRealizingElements() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0: // GlobalId
                    base.Parse(attribute, atbIndex);
                    break;
                case 1: // OwnerHistory
                    base.Parse(attribute, atbIndex);
                    break;
                case 2: // Name
                    base.Parse(attribute, atbIndex);
                    break;
                case 3: // Description
                    base.Parse(attribute, atbIndex);
                    break;
                case 4: // ConnectionGeometry
                    base.Parse(attribute, atbIndex);
                    break;
                case 5: // RelatingElement
                    base.Parse(attribute, atbIndex);
                    break;
                case 6: // RelatedElement
                    base.Parse(attribute, atbIndex);
                    break;
                case 7: // RealizingElements
                    if (attribute != null)
                    {
                        System.Collections.Generic.List<object> atts = attribute as System.Collections.Generic.List<object>;
                        RealizingElements = new System.Collections.Generic.List<IfcElement>();
                        // The foreach casts each item to IfcElement, so an item of another type
                        // throws InvalidCastException. Earlier items are already stored and
                        // registered by then.
                        foreach (IfcElement att in atts)
                        {
                            RealizingElements.Add(att);
                            lock (IfcDocument.ConcListLock)
                            {
                                // Null items are kept in RealizingElements but skipped for the
                                // back-reference. Example: two elements and one null store three
                                // entries and add this relationship to two IsConnectionRealization
                                // members.
                                if (att != null)
                                {
                                    att.IsConnectionRealization.Add(this);
                                }
                            }
                        }
                    }
                    break;
                case 8: // ConnectionType
                    if (attribute != null)
                    {
                        // An IfcLabel is kept as is, and a plain string is wrapped in a new one.
                        // Any other type fails the string cast with InvalidCastException.
                        if (attribute is IfcLabel)
                        {
                            this.ConnectionType = attribute as IfcLabel;
                        }
                        else
                        {
                            this.ConnectionType = new IfcLabel((string)attribute);
                        }
                    }
                    break;
            }
        }

        public override System.Collections.Generic.List<object> GetAttributes()
        {
            System.Collections.Generic.List<object> att = base.GetAttributes();
            // RealizingElements goes in as one list entry, followed by ConnectionType, matching
            // Parse indices 7 and 8.
            att.Add(RealizingElements);
            att.Add(ConnectionType);
            return att;
        }
    }
}
