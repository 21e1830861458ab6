/*
 * Abstract base for physical elements: it parses Tag at index 7, forwards indices 0 to 6 to
 * IfcProduct, and appends Tag to the base list in GetAttributes. It also carries a set of inverse
 * relationship lists, each created empty with the object. Parse and GetAttributes never read or
 * write those lists, so they are not part of the attribute list.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    // ENTITY IfcElement
    //   ABSTRACT
    //   SUBTYPE OF (IfcProduct);
    //      Tag : OPTIONAL IfcIdentifier;
    // END_ENTITY;

    public abstract class IfcElement : IfcProduct, IfcStructuralActivityAssignmentSelect
    {
        public IfcIdentifier Tag; // optional
        /// <summary>
        /// Every inverse list starts empty rather than null, so callers can enumerate or add to
        /// them without a null check. This class does not fill any of them.
        /// </summary>
        public List<IfcRelFillsElement> FillsVoids = new List<IfcRelFillsElement>(); // inverse
        public List<IfcRelConnectsElements> ConnectedTo = new List<IfcRelConnectsElements>(); // inverse
        public List<IfcRelCoversBldgElements> HasCoverings = new List<IfcRelCoversBldgElements>(); // inverse
        public List<IfcRelProjectsElement> HasProjections = new List<IfcRelProjectsElement>(); // inverse
        public List<IfcRelConnectsStructuralElement> HasStructuralMember = new List<IfcRelConnectsStructuralElement>(); // inverse
        public List<IfcRelReferencedInSpatialStructure> ReferencedInStructures = new List<IfcRelReferencedInSpatialStructure>(); // inverse
        public List<IfcRelConnectsPortToElement> HasPorts = new List<IfcRelConnectsPortToElement>(); // inverse
        public List<IfcRelVoidsElement> HasOpenings = new List<IfcRelVoidsElement>(); // inverse
        public List<IfcRelConnectsWithRealizingElements> IsConnectionRealization = new List<IfcRelConnectsWithRealizingElements>(); // inverse
        public List<IfcRelSpaceBoundary> ProvidesBoundaries = new List<IfcRelSpaceBoundary>(); // inverse
        public List<IfcRelConnectsElements> ConnectedFrom = new List<IfcRelConnectsElements>(); // inverse
        public List<IfcRelContainedInSpatialStructure> ContainedInStructure = new List<IfcRelContainedInSpatialStructure>(); // inverse

        public IfcElement() : base() { }

        public override void Parse(Object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 7:
                    // Null leaves Tag unchanged, and an existing IfcIdentifier is kept as is.
                    // Otherwise the value is cast to string and wrapped, so a raw value that is
                    // not a string throws InvalidCastException.
                    if (attribute != null)
                    {
                        if (attribute is IfcIdentifier) Tag = attribute as IfcIdentifier;
                        else Tag = new IfcIdentifier((string)attribute);
                    }
                    break;
                // IfcElectricalElement, IfcElementAssembly, IfcElementComponent and
                // IfcEquipmentElement all pass indices up to 7 here, so this is where Tag is set
                // for each of them.
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    base.Parse(attribute, atbIndex);
                    break;
            }
        }

        public override List<Object> GetAttributes()
        {
            var atbs = base.GetAttributes();
            atbs.Add(Tag);
            return atbs;
        }
    }
}
