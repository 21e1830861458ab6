/*
 * Stores the single vertex of a vertex loop, read at index 0 without calling the base Parse.
 * GetAttributes appends it after the base attributes.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcVertexLoop : IfcLoop 
    {
        // This entity defines a loop that is a topological vertex.

        // ATTRIBUTE LoopVertex : IfcVertex;

        #region ATTRIBUTE

        public IfcVertex LoopVertex;

        #endregion

        public IfcVertexLoop() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // ENTITY IfcVertexLoop
                case 0:
                    if (attribute != null)
                    {
                        // This is a direct cast, so the attribute must already be an IfcVertex. A
                        // null attribute leaves LoopVertex unchanged.
                        this.LoopVertex = (IfcVertex)attribute;
                    }
                    break;
            }
        }

        override public List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.LoopVertex);
            return attributes;
        }


    }
}
