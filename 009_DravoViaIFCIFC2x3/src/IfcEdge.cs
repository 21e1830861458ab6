/*
 * Topological edge that stores its start and end vertices from positions 0 and 1 and returns them
 * in that order after the base attributes.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// \param EdgeStart
    /// \param EdgeEnd
    /// </summary>
    public class IfcEdge : IfcTopologicalRepresentationItem
    {
        /*EdgeStart : IfcVertex;
    EdgeEnd : IfcVertex;*/

        public IfcVertex EdgeStart;
        public IfcVertex EdgeEnd;

        public IfcEdge() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    // A null leaves the vertex unset, while a non-null value of another type makes
                    // the cast throw InvalidCastException. Positions above 1 are ignored.
                    if (attribute != null)
                        EdgeStart = (IfcVertex)attribute;
                    break;
                case 1:
                    if (attribute != null)
                        EdgeEnd = (IfcVertex)attribute;
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(EdgeStart);
            attributes.Add(EdgeEnd); 
            return attributes;
        }
    }
}
