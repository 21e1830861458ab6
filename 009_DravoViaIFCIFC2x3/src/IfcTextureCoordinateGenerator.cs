/*
 * Stores a texture coordinate generation mode and its parameter list. Parse sets Mode at index 0
 * and Parameter at index 1 and skips the empty base Parse. GetAttributes appends both after the
 * IfcTextureCoordinate values, which do not include the inherited AnnotatedSurface list.
 */
#pragma warning disable CS1591
#pragma warning disable CS1573

using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// Generates texture coordinates by a named mode and a list of parameters.
    /// </summary>
    public class IfcTextureCoordinateGenerator : IfcTextureCoordinate
    {
        public IfcLabel Mode;
        public List<IfcSimpleValue> Parameter;

        public IfcTextureCoordinateGenerator()
        {
        }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    if (attribute != null)
                    {
                        // An IfcLabel is reused. Any other non-null value must be a string, or the
                        // cast throws.
                        if (attribute is IfcLabel)
                        {
                            Mode = attribute as IfcLabel;
                        }
                        else
                        {
                            Mode = new IfcLabel((string)attribute);
                        }
                    }
                    break;
                case 1:
                    if (attribute != null)
                    {
                        // Every item must already be an IfcSimpleValue, since the loop casts it. A
                        // fresh list replaces any earlier one, and item order is kept.
                        List<object> objList = attribute as List<object>;
                        Parameter = new List<IfcSimpleValue>();
                        foreach (IfcSimpleValue s in objList)
                        {
                            Parameter.Add(s);
                        }
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(Mode);
            attributes.Add(Parameter);
            return attributes;
        }
    }
}
