/*
 * Parses index 0 as the ordered list of oriented edges that form a path and appends that list
 * after the base attributes. Other indices are ignored.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcPath : IfcTopologicalRepresentationItem
    {
        public List<IfcOrientedEdge> EdgeList;
        public IfcPath() { }

        public override void Parse(object attribute, int atbIndex)
        {
            if (atbIndex == 0)
            {
                if (attribute != null)
                {
                    List<object> list = attribute as List<object>;
                    EdgeList = new List<IfcOrientedEdge>();
                    // Each element is cast to IfcOrientedEdge, so a wrong type throws
                    // InvalidCastException. Edge order is kept as given. A non-list value makes
                    // list null, and the loop then throws NullReferenceException.
                    foreach (IfcOrientedEdge iexs in list)
                    {
                        EdgeList.Add(iexs);
                    }
                }
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributeList = base.GetAttributes();
            attributeList.Add(EdgeList);
            return attributeList;
        }
    }
}
