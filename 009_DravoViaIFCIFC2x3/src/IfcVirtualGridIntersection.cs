/*
 * Records an intersection of grid axes together with offset distances, read at indices 0 and 1
 * without calling the base Parse. Parsing the axes also adds this object to each axis's
 * HasIntersections list under IfcDocument.ConcListLock, linking both sides. GetAttributes appends
 * the axis list and then the distance list after the base attributes.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcVirtualGridIntersection : IfcSuper 
    {
        // This entity defines a virtual intersection between two grid axes which can be used, e.g., for refining an wall that follows a curved gid axis.
        //      IntersectingAxes
        //      OffsetDistances

        public List<IfcGridAxis> IntersectingAxes;
        // ATTRIBUTE OffsetDistances : LIST [3:3] OF IfcLengthMeasure;
        public List<IfcLengthMeasure> OffsetDistances;

        public IfcVirtualGridIntersection() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                // ENTITY IfcVirtualGridIntersection
                case 0:
                    if (attribute != null)
                    {
                        // LIST [2:2] OF
                        List<object> att = attribute as List<object>;
                        this.IntersectingAxes = new List<IfcGridAxis>();
                        foreach (IfcGridAxis prop in att)
                        {
                            this.IntersectingAxes.Add(prop);
                            // The lock guards each axis's shared HasIntersections list while
                            // several objects are parsed at once. A null axis stays in
                            // IntersectingAxes without a back-reference.
                            lock (IfcDocument.ConcListLock)
                            {
                                if (prop != null)
                                {
                                    prop.
                                        HasIntersections.Add(this);
                                }
                            }
                        }
                    }
                    break;
                case 1:
                    if (attribute != null)
                    {
                        // LIST [3:3] OF
                        List<object> att = attribute as List<object>;
                        this.OffsetDistances = new List<IfcLengthMeasure>();
                        // Each element is unboxed as a double, so an element that is already an
                        // IfcLengthMeasure, or a boxed int, throws InvalidCastException. For
                        // example, 0.5 becomes an IfcLengthMeasure through the conversion from
                        // double.
                        foreach (double prop in att)
                        {
                            this.OffsetDistances.Add((IfcLengthMeasure)prop);
                        }
                    }
                    break;
            }
        }

        override public List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.IntersectingAxes);
            attributes.Add(this.OffsetDistances);
            return attributes;
        }

    }
}
