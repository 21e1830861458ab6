/*
 * Holds a space program control. Parse passes indices 0 to 4 to IfcControl and stores indices 5 to
 * 9 as an identifier, three area measures and a requested location. It wraps raw strings and
 * doubles in the measure types when they are not already wrapped. GetAttributes appends those five
 * fields after the base list in the same index order. The two interaction requirement lists start
 * empty, and neither method here fills them.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
    public class IfcSpaceProgram : IfcControl
    {
        public IfcIdentifier SpaceProgramIdentifier;
        public IfcAreaMeasure MaxRequiredArea;
        public IfcAreaMeasure MinRequiredArea;
        public IfcSpatialStructureElement RequestedLocation;
        public IfcAreaMeasure StandardRequiredArea;

        public List<IfcRelInteractionRequirements> HasInteractionReqsFrom = new List<IfcRelInteractionRequirements>();
        public List<IfcRelInteractionRequirements> HasInteractionReqsTo = new List<IfcRelInteractionRequirements>();

        public IfcSpaceProgram() : base() { }

        public override void Parse(object attribute, int atbIndex)
        {
            switch (atbIndex)
            {
                case 0:
                    base.Parse(attribute, atbIndex);
                    return;
                case 1:
                    base.Parse(attribute, atbIndex);
                    return;
                case 2:
                    base.Parse(attribute, atbIndex);
                    return;
                case 3:
                    base.Parse(attribute, atbIndex);
                    return;
                case 4:
                    base.Parse(attribute, atbIndex);
                    return;
                case 5:
                    if (attribute != null)
                    {
                        // Raw input must be a string instance. Any other non-null type throws
                        // InvalidCastException.
                        if (!(attribute is IfcIdentifier))
                            SpaceProgramIdentifier = new IfcIdentifier((string)attribute);
                        else
                            SpaceProgramIdentifier = attribute as IfcIdentifier;
                    }
                    return;
                case 6:
                    if (attribute != null)
                    {
                        // Raw numbers must be boxed doubles, so 120.0 becomes new
                        // IfcAreaMeasure(120.0). The same holds for the minimum at index 7 and the
                        // standard area at index 9, which comes after the location rather than
                        // next to the other two areas.
                        if (!(attribute is IfcAreaMeasure))
                            MaxRequiredArea = new IfcAreaMeasure((double)attribute);
                        else
                            MaxRequiredArea = attribute as IfcAreaMeasure;
                    }
                    return;
                case 7:
                    if (attribute != null)
                    {
                        if (!(attribute is IfcAreaMeasure))
                            MinRequiredArea = new IfcAreaMeasure((double)attribute);
                        else
                            MinRequiredArea = attribute as IfcAreaMeasure;
                    }
                    return;
                case 8:
                    if (attribute != null)
                    {
                        // The cast accepts any subclass of the abstract
                        // IfcSpatialStructureElement, such as IfcSpace. Other types throw
                        // InvalidCastException.
                        RequestedLocation = (IfcSpatialStructureElement)attribute;
                    }
                    return;
                case 9:
                    if (attribute != null)
                    {
                        if (!(attribute is IfcAreaMeasure))
                            StandardRequiredArea = new IfcAreaMeasure((double)attribute);
                        else
                            StandardRequiredArea = attribute as IfcAreaMeasure;
                    }
                    return;
                default:
                    return;
            }
        }

        public override List<object> GetAttributes()
        {
            // The order here must match Parse: identifier, maximum, minimum, location, then
            // standard area.
            List<object> atbs = base.GetAttributes();
            atbs.Add(SpaceProgramIdentifier);
            atbs.Add(MaxRequiredArea);
            atbs.Add(MinRequiredArea);
            atbs.Add(RequestedLocation);
            atbs.Add(StandardRequiredArea);
            return atbs;
        }
    }
}
