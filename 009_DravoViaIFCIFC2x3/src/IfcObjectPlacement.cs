/*
 * Placement base type with two relationship lists that start empty. Parse ignores every index, and
 * GetAttributes returns only what the base class lists.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public abstract class IfcObjectPlacement : IfcSuper
    {
        // inverse attributes
        public List<IfcProduct> PlacesObject = new List<IfcProduct>();
        public List<IfcLocalPlacement> ReferencedByPlacements = new List<IfcLocalPlacement>();
        public IfcObjectPlacement() { }

        public override void Parse(object attribute, int atbIndex)
        {
        }

        public override List<object> GetAttributes()
        {
            return base.GetAttributes();
        }
    }
}
