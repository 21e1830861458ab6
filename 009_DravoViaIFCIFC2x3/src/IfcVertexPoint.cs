using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcVertexPoint : IfcVertex, IfcPointOrVertexPoint 
    {
        // ENTITY IfcVertexPoint
        // This entity is a special type of vertex which references a topological opology item based upon a point.

        // ATTRIBUTE VertexGeometry : IfcPoint;

        #region ATTRIBUTE

        public IfcPoint VertexGeometry;

        #endregion

        public IfcVertexPoint() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // ENTITY IfcVertexPoint
                // VertexGeometry : IfcPoint
                case 0:
                    if (attribute != null)
                    {
                        this.VertexGeometry = (IfcPoint)attribute;
                    }
                    break;
            }
        }

        override public List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.VertexGeometry);
            return attributes;
        }

    }
}
