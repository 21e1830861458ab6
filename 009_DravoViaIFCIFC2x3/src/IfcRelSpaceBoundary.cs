/*
 * Holds one space-boundary relationship, read one attribute at a time, and links it into the
 * inverse lists of the objects it connects. Parse is called once per attribute index. Indices 0–3
 * go to the base class. Indices 4 and 5 store the space and the element and append this
 * relationship to their BoundedBy and ProvidesBoundaries lists. Index 6 stores the geometry, and
 * indices 7 and 8 turn text into enum values. GetAttributes returns the base attributes followed
 * by the five fields here, in that same order.
 */
using System;
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcRelSpaceBoundary : IfcRelConnects
    {
        public IfcSpace RelatingSpace;
        public IfcElement RelatedBuildingElement;
        public IfcConnectionGeometry ConnectionGeometry;
        public IfcPhysicalOrVirtualEnum? PhysicalOrVirtualBoundary;
        public IfcInternalOrExternalEnum? InternalOrExternalBoundary;

        public IfcRelSpaceBoundary()
        {

        }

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
                    base.Parse(attribute, atbIndex);
                    break;
                case 3:
                    base.Parse(attribute, atbIndex);
                    break;
                case 4:
                    if (attribute != null)
                    {
                        RelatingSpace = (IfcSpace)attribute;
                        // The shared lock serializes this Add with other inverse-list updates that
                        // lock the same object, because List<T> is not safe for concurrent writes.
                        // A failed cast above throws before this point, and parsing index 4 twice
                        // appends this relationship twice.
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcSpace)
                                (attribute as IfcSpace).BoundedBy.Add(this);
                        }
                    }
                    break;
                case 5:
                    if (attribute != null)
                    {
                        RelatedBuildingElement = (IfcElement)attribute;
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcElement)
                                (attribute as IfcElement).ProvidesBoundaries.Add(this);
                        }
                    }
                    break;
                case 6:
                    if (attribute != null)
                    {
                        ConnectionGeometry = (IfcConnectionGeometry)attribute;
                    }
                    break;
                case 7:
                    // Null clears the value. Otherwise the ToString() text must match an
                    // IfcPhysicalOrVirtualEnum member name exactly, or Enum.Parse throws
                    // ArgumentException; numeric text such as "1" gives that raw value.
                    if (attribute == null)
                        PhysicalOrVirtualBoundary = null;
                    else
                        PhysicalOrVirtualBoundary = (IfcPhysicalOrVirtualEnum)System.Enum.Parse(typeof(IfcPhysicalOrVirtualEnum), attribute.ToString());
                    break;
                case 8:
                    if (attribute == null)
                        InternalOrExternalBoundary = null;
                    else
                        InternalOrExternalBoundary = (IfcInternalOrExternalEnum)System.Enum.Parse(typeof(IfcInternalOrExternalEnum), attribute.ToString());
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> atbs = base.GetAttributes();
            atbs.Add(RelatingSpace);
            atbs.Add(RelatedBuildingElement);
            atbs.Add(ConnectionGeometry);
            atbs.Add(PhysicalOrVirtualBoundary);
            atbs.Add(InternalOrExternalBoundary);
            return atbs;
        }
    }
}
