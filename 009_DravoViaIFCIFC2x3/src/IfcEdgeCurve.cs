/*
 * Edge bound to a curve geometry. Positions 0 and 1 go to IfcEdge for the vertices, 2 is the curve
 * and 3 is the SameSense flag. GetAttributes appends the last two after the vertices.
 */
using System;
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    /// <summary>
    /// \param EdgeGeometry
    /// \param SameSense
    /// </summary>
    public class IfcEdgeCurve : IfcEdge, IfcCurveOrEdgeCurve
    {
        /*EdgeGeometry: IfcCurve;
    SameSense: BOOLEAN;*/
        public IfcCurve EdgeGeometry;
        public bool SameSense;

        public IfcEdgeCurve() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    break;
                case 1:
                    base.Parse(attribute, atbIndex);
                    break;
                case 2:
                    if (attribute != null)
                        EdgeGeometry = (IfcCurve)attribute;
                    break;
                case 3:
                    if (attribute != null)
                    {
                        // Reset to false, then set to true only for "T" or "TRUE" in any letter
                        // case. Other text such as "F" gives false, and a null keeps the earlier
                        // value.
                        SameSense = false;
                        if (attribute.ToString().ToUpper() == "T" || attribute.ToString().ToUpper() == "TRUE")
                            SameSense = true;
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(EdgeGeometry);
            attributes.Add(SameSense);
            return attributes;
        }
    }
}
