/*
 * Stores a draughting callout's contents, read from attribute position 0, and two relationship
 * lists that IfcDraughtingCalloutRelationship fills while it is being parsed.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// \param Contents
    /// </summary>
    public class IfcDraughtingCallout : IfcGeometricRepresentationItem
    {
        /*Contents: SET[1:?] OF IfcDraughtingCalloutElement;
              INVERSE
                IsRelatedFromCallout: SET OF IfcDraughtingCalloutRelationship FOR RelatingDraughtingCallout;
                    IsRelatedToCallout: SET OF IfcDraughtingCalloutRelationship FOR RelatedDraughtingCallout;*/

        public List<IfcDraughtingCalloutElement> Contents;
        /// <summary>
        /// Created empty at construction so that relationships can append to it as they are parsed,
        /// whether or not Parse is ever called here.
        /// </summary>
        public List<IfcDraughtingCalloutRelationship> IsRelatedFromCallout = new List<IfcDraughtingCalloutRelationship>();
        public List<IfcDraughtingCalloutRelationship> IsRelatedToCallout = new List<IfcDraughtingCalloutRelationship>();

        public IfcDraughtingCallout() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            // Each call builds a fresh Contents list. The attribute must be a List<object>;
            // otherwise the as cast yields null and the loop throws. Each element is cast to
            // IfcDraughtingCalloutElement, which throws InvalidCastException for any other type.
            if (atbIndex == 0 && attribute != null)
            {
                List<object> EL = attribute as List<object>;
                Contents = new List<IfcDraughtingCalloutElement>();
                foreach (IfcDraughtingCalloutElement DCE in EL)
                    Contents.Add(DCE);
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(Contents);
            return attributes;
        }
    }

}
