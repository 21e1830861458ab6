/*
 * Describes how often and how importantly two space programs interact, and optionally where. Parse
 * sends indices 0 to 3 to IfcRelConnects. Indices 4 and 5 are numeric measures, either already
 * wrapped or given as a raw double. Index 6 is the location, and indices 7 and 8 are the two space
 * programs. Only the space programs get back-links, each into a different inverse list under
 * IfcDocument.ConcListLock. GetAttributes returns the five fields in index order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3
{
    public class IfcRelInteractionRequirements : IfcRelConnects
    {
        public IfcCountMeasure DailyInteraction;
        public IfcNormalisedRatioMeasure ImportanceRating;
        public IfcSpatialStructureElement LocationOfInteraction;
        public IfcSpaceProgram RelatedSpaceProgram;
        public IfcSpaceProgram RelatingSpaceProgram;

        public IfcRelInteractionRequirements(){}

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
                            // A ready IfcCountMeasure is stored as is. Otherwise the value must be
                            // a boxed double, because unboxing a boxed int or string throws
                            // InvalidCastException. Example: 3.0 becomes new IfcCountMeasure(3.0).
                            if (attribute is IfcCountMeasure)
                            {
                                this.DailyInteraction = attribute as IfcCountMeasure;
                            }
                            else
                            {
                                DailyInteraction = new IfcCountMeasure((double)attribute);
                            }
                        }
                        break;
                    }
                case 5:
                    {
                        if (attribute != null)
                        {
                            // Same two-way handling as DailyInteraction. A boxed 0.5 becomes new
                            // IfcNormalisedRatioMeasure(0.5), and a null attribute leaves
                            // ImportanceRating null.
                            if (attribute is IfcNormalisedRatioMeasure)
                            {
                                this.ImportanceRating = attribute as IfcNormalisedRatioMeasure;
                            }
                            else
                            {
                                ImportanceRating = new IfcNormalisedRatioMeasure((double)attribute);
                            }
                        }
                        break;
                    }
                case 6:
                    {
                        if (attribute != null)
                        {
                            // The location is only stored; no inverse list on the spatial element
                            // is updated for it.
                            LocationOfInteraction = (IfcSpatialStructureElement)attribute;
                        }
                        break;
                    }
                case 7:
                    {
                        if (attribute != null)
                        {
                            // The related program records this relation in HasInteractionReqsFrom,
                            // while index 8 uses HasInteractionReqsTo. Swapping the indices would
                            // invert the direction seen from each program.
                            RelatedSpaceProgram = (IfcSpaceProgram)attribute;
                            lock (IfcDocument.ConcListLock) { if (attribute is IfcSpaceProgram)(attribute as IfcSpaceProgram).HasInteractionReqsFrom.Add(this); }
                        }
                        break;
                    }
                case 8:
                    {
                        if (attribute != null)
                        {
                            // A reference that is not an IfcSpaceProgram throws before the
                            // back-link is written.
                            RelatingSpaceProgram = (IfcSpaceProgram)attribute;
                            lock (IfcDocument.ConcListLock) { if (attribute is IfcSpaceProgram)(attribute as IfcSpaceProgram).HasInteractionReqsTo.Add(this); }
                        }
                        break;
                    }
            }
        }

        public override List<object> GetAttributes()
        {
            List<object> attributes = base.GetAttributes();
            // Null measures or references are emitted as null entries, so each attribute keeps its
            // position.
            attributes.Add(this.DailyInteraction);
            attributes.Add(this.ImportanceRating);
            attributes.Add(this.LocationOfInteraction);
            attributes.Add(this.RelatedSpaceProgram);
            attributes.Add(this.RelatingSpaceProgram);

            return attributes;
        }
    }
}
