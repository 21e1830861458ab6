/*
 * Records that one element fills one opening element; both ends are single references. Parse sends
 * indices 0 to 3 to IfcRelConnects. Index 4 sets the opening and adds this relation to its
 * HasFillings list. Index 5 sets the filling element and adds this relation to its FillsVoids
 * list. Both inverse lists are written under IfcDocument.ConcListLock, and GetAttributes returns
 * the pair in the same order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRelFillsElement : IfcRelConnects
    {
        public IfcOpeningElement RelatingOpeningElement;
        public IfcElement RelatedBuildingElement;

        public IfcRelFillsElement(){}

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    {
                        base.Parse(attribute, atbIndex);
                        break;
                    }
                case 1:
                    {
                        base.Parse(attribute, atbIndex);
                        break;
                    }
                case 2:
                    {
                        base.Parse(attribute, atbIndex);
                        break;
                    }
                case 3:
                    {
                        base.Parse(attribute, atbIndex);
                        break;
                    }
                case 4:
                    {
                        if (attribute != null)
                        {
                            // The cast throws if the reference is not an IfcOpeningElement. One
                            // opening can collect many such relations in HasFillings.
                            RelatingOpeningElement = (IfcOpeningElement)attribute;
                            lock (IfcDocument.ConcListLock) { if (attribute is IfcOpeningElement)(attribute as IfcOpeningElement).HasFillings.Add(this); }
                        }
                        break;
                    }
                case 5:
                    {
                        if (attribute != null)
                        {
                            // Any IfcElement is accepted as the filling. Parsing index 5 twice
                            // points RelatedBuildingElement at the last value, but leaves both
                            // relations in the FillsVoids lists.
                            RelatedBuildingElement = (IfcElement)attribute;
                            lock (IfcDocument.ConcListLock) { if (attribute is IfcElement)(attribute as IfcElement).FillsVoids.Add(this); }
                        }
                        break;
                    }
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.RelatingOpeningElement);
            attributes.Add(this.RelatedBuildingElement);

            return attributes;
        }
    }
}
