/*
 * Loop formed from an ordered list of oriented edges, read from position 0 and returned after the
 * base attributes.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// \param EdgeList
    /// </summary>
    public class IfcEdgeLoop : IfcLoop
    {
        /// <summary>
        /// EdgesList:
        /// LIST [1:?] OF UNIQUE IfcOrientedEdge;
        /// </summary>
        public List<IfcOrientedEdge> EdgeList;

        public IfcEdgeLoop() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            // Each call replaces EdgeList. The attribute must be a List<object>, or the as cast
            // gives null and the loop throws, and each element must be an IfcOrientedEdge.
            if(atbIndex == 0 && attribute != null)
            {
                List<object> EL = attribute as List<object>;
                EdgeList = new List<IfcOrientedEdge>();
                foreach (IfcOrientedEdge IOE in EL)
                    EdgeList.Add(IOE);
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(EdgeList);
            return attributes;
        }
    }
    }
