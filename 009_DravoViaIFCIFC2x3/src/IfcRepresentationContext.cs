/*
 * Describes a representation context by an identifier and a type label, read from indices 0 and 1
 * and returned in that order after the base attributes.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 
{
    public class IfcRepresentationContext : IfcSuper
    {
        public IfcLabel ContextIdentifier;
        public IfcLabel ContextType;
        /// <summary>
        /// Filled by IfcRepresentation.Parse when a representation names this context at its index
        /// 0; it is not part of GetAttributes.
        /// </summary>
        public List<IfcRepresentation> RepresentationsInContext = new List<IfcRepresentation>();


        public IfcRepresentationContext()
        {

        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        // An IfcLabel is passed through and a string is wrapped. Any other type
                        // throws InvalidCastException, and null leaves the field unset.
                        if (attribute is IfcLabel)
                            ContextIdentifier = attribute as IfcLabel;
                        else
                            ContextIdentifier = new IfcLabel((string)attribute);
                    }
                    break;
                case 1:
                    if (attribute != null)
                    {
                        if (attribute is IfcLabel)
                            ContextType = attribute as IfcLabel;
                        else
                            ContextType = new IfcLabel((string)attribute);
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> atbs = base.GetAttributes();
            atbs.Add(ContextIdentifier);
            atbs.Add(ContextType);
            return atbs;
        }
    }
}
