/*
 * Holds a reusable representation together with its placement origin. Index 0 stores the origin.
 * Index 1 stores the representation and appends this map to that representation's
 * RepresentationMap list under the document lock. GetAttributes returns both values after the base
 * attributes.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 
{
    public class IfcRepresentationMap : IfcSuper
    {
        public IfcAxis2Placement MappingOrigin;
        public IfcRepresentation MappedRepresentation;
        /// <summary>
        /// Starts empty and is neither filled by this class nor returned by GetAttributes.
        /// </summary>
        public List<IfcMappedItem> MapUsage = new List<IfcMappedItem>();

        public IfcRepresentationMap()
        {

        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    // A value that is not an IfcAxis2Placement throws InvalidCastException.
                    if (attribute != null)
                        MappingOrigin = (IfcAxis2Placement)attribute;
                    break;
                case 1:
                    if (attribute != null)
                    {
                        MappedRepresentation = (IfcRepresentation)attribute;
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcRepresentation)
                                (attribute as IfcRepresentation).RepresentationMap.Add(this);
                        }
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> atbs = base.GetAttributes();
            atbs.Add(MappingOrigin);
            atbs.Add(MappedRepresentation);
            return atbs;
        }
    }
}
