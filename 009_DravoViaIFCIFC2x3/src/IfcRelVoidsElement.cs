/*
 * Reads an opening-in-element relationship one attribute at a time and wires it into both ends.
 * Index 4 stores the host element and appends this relationship to its HasOpenings list. Index 5
 * stores the opening and sets its VoidsElements to this relationship. Indices 0–3 are handed to
 * the base class, and GetAttributes appends the two fields after the base attributes.
 */
using System.Collections.Generic;
namespace DravoVia.IFC.IFC2x3
{
    public class IfcRelVoidsElement : IfcRelConnects
    {
        public IfcElement RelatingBuildingElement;
        public IfcFeatureElementSubtraction RelatedOpeningElement;

        public IfcRelVoidsElement()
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
                        RelatingBuildingElement = (IfcElement)attribute;
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcElement)
                                (attribute as IfcElement).HasOpenings.Add(this);
                        }
                    }
                    break;
                case 5:
                    if (attribute != null)
                    {
                        // Unlike the host side, the opening keeps a single reference, so a later
                        // relationship parsed for the same opening replaces this one in
                        // VoidsElements instead of adding to it.
                        RelatedOpeningElement = (IfcFeatureElementSubtraction)attribute;
                        lock (IfcDocument.ConcListLock)
                        {
                            if (attribute is IfcFeatureElementSubtraction)
                                (attribute as IfcFeatureElementSubtraction).VoidsElements = this;
                        }
                    }
                    break;
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> atbs = base.GetAttributes();
            atbs.Add(RelatingBuildingElement);
            atbs.Add(RelatedOpeningElement);
            return atbs;
        }

    }
}
