/*
 * Holds a sound value entity read from positional attributes. Parse receives one attribute at a
 * time with its index, passes indices 0 to 3 to the property set base and stores indices 4 to 6 in
 * the three fields. GetAttributes rebuilds the positional list by appending those fields after the
 * base list in the same order.
 */
using System.Collections.Generic;

namespace DravoVia.IFC.IFC2x3 {
    public class IfcSoundValue : IfcPropertySetDefinition
    {
        public IfcTimeSeries SoundLevelTimeSeries;
        public IfcFrequencyMeasure Frequency;
        public IfcDerivedMeasureValue SoundLevelSingleValue;

        public IfcSoundValue() : base() { }

        /// <summary>
        /// A null attribute leaves a field unchanged rather than clearing it, and any index above 6
        /// is ignored without error.
        /// </summary>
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
                    if (attribute != null)
                    {
                        // This is a direct cast, so a non-null value of another type throws
                        // InvalidCastException instead of being skipped.
                        SoundLevelTimeSeries = (IfcTimeSeries)attribute;
                    }
                    return;
                case 5:
                    if (attribute != null)
                    {
                        // Accepts either a ready IfcFrequencyMeasure or a raw value that must be a
                        // boxed double. A boxed int or a string fails the unboxing cast with
                        // InvalidCastException.
                        if (!(attribute is IfcFrequencyMeasure))
                            Frequency = new IfcFrequencyMeasure((double)attribute);
                        else
                            Frequency = attribute as IfcFrequencyMeasure;
                    }
                    return;
                case 6:
                    if (attribute != null)
                    {
                        SoundLevelSingleValue = (IfcDerivedMeasureValue)attribute;
                    }
                    return;
                default:
                    return;
            }
        }

        public override List<object> GetAttributes()
        {
            // Base attributes come first, so these three follow them in the order Parse reads
            // indices 4, 5 and 6. Keep both methods aligned when adding a field.
            List<object> atbs = base.GetAttributes();
            atbs.Add(SoundLevelTimeSeries);
            atbs.Add(Frequency);
            atbs.Add(SoundLevelSingleValue);
            return atbs;
        }
    }
}
