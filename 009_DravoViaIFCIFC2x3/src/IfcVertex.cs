using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcVertex : IfcTopologicalRepresentationItem 
    {
        // This entity is an abstract supertype for all definitions of a topological vertex.

        public IfcVertex() :base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            // No attibute for this entity.
        }

        override public List<object> GetAttributes()
        {
            return base.GetAttributes();
        }

    }
}
