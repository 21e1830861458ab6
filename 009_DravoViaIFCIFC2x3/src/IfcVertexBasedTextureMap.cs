/*
 * Maps texture vertices to Cartesian points, reading both as lists at indices 0 and 1 without
 * calling the base Parse. GetAttributes appends the two lists after the base attributes.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcVertexBasedTextureMap : IfcSuper 
    {
        // Map a 2D texture to a collection of vertices.
        //      TextureVertices
        //      TexturePoints

        public List<IfcTextureVertex> TextureVertices;
        public List<IfcCartesianPoint> TexturePoints;

        public IfcVertexBasedTextureMap() :base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // ENTITY IfcVertexBasedTextureMap
                // TextureVertices
                // ATTRIBUTE TextureVertices : LIST [3:3] OF IfcTextureVertex;
                case 0:
                    if(attribute != null)
                    {
                        // The attribute must be a List<object> whose elements cast to
                        // IfcTextureVertex. The [3:3] length is not checked, and each parse
                        // replaces the list.
                        List<object> att = attribute as List<object>;
                        this.TextureVertices = new List<IfcTextureVertex>();
                        foreach (IfcTextureVertex prop in att)
                        {
                            this.TextureVertices.Add(prop);
                        }
                    }
                    break;
                // TexturePoints
                // ATTRIBUTE TexturePoints : LIST [?] OF IfcCartesianPoint;
                case 1:
                    if (attribute != null)
                    {
                        // The points follow the same pattern: elements must cast to
                        // IfcCartesianPoint and null elements are kept. A null attribute leaves
                        // TexturePoints unchanged.
                        List<object> att = attribute as List<object>;
                        this.TexturePoints = new List<IfcCartesianPoint>();
                        foreach (IfcCartesianPoint prop in att)
                        {
                            this.TexturePoints.Add(prop);
                        }
                    }
                    break;
            }
        }

        override public List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.TextureVertices);
            attributes.Add(this.TexturePoints);
            return attributes;
        }
    }
}
