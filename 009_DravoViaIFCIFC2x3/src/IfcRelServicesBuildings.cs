/*
 * Links one system to the spatial structure elements it serves. Indices 0 to 3 go to
 * IfcRelConnects. Index 4 sets the system and adds this relation to its ServicesBuildings list.
 * Index 5 builds RelatedBuildings and adds this relation to each entry's ServicedBySystems list.
 * Inverse-list writes hold IfcDocument.ConcListLock, and GetAttributes returns both values in
 * index order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRelServicesBuildings : IfcRelConnects
    {
        public IfcSystem RelatingSystem;
        public List<IfcSpatialStructureElement> RelatedBuildings;

        public IfcRelServicesBuildings(){}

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
                            // A reference that is not an IfcSystem throws InvalidCastException. A
                            // null attribute leaves RelatingSystem unset.
                            RelatingSystem = (IfcSystem)attribute;
                            lock (IfcDocument.ConcListLock) { if (attribute is IfcSystem)(attribute as IfcSystem).ServicesBuildings.Add(this); }
                        }
                        break;
                    }
                case 5:
                    {
                        if (attribute != null)
                        {
                            List<object> parser = attribute as List<object>;
                            RelatedBuildings = new List<IfcSpatialStructureElement>();
                            // Despite the field name, any IfcSpatialStructureElement is accepted,
                            // not only buildings. A wrong item type throws on the cast.
                            foreach (IfcSpatialStructureElement element in parser)
                            {
                                RelatedBuildings.Add(element);
                                // Null items are stored in RelatedBuildings but skipped for the
                                // back-link. Parsing index 5 twice appends this relation to each
                                // element again.
                                lock (IfcDocument.ConcListLock){if (element != null) element.ServicedBySystems.Add(this);}
                            }
                        }
                        break;
                    }
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            attributes.Add(this.RelatingSystem);
            attributes.Add(this.RelatedBuildings);

            return attributes;
        }
    }
}
