/*
 * Holds the vertex based texture maps for a texture coordinate. Parse reads only index 0, casting
 * each list item to IfcVertexBasedTextureMap, and ignores a null value and every other index.
 * GetAttributes appends the list after the base values.
 */
#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// An IfcTextureMap holds a list of vertex based texture maps.
    /// </summary>
    public class IfcTextureMap : IfcTextureCoordinate
    {
        public List<IfcVertexBasedTextureMap> TextureMaps;

        public IfcTextureMap()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            if (atbIndex == 0)
            {
                if (attribute != null)
                {
                    // A non-null value must be a List<object>, and an item of another type throws
                    // InvalidCastException.
                    List<object> objList = attribute as List<object>;
                    TextureMaps = new List<IfcVertexBasedTextureMap>();
                    foreach (IfcVertexBasedTextureMap s in objList)
                    {
                        TextureMaps.Add(s);
                    }
                }
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(TextureMaps);
            return attributes;
        }
    }
}
