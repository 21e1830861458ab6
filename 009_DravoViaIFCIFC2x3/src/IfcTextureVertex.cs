/*
 * Stores one texture space position as a list of parameter values, read at index 0 and written
 * back as the single attribute after the base values.
 */
#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// An IfcTextureVertex stores a coordinate position in the texture space.
    /// </summary>
    public class IfcTextureVertex : IfcSuper
    {
        public List<IfcParameterValue> Coordinates;

        public IfcTextureVertex()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            if (atbIndex == 0)
            {
                if (attribute != null)
                {
                    List<object> objList = attribute as List<object>;
                    Coordinates = new List<IfcParameterValue>();
                    // Each item is unboxed as double and then converted, so [0.5, 1.0] yields two
                    // coordinates, while a boxed int item throws InvalidCastException.
                    foreach (double s in objList)
                    {
                        Coordinates.Add((IfcParameterValue)s);
                    }
                }
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(Coordinates);
            return attributes;
        }
    }
}
